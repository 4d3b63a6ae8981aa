/*
 * Runs a timed checkpoint course as a step machine. Icons pass their own GameObject names to
 * nextStep, and a name advances the course only when step matches its place, so icons hit out of
 * order or twice are ignored. Passing "start" at step 0 shows all checkpoint renderers, starts a
 * 45-second countdown and highlights cp1. Each checkpoint then hands the enabled material to the
 * next, and "end" at step 12 finishes the run. Update fails the run when the countdown reaches
 * zero, and both outcomes go through resetGame, which restores the idle state.
 */
using System;
using UnityEngine;

[Serializable]
public class gestion_icones : MonoBehaviour
{
	/// <summary>
	/// Checkpoint icons in course order: cp1 is the first target after start and cp11 the last
	/// before end.
	/// </summary>
	public GameObject cp1;

	public GameObject cp2;

	public GameObject cp3;

	public GameObject cp4;

	public GameObject cp5;

	public GameObject cp6;

	public GameObject cp7;

	public GameObject cp8;

	public GameObject cp9;

	public GameObject cp10;

	public GameObject cp11;

	public GameObject end;

	/// <summary>
	/// Object holding the gestion_sons_UI component that plays the checkpoint, success and fail
	/// sounds.
	/// </summary>
	public GameObject emetteurSons;

	/// <summary>
	/// Window activated on a completed run; nothing in this class hides it again.
	/// </summary>
	public GameObject fenetreSuccess;

	/// <summary>
	/// Seconds left in the current run; it counts down only while timerIsOn is true.
	/// </summary>
	public float timer;

	public bool timerIsOn;

	/// <summary>
	/// 0 means idle, 1 to 11 mean the next target is cp1 to cp11, and 12 means the next target is
	/// end.
	/// </summary>
	public int step;

	public int numberOfSteps;

	/// <summary>
	/// Material for the current target; every other icon, including this object once a run starts,
	/// gets matDisabled.
	/// </summary>
	public Material matEnabled;

	public Material matDisabled;

	public virtual void Start()
	{
		// Starts idle with the full 45-second budget, the same values resetGame restores.
		this.step = 0;
		this.timer = 45;
		this.timerIsOn = false;
	}

	/// <summary>
	/// Only Renderer.enabled changes, so hidden icons keep their colliders and can still send names
	/// to nextStep, where the step check ignores them.
	/// </summary>
	public virtual void allCpSetActive(bool state)
	{
		((Renderer)this.cp1.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.cp2.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.cp3.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.cp4.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.cp5.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.cp6.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.cp7.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.cp8.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.cp9.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.cp10.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.cp11.GetComponent(typeof(Renderer))).enabled = state;
		((Renderer)this.end.GetComponent(typeof(Renderer))).enabled = state;
	}

	/// <summary>
	/// name is a GameObject name; anything other than "start", "cp01" to "cp11" or "end" falls
	/// through every branch and does nothing.
	/// </summary>
	public virtual void nextStep(string name)
	{
		if (name == "start")
		{
			// Repeated "start" triggers during a run are ignored, so they neither restart the
			// timer nor reset progress.
			if (this.step == 0)
			{
				// Because the timer starts here, the 45 seconds count from the first pass through
				// the start icon.
				this.timerIsOn = true;
				this.step = 1;
				this.allCpSetActive(true);
				((Renderer)this.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp1.GetComponent(typeof(Renderer))).material = this.matEnabled;
			}
		}
		else if (name == "cp01")
		{
			// Example: after start, step is 1, so "cp01" moves to 2 and highlights cp2, while an
			// early "cp02" at step 1 is ignored.
			if (this.step == 1)
			{
				this.step = 2;
				((Renderer)this.cp1.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp2.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "cp02")
		{
			if (this.step == 2)
			{
				this.step = 3;
				((Renderer)this.cp2.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp3.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "cp03")
		{
			if (this.step == 3)
			{
				this.step = 4;
				((Renderer)this.cp3.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp4.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "cp04")
		{
			if (this.step == 4)
			{
				this.step = 5;
				((Renderer)this.cp4.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp5.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "cp05")
		{
			if (this.step == 5)
			{
				this.step = 6;
				((Renderer)this.cp5.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp6.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "cp06")
		{
			if (this.step == 6)
			{
				this.step = 7;
				((Renderer)this.cp6.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp7.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "cp07")
		{
			if (this.step == 7)
			{
				this.step = 8;
				((Renderer)this.cp7.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp8.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "cp08")
		{
			if (this.step == 8)
			{
				this.step = 9;
				((Renderer)this.cp8.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp9.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "cp09")
		{
			if (this.step == 9)
			{
				this.step = 10;
				((Renderer)this.cp9.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp10.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "cp10")
		{
			if (this.step == 10)
			{
				this.step = 11;
				((Renderer)this.cp10.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.cp11.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "cp11")
		{
			if (this.step == 11)
			{
				this.step = 12;
				((Renderer)this.cp11.GetComponent(typeof(Renderer))).material = this.matDisabled;
				((Renderer)this.end.GetComponent(typeof(Renderer))).material = this.matEnabled;
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_checkpoint();
			}
		}
		else if (name == "end")
		{
			// The reset runs before the success window opens, so the timer is already stopped and
			// the start icon lit again behind the window.
			if (this.step == 12)
			{
				this.resetGame();
				this.fenetreSuccess.SetActive(true);
				((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_success();
			}
		}
	}

	public virtual void OnTriggerEnter(Collider entreEnCollision)
	{
	}

	public virtual void Update()
	{
		if (this.timerIsOn)
		{
			this.timer -= Time.deltaTime;
		}
		// This check also runs while the timer is off; it fires only once per run because
		// resetGame puts timer back to 45.
		if (this.timer <= 0)
		{
			// Example: a run that is still at step 7 when its 45 seconds run out hides all icons,
			// lights the start icon again and plays the fail sound.
			this.resetGame();
			((gestion_sons_UI)this.emetteurSons.GetComponent(typeof(gestion_sons_UI))).jouer_son_fail();
		}
	}

	/// <summary>
	/// Puts the course back into the state that "start" needs: step 0, icons hidden and greyed,
	/// this object's own renderer lit, and the timer stopped at 45.
	/// </summary>
	public virtual void resetGame()
	{
		this.step = 0;
		this.allCpSetActive(false);
		((Renderer)this.cp1.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.cp2.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.cp3.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.cp4.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.cp5.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.cp6.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.cp7.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.cp8.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.cp9.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.cp10.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.cp11.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.end.GetComponent(typeof(Renderer))).material = this.matDisabled;
		((Renderer)this.GetComponent(typeof(Renderer))).material = this.matEnabled;
		this.timerIsOn = false;
		this.timer = 45;
	}
}
