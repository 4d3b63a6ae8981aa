/*
 * Spins two propellers at 2000 degrees per second, set in Start, the first about its local Y axis
 * and the second about its local X axis.
 */
using System;
using UnityEngine;

[Serializable]
public class rotation_helices_helico : MonoBehaviour
{
	public Vector2 rotationSpeed = new Vector2(200, 0);

	public GameObject propeller1;

	public GameObject propeller2;

	public virtual void Start()
	{
		this.rotationSpeed.x = 2000;
		this.rotationSpeed.y = 0;
	}

	public virtual void Update()
	{
		this.rotatePropeller();
	}

	public virtual void rotatePropeller()
	{
		Vector2 rotation = new Vector2(1, 0);
		rotation.x = rotation.x * this.rotationSpeed.x;
		rotation.y = 0;
		// Only rotation.x drives both propellers; the y component stays 0.
		rotation *= Time.deltaTime;
		((Transform)this.propeller1.GetComponent(typeof(Transform))).Rotate(0, rotation.x, 0, Space.Self);
		((Transform)this.propeller2.GetComponent(typeof(Transform))).Rotate(rotation.x, 0, 0, Space.Self);
	}
}
