/*
 * Keeps the last vector passed to readstick in the public stickGauche field.
 */
using System;
using UnityEngine;

[Serializable]
public class readStickGauche : MonoBehaviour
{
	public Vector2 stickGauche;

	public virtual void Start()
	{
	}

	public virtual void readstick(Vector2 monStick)
	{
		this.stickGauche = monStick;
	}

	public virtual void Update()
	{
	}
}
