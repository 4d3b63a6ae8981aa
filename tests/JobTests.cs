using System;
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each job that the game offers a player.
public class JobTests : SceneTest
{
	/// <summary>
	/// "cp01" to "cp11", zero-padded like the icon names Scene.Build gives.
	/// </summary>
	private static readonly string[] checkpoints = Enumerable.Range(1, 11).Select(i => "cp" + i.ToString("00")).ToArray();

	/// <summary>
	/// PlayerPrefs keys of the four unlocks, in the order the mesh and reset checks below use;
	/// "campsite" is lower-case.
	/// </summary>
	private static readonly string[] unlocks = { "FlyingCar", "Bug", "Helicopter", "campsite" };

	[Fact]
	public void CourseRunsFromStartToEnd()
	{
		Scene.Wait(1);
		// One second is ten frames of 0.1 s; the icon is expected to have turned 90 degrees about
		// y by then.
		Assert.Equal(90, Angles("cp05").y, 3);
		// Time.time is about 1 here, so the icon is expected at 2 + 0.25 × cos(2) ≈ 1.896, checked
		// to four decimals.
		Assert.Equal(2 + 0.25f * Math.Cos(2 * Time.time), Scene.Find("cp05").transform.position.y, 4);
		Assert.False(RendererOf("cp01").enabled);
		// Discards what Start and the frames printed, so the next checks see only the sounds of
		// the touches.
		this.Printed();

		Scene.Touch("start");
		Assert.True(RendererOf("end").enabled);
		Assert.Equal("matEnabled", RendererOf("cp01").material.name);
		// Touched in their order; each must play the checkpoint sound and switch its own icon to
		// the disabled material.
		foreach (string cp in JobTests.checkpoints)
		{
			Scene.Touch(cp);
			Assert.Equal("sound: checkpoint", this.Printed().Trim());
			Assert.Equal("matDisabled", RendererOf(cp).material.name);
		}
		Assert.Equal("matEnabled", RendererOf("end").material.name);

		Scene.Touch("end");
		Assert.Equal("sound: success", this.Printed().Trim());
		Assert.True(Shown("fenetreSuccess"));
		// After the end, the checkpoints are hidden again and start is offered anew.
		Assert.False(RendererOf("cp01").enabled);
		Assert.Equal("matEnabled", RendererOf("start").material.name);
	}

	[Fact]
	public void MenuPanelsOpenAndClose()
	{
		menu m = Scene.Script<menu>("menu");
		m.openMenu();
		m.openDroneShop();
		Assert.True(Shown("monGUI") && Shown("monShop"));
		m.closeMenu();
		m.closeDroneShop();
		Assert.False(Shown("monGUI") || Shown("monShop"));
		Scene.Find("fenetreSuccess").SetActive(true);
		m.closeSuccess();
		Assert.False(Shown("fenetreSuccess"));
	}

	[Fact]
	public void PadlockHiddenOnlyWhenFlagIsExactlyOne()
	{
		PlayerPrefs.SetInt("Bug", 1);
		PlayerPrefs.SetInt("Helicopter", 2);
		Scene.Script<menu>("menu").openMenu();
		Assert.False(Shown("cadenasBug"));
		// Helicopter's flag is 2, so its padlock stays: only a value of exactly 1 hides it.
		Assert.True(Shown("cadenasFlyingCar") && Shown("cadenasHelicopter") && Shown("cadenasCampsite"));
	}

	[Fact]
	public void UnlockedDroneModelsSwapToExactlyOne()
	{
		menu m = Scene.Script<menu>("menu");
		foreach (string flag in JobTests.unlocks)
		{
			PlayerPrefs.SetInt(flag, 1);
		}
		Action[] changes = { m.canChangeDroneToFlyingCar, m.canChangeDroneToBUG, m.canChangeDroneToHELICOPTER, m.droneMeshToARDRONE };
		string[] shown = { "mesh2", "mesh3", "mesh4", "mesh1" };
		for (int i = 0; i < changes.Length; i++)
		{
			changes[i]();
			// Where(Shown) keeps the visible meshes; it must hold only the one expected, for
			// example mesh2 alone after the FlyingCar change.
			Assert.Equal(new[] { shown[i] }, new[] { "mesh1", "mesh2", "mesh3", "mesh4" }.Where(Shown));
		}
	}

