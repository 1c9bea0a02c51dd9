// Stand-in for the part of Unity's player that has no API: the frame loop (Awake, Start, Update,
// coroutines, LateUpdate, frame-end destroys and scene loads), the touch screen and back key, and
// the build's scene list. Not a Unity class: the example and the tests drive the game through it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static int pendingLoad = -1;
		static readonly List<Routine> routines = new List<Routine>();
		static double clock;
		static int frameCount;
		static Vector3 tapAt;
		static bool tapQueued;
		static KeyCode keyQueued;

		// The build's scene names, by build index, for Application.LoadLevel(string).
		public static string[] Scenes = new string[0];
		// Builds a scene's objects once Application.LoadLevel has loaded its build index.
		public static System.Action<int> SceneBuilder;
		// What the game logged and what the device would have shown or played.
		public static readonly List<string> Log = new List<string>();

		public static RuntimePlatform Platform { set { Application.platform = value; } }

		internal static void Write(string line) { Log.Add(line); }

		// A tap at this screen point in the next frame.
		public static void Tap(float x, float y)
		{
			tapAt = new Vector3(x, y, 0);
			tapQueued = true;
		}

		// A key released in the next frame.
		public static void ReleaseKey(KeyCode key) { keyQueued = key; }

		// Runs frames of the given length for the given seconds.
		public static void Run(float seconds, float frame = 0.1f)
		{
			for (float t = 0; t < seconds - 1e-4f; t += frame) Frame(frame);
		}

		// Runs one frame that lasts the given seconds of real time.
		public static void Frame(float seconds)
		{
			frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			if (tapQueued) Input.mousePosition = tapAt;
			Input.mouseDown = tapQueued;
			Input.keyUp = keyQueued;
			tapQueued = false;
			keyQueued = KeyCode.None;

			foreach (MonoBehaviour b in Live()) if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			foreach (MonoBehaviour b in Live()) if (!b.started && Runs(b)) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Live()) if (b.started && Runs(b)) Call(b, "Update");
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (r.frame < frameCount && clock >= r.resumeAt - 1e-5) Step(r);
			}
			foreach (MonoBehaviour b in Live()) if (b.started && Runs(b)) Call(b, "LateUpdate");

			Input.mouseDown = false;
			Input.keyUp = KeyCode.None;
			foreach (Object o in doomed.ToArray()) ((GameObject)o).Destroyed();
			doomed.Clear();
			if (pendingLoad >= 0) Load();
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
		}

		// Runs the coroutine to its next yield; WaitForSeconds holds it for that much scaled time.
		static void Step(Routine r)
		{
			if (!r.body.MoveNext())
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.resumeAt = clock + (wait == null ? 0 : wait.seconds);
			r.frame = frameCount;
		}

		static void Load()
		{
			int index = pendingLoad;
			pendingLoad = -1;
			foreach (GameObject g in objects.ToArray()) if (!Root(g).kept && !g.destroyed) g.Destroyed();
			Application.loadedLevel = index;
			Write("Loaded scene " + index + " " + (index < Scenes.Length ? Scenes[index] : ""));
			if (SceneBuilder != null) SceneBuilder(index);
		}

		static GameObject Root(GameObject g) { return g.transform.parent == null ? g : Root(g.transform.parent.gameObject); }

		static bool Runs(MonoBehaviour b) { return b.enabled && b.gameObject.activeInHierarchy; }

		static MonoBehaviour[] Live() { return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray(); }

		static void Call(MonoBehaviour b, string message)
		{
			System.Reflection.MethodInfo method = b.GetType().GetMethod(message, Object.Members, null, System.Type.EmptyTypes, null);
			if (method != null) method.Invoke(b, null);
		}

		// Clears every object, routine, setting and input, and sets the clock and scene back to 0.
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray()) g.Destroyed();
			routines.Clear();
			doomed.Clear();
			Log.Clear();
			PlayerPrefs.DeleteAll();
			pendingLoad = -1;
			clock = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			tapQueued = false;
			keyQueued = KeyCode.None;
			Input.mousePosition = Vector3.zero;
			Application.loadedLevel = 0;
			Application.platform = RuntimePlatform.Android;
			Scenes = new string[0];
			SceneBuilder = null;
		}
	}
}
