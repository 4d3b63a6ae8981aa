/*
 * Switches between a line-of-sight view from the walker and a first-person view from the drone,
 * swapping cameras and the look of the stick HUD. switchView alternates the two views with a
 * one-second cooldown kept by Update. toDrone and toDroneLOS can also be called directly, as the
 * tilt handler in rotationEpaule does, and those calls leave viewFPV unchanged.
 */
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

	/// <summary>
	/// Seconds until switchView accepts another press; 0 means ready.
	/// </summary>
	private float cooldown;

	/// <summary>
	/// Holds a boxed 0 or 1, compared through RuntimeServices.EqualityOperator in switchView.
	/// </summary>
	public object viewFPV;

	public object faceDrone;

	public virtual void Start()
	{
		this.cooldown = 0;
		this.viewFPV = 0;
		this.faceDrone = 0;
		// Shader.Find returns null when the named shader is not included in the build.
		this.shader_1_fade = Shader.Find("Sprites/Diffuse");
		this.shader_1 = Shader.Find("Sprites/Transparent Unlit");
		// Starts in the walker view, which matches viewFPV = 0.
		this.toDroneLOS();
	}

	public virtual void Update()
	{
		if (this.cooldown > 0)
		{
			this.cooldown -= Time.deltaTime;
		}
		else
		{
			// Clamping the overshoot to exactly 0 lets the equality check in switchView pass: 0.01
			// minus a 0.016 frame gives -0.006, which becomes 0 on the next frame.
			if (this.cooldown < 0)
			{
				this.cooldown = 0;
			}
		}
	}

	public virtual void switchView()
	{
		// Presses during the cooldown are dropped, not queued.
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

	/// <summary>
	/// First-person view from the drone: its cameras on, the walker's off, and the stick HUD faded.
	/// </summary>
	public virtual void toDrone()
	{
		this.DRONECAM.SetActive(true);
		this.DRONECAMDOWN.SetActive(true);
		this.WALKERCAM.SetActive(false);
		this.labels.SetActive(false);
		this.leftBG.SetActive(false);
		this.rightBG.SetActive(false);
		this.leftBG_fade.SetActive(true);
		this.rightBG_fade.SetActive(true);
		((Renderer)this.leftKnob.GetComponent(typeof(Renderer))).material.shader = this.shader_1_fade;
		((Renderer)this.rightKnob.GetComponent(typeof(Renderer))).material.shader = this.shader_1_fade;
	}

	/// <summary>
	/// Line-of-sight view from the walker: the walker's camera on, the drone's off, and the full stick
	/// HUD.
	/// </summary>
	public virtual void toDroneLOS()
	{
		this.WALKERCAM.SetActive(true);
		this.DRONECAM.SetActive(false);
		this.DRONECAMDOWN.SetActive(false);
		this.labels.SetActive(true);
		this.leftBG.SetActive(true);
		this.rightBG.SetActive(true);
		this.leftBG_fade.SetActive(false);
		this.rightBG_fade.SetActive(false);
		((Renderer)this.leftKnob.GetComponent(typeof(Renderer))).material.shader = this.shader_1;
		((Renderer)this.rightKnob.GetComponent(typeof(Renderer))).material.shader = this.shader_1;
	}
}
