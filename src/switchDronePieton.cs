using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public partial class switchDronePieton : MonoBehaviour
{
	public GameObject DRONE;

	public GameObject DRONECAM;

	public GameObject DRONECAMDOWN;

	public GameObject WALKER;

	public GameObject WALKERCAM;

	public Shader shader_1;

	public Shader shader_1_fade;

	public GameObject labels;

	public GameObject leftKnob;

	public GameObject rightKnob;

	public GameObject leftBG;

	public GameObject leftBG_fade;

	public GameObject rightBG;

	public GameObject rightBG_fade;

	public GameObject cadenas;

	private float cooldown;

	public object viewFPV;

	public object faceDrone;

	/// <summary>
	/// Starts in the toDroneLOS view with viewFPV 0, matching the state switchView expects.
	/// </summary>
	public virtual void Start()
	{
		this.cooldown = 0;
		this.viewFPV = 0;
		this.faceDrone = 0;
		this.shader_1_fade = Shader.Find("Sprites/Diffuse");
		this.shader_1 = Shader.Find("Sprites/Transparent Unlit");
		this.toDroneLOS();
	}

	/// <summary>
	/// Counts the cooldown down to zero and snaps a negative value back to exactly 0, since
	/// switchView requires exact equality with 0.
	/// </summary>
	public virtual void Update()
	{
		if (!(this.cooldown <= 0))
		{
			this.cooldown -= Time.deltaTime;
		}
		else
		{
			if (!(this.cooldown >= 0))
			{
				this.cooldown = 0;
			}
		}
	}

	public virtual void switchView()
	{
		// Allows at most one toggle per second; the tilt control in rotationEpaule calls the view
		// methods directly and does not go through this cooldown.
		if (this.cooldown == 0)
		{
			if (RuntimeServices.EqualityOperator(this.viewFPV, 1))
			{
				this.toDroneLOS();
				this.viewFPV = 0;
			}
			else
			{
				this.toDrone();
				this.viewFPV = 1;
			}
			this.cooldown = 1;
		}
	}
}
