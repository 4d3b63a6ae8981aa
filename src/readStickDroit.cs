/*
 * Keeps the last vector passed to readstick in the public stickDroit field.
 */
using System;
using UnityEngine;

[Serializable]
public class readStickDroit : MonoBehaviour
{
	public Vector2 stickDroit;

	public virtual void Start()
	{
	}

	public virtual void readstick(Vector2 monStick)
	{
		this.stickDroit = monStick;
	}

	public virtual void Update()
	{
	}
}
