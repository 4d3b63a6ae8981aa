using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Tilts this object from the phone's accelerometer and switches between drone camera views at
/// extreme tilts.
/// </summary>
[Serializable]
public class rotationEpaule : MonoBehaviour
{
	public float offset;

	public virtual void Start()
	{
		this.offset = 0;
	}

	public virtual void Update()
	{
		Debug.Log(RuntimeServices.op_Addition("acc en z :", Input.acceleration.z));
		// Runs only while acceleration y is negative; otherwise the angle and view are left
		// unchanged.
		if (Input.acceleration.y < 0)
		{
			float tilt = ((Input.acceleration.z + 0.6f) * 10) / 3;
			// Maps z into a pitch clamped to plus or minus 20 degrees; at z = -0.6, tilt is 0 and
			// the pitch is -30, clamped to -20.
			float pitch = Mathf.Clamp((-1 * (60 * tilt + 30)), -20, 20);
			Vector3 angles = this.transform.localEulerAngles;
			angles.x = pitch;
			this.transform.localEulerAngles = angles;
			// Below z = -0.95 it switches to toDroneLOS; above z = -0.1 it switches to toDrone.
			// Between them the view stays as it is.
			if (Input.acceleration.z < -0.95f)
			{
				((switchDronePieton)GameObject.Find("switchDroneJoueur").GetComponent(typeof(switchDronePieton))).toDroneLOS();
			}
			if (Input.acceleration.z > -0.1f)
			{
				((switchDronePieton)GameObject.Find("switchDroneJoueur").GetComponent(typeof(switchDronePieton))).toDrone();
			}
		}
	}
}
