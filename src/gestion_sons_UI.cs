/*
 * Plays checkpoint, success and fail clips through the one AudioSource on this GameObject. Each
 * method swaps the clip and calls Play, so a new sound replaces one that is still playing.
 */
using System;
using UnityEngine;

[Serializable]
public class gestion_sons_UI : MonoBehaviour
{
	public AudioClip cp_sound;

	public AudioClip success_sound;

	public AudioClip fail_sound;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Called by gestion_icones for each checkpoint reached in order.
	/// </summary>
	public virtual void jouer_son_checkpoint()
	{
		AudioSource audioSource = (AudioSource)this.GetComponent(typeof(AudioSource));
		audioSource.clip = this.cp_sound;
		audioSource.Play();
	}

	public virtual void jouer_son_success()
	{
		AudioSource audioSource = (AudioSource)this.GetComponent(typeof(AudioSource));
		audioSource.clip = this.success_sound;
		audioSource.Play();
	}

	public virtual void jouer_son_fail()
	{
		AudioSource audioSource = (AudioSource)this.GetComponent(typeof(AudioSource));
		audioSource.clip = this.fail_sound;
		audioSource.Play();
	}
}
