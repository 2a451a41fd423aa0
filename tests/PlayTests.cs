/*
 * Checks play inside levels: "touch" contacts decide win, fail and hand-overs, and machines are
 * driven with "axis", "send" and "tap". AssertLevelWon judges a win by reading the reward back
 * from saved cash and from the shown text. Saved ints are cleared for each test, so rewards add to
 * zero unless a test sets cash first.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayTests
{
	public PlayTests()
	{
		PlayerPrefs.ints.Clear();
	}

	/// <summary>
	/// A win saves the cash, shows it on tmCash and in the success dialog, stops time and hides the
	/// controls.
	/// </summary>
	private static void AssertLevelWon(int cash)
	{
		Assert.Equal(cash, PlayerPrefs.GetInt("myCash"));
		Assert.Equal(cash.ToString(), Host.Text("tmCash"));
		Assert.True(Host.Obj("successDialog").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Host.Obj("controls").activeSelf);
	}

	/// <summary>
	/// Cash starts at 50, so the 100 reward gives 150; the win lands between 3.9 and 4.1 s after
	/// the touch.
	/// </summary>
	[Fact]
	public void BombRewards100After4Seconds()
	{
		PlayerPrefs.SetInt("myCash", 50);
		List<string> log = Host.Begin(3, "touch player bomb", "wait 3.9");
		Assert.Contains("player plays sit", log);
		Assert.False(Host.Obj("successDialog").activeSelf);
		Program.Do("wait 0.2");
		PlayTests.AssertLevelWon(150);
	}

	/// <summary>
	/// The catch turns the player to 90 degrees of yaw at once; the win comes 4 s later.
	/// </summary>
	[Fact]
	public void CatchingTheEnemyWinsTheLevel()
	{
		List<string> log = Host.Begin(3, "touch player enemy");
		Assert.False(Host.Get<CharterScript1>("enemy").enabled);
		Assert.Contains("enemy plays death", log);
		Assert.Contains("player plays jump", log);
		Assert.Equal(90f, Host.Obj("player").transform.rotation.eulerAngles.y, 3);
		Program.Do("wait 4");
		PlayTests.AssertLevelWon(100);
	}

	/// <summary>
	/// Two hits of the same collider reach the player, one sent directly and one by touch; a reward
	/// of 100, not 200, shows the level completes only once.
	/// </summary>
	[Theory]
	[InlineData("bomb")]
	[InlineData("enemy")]
	public void HitsInOneFrameCompleteTheLevelOnce(string other)
	{
		Host.Begin(3);
		Host.Obj("player").SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = Host.Get<Collider>(other) });
		Program.Do("touch player " + other);
		Program.Do("wait 4.1");
		PlayTests.AssertLevelWon(100);
	}

	/// <summary>
	/// The flag is set by hand so each case has one reason: cleared after the bomb win, kept while
	/// paused. Either way the enemy keeps running.
	/// </summary>
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void EnemyIsIgnoredWhilePausedOrAfterTheWin(bool won)
	{
		Host.Begin(3, won ? "touch player bomb" : "tap buttonPaused", "wait 4");
		TimeController.isGamePaused = !won;
		Program.Do("touch player enemy");
		Assert.True(Host.Get<CharterScript1>("enemy").enabled);
	}

	/// <summary>
	/// Hiding carControls and touching again leaves them hidden, so the hand-over runs only once.
	/// </summary>
	[Fact]
	public void DestinationHandsThePlayerToTheVehicleOnce()
	{
		Host.Play(5, "touch player destination");
		GameObject vehicle = Host.Obj("Player");
		Assert.False(Host.Obj("controls").activeSelf || Host.Obj("backpart").activeSelf || Host.Obj("greenLiteFirst").activeSelf || Host.Obj("lionArrow").activeSelf);
		Assert.True(vehicle.GetComponent<CarController>().enabled && vehicle.GetComponent<Detection2>().enabled && vehicle.GetComponent<Rotation>().enabled);
		Assert.True(Host.Obj("carControls").activeSelf && Host.Obj("parking2").activeSelf && Host.Obj("ArrowTruck").activeSelf);
		Assert.False(Host.Get<Animation>("lion").enabled);
		Assert.Equal(vehicle.transform, Host.Obj("lion").transform.parent);
		Assert.Equal(vehicle.transform, Host.Get<targetflow>("MainCamera").target);
		Host.Obj("carControls").SetActive(false);
		Program.Do("touch player destination");
		Assert.False(Host.Obj("carControls").activeSelf);
	}

	[Fact]
	public void FailZoneFailsTheLevel()
	{
		Host.Begin(3, "touch player fail");
		Assert.True(Host.Obj("failedDialog").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Host.Obj("controls").activeSelf);
	}

	/// <summary>
	/// Moving the player away and waiting shows the move is not repeated each frame; a new touch
	/// repeats it.
	/// </summary>
	[Fact]
	public void VehicleAtParking2BringsThePlayerOncePerArrival()
	{
		Host.Play(5, "touch player destination", "touch Player parking2");
		Transform player = Host.Obj("player").transform;
		Assert.Equal(Host.Obj("parkingRef2").transform.position, player.position);
		player.position = new Vector3(0f, 0f, 0f);
		Program.Do("wait 0.1");
		Assert.Equal(0f, player.position.x);
		Program.Do("touch Player parking2");
		Assert.Equal(Host.Obj("parkingRef2").transform.position, player.position);
	}

	/// <summary>
	/// With no saved choice the first machine stays, with choice 1 the second, and exactly one
	/// entry of exc is active.
	/// </summary>
	[Theory]
	[InlineData(false, "excavator1")]
	[InlineData(true, "excavator2")]
	public void OnlyTheChosenMachineStays(bool saved, string shown)
	{
		if (saved)
		{
			PlayerPrefs.SetInt("choice", 1);
		}
		Host.Play(6);
		Assert.True(Host.Obj(shown).activeSelf);
		Assert.Single(Host.Get<VehicleController>("MainCamera").exc, o => o.activeSelf);
	}

	/// <summary>
	/// The axis is set before the wait, so one second of driving both moves the vehicle and leaves
	/// its yaw below zero.
	/// </summary>
	[Fact]
	public void EnabledVehicleDrivesAndSteers()
	{
		Host.Play(5, "touch player destination", "axis Horizontal -1");
		Vector3 start = Host.Obj("Player").transform.position;
		Program.Do("wait 1");
		Assert.NotEqual(start, Host.Obj("Player").transform.position);
		Assert.True(Host.Obj("Player").transform.rotation.eulerAngles.y < 0f);
	}

	/// <summary>
	/// The first send stops both tyres for a second; the second send restarts them, and tyre2 is 4
	/// degrees further on right after it.
	/// </summary>
	[Fact]
	public void BrakeButtonStopsAndRestartsEveryTyre()
	{
		Host.Play(6, "send brake ApplyBreaks");
		float[] turned = { Host.Obj("tyre1").transform.rotation.eulerAngles.x, Host.Obj("tyre2").transform.rotation.eulerAngles.x };
		Program.Do("wait 1");
		Assert.Equal(turned[0], Host.Obj("tyre1").transform.rotation.eulerAngles.x);
		Assert.Equal(turned[1], Host.Obj("tyre2").transform.rotation.eulerAngles.x);
		Program.Do("send brake ApplyBreaks");
		Assert.Equal(turned[1] + 4f, Host.Obj("tyre2").transform.rotation.eulerAngles.x);
	}

	/// <summary>
	/// Three picks are set after start, and the log is replaced so only the lever's lines count. A
	/// second tap during a dig is ignored; after 5 s the lever resets, the refill text shows and
	/// the sand is still at scale 1, growing to 1.5 after the next dig.
	/// </summary>
	[Fact]
	public void LeverDigsAndAsksForMoreWhilePicksRemain()
	{
		Host.Play(6);
		Host.Get<excavatormovement>("excavator1").howManyTimesPick = 3;
		List<string> log = new List<string>();
		Debug.output = log.Add;
		Program.Do("tap joystick");
		Program.Do("tap joystick");
		Assert.Equal("joyReverse", Host.Get<SpriteRenderer>("joystick").sprite.name);
		Assert.Single(log.FindAll(l => l == "excavator1 plays Take 001"));
		Program.Do("wait 2");
		Assert.True(Host.Obj("excavatorbody").transform.rotation.eulerAngles.y > 10f);
		Program.Do("wait 3");
		Assert.Equal("joyForward", Host.Get<SpriteRenderer>("joystick").sprite.name);
		Assert.True(Host.Obj("fillAgainTextMesh").activeSelf);
		Assert.Equal(1f, Host.Obj("sandindumper").transform.localScale.y);
		Program.Do("tap joystick");
		Program.Do("wait 5");
		Assert.Equal(1.5f, Host.Obj("sandindumper").transform.localScale.y);
	}

	/// <summary>
	/// With the default pick count one dig is the last, so the lever hides and control, camera and
	/// physics pass to the dumper.
	/// </summary>
	[Fact]
	public void LastPickHandsOverToTheDumper()
	{
		Host.Play(6, "tap joystick", "wait 5");
		GameObject dumper = Host.Obj("dumper");
		Assert.True(Host.Obj("dumperArrow").activeSelf);
		Assert.False(Host.Obj("joystick").activeSelf);
		Assert.Equal(dumper.transform, Host.Get<targetflow>("MainCamera").target);
		Assert.False(dumper.rigidbody.isKinematic);
		Assert.True(dumper.GetComponent<CarController>().enabled && dumper.GetComponent<Rotation>().enabled);
		Assert.False(Host.Get<CarController>("excavator2").enabled);
	}

	/// <summary>
	/// The camera copies x and z but keeps y at 0, not the target's 7.
	/// </summary>
	[Fact]
	public void CameraFollowsItsTargetOnXAndZ()
	{
		Host.Play(3);
		Host.Obj("player").transform.position = new Vector3(5f, 7f, 9f);
		Program.Do("wait 0.1");
		Assert.Equal(new Vector3(5f, 0f, 9f), Host.Obj("MainCamera").transform.position);
	}

	[Fact]
	public void EnemyRunsOneUnitASecondToItsTarget()
	{
		Host.Begin(3);
		float x = Host.Obj("enemy").transform.position.x;
		Program.Do("wait 1");
		Assert.Equal(x - 1f, Host.Obj("enemy").transform.position.x, 3);
	}

	/// <summary>
	/// One log line after a second shows the sound is started once, not every frame.
	/// </summary>
	[Fact]
	public void SoundPlaysThrough()
	{
		List<string> log = Host.Play(4, "wait 1");
		Assert.True(Host.Get<AudioSource>("s").isPlaying);
		Assert.Single(log.FindAll(l => l == "s plays its audio"));
	}

	[Fact]
	public void ShiftReadsElevenMaterials()
	{
		Host.Play(4);
		Assert.Equal(Host.Get<Renderer>("t").materials, Host.Get<shift>("shift").materials);
	}

	[Fact]
	public void PressOnTheRockTurnsTheWaterfallOn()
	{
		Host.Play(4, "tap asdasdasd");
		Assert.True(Host.Obj("waterfall").activeSelf);
	}

	/// <summary>
	/// At 1600 by 960, twice 800 by 480, each helper doubles its input: 400 becomes 800 and 240
	/// becomes 480. Screen size and keys are reset afterwards, since these statics are shared.
	/// </summary>
	[Fact]
	public void UtilsScaleToTheScreenAndReadBack()
	{
		Screen.width = 1600;
		Screen.height = 960;
		Assert.Equal(new float[] { 800f, 480f, 800f, 480f }, new float[] { Utils.getX(400f), Utils.getY(240f), Utils.percX(400f), Utils.percY(240f) });
		Screen.width = 800;
		Screen.height = 480;
		Input.keysDown.Add(KeyCode.Escape);
		Assert.True(new Utils().isBackKeyPressed());
		Input.keysDown.Clear();
		Assert.False(new Utils().isBackKeyPressed());
	}
}
