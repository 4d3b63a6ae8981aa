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
		float num = default(float);
		float num2 = default(float);
		Debug.Log(RuntimeServices.op_Addition("acc en z :", Input.acceleration.z));
		float num3;
		Vector3 vector;
		// Runs only while acceleration y is negative; otherwise the angle and view are left
		// unchanged.
		if (!(Input.acceleration.y >= 0))
		{
			num = ((Input.acceleration.z + 0.6f) * 10) / 3;
			// Maps z into a pitch clamped to plus or minus 20 degrees; at z = -0.6, num is 0 and
			// the pitch is -30, clamped to -20.
			num2 = Mathf.Clamp((-1 * (60 * num + 30)), -20, 20);
			num3 = num2;
			vector = this.transform.localEulerAngles;
			float num4;
			vector.x = num4 = num3;
			Vector3 vector2;
			this.transform.localEulerAngles = vector2 = vector;
			// Below z = -0.95 it switches to toDroneLOS; above z = -0.1 it switches to toDrone.
			// Between them the view stays as it is.
			if (!(Input.acceleration.z >= -0.95f))
			{
				((switchDronePieton)GameObject.Find("switchDroneJoueur").GetComponent(typeof(switchDronePieton))).toDroneLOS();
			}
			if (!(Input.acceleration.z <= -0.1f))
			{
				((switchDronePieton)GameObject.Find("switchDroneJoueur").GetComponent(typeof(switchDronePieton))).toDrone();
			}
		}
	}
}
