/*
 * Drives level scenes through the test host. Each test loads a scene, taps on-screen objects by
 * key, advances simulated time, and then checks which objects are active, counter texts, the time
 * scale and the saved PlayerPrefs. StartLevel and Reach wrap the usual start-up and zone-entry
 * steps. The base constructor resets the host before each test, so every test starts from empty
 * saved values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
	// Loads a level scene with the chosen vehicle and taps LSB.
	static GameObject StartLevel(int scene, int bus = 1)
	{
		// The choice is set before Load so the scene's scripts see it when they start. It is
		// 1-based: bus 7 maps to Scenes.Vehicles[6] at the return.
		excavatorselectionscript.bus = bus;
		Load(scene);
		Scenes.Tap("LSB");
		// One second covers the half-second delay after LSB that the first test pins down.
		Host.Run(1);
		return Find(Scenes.Vehicles[bus - 1]);
	}

	static void Reach(GameObject vehicle, string zone)
	{
		// Calls the trigger handler directly instead of through physics; the five seconds let
		// boarding, which takes about four, finish.
		vehicle.SendMessage("OnTriggerEnter", Find(zone).GetComponent<Collider>());
		Host.Run(5);
	}

	[Fact]
	public void LevelStartBringsUpTheHudHalfASecondAfterLSB()
	{
		Load(3);
		Scenes.Tap("LSB");
		// Checks at 0.3 s and 0.6 s bracket the half-second switch from MD to the HUD and the
		// enabled TimeController.
		Host.Run(0.3f);
		Assert.True(Find("MD").activeSelf);
		Assert.False(Find("Main Camera").GetComponent<TimeController>().enabled);
		Host.Run(0.3f);
		Assert.False(Find("MD").activeSelf);
		Assert.True(Find("pause").activeSelf && Find("cashbr").activeSelf && Find("timebr").activeSelf);
		Assert.True(Find("Main Camera").GetComponent<TimeController>().enabled);
	}

	[Fact]
	public void TimeControllerActivatesTheChosenVehicleOnceAndCountsDown()
	{
		// Vehicle 7 brings up the Bus2 set. The count reads 19 after StartLevel's one second and
		// 18 after another. Bus2 staying off after being hidden shows the activation runs once,
		// not each frame.
		StartLevel(3, 7);
		Assert.True(Find("Bus2").activeSelf && Find("Bus2Camera").activeSelf && Find("btnCamBus2").activeSelf);
		for (int i = 0; i < 4; i++) Assert.True(Find("Bus2Image" + i).GetComponent<Image>().enabled);
		Assert.False(Find("car1").activeSelf);
		Assert.Equal("19", Find("timeTM").GetComponent<TextMesh>().text);
		Find("Bus2").SetActive(false);
		Host.Run(1);
		Assert.False(Find("Bus2").activeSelf);
		Assert.Equal("18", Find("timeTM").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void TimeOverFailsTheLevelOnce()
	{
		StartLevel(4);
		// Level 4 fails between 39.4 and 39.6 s after StartLevel returns, stopping time and
		// showing a count of 0.
		ShownAfter(39.5f, Find("failedDialog"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("0", Find("timeTM").GetComponent<TextMesh>().text);
		// With the dialog hidden and time restored, another second passes without it coming back,
		// so the fail fires once.
		Find("failedDialog").SetActive(false);
		Time.timeScale = 1;
		Host.Run(1);
		Assert.False(Find("failedDialog").activeSelf);
	}

	[Fact]
	public void PauseButtonHoldsTheCountdown()
	{
		StartLevel(3);
		Scenes.Tap("pause");
		Assert.True(Find("pausedDialog").activeSelf);
		Assert.Equal(0, Time.timeScale);
		// Even with the time scale put back to 1, thirty seconds leave the count at 19, so the
		// pause state itself holds the countdown.
		Time.timeScale = 1;
		Host.Run(30);
		Assert.Equal("19", Find("timeTM").GetComponent<TextMesh>().text);
		Assert.False(Find("failedDialog").activeSelf);
		Host.ReleaseKey(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PassengersBoardAtEachStopAndTheLastStopSucceeds()
	{
		GameObject car = StartLevel(3);
		// The walker stays put until the car parks.
		Vector3 walker = Find("male1").transform.position;
		Host.Run(1);
		Assert.Equal(walker, Find("male1").transform.position);
		// Entering the first zone snaps the car to ParkingRef, freezes it, hides the race image
		// and swaps parking for parking1.
		car.SendMessage("OnTriggerEnter", Find("parking").GetComponent<Collider>());
		Assert.Equal(Find("ParkingRef").transform.position, car.transform.position);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Assert.False(Find("race").GetComponent<Image>().enabled);
		Assert.False(Find("parking").activeSelf);
		Assert.True(Find("parking1").activeSelf);
		Assert.True(Logged("Error: SendMessage ChangeTarget has no receiver!"));
		Host.Run(1);
		Assert.True(Find("male1").GetComponent<Animation>().IsPlaying("walk"));
		Assert.NotEqual(walker, Find("male1").transform.position);
		// After about four seconds the walkers are replaced by seated dummies and the car moves
		// again.
		Host.Run(3);
		Assert.False(Find("male1").activeSelf || Find("male2").activeSelf);
		Assert.True(Find("sitboydummy").activeSelf && Find("sitgirldummy").activeSelf && Find("arrow2").activeSelf);
		Assert.True(Find("race").GetComponent<Image>().enabled);
		Assert.False(car.GetComponent<Rigidbody>().isKinematic);
		Reach(car, "parking1");
		Assert.True(Find("successDialog").activeSelf);
		// Scene 3 opens level 2 and pays 500.
		Assert.Equal(2, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Equal(500, PlayerPrefs.GetInt("myCash"));
	}

	[Theory]
	[InlineData(4, "parking2")]
	[InlineData(5, "parking2")]
	[InlineData(6, "parking2")]
	[InlineData(7, "parking4")]
	[InlineData(8, "parking4")]
	public void EachLevelsZonesInOrderEndInSuccess(int scene, string lastZone)
	{
		// Scenes 4 to 6 end at parking2 and scenes 7 and 8 at parking4. The success dialog shows
		// only after the last zone, and LevelOpen ends at scene - 1, for example 4 for scene 5.
		GameObject car = StartLevel(scene, 8);
		foreach (string zone in new[] { "parking", "parking1", "parking2", "parking4" })
		{
			Assert.True(Find(zone).activeSelf);
			Reach(car, zone);
			Assert.False(Find(zone).activeSelf);
			Assert.Equal(zone == lastZone, Find("successDialog").activeSelf);
			if (zone == lastZone) break;
		}
		Assert.Equal(scene - 1, PlayerPrefs.GetInt("LevelOpen"));
	}

	[Fact]
	public void TheFifthCollisionFailsAndGroundOrParkingCostNoLife()
	{
		GameObject car = StartLevel(3);
		GameObject ground = new GameObject("ground") { tag = "ground" };
		GameObject parking = new GameObject("bay") { tag = "parking" };
		GameObject wall = new GameObject("wall");
		// Hits tagged ground or parking cost no life.
		car.SendMessage("OnCollisionEnter", new Collision(ground.AddComponent<BoxCollider>()));
		car.SendMessage("OnCollisionEnter", new Collision(parking.AddComponent<BoxCollider>()));
		Assert.True(Find("playerLife5").activeSelf);
		Collision hit = new Collision(wall.AddComponent<BoxCollider>());
		// Each wall hit hides the highest life still shown, 5 down to 1. The fifth hit vibrates,
		// and the failed dialog shows about half a second later.
		for (int life = 5; life >= 1; life--)
		{
			car.SendMessage("OnCollisionEnter", hit);
			Assert.False(Find("playerLife" + life).activeSelf);
			if (life > 1) Assert.True(Find("playerLife" + (life - 1)).activeSelf);
		}
		Assert.True(Logged("Handheld.Vibrate"));
		ShownAfter(0.5f, Find("failedDialog"));
	}

	[Fact]
	public void GameDialogsShowAndSuccessKeepsTheBestLevel()
	{
		Application.LoadLevel(6);
		Host.Frame(0.1f);
		// Stage supplies the MainCamera and dialogs the scene does not build here.
		GameDialogs dialogs = Stage();
		dialogs.levelCash = 700;
		dialogs.Dia_Success();
		Assert.True(dialogs.successDialog.activeSelf);
		// Success in scene 6 opens level 5 and adds the 700 set here.
		Assert.Equal(5, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Equal(700, PlayerPrefs.GetInt("myCash"));
		Application.LoadLevel(3);
		Host.Frame(0.1f);
		dialogs = Stage();
		// Success in scene 3 leaves LevelOpen at 5 rather than lowering it to 2, and adds the
		// default 500: 700 + 500 = 1200.
		dialogs.Dia_Success();
		Assert.Equal(5, PlayerPrefs.GetInt("LevelOpen"));
		Assert.Equal(1200, PlayerPrefs.GetInt("myCash"));
		dialogs.Dia_Failed();
		dialogs.Dia_TimesUp();
		dialogs.Dia_Paused(true);
		// The dialogs are independent, so all three can be shown together.
		Assert.True(dialogs.failedDialog.activeSelf && dialogs.timesUpDialog.activeSelf && dialogs.pausedDialog.activeSelf);
		dialogs.Dia_Paused(false);
		Assert.False(dialogs.pausedDialog.activeSelf);
	}
}
