/*
 * Bobs this object up and down by 0.1 units around the height it had at Start.
 */
using System;
using UnityEngine;

[Serializable]
public class reflux_eaux : MonoBehaviour
{
	public float middle_alt;

	public GameObject startGameObject;

	public virtual void Start()
	{
		this.middle_alt = this.transform.position.y;
	}

	public virtual void Update()
	{
		// cos(0.8t) repeats about every 7.85 seconds; at t = 0 the object sits 0.1 above its start
		// height.
		float altitude = this.middle_alt + 0.1f * Mathf.Cos(Time.time * 0.8f);
		Vector3 position = this.transform.position;
		position.y = altitude;
		this.transform.position = position;
	}
}
