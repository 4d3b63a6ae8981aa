/*
 * Spins and bobs a course icon, and on trigger entry passes its own GameObject name to
 * gestion_icones.nextStep, so the name must match a step such as "cp01".
 */
using System;
using UnityEngine;

[Serializable]
public class rotation_icone : MonoBehaviour
{
	public float rotSpeed;

	public float middle_alt;

	public GameObject startGameObject;

	public bool isStart;

	public virtual void Start()
	{
		this.rotSpeed = 90;
		this.middle_alt = this.transform.position.y;
		if (this.name == "start")
		{
			this.isStart = true;
		}
	}

	public virtual void Update()
	{
		this.transform.Rotate(Vector3.up * Time.deltaTime * this.rotSpeed, Space.World);
		// Bobs 0.25 units around the start height; cos(2t) repeats about every 3.14 seconds.
		float altitude = this.middle_alt + 0.25f * Mathf.Cos(Time.time * 2);
		Vector3 position = this.transform.position;
		position.y = altitude;
		this.transform.position = position;
	}

	public virtual void OnTriggerEnter(Collider entreEnCollision)
	{
		((gestion_icones)this.startGameObject.GetComponent(typeof(gestion_icones))).nextStep(this.name);
	}
}
