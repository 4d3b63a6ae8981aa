/*
 * Drives the main menu. It opens and closes panels and shows a lock icon over each item whose
 * PlayerPrefs flag is not 1. It lets the player pick a drone model or load the island only once
 * that flag is set. The flags are written by gestionPUB and by resetDrones and setDrones here.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

[Serializable]
public class menu : MonoBehaviour
{
	public GameObject monGUI;

	public GameObject monShop;

	public GameObject monSuccess;

	public GameObject cadenasFlyingCar;

	public GameObject cadenasBug;

	public GameObject cadenasHelicopter;

	public GameObject cadenasCampsite;

	/// <summary>
	/// Alternative drone models; each droneMeshTo method leaves exactly one of the four active.
	/// </summary>
	public GameObject mesh1;

	public GameObject mesh2;

	public GameObject mesh3;

	public GameObject mesh4;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void openMenu()
	{
		this.monGUI.active = true;
		// Missing keys read as 0, so on a fresh install every lock icon is shown.
		if (PlayerPrefs.GetInt("FlyingCar") == 1)
		{
			this.cadenasFlyingCar.active = false;
		}
		else
		{
			this.cadenasFlyingCar.active = true;
		}
		if (PlayerPrefs.GetInt("Bug") == 1)
		{
			this.cadenasBug.active = false;
		}
		else
		{
			this.cadenasBug.active = true;
		}
		if (PlayerPrefs.GetInt("Helicopter") == 1)
		{
			this.cadenasHelicopter.active = false;
		}
		else
		{
			this.cadenasHelicopter.active = true;
		}
		if (PlayerPrefs.GetInt("campsite") == 1)
		{
			this.cadenasCampsite.active = false;
		}
		else
		{
			this.cadenasCampsite.active = true;
		}
	}

	public virtual void openDroneShop()
	{
		this.monShop.active = true;
	}

	public virtual void closeMenu()
	{
		this.monGUI.active = false;
	}

	public virtual void closeDroneShop()
	{
		this.monShop.active = false;
	}

	public virtual void closeSuccess()
	{
		this.monSuccess.active = false;
	}

	/// <summary>
	/// A locked selection does nothing and gives no message.
	/// </summary>
	public virtual void canChangeDroneToFlyingCar()
	{
		if (PlayerPrefs.GetInt("FlyingCar") == 1)
		{
			this.droneMeshToFlyingCar();
		}
	}

	public virtual void canChangeDroneToBUG()
	{
		if (PlayerPrefs.GetInt("Bug") == 1)
		{
			this.droneMeshToBUGdrone();
		}
	}

	public virtual void canChangeDroneToHELICOPTER()
	{
		if (PlayerPrefs.GetInt("Helicopter") == 1)
		{
			this.droneMeshToHELICOPTERdrone();
		}
	}

	/// <summary>
	/// The campsite flag gates loading the island scene rather than a drone model.
	/// </summary>
	public virtual void canChangeLevelToCampsite()
	{
		if (PlayerPrefs.GetInt("campsite") == 1)
		{
			this.goToIsland();
		}
	}

	public virtual void droneMeshToFlyingCar()
	{
		this.mesh1.SetActive(false);
		this.mesh2.SetActive(true);
		this.mesh3.SetActive(false);
		this.mesh4.SetActive(false);
	}

	/// <summary>
	/// No flag guards this model in this class.
	/// </summary>
	public virtual void droneMeshToARDRONE()
	{
		this.mesh1.SetActive(true);
		this.mesh2.SetActive(false);
		this.mesh3.SetActive(false);
		this.mesh4.SetActive(false);
	}

	public virtual void droneMeshToBUGdrone()
	{
		this.mesh1.SetActive(false);
		this.mesh2.SetActive(false);
		this.mesh3.SetActive(true);
		this.mesh4.SetActive(false);
	}

	public virtual void droneMeshToHELICOPTERdrone()
	{
		this.mesh1.SetActive(false);
		this.mesh2.SetActive(false);
		this.mesh3.SetActive(false);
		this.mesh4.SetActive(true);
	}

	public virtual void goToStreet()
	{
	}

	public virtual void goToPark()
	{
		// LoadScene by name needs the scene in the build settings; this level has no unlock check.
		SceneManager.LoadScene("scene_park_reduite");
	}

	public virtual void goToIsland()
	{
		SceneManager.LoadScene("scene_island");
	}

	/// <summary>
	/// Clears the three drone flags but leaves campsite and achat_all_in_one, so the island stays
	/// unlocked; a later recuperer_achat_test call sets them all back to 1 if achat_all_in_one is
	/// still 1.
	/// </summary>
	public virtual void resetDrones()
	{
		PlayerPrefs.SetInt("FlyingCar", 0);
		PlayerPrefs.SetInt("Bug", 0);
		PlayerPrefs.SetInt("Helicopter", 0);
	}

	/// <summary>
	/// Sets every unlock flag except achat_all_in_one.
	/// </summary>
	public virtual void setDrones()
	{
		PlayerPrefs.SetInt("FlyingCar", 1);
		PlayerPrefs.SetInt("Bug", 1);
		PlayerPrefs.SetInt("Helicopter", 1);
		PlayerPrefs.SetInt("campsite", 1);
	}

	public virtual void quitGame()
	{
		Application.Quit();
	}
}
