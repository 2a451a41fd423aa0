/*
 * Checks the menu at build index 0 and machine selection at index 2: the startup calls, button
 * taps, saved cash deciding which machine is locked, and the scene each choice loads.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts with no saved ints, whatever
	/// the prefs file held.
	/// </summary>
	public MenuTests()
	{
		PlayerPrefs.ints.Clear();
	}

	[Fact]
	public void MenuStartsAdsAndTheExitDialog()
	{
		// The exact order of the startup calls within 0.1 s is checked, ads first and the exit
		// dialog last.
		List<string> log = Host.Play(0, "wait 0.1");
		Assert.Equal(new string[] { "AdNetworkID_Android.LoadAdNetworks()", "HeyzapAds.start(publisher-id, 0)", "HZInterstitialAd.fetch(default)", "HZInterstitialAd.show(default): no ad", "Java com.unity.exitdialog.MainActivity.instance()", "Java com.unity.exitdialog.MainActivity.CreateExitDialog()" }, log);
	}

	[Fact]
	public void PlayLoadsTheSelection()
	{
		Host.Play(0, "wait 0.1", "tap play");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData("moreapps", "OpenURL market://search?q=pub:publisher")]
	[InlineData("feedback", "OpenURL mailto:feedback@example.com?subject=Feedback")]
	public void LinksOpenTheirUrl(string button, string opened)
	{
		Assert.Contains(opened, Host.Play(0, "wait 0.1", "tap " + button));
	}

	/// <summary>
	/// Both the exit button and Escape show the exit dialog, but the interstitial is shown only
	/// once.
	/// </summary>
	[Fact]
	public void ExitAndBackShowTheExitDialog()
	{
		List<string> log = Host.Play(0, "wait 0.1", "tap exit", "key Escape");
		Assert.Equal(2, log.FindAll(l => l.EndsWith("ShowExitDialog()")).Count);
		Assert.Single(log.FindAll(l => l.StartsWith("AdMob.showInterstitial")));
	}

	/// <summary>
	/// The platform is restored before the assert, so later tests keep running as Android even if
	/// this one fails.
	/// </summary>
	[Fact]
	public void BackOffAndroidIsIgnored()
	{
		Host.Play(2, "wait 0.1");
		Application.platform = RuntimePlatform.WindowsEditor;
		Program.Do("key Escape");
		Application.platform = RuntimePlatform.Android;
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void SelectionShowsTheSavedCashAndMachineOne()
	{
		PlayerPrefs.SetInt("myCash", 300);
		Host.Play(2, "wait 0.1");
		Assert.Equal("Total Score: 300 $", Host.Text("totalSCore"));
		Assert.True(Host.Obj("yellow").activeSelf);
		Assert.False(Host.Obj("red").activeSelf);
	}

	/// <summary>
	/// 2499 is one short of the 2500 price, so select stays on index 2, and right pages back to
	/// machine one.
	/// </summary>
	[Fact]
	public void MachineTwoIsLockedBelow2500AndPagesBack()
	{
		PlayerPrefs.SetInt("myCash", 2499);
		Host.Play(2, "wait 0.1", "tap left", "wait 0.1", "tap select");
		Assert.True(Host.Obj("red").activeSelf);
		Assert.True(Host.Obj("textLocked").activeSelf);
		Assert.Equal("Price: 2500 $", Host.Text("prices"));
		Assert.Equal(2, Application.loadedLevel);
		Program.Do("tap right");
		Program.Do("wait 0.1");
		Assert.True(Host.Obj("yellow").activeSelf);
	}

	/// <summary>
	/// "wait 0" is a no-op page that keeps machine one; 2500 is exactly the price, which unlocks
	/// machine two.
	/// </summary>
	[Theory]
	[InlineData(0, "wait 0", 0)]
	[InlineData(2500, "tap left", 1)]
	public void SelectingAnOpenMachineLoadsTheNextScene(int cash, string page, int choice)
	{
		PlayerPrefs.SetInt("myCash", cash);
		Host.Play(2, "wait 0.1", page, "wait 0.1", "tap select", "wait 0.1");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal(choice, PlayerPrefs.GetInt("choice"));
	}

	[Fact]
	public void BackLoadsThePreviousScene()
	{
		Host.Play(2, "wait 0.1", "key Escape");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MachineOnShowTurns18DegreesASecond()
	{
		Host.Play(2);
		float before = Host.Obj("yellow").transform.rotation.eulerAngles.y;
		Program.Do("wait 1");
		Assert.Equal(before + 18f, Host.Obj("yellow").transform.rotation.eulerAngles.y, 3);
	}
}
