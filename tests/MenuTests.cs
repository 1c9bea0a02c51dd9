/*
 * Covers the three menu scenes: scene 0 is the main menu, scene 1 is vehicle selection and scene 2
 * is level selection. Each test taps objects or presses Escape and checks which scene is loaded,
 * the saved PlayerPrefs, and the calls recorded in the host log. The sound manager test checks
 * that its AudioSource survives a scene load.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	const string ExitDialog = "Java com.unity.exitdialog.MainActivity.ShowExitDialog()";

	[Fact]
	public void MainMenuPlayLoadsVehicleSelection()
	{
		// Opening the menu logs an interstitial request and the creation of the exit dialog.
		Load(0);
		Assert.True(Logged("DMAD.ShowInterstitial ads: no ad here"));
		Assert.True(Logged("Java com.unity.exitdialog.MainActivity.CreateExitDialog()"));
		Scenes.Tap("play");
		Assert.True(Logged("PlayOneShot bsound"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuOpensStorePagesAndExitDialog()
	{
		Load(0);
		Scenes.Tap("moreapps");
		Scenes.Tap("feedback");
		Assert.True(Logged("OpenURL https://play.google.com/store/apps/developer?id=ExampleGameStudio"));
		Assert.True(Logged("OpenURL https://play.google.com/store/apps/details?id=com.example.stuntcar"));
		Assert.False(Logged(ExitDialog));
		Scenes.Tap("exit");
		Assert.True(Logged(ExitDialog));
		// The log is cleared so the check that follows proves Escape shows the exit dialog itself,
		// staying in scene 0.
		Host.Log.Clear();
		Host.ReleaseKey(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.True(Logged(ExitDialog));
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PlayButtonLoadsVehicleSelection()
	{
		new GameObject("Play").AddComponent<MainButtons>().Btn_Play();
		Host.Frame(0.1f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void VehicleSelectionLocksVehiclesAboveTheCash()
	{
		// One short of vehicle 3's price of 2500.
		PlayerPrefs.SetInt("myCash", 2499);
		Load(1);
		Assert.Equal(" 2499 $", Find("totalSCore").GetComponent<TextMesh>().text);
		// Tapping left raises the choice by one.
		Scenes.Tap("left");
		Host.Frame(0.1f);
		Assert.Equal(2, excavatorselectionscript.bus);
		Assert.False(Find("textLocked").activeSelf);
		Scenes.Tap("left");
		Host.Frame(0.1f);
		Assert.Equal(3, excavatorselectionscript.bus);
		Assert.True(Find("car3").activeSelf);
		Assert.False(Find("car2").activeSelf);
		Assert.True(Find("textLocked").activeSelf);
		Assert.True(Find("prizeObj").activeSelf);
		Assert.Equal("2500 $", Find("prices").GetComponent<TextMesh>().text);
		// Selecting a locked vehicle stays in scene 1. After stepping back to vehicle 2, select
		// loads scene 2 and keeps bus at 2.
		Scenes.Tap("select");
		Assert.Equal(1, Application.loadedLevel);
		Scenes.Tap("right");
		Scenes.Tap("select");
		Assert.True(Logged("DMAD.ShowInterstitial ads: no ad here"));
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(2, excavatorselectionscript.bus);
	}

	[Fact]
	public void VehicleSelectionStaysWithinEightAndGoesBack()
	{
		Load(1);
		// Right at vehicle 1 and nine lefts from there both stop at the 1 to 8 bounds, ending on
		// truck1 at 5000.
		Scenes.Tap("right");
		Assert.Equal(1, excavatorselectionscript.bus);
		for (int i = 0; i < 9; i++) Scenes.Tap("left");
		Host.Frame(0.1f);
		Assert.Equal(8, excavatorselectionscript.bus);
		Assert.True(Find("truck1").activeSelf);
		Assert.Equal("5000 $", Find("prices").GetComponent<TextMesh>().text);
		Host.ReleaseKey(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectionUnlocksOpenLevelsAndLoadsTheTappedOne()
	{
		PlayerPrefs.SetInt("LevelOpen", 3);
		Load(2);
		// With LevelOpen 3, buttons 1 to 3 work and lock4 shows.
		for (int i = 1; i <= 4; i++)
		{
			Assert.Equal(i <= 3, Find("level" + i).GetComponent<Button>().enabled);
			Assert.Equal(i > 3, Find("lock" + i).activeSelf);
		}
		GameObject loading = Find("loading");
		// Level n loads scene n + 2, so level 3 loads scene 5 and PlayLevel(4) loads scene 6.
		Scenes.Tap("level3");
		Assert.True(loading.activeSelf);
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectionKeepsLevelOpenWithinTheTenLevels()
	{
		Load(2);
		// An unset value is read and stored as 1, and a stored 11 is clamped to 10.
		Assert.Equal(1, PlayerPrefs.GetInt("LevelOpen"));
		Assert.True(Find("level1").GetComponent<Button>().enabled);
		PlayerPrefs.SetInt("LevelOpen", 11);
		Load(2);
		Assert.Equal(10, PlayerPrefs.GetInt("LevelOpen"));
		Assert.True(Find("level10").GetComponent<Button>().enabled);
	}

	[Fact]
	public void LevelSelectionPlayLevelAndBackButtons()
	{
		Load(2);
		Find("Main Camera").GetComponent<LevelSelection>().PlayLevel(4);
		Host.Frame(0.1f);
		Assert.Equal(6, Application.loadedLevel);
		Load(2);
		Scenes.Tap("backBtn");
		Assert.Equal(1, Application.loadedLevel);
		Load(2);
		Find("Main Camera").GetComponent<LevelSelection>().backbuttton();
		Host.Frame(0.1f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(Logged("DMAD.ShowInterstitial ads: no ad here"));
	}

	[Fact]
	public void SoundManagerOutlivesSceneLoadsAndMutes()
	{
		Load(0);
		AudioSource sound = Find("SoundManager").GetComponent<AudioSource>();
		Scenes.Tap("play");
		// A destroyed Unity object tests false, so this shows the source outlived the load of
		// scene 1.
		Assert.True(sound);
		Assert.False(sound.mute);
		sound.GetComponent<SoundManager>().ToggleSound(true);
		Assert.True(sound.mute);
		GameObject player = new GameObject("s");
		player.AddComponent<AudioSource>();
		player.AddComponent<s>();
		Host.Run(1);
		Assert.True(player.GetComponent<AudioSource>().isPlaying);
		// Assert.Single requires exactly one matching line across the whole second of frames.
		Assert.Single(Host.Log, line => line == "Play s");
	}
}
