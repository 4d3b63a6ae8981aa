/*
 * Tests the rules behind the jobs: the course's order, its repeats, unknown and mistimed icons and
 * its timeout, a fresh game's locks, a network with no ad, a recovered purchase, the delay between
 * view switches and the tilt thresholds.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The rules, branches and error paths that the jobs rest on.
public class RuleTests : SceneTest
{
	/// <summary>
	/// The course state lives on start's gestion_icones. The checks below expect 0 before start, 1
	/// right after it and 2 after cp01.
	/// </summary>
	private static int Step()
	{
		return Scene.Script<gestion_icones>("start").step;
	}

	[Fact]
	public void CourseIgnoresIconsOutOfOrderTwiceUnknownAndStartDuringARun()
	{
		Scene.Touch("end");
		Scene.Touch("cp01");
		// Before start, touching end or cp01 leaves the step at 0.
		Assert.Equal(0, RuleTests.Step());
		Scene.Touch("start");
		Scene.Touch("cp02");
		// cp02 out of order is ignored.
		Assert.Equal(1, RuleTests.Step());
		Scene.Touch("cp01");
		Scene.Touch("cp01");
		// A second touch of cp01 does not move the step past 2.
		Assert.Equal(2, RuleTests.Step());
		Scene.Script<gestion_icones>("start").nextStep("cp12");
		// A name with no matching checkpoint leaves the step alone.
		Assert.Equal(2, RuleTests.Step());
		Scene.Touch("end");
		Assert.False(Shown("fenetreSuccess"));
		Scene.Wait(1);
		Scene.Touch("start");
		Assert.Equal(2, RuleTests.Step());
		// Touching start during a run neither restarts nor resets: the step stays 2 and the timer
		// reads 44 after one second.
		Assert.Equal(44, Scene.Script<gestion_icones>("start").timer, 3);
		// Only the first cp01 touch played a sound.
		Assert.Single(this.Printed().Split('\n'), l => l.Contains("sound:"));
	}

	[Fact]
	public void CourseResetsWithTheFailSoundWhenTimeRunsOut()
	{
		Scene.Touch("start");
		Scene.Touch("cp01");
		// 44.5 s is 445 frames: no fail yet; one more second passes the limit.
		Scene.Wait(44.5f);
		Assert.DoesNotContain("sound: fail", this.Printed());
		Scene.Wait(1);
		Assert.Contains("sound: fail", this.Printed());
		Assert.Equal(0, RuleTests.Step());
		Assert.False(RendererOf("cp02").enabled);
		Assert.Equal("matDisabled", RendererOf("cp02").material.name);
		Assert.Equal("matEnabled", RendererOf("start").material.name);
	}

	[Fact]
	public void FreshGameShowsEveryPadlockAndUnlocksNothing()
	{
		menu m = Scene.Script<menu>("menu");
		m.openMenu();
		Assert.True(Shown("cadenasFlyingCar") && Shown("cadenasBug") && Shown("cadenasHelicopter") && Shown("cadenasCampsite"));
		m.canChangeDroneToFlyingCar();
		m.canChangeDroneToBUG();
		m.canChangeDroneToHELICOPTER();
		m.canChangeLevelToCampsite();
		Assert.True(Shown("mesh1"));
		Assert.DoesNotContain("LoadScene", this.Printed());

		Scene.Script<gestionPUB>("menu").lancerRewardedVideoBug();
		m.openMenu();
		Assert.False(Shown("cadenasBug"));
		Assert.True(Shown("cadenasFlyingCar") && Shown("cadenasHelicopter") && Shown("cadenasCampsite"));
		m.canChangeDroneToBUG();
		Assert.True(Shown("mesh3") && !Shown("mesh1"));
	}

	[Fact]
	public void NoAdReadyUnlocksNothing()
	{
		Advertisement.ready = false;
		gestionPUB pub = Scene.Script<gestionPUB>("menu");
		pub.lancerRewardedVideoFlyingCar();
		pub.lancerRewardedVideoBug();
		pub.lancerRewardedVideoHELICOPTER();
		pub.lancerPUB();
		// With no ad ready, the four calls together are expected to print just this one line.
		Assert.Equal("vidéo non prête", this.Printed().Trim());
		Assert.Equal(0, PlayerPrefs.GetInt("FlyingCar") + PlayerPrefs.GetInt("Bug") + PlayerPrefs.GetInt("Helicopter"));
	}

	[Fact]
	public void RecoveredPurchaseReappliesOnlyWithItsFlag()
	{
		gestionPUB pub = Scene.Script<gestionPUB>("menu");
		pub.recuperer_achat_test();
		Assert.Equal(0, PlayerPrefs.GetInt("campsite"));
		PlayerPrefs.SetInt("achat_all_in_one", 1);
		pub.recuperer_achat_test();
		// A flag of 1 each on all four unlocks sums to 4.
		Assert.Equal(4, PlayerPrefs.GetInt("FlyingCar") + PlayerPrefs.GetInt("Bug") + PlayerPrefs.GetInt("Helicopter") + PlayerPrefs.GetInt("campsite"));
	}

	[Fact]
	public void ViewSwitchWaitsOneSecond()
	{
		GameObject switcher = Scene.Find("switchDroneJoueur");
		Scene.Send(switcher, "switchView");
		Scene.Wait(0.5f);
		Scene.Send(switcher, "switchView");
		// The second switch, half a second in, is ignored.
		Assert.True(Shown("DRONECAM"));
		Scene.Wait(0.6f);
		Scene.Send(switcher, "switchView");
		// At 1.1 s the third switch is taken and brings the walker back.
		Assert.True(Shown("WALKERCAM") && !Shown("DRONECAM"));
	}

	[Fact]
	public void TiltClampsAndSwitchesOnlyPastItsThresholds()
	{
		Input.acceleration = new Vector3(0, -1, -0.5f);
		Scene.Wait(Scene.frameStep);
		// z at -0.5 gives -20 degrees, the clamp's lower end; no switch yet.
		Assert.Equal(-20, Angles("epaule").x, 3);
		Assert.True(Shown("WALKERCAM"));
		Input.acceleration = new Vector3(0, -1, -0.05f);
		Scene.Wait(Scene.frameStep);
		// z at -0.05 is past the threshold toward the drone.
		Assert.True(Shown("DRONECAM") && !Shown("WALKERCAM"));
		Input.acceleration = new Vector3(0, -1, -0.9f);
		Scene.Wait(Scene.frameStep);
		Assert.Equal(20, Angles("epaule").x, 3);
		Assert.True(Shown("DRONECAM"));
		Input.acceleration = new Vector3(0, -1, -0.96f);
		Scene.Wait(Scene.frameStep);
		// z at -0.96 is past the threshold back to the walker.
		Assert.True(Shown("WALKERCAM") && !Shown("DRONECAM"));
		Input.acceleration = new Vector3(0, 0, -0.05f);
		Scene.Wait(Scene.frameStep);
		// With y at 0, the angle stays at 20 and the view is not switched.
		Assert.Equal(20, Angles("epaule").x, 3);
		Assert.True(Shown("WALKERCAM"));
	}
}
