// Builds the scenes of the build in code, as Unity would load them: GameObjects that carry the
// game's scripts, their public fields wired to the scene's objects, and box colliders where the
// scripts tap or cast rays. Each tappable collider stands 10 units in front of the camera, at its
// own screen point.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static readonly string[] Names = { "mainmenu", "vehicleselection", "levelselection", "level1", "level2", "level3", "level4", "level5", "level6", "level7", "level8", "level9", "level10" };
	public static readonly string[] Vehicles = { "car1", "car2", "car3", "car4", "car5", "Bus1", "Bus2", "Truck1" };
	static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
	static float nextButtonX;

	// Sets up the build on the host and loads a scene, 0 unless told.
	public static void Start(int scene = 0)
	{
		Host.Scenes = Names;
		Host.SceneBuilder = Build;
		Host.Platform = RuntimePlatform.Android;
		Application.LoadLevel(scene);
		Host.Frame(0.1f);
	}

	public static void Build(int index)
	{
		named.Clear();
		nextButtonX = 0;
		GameObject camera = Place("Main Camera", true);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		if (index == 0) MainMenu(camera);
		else if (index == 1) VehicleSelection(camera);
		else if (index == 2) LevelMenu(camera);
		else Level(camera);
	}

	// The scene's object wired under this key, made and left inactive if the scene has none yet.
	public static GameObject Find(string key)
	{
		GameObject g;
		return named.TryGetValue(key, out g) && g ? g : Place(key, false);
	}

	// A tap on the named collider, and the frame that sees it.
	public static void Tap(string key)
	{
		Vector3 at = Find(key).transform.position;
		Host.Tap(at.x, at.y);
		Host.Frame(0.1f);
	}

	static GameObject Place(string name, bool active, string key = null)
	{
		GameObject g = new GameObject(name);
		g.SetActive(active);
		named[key ?? name] = g;
		return g;
	}

	static GameObject Button(string name, string key = null)
	{
		GameObject g = Place(name, true, key);
		g.AddComponent<BoxCollider>();
		g.transform.position = new Vector3(nextButtonX, 0, 10);
		nextButtonX += 10;
		return g;
	}

	// Sets each unset public field, as the scene's inspector would.
	public static T Wire<T>(T script) where T : Component
	{
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(script, Find(f.Name));
			if (f.FieldType == typeof(Camera)) f.SetValue(script, Camera.main);
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
			if (f.FieldType == typeof(TextMesh)) f.SetValue(script, Find(f.Name).AddComponent<TextMesh>());
		}
		return script;
	}

	static void MainMenu(GameObject camera)
	{
		foreach (string name in new[] { "play", "moreapps", "feedback", "exit" }) Button(name);
		Wire(camera.AddComponent<mainmenu>());
		GameObject sound = Place("SoundManager", true);
		sound.AddComponent<AudioSource>();
		sound.AddComponent<SoundManager>();
	}

	static void VehicleSelection(GameObject camera)
	{
		foreach (string name in new[] { "left", "right", "select" }) Button(name);
		Wire(camera.AddComponent<excavatorselectionscript>());
	}

	static void LevelMenu(GameObject camera)
	{
		foreach (string name in new[] { "backBtn", "left", "rite" }) Button(name);
		LevelSelection menu = camera.AddComponent<LevelSelection>();
		menu.levels = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			menu.levels[i] = Button(Names[i + 3]);
			menu.levels[i].AddComponent<Button>().enabled = false;
			Place("lock" + (i + 1), true).transform.parent = menu.levels[i].transform;
		}
		Wire(menu);
	}

	// Every level scene holds the same parts: the eight vehicles, each carrying HorseController,
	// with their cameras, controls and camera buttons; the parking zones and their ParkingRefs;
	// the passengers and the seated dummies; the HUD; and the dialogs.
	static void Level(GameObject camera)
	{
		Button("LSB");
		Button("pause", "buttonPaused");
		named["pause"] = named["buttonPaused"];
		string[] zones = { "parking", "parking1", "parking2", "parking4" };
		for (int i = 0; i < zones.Length; i++)
		{
			Place(i == 0 ? "Parking" : "Parking " + i, i == 0, zones[i]).AddComponent<BoxCollider>();
			Find(i == 0 ? "ParkingRef" : "ParkingRef" + (i + 1)).transform.position = new Vector3(0, 0, 50 * (i + 1));
		}
		foreach (string name in new[] { "brake", "race", "left", "right" }) Place(name, true).AddComponent<Image>();
		foreach (string name in new[] { "male1", "male2", "male3", "male4", "male5", "girl1", "girl2" })
		{
			GameObject passenger = Place(name, true);
			passenger.AddComponent<Animation>();
			passenger.AddComponent<CharterScript>().enabled = false;
		}
		Place("arrow1", true);
		Place("cartcamera", true);
		GameObject[] lives = new GameObject[5];
		for (int i = 0; i < 5; i++) lives[i] = Place("playerLife" + (i + 1), true);
		foreach (string vehicle in Vehicles)
		{
			GameObject v = Place(vehicle, false);
			v.AddComponent<Rigidbody>();
			Wire(v.AddComponent<HorseController>()).playerLife = lives;
			Transform control = Place(vehicle + "Control", true).transform;
			for (int i = 0; i < 4; i++)
			{
				Image image = Place(vehicle + "Image" + i, true).AddComponent<Image>();
				image.enabled = false;
				image.transform.parent = control;
			}
		}
		Wire(Place("LevelStart", true).AddComponent<LevelStart>());
		Wire(camera.AddComponent<GameDialogs>());
		TimeController timer = camera.AddComponent<TimeController>();
		timer.enabled = false;
		Wire(timer);
	}
}
