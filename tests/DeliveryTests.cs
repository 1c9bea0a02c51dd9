using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DeliveryTests : GameTest
{
	static Collider Zone(string name) { return new GameObject(name).AddComponent<BoxCollider>(); }

	// Counts the explosions that a crash ray spawns from its Effect.
	class Blast : MonoBehaviour
	{
		public static int spawned;

		void Awake() { if (name == "Effect(Clone)") spawned++; }
	}

	[Fact]
	public void PizzaDeliveryPutsTheCharacterInTheCarAndEndsInSuccess()
	{
		GameDialogs dialogs = Stage();
		GameObject man = new GameObject("man");
		man.AddComponent<Animation>();
		foreach (string control in new[] { "gas", "brake", "handbrake", "right", "left" }) Find(control).AddComponent<Image>().enabled = false;
		Find("character").SetActive(true);
		Scenes.Wire(man.AddComponent<maincharacter>());
		Host.Frame(0.1f);
		Collider door = Zone("Cubecollidecar");
		man.SendMessage("OnTriggerEnter", door);
		Assert.False(door.enabled);
		Assert.True(Find("canvas").activeSelf && Find("carcamera").activeSelf && Find("carcontrol").activeSelf);
		Assert.True(Find("gas").GetComponent<Image>().enabled && Find("left").GetComponent<Image>().enabled);
		Assert.False(Find("character").activeSelf);
		man.SendMessage("OnTriggerEnter", Zone("Parkingpizadelivery2"));
		Assert.True(Find("pizzalady").activeSelf);
		Assert.True(man.GetComponent<Animation>().IsPlaying("idle"));
		ShownAfter(10.2f, dialogs.successDialog);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PizzaBoyHandsOverThePizzaThenLeaves()
	{
		GameObject boy = new GameObject("boy");
		Find("animationBaba").AddComponent<Animation>();
		Find("pizzaboyBox").SetActive(true);
		Scenes.Wire(boy.AddComponent<pizzaboy1>());
		Host.Run(10.6f);
		Assert.True(Find("pizzaboyBox").activeSelf);
		Host.Run(0.2f);
		Assert.False(Find("pizzaboyBox").activeSelf);
		Assert.True(Find("pizza").activeSelf);
		Assert.True(Find("animationBaba").GetComponent<Animation>().IsPlaying("idlebaba"));
		Host.Run(10.6f);
		Assert.True(boy);
		Host.Run(0.2f);
		Assert.False(boy);
	}

	[Fact]
	public void PlaneDeliverySucceedsTwoSecondsAfterTheDestination()
	{
		GameDialogs dialogs = Stage();
		GameObject plane = new GameObject("plane");
		plane.AddComponent<Rigidbody>();
		Find("des").SetActive(true);
		Scenes.Wire(plane.AddComponent<PlaneController>());
		Collider destination = Zone("truckDesCube");
		plane.SendMessage("OnTriggerEnter", destination);
		Assert.False(destination.gameObject.activeSelf || Find("des").activeSelf);
		Assert.True(plane.GetComponent<Rigidbody>().isKinematic);
		ShownAfter(2, dialogs.successDialog);
	}

	[Fact]
	public void ParkingStopHoldsTheCarForThreeSeconds()
	{
		GameObject car = new GameObject("car");
		car.AddComponent<Rigidbody>();
		car.AddComponent<stopCar>();
		Collider cube = Zone("parkingcube");
		car.SendMessage("OnTriggerEnter", cube);
		Assert.False(cube.gameObject.activeSelf);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Host.Run(2.9f);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Host.Run(0.2f);
		Assert.False(car.GetComponent<Rigidbody>().isKinematic);
	}

	// A fighter far from the rays with four children, its Effect, and a crash ray script at the origin.
	static GameObject Fighter<T>(out Rigidbody body) where T : MonoBehaviour
	{
		GameObject fighter = Find("fighter");
		fighter.SetActive(true);
		fighter.transform.position = new Vector3(500, 0, 0);
		body = fighter.AddComponent<Rigidbody>();
		body.velocity = new Vector3(0, 0, 7);
		for (int i = 0; i < 4; i++) new GameObject("part" + i).transform.parent = fighter.transform;
		Find("Effect").AddComponent<Rigidbody>();
		Find("Effect").AddComponent<BoxCollider>();
		Find("Effect").AddComponent<Blast>();
		Blast.spawned = 0;
		Find("Effect").SetActive(true);
		Find("Effect").transform.position = new Vector3(0, 1000, 0);
		Scenes.Wire(new GameObject("rays").AddComponent<T>());
		return fighter;
	}

	static void CrashRayFails<T>(Vector3 direction) where T : MonoBehaviour
	{
		GameDialogs dialogs = Stage();
		Rigidbody body;
		GameObject fighter = Fighter<T>(out body);
		new GameObject("wall") { tag = "crash" }.AddComponent<BoxCollider>().transform.position = direction;
		Host.Frame(0.1f);
		Assert.True(body.isKinematic);
		Assert.False(fighter.transform.GetChild(2).gameObject.activeSelf || fighter.transform.GetChild(3).gameObject.activeSelf);
		Assert.True(fighter.transform.GetChild(1).gameObject.activeSelf);
		RaycastHit hit;
		Assert.True(Physics.Raycast(new Vector3(500, 10, 0), Vector3.down, out hit, 20));
		Assert.Equal("Effect(Clone)", hit.collider.name);
		Assert.Equal(body.velocity, hit.collider.GetComponent<Rigidbody>().velocity);
		ShownAfter(0.9f, dialogs.failedDialog);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Blast.spawned);
	}

	[Fact]
	public void FrontCrashRayFails() { CrashRayFails<frontRaycast>(new Vector3(0, 0, 19)); }

	[Fact]
	public void BottomCrashRayFails() { CrashRayFails<bottomRaycast>(new Vector3(0, -1.4f, 0)); }

	[Fact]
	public void TopCrashRayFails() { CrashRayFails<topRaycas>(new Vector3(0, 7.5f, 0)); }

	[Fact]
	public void RightCrashRayFails() { CrashRayFails<rightRaycast>(new Vector3(14.5f, 0, 0)); }

	[Fact]
	public void CrashRaysIgnoreOtherTagsAndWhatLiesBeyondThem()
	{
		Stage();
		Rigidbody body;
		Fighter<bottomRaycast>(out body);
		GameObject road = new GameObject("road");
		road.AddComponent<BoxCollider>().transform.position = new Vector3(0, -0.8f, 0);
		GameObject wall = new GameObject("wall") { tag = "crash" };
		wall.AddComponent<BoxCollider>().transform.position = new Vector3(0, -1.6f, 0);
		Host.Frame(0.1f);
		Assert.False(body.isKinematic);
		road.SetActive(false);
		wall.transform.position = new Vector3(0, -2.1f, 0);
		Host.Frame(0.1f);
		Assert.False(body.isKinematic);
	}

	[Fact]
	public void TrafficCarStopsFiveSecondsAfterItsColliderIsHit()
	{
		trafficcontroller traffic = new GameObject("traffic").AddComponent<trafficcontroller>();
		Scenes.Wire(traffic);
		for (int i = 1; i <= 10; i++)
		{
			Find("car" + i).SetActive(true);
			Find("car" + i).AddComponent<CharterScript>();
		}
		traffic.gameObject.SendMessage("OnCollisionEnter", new Collision(Zone("Col3")));
		Host.Run(4.9f);
		Assert.Equal(Vector3.zero, traffic.car4.transform.position);
		Assert.Equal(new Vector3(0, 0, 4.9f), traffic.car3.transform.position);
		Host.Run(1.1f);
		Assert.True(traffic.car4.transform.position.z > 0.9f);
	}
}
