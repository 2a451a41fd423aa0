/*
 * Starts levels by build index through Host and checks how intro scripts, level start, timer,
 * pause and result dialogs hand over to each other. Tests step time with "wait" and press objects
 * with "tap", then assert which objects and components are on. Many checks come in pairs, just
 * before and just after a threshold, so they pin when a switch happens and not only that it does.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Tests compare names because the walker and the vehicle differ only by case, "player" and
	/// "Player".
	/// </summary>
	private static Transform CameraTarget()
	{
		return Host.Get<targetflow>("MainCamera").target;
	}

	/// <summary>
	/// At 1.6 s the door and both runners are on; 5 s later both are gone, and LevelStart waits
	/// with MD shown and the timer still off.
	/// </summary>
	[Fact]
	public void ChaseIntroRunsThenHandsOverToLevelStart()
	{
		Host.Play(3, "wait 1.6");
		Assert.True(Host.Get<Animation>("door").enabled);
		Assert.True(Host.Get<CharterScript1>("gangster").enabled && Host.Get<CharterScript1>("police").enabled);
		Program.Do("wait 5");
		Assert.False(Host.Obj("gangster").activeSelf || Host.Obj("police").activeSelf);
		Assert.True(Host.Get<LevelStart>("MainCamera").enabled);
		Assert.False(Host.Get<TimeController>("MainCamera").enabled);
		Assert.True(Host.Obj("MD").activeSelf);
	}

	/// <summary>
	/// The van drives first; by 2.7 s it opens, unparents the gangster and sets him running, and by
	/// 4.7 s the van has stopped.
	/// </summary>
	[Fact]
	public void VanIntroDrivesDropsTheGangsterAndHandsOver()
	{
		Host.Play(4, "wait 1");
		Assert.True(Host.Get<CharterScript>("van").enabled);
		Program.Do("wait 1.7");
		Assert.True(Host.Get<Animation>("vandoor").enabled);
		Assert.Null(Host.Obj("gangster").transform.parent);
		Assert.True(Host.Get<CharterScript1>("gangster").enabled);
		Program.Do("wait 2");
		Assert.False(Host.Get<CharterScript>("van").enabled);
		Program.Do("wait 5");
		Assert.False(Host.Obj("gangster").activeSelf);
		Assert.True(Host.Get<LevelStart>("MainCamera").enabled);
	}

	/// <summary>
	/// At 16.1 s both animations are logged but the police still runs; one second later both
	/// runners are off.
	/// </summary>
	[Fact]
	public void MainEffectEndsTheChaseAt16Seconds()
	{
		List<string> log = Host.Play(3, "wait 16.1");
		Assert.Contains("police plays jump", log);
		Assert.Contains("gangster plays death", log);
		Assert.True(Host.Get<CharterScript1>("police").enabled);
		Program.Do("wait 1");
		Assert.False(Host.Get<CharterScript1>("police").enabled || Host.Get<CharterScript1>("gangster").enabled);
	}

	[Fact]
	public void BombtimeSwitchesLevelStart2OnAfter3Seconds()
	{
		Host.Play(5, "wait 2.9");
		Assert.False(Host.Get<LevelStart2>("MainCamera").enabled);
		Program.Do("wait 0.2");
		Assert.True(Host.Get<LevelStart2>("MainCamera").enabled);
	}

	/// <summary>
	/// Level 17 hands over within 0.1 s and level 5 between 7.9 and 8.1 s, when pizzaboy is removed
	/// and the camera moves to the vehicle.
	/// </summary>
	[Theory]
	[InlineData(17, 0.1, true)]
	[InlineData(5, 7.9, false)]
	[InlineData(5, 8.1, true)]
	public void PizzaBoyWalksThenHandsTheVehicleOver(int level, double seconds, bool handedOver)
	{
		Host.Play(level, "wait " + seconds);
		Assert.Equal(!handedOver, PlayerLoop.objects.Exists(o => o.name == "pizzaboy"));
		Assert.Equal(handedOver, Host.Get<Rotation>("Player").enabled);
		Assert.Equal(handedOver, Host.Obj("controls").activeSelf);
		Assert.Equal(handedOver ? "Player" : "player", LevelTests.CameraTarget().name);
	}

	[Fact]
	public void PizzaBoxTurnsIntoAPizzaThenTheDeliveryGoes()
	{
		List<string> log = Host.Play(5, "wait 10.8");
		Assert.False(Host.Obj("pizzaboyBox").activeSelf);
		Assert.True(Host.Obj("pizza").activeSelf);
		Assert.Contains("animationBaba plays idlebaba", log);
		Program.Do("wait 10.7");
		Assert.False(PlayerLoop.objects.Exists(o => o.name == "delivery"));
	}

	/// <summary>
	/// The tap at 6.6 s comes when the intro has just handed over. The waits after it sum to
	/// failAfter - 0.1 s before the last check and failAfter + 0.1 s after it; for 83 that is 2.1 +
	/// 1 + 79.8 = 82.9, then 83.1.
	/// </summary>
	[Theory]
	[InlineData(3, 83)]
	[InlineData(11, 63)]
	public void LevelStartStartsTheChaseAndFailsItLate(int level, double failAfter)
	{
		Host.Play(level, "wait 6.6", "tap LSB");
		Assert.False(Host.Obj("MD").activeSelf);
		Assert.True(Host.Obj("Loading").activeSelf);
		Program.Do("wait 2.1");
		Assert.False(Host.Obj("Loading").activeSelf);
		Assert.True(Host.Get<BoxCollider>("buttonPaused").enabled && Host.Obj("controls").activeSelf);
		Assert.True(Host.Get<CharterScript1>("enemy").enabled);
		Assert.Equal("player", LevelTests.CameraTarget().name);
		Program.Do("wait 1");
		Assert.True(Host.Get<TimeController>("MainCamera").enabled);
		Program.Do("wait " + (failAfter - 3.2));
		Assert.False(Host.Obj("failedDialog").activeSelf);
		Program.Do("wait 0.2");
		Assert.True(Host.Obj("failedDialog").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Host.Obj("controls").activeSelf);
	}

	[Theory]
	[InlineData(6, "mycrane")]
	[InlineData(10, "player")]
	public void LevelStart2StartsWithoutEnemy(int level, string target)
	{
		// Unlike the LevelStart path, where the timer needs 3.1 s after the tap, here the timer is
		// on 2.1 s after it and no runner starts.
		Host.Play(level, "wait 3.1", "tap LSB", "wait 2.1");
		Assert.True(Host.Get<BoxCollider>("buttonPaused").enabled && Host.Obj("controls").activeSelf);
		Assert.True(Host.Get<TimeController>("MainCamera").enabled);
		Assert.False(Host.Get<CharterScript1>("enemy").enabled);
		Assert.Equal(target, LevelTests.CameraTarget().name);
	}

	[Fact]
	public void TimerCountsDownTheLevelsLimit()
	{
		Host.Begin(9, "wait 1");
		Assert.Equal("87/90", Host.Text("timeTM"));
	}

	/// <summary>
	/// Time up falls between 78.8 and 79 s after Begin on level 14.
	/// </summary>
	[Fact]
	public void TimeUpOpensItsDialogOnce()
	{
		Host.Begin(14, "wait 78.8");
		Assert.False(Host.Obj("timesUpDialog").activeSelf);
		Program.Do("wait 0.2");
		Assert.True(Host.Obj("timesUpDialog").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		// Closing the dialog and resuming time by hand, then running one more second, shows the
		// time-up check fires only once.
		Host.Obj("timesUpDialog").SetActive(false);
		Time.timeScale = 1f;
		Program.Do("wait 1");
		Assert.False(Host.Obj("timesUpDialog").activeSelf);
	}

	/// <summary>
	/// Two taps leave the dialog open, log one ad call and keep the timer text still for 2 s.
	/// </summary>
	[Fact]
	public void PauseFreezesTheTimerOnce()
	{
		List<string> log = Host.Begin(9, "tap buttonPaused");
		string shown = Host.Text("timeTM");
		Program.Do("tap buttonPaused");
		Program.Do("wait 2");
		Assert.True(Host.Obj("pausedDialog").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.Single(log.FindAll(l => l.StartsWith("AdNetwork.showChartboost(Default)")));
		Assert.Equal(shown, Host.Text("timeTM"));
	}

	[Fact]
	public void PausedTimerStopsEvenInRunningTime()
	{
		Host.Begin(9, "tap buttonPaused");
		// Running time again while paused shows the timer stops on the paused state, not only on
		// frozen time.
		Time.timeScale = 1f;
		string shown = Host.Text("timeTM");
		Program.Do("wait 2");
		Assert.Equal(shown, Host.Text("timeTM"));
	}

	/// <summary>
	/// The button hides at once, but completion waits 2 s, until the roof drops free.
	/// </summary>
	[Fact]
	public void FixCraneFreesTheRoofAfter2Seconds()
	{
		List<string> log = Host.Begin(6, "tap fixCrane");
		Assert.Contains("fixAnim plays its animation", log);
		Assert.False(Host.Obj("fixCrane").activeSelf);
		Assert.False(TimeController.levelCompl);
		Program.Do("wait 2");
		Assert.True(Host.Obj("roof").rigidbody.useGravity);
		Assert.Null(Host.Obj("roof").transform.parent);
		Assert.True(TimeController.levelCompl);
	}

	/// <summary>
	/// The first tap and 3.5 s load wallCrane and hand control to the crane; two more taps and 3.5
	/// s load wallCrane2 and leave the crane at height 1.
	/// </summary>
	[Fact]
	public void DiggerIconSendsEachWallOnTheCraneOnce()
	{
		Host.Begin(10, "tap diggerIcon", "wait 3.5");
		GameObject crane = Host.Obj("mycrane");
		Assert.Equal(crane.transform, Host.Obj("wallCrane").transform.parent);
		Assert.Null(Host.Obj("wallCrane2").transform.parent);
		Assert.True(crane.GetComponent<CarController>().enabled && crane.GetComponent<Detection2>().enabled && crane.GetComponent<Rotation>().enabled);
		Assert.Equal(25f, crane.GetComponent<CarController>().enginePower);
		Assert.False(crane.rigidbody.isKinematic);
		Assert.Equal("mycrane", LevelTests.CameraTarget().name);
		Program.Do("tap diggerIcon");
		Program.Do("tap diggerIcon");
		Program.Do("wait 3.5");
		Assert.Equal(crane.transform, Host.Obj("wallCrane2").transform.parent);
		Assert.Equal(1f, crane.transform.position.y, 3);
	}

	[Fact]
	public void BackReturnsToTheMenu()
	{
		Host.Begin(9, "key Escape");
		Assert.Equal(0, Application.loadedLevel);
	}
}
