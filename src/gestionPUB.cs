/*
 * Shows Unity Ads placements and stores unlock flags in PlayerPrefs, which the menu reads to
 * unlock drones and the campsite level. Each rewarded method checks that an ad is ready, then
 * shows the "rewardedVideo" placement and sets its flag to 1 in the same call.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

[Serializable]
public class gestionPUB : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void lancerRewardedVideoFlyingCar()
	{
		// When no ad is ready nothing is unlocked, and only this method logs it.
		if (Advertisement.IsReady())
		{
			Advertisement.Show("rewardedVideo");
			PlayerPrefs.SetInt("FlyingCar", 1);
		}
		else
		{
			Debug.Log("vidéo non prête");
		}
	}

	public virtual void lancerRewardedVideoBug()
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show("rewardedVideo");
			PlayerPrefs.SetInt("Bug", 1);
		}
	}

	public virtual void lancerRewardedVideoHELICOPTER()
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show("rewardedVideo");
			PlayerPrefs.SetInt("Helicopter", 1);
		}
	}

	public virtual void lancerPUB()
	{
		if (Advertisement.IsReady())
		{
			Advertisement.Show("video");
		}
	}

	public virtual void achat_reussi()
	{
		PlayerPrefs.SetInt("achat_all_in_one", 1);
		PlayerPrefs.SetInt("FlyingCar", 1);
		PlayerPrefs.SetInt("Bug", 1);
		PlayerPrefs.SetInt("Helicopter", 1);
		PlayerPrefs.SetInt("campsite", 1);
	}

	public virtual void recuperer_achat_test()
	{
		// GetInt returns 0 for a missing key, so this re-applies every unlock flag only after a
		// recorded all-in-one purchase.
		if (PlayerPrefs.GetInt("achat_all_in_one") == 1)
		{
			this.achat_reussi();
		}
	}

	public virtual void reset_achat()
	{
		PlayerPrefs.SetInt("achat_all_in_one", 0);
		PlayerPrefs.SetInt("FlyingCar", 0);
		PlayerPrefs.SetInt("Bug", 0);
		PlayerPrefs.SetInt("Helicopter", 0);
		PlayerPrefs.SetInt("campsite", 0);
	}

	public virtual void awake()
	{
	}

	public virtual void Update()
	{
	}
}
