using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time, each on a fresh host.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest() { Host.Reset(); }

	protected static GameObject Find(string key) { return Scenes.Find(key); }

	protected static bool Logged(string line) { return Host.Log.Contains(line); }

	// Runs to 0.1 s short of the given seconds, when the object is still hidden, then past them.
	protected static void ShownAfter(float seconds, GameObject shown)
	{
		Host.Run(seconds - 0.1f);
		Assert.False(shown.activeSelf);
		Host.Run(0.2f);
		Assert.True(shown.activeSelf);
	}

	// Loads a scene of the build and runs its first frame.
	protected static void Load(int scene)
	{
		Scenes.Start(scene);
		Host.Frame(0.1f);
	}

	// A MainCamera with its dialogs, for the scripts that report to it.
	protected static GameDialogs Stage()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		return Scenes.Wire(camera.AddComponent<GameDialogs>());
	}
}
