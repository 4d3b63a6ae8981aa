/*
 * Flickers a blue and a red light between off and maxIntensity by comparing Perlin noise with
 * seuil each frame; vitesse scales how fast the noise is sampled.
 */
using System;
using UnityEngine;

[Serializable]
public class policeLightScript : MonoBehaviour
{
	public GameObject blueLight;

	public GameObject redLight;

	public float maxIntensity;

	public float seuil;

	public float vitesse;

	public virtual void Start()
	{
		// These values overwrite whatever the Inspector set.
		this.maxIntensity = 6;
		this.seuil = 0.5f;
		this.vitesse = 3;
	}

	public virtual void Update()
	{
		if (Mathf.PerlinNoise(Time.time * this.vitesse, 0) > this.seuil)
		{
			((Light)this.blueLight.GetComponent(typeof(Light))).intensity = this.maxIntensity;
		}
		else
		{
			((Light)this.blueLight.GetComponent(typeof(Light))).intensity = 0;
		}
		// Sampling along the other axis gives the red light its own on/off pattern, separate from
		// the blue one.
		if (Mathf.PerlinNoise(0, Time.time * this.vitesse) > this.seuil)
		{
			((Light)this.redLight.GetComponent(typeof(Light))).intensity = this.maxIntensity;
		}
		else
		{
			((Light)this.redLight.GetComponent(typeof(Light))).intensity = 0;
		}
	}
}