	[Fact]
	public void LevelsLoadTheirScenes()
	{
		menu m = Scene.Script<menu>("menu");
		m.goToStreet();
		// goToStreet is expected to print nothing, so it loads no scene.
		Assert.Equal("", this.Printed());
		m.goToPark();
		Assert.Equal("LoadScene: scene_park_reduite", this.Printed().Trim());
		m.goToIsland();
		Assert.Equal("LoadScene: scene_island", this.Printed().Trim());
		PlayerPrefs.SetInt("campsite", 1);
		m.canChangeLevelToCampsite();
		// The campsite level is expected to load the same island scene.
		Assert.Equal("LoadScene: scene_island", this.Printed().Trim());
	}

	[Fact]
	public void SetDronesAndResetDrones()
	{
		menu m = Scene.Script<menu>("menu");
		m.setDrones();
		Assert.All(JobTests.unlocks, flag => Assert.Equal(1, PlayerPrefs.GetInt(flag)));
		m.resetDrones();
		// resetDrones is expected to clear three flags but leave campsite at 1.
		Assert.Equal(new[] { 0, 0, 0, 1 }, JobTests.unlocks.Select(PlayerPrefs.GetInt));
	}

	[Fact]
	public void RewardedVideosUnlockTheirDrone()
	{
		gestionPUB pub = Scene.Script<gestionPUB>("menu");
		pub.lancerPUB();
		Assert.Equal("ad shown: video", this.Printed().Trim());
		// The plain video is shown but unlocks nothing.
		Assert.All(JobTests.unlocks, flag => Assert.Equal(0, PlayerPrefs.GetInt(flag)));
		pub.lancerRewardedVideoFlyingCar();
		pub.lancerRewardedVideoBug();
		pub.lancerRewardedVideoHELICOPTER();
		// Split on '\n' and Trim, so a "\r\n" newline still matches; three rewarded videos, one
		// per call.
		Assert.Equal(3, this.Printed().Split('\n').Count(l => l.Trim() == "ad shown: rewardedVideo"));
		Assert.Equal(new[] { 1, 1, 1, 0 }, JobTests.unlocks.Select(PlayerPrefs.GetInt));
	}

	[Fact]
	public void PurchaseUnlocksAllAndResetLocksAll()
	{
		gestionPUB pub = Scene.Script<gestionPUB>("menu");
		pub.achat_reussi();
		Scene.Script<menu>("menu").openMenu();
		Assert.False(Shown("cadenasFlyingCar") || Shown("cadenasBug") || Shown("cadenasHelicopter") || Shown("cadenasCampsite"));
		pub.reset_achat();
		// The purchase flag is checked along with the four unlocks.
		Assert.All(JobTests.unlocks.Append("achat_all_in_one"), flag => Assert.Equal(0, PlayerPrefs.GetInt(flag)));
	}

	[Fact]
	public void QuitAsksTheEngine()
	{
		Scene.Script<menu>("menu").quitGame();
		Assert.StartsWith("Application.Quit", this.Printed());
	}

	[Fact]
	public void ViewSwitchesFromWalkerToDrone()
	{
		Assert.True(Shown("WALKERCAM") && Shown("labels") && Shown("leftBG"));
		Assert.False(Shown("DRONECAM") || Shown("DRONECAMDOWN") || Shown("leftBG_fade"));
		// Before any switch, Start is expected to have given the knob this shader.
		Assert.Equal("Sprites/Transparent Unlit", RendererOf("leftKnob").material.shader.name);

		Scene.Send(Scene.Find("switchDroneJoueur"), "switchView");
		Assert.True(Shown("DRONECAM") && Shown("DRONECAMDOWN") && Shown("leftBG_fade") && Shown("rightBG_fade"));
		Assert.False(Shown("WALKERCAM") || Shown("labels") || Shown("leftBG") || Shown("rightBG"));
		Assert.Equal("Sprites/Diffuse", RendererOf("rightKnob").material.shader.name);
	}

