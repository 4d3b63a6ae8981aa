/*
 * Spins four propeller objects about their local Y axes every frame, at a speed that does not
 * depend on frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class rotation_helices : MonoBehaviour
{
	public Vector2 rotationSpeed = new Vector2(200, 0);

	public GameObject propeller1;

	public GameObject propeller2;

	public GameObject propeller3;

	public GameObject propeller4;

	public virtual void Start()
	{
		// Overwrites both the field initializer and any Inspector value, so the speed starts at
		// 2000 degrees per second.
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
		// Scaling by deltaTime turns degrees per second into degrees for this frame: at 60 fps,
		// 2000 gives about 33.3 degrees.
		rotation *= Time.deltaTime;
		((Transform)this.propeller1.GetComponent(typeof(Transform))).Rotate(0, rotation.x, 0, Space.Self);
		((Transform)this.propeller2.GetComponent(typeof(Transform))).Rotate(0, rotation.x, 0, Space.Self);
		((Transform)this.propeller3.GetComponent(typeof(Transform))).Rotate(0, rotation.x, 0, Space.Self);
		((Transform)this.propeller4.GetComponent(typeof(Transform))).Rotate(0, rotation.x, 0, Space.Self);
	}
}
