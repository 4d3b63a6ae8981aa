// The engine's part, for the start and the tests: builds the one scene that the scripts expect,
// wires their fields as the editor's Inspector would, and runs Start, frames and triggers.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scene
{
	// Each frame moves the time on by this step: ten frames a second.
	public const float frameStep = 0.1f;

	public static void Build()
	{
		GameObject.scene.Clear();
		Time.time = 0;
		Time.deltaTime = 0;
		Input.acceleration = Vector3.zero;

		// The checkpoint course: the start icon runs it, the others are hidden until it starts.
		Material matEnabled = new Material { name = "matEnabled" };
		Material matDisabled = new Material { name = "matDisabled" };
		GameObject emetteurSons = new GameObject("emetteurSons");
		emetteurSons.AddComponent<AudioSource>();
		gestion_sons_UI sons = emetteurSons.AddComponent<gestion_sons_UI>();
		sons.cp_sound = new AudioClip { name = "checkpoint" };
		sons.success_sound = new AudioClip { name = "success" };
		sons.fail_sound = new AudioClip { name = "fail" };
		GameObject fenetreSuccess = Scene.Hidden("fenetreSuccess");
		GameObject start = Scene.Icon("start", matEnabled, true, null);
		gestion_icones course = start.AddComponent<gestion_icones>();
		for (int i = 1; i <= 11; i++)
		{
			typeof(gestion_icones).GetField("cp" + i).SetValue(course, Scene.Icon("cp" + i.ToString("00"), matDisabled, false, start));
		}
		course.end = Scene.Icon("end", matDisabled, false, start);
		course.emetteurSons = emetteurSons;
		course.fenetreSuccess = fenetreSuccess;
		course.matEnabled = matEnabled;
		course.matDisabled = matDisabled;

		// The menu, its panels, padlocks and the four drone models.
		GameObject menuObject = new GameObject("menu");
		menu monMenu = menuObject.AddComponent<menu>();
		menuObject.AddComponent<gestionPUB>();
		monMenu.monGUI = Scene.Hidden("monGUI");
		monMenu.monShop = Scene.Hidden("monShop");
		monMenu.monSuccess = fenetreSuccess;
		monMenu.cadenasFlyingCar = new GameObject("cadenasFlyingCar");
		monMenu.cadenasBug = new GameObject("cadenasBug");
		monMenu.cadenasHelicopter = new GameObject("cadenasHelicopter");
		monMenu.cadenasCampsite = new GameObject("cadenasCampsite");
		monMenu.mesh1 = new GameObject("mesh1");
		monMenu.mesh2 = Scene.Hidden("mesh2");
		monMenu.mesh3 = Scene.Hidden("mesh3");
		monMenu.mesh4 = Scene.Hidden("mesh4");
		menuObject.AddComponent<menu_toggle>().monMenu = monMenu.monGUI;

		// The quad drone, which the player flies through the icons, and the helicopter.
		GameObject drone = new GameObject("quadDrone");
		drone.AddComponent<Collider>();
		rotation_helices helices = drone.AddComponent<rotation_helices>();
		helices.propeller1 = new GameObject("propeller1");
		helices.propeller2 = new GameObject("propeller2");
		helices.propeller3 = new GameObject("propeller3");
		helices.propeller4 = new GameObject("propeller4");
		rotation_helices_helico helico = new GameObject("helicopter").AddComponent<rotation_helices_helico>();
		helico.propeller1 = new GameObject("rotor1");
		helico.propeller2 = new GameObject("rotor2");

		// The switch between the walker's view and the drone's camera, and the stick HUD.
		switchDronePieton views = new GameObject("switchDroneJoueur").AddComponent<switchDronePieton>();
		views.DRONE = drone;
		views.DRONECAM = new GameObject("DRONECAM");
		views.DRONECAMDOWN = new GameObject("DRONECAMDOWN");
		views.WALKER = new GameObject("WALKER");
		views.WALKERCAM = new GameObject("WALKERCAM");
		views.labels = new GameObject("labels");
		views.leftKnob = Scene.Knob("leftKnob");
		views.rightKnob = Scene.Knob("rightKnob");
		views.leftBG = new GameObject("leftBG");
		views.leftBG_fade = new GameObject("leftBG_fade");
		views.rightBG = new GameObject("rightBG");
		views.rightBG_fade = new GameObject("rightBG_fade");
		views.cadenas = new GameObject("cadenas");
		new GameObject("epaule").AddComponent<rotationEpaule>();

		// The police car's lights, the water and the sticks.
		policeLightScript police = new GameObject("policeCar").AddComponent<policeLightScript>();
		police.blueLight = new GameObject("blueLight");
		police.blueLight.AddComponent<Light>();
		police.redLight = new GameObject("redLight");
		police.redLight.AddComponent<Light>();
		GameObject water = new GameObject("water");
		water.transform.position = new Vector3(0, 0.5f, 0);
		water.AddComponent<reflux_eaux>();
		new GameObject("stick").AddComponent<readStick>();
		new GameObject("stickGauche").AddComponent<readStickGauche>();
		new GameObject("stickDroit").AddComponent<readStickDroit>();
	}

	private static GameObject Hidden(string name)
	{
		GameObject o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	private static GameObject Icon(string name, Material material, bool shown, GameObject start)
	{
		GameObject icon = new GameObject(name);
		icon.transform.position = new Vector3(0, 2, 0);
		Renderer renderer = icon.AddComponent<Renderer>();
		renderer.material = material;
		renderer.enabled = shown;
		icon.AddComponent<Collider>();
		icon.AddComponent<rotation_icone>().startGameObject = start ?? icon;
		return icon;
	}

	private static GameObject Knob(string name)
	{
		GameObject knob = new GameObject(name);
		knob.AddComponent<Renderer>().material = new Material { name = name };
		return knob;
	}

	// Any object of the scene by name, shown or hidden.
	public static GameObject Find(string name)
	{
		return GameObject.scene.Find(o => o.name == name);
	}

	public static T Script<T>(string name) where T : Component
	{
		return (T)Scene.Find(name).GetComponent(typeof(T));
	}

	public static void Start()
	{
		foreach (GameObject o in GameObject.scene.ToArray())
		{
			Scene.Send(o, "Start");
		}
	}

	// Runs the frames of that many seconds; Update runs on every script of an active object.
	public static void Wait(float seconds)
	{
		for (int frame = (int)Math.Round(seconds / Scene.frameStep); frame > 0; frame--)
		{
			Time.deltaTime = Scene.frameStep;
			Time.time += Scene.frameStep;
			foreach (GameObject o in GameObject.scene.ToArray())
			{
				if (o.active)
				{
					Scene.Send(o, "Update");
				}
			}
		}
	}

	// The drone enters the trigger of the icon.
	public static bool Touch(string name)
	{
		return Scene.Send(Scene.Find(name), "OnTriggerEnter", Scene.Find("quadDrone").GetComponent(typeof(Collider)));
	}

	// Calls the method on every script of the object that declares it, as the engine's messages
	// do; typed words are turned into its parameters, two numbers into one Vector2.
	public static bool Send(GameObject o, string method, params object[] args)
	{
		bool found = false;
		foreach (Component script in o.components.ToArray())
		{
			MethodInfo m = script is MonoBehaviour ? script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) : null;
			if (m != null)
			{
				ParameterInfo[] parameters = m.GetParameters();
				if (parameters.Length == 1 && parameters[0].ParameterType == typeof(Vector2) && args.Length == 2)
				{
					args = new object[] { new Vector2(Convert.ToSingle(args[0], CultureInfo.InvariantCulture), Convert.ToSingle(args[1], CultureInfo.InvariantCulture)) };
				}
				m.Invoke(script, parameters.Select((p, i) => p.ParameterType.IsInstanceOfType(args[i]) ? args[i] : Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
				found = true;
			}
		}
		return found;
	}
}