	[Fact]
	public void TiltPitchesTheShoulder()
	{
		Input.acceleration = new Vector3(0, -1, -0.8f);
		Scene.Wait(Scene.frameStep);
		// With z at -0.8, one frame should pitch the shoulder to 10 degrees; the script also
		// prints the z reading.
		Assert.Equal(10, Angles("epaule").x, 3);
		Assert.StartsWith("acc en z :-0.8", this.Printed());
	}

	[Fact]
	public void PropellersSpin()
	{
		Scene.Wait(Scene.frameStep);
		// Compared as strings, so the angles match at two decimals: 200 degrees after one 0.1 s
		// frame.
		Assert.All(new[] { "propeller1", "propeller2", "propeller3", "propeller4", "rotor1" }, p => Assert.Equal(new Vector3(0, 200, 0).ToString(), Angles(p).ToString()));
		Assert.Equal(new Vector3(200, 0, 0).ToString(), Angles("rotor2").ToString());
	}

	[Fact]
	public void PoliceLightsBlinkOnTwoTracks()
	{
		Light blue = (Light)Scene.Find("blueLight").GetComponent(typeof(Light));
		Light red = (Light)Scene.Find("redLight").GetComponent(typeof(Light));
		bool differ = false;
		float[] seenBlue = new float[2], seenRed = new float[2];
		for (int frame = 0; frame < 100; frame++)
		{
			Scene.Wait(Scene.frameStep);
			Assert.Contains(blue.intensity, new[] { 0f, 6f });
			Assert.Contains(red.intensity, new[] { 0f, 6f });
			// Intensity 0 maps to slot 0 and 6 to slot 1, since (int)6 / 6 is 1.
			seenBlue[(int)blue.intensity / 6]++;
			seenRed[(int)red.intensity / 6]++;
			differ |= blue.intensity != red.intensity;
		}
		// Over 100 frames (10 s), each light must show both levels, and the two must differ at
		// least once.
		Assert.True(differ && seenBlue.All(n => n > 0) && seenRed.All(n => n > 0));
	}

	[Fact]
	public void WaterBobsAroundItsHeight()
	{
		Scene.Wait(2);
		// After 20 frames Time.time is about 2, so the water is expected near 0.5 + 0.1 ×
		// cos(1.6).
		Assert.Equal(0.5 + 0.1 * Math.Cos(0.8 * Time.time), Scene.Find("water").transform.position.y, 4);
	}

	[Fact]
	public void SticksKeepTheLastValue()
	{
		// Scene.Send turns the two words into one Vector2 (0.5, -1) for the method's single
		// Vector2 parameter.
		Scene.Send(Scene.Find("stick"), "readstickGauche", "0.5", "-1");
		Assert.Equal("x :0.5   y : -1", this.Printed().Trim());
		Scene.Send(Scene.Find("stickGauche"), "readstick", "0.25", "1");
		Scene.Send(Scene.Find("stickDroit"), "readstick", "-1", "0");
		// Compared through ToString, so the stored stick values match at two decimals.
		Assert.Equal(new Vector2(0.5f, -1).ToString(), Scene.Script<readStick>("stick").stickGauche.ToString());
		Assert.Equal(new Vector2(0.25f, 1).ToString(), Scene.Script<readStickGauche>("stickGauche").stickGauche.ToString());
		Assert.Equal(new Vector2(-1, 0).ToString(), Scene.Script<readStickDroit>("stickDroit").stickDroit.ToString());
	}
}
