// Stand-in for Unity's runtime services: Time, WaitForSeconds, Input, Application, PlayerPrefs,
// Debug, Gizmos, Handheld and the Android Java bridge. What a device would show or do is written
// to Host's log instead.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		// Seconds of the current frame, scaled by timeScale.
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	// Holds a coroutine for the given seconds of scaled time.
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		internal static bool mouseDown;
		internal static KeyCode keyUp;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyUp(KeyCode key) { return key == keyUp; }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get; internal set; }

		// The scene loads at the end of this frame.
		public static void LoadLevel(int index) { Host.pendingLoad = index; }

		public static void LoadLevel(string name)
		{
			int index = System.Array.IndexOf(Host.Scenes, name);
			if (index < 0) Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			else LoadLevel(index);
		}

		public static void OpenURL(string url) { Host.Write("OpenURL " + url); }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { int value; return ints.TryGetValue(key, out value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Write(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Host.Write("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Gizmos
	{
		public static Color color;

		public static void DrawLine(Vector3 from, Vector3 to) { Host.Write("Gizmos.DrawLine " + from + " " + to); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Host.Write("Handheld.Vibrate"); }
	}

	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject(string className) { this.className = className; }

		public void Call(string methodName) { Host.Write("Java " + className + "." + methodName + "()"); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName) where T : AndroidJavaObject
		{
			Host.Write("Java " + className + "." + methodName + "()");
			return (T)new AndroidJavaObject(className);
		}
	}
}
