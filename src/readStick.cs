/*
 * Stores the left stick vector passed to readstickGauche and logs its x and y on every call.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class readStick : MonoBehaviour
{
	public Vector2 stickGauche;

	public virtual void Start()
	{
	}

	public virtual void readstickGauche(Vector2 monStick)
	{
		Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("x :", monStick.x), "   y : "), monStick.y));
		this.stickGauche = monStick;
	}

	public virtual void Update()
	{
	}
}
