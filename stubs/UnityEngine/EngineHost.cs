// Stand-in for the Unity engine: EngineHost, the stand-in's own API for the host program and the tests
// (scenes, prefab assets, resources, the finger, the frame loop, printing and reset).
using System;
using System.IO;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static TextWriter Out = Console.Out;

		// The one way anything is printed.
		public static void Print(string line)
		{
			(Out ?? Console.Out).WriteLine(line);
		}

		// A scene: the builder makes its objects (nothing is awakened while it runs).
		public static void RegisterScene(string name, Action build)
		{
			if (name == null)
				throw new ArgumentNullException(nameof(name));
			Engine.s_Scenes[name] = build;
		}

		// Loads at once: destroys the scene objects not kept by DontDestroyOnLoad, runs the builder, then Awake
		// for everything built, then OnEnable; Start comes on the next frame. (Application.LoadLevel defers to
		// the frame's end when called inside a frame.)
		public static void LoadScene(string name)
		{
			Engine.LoadSceneNow(name);
		}

		public static string ActiveScene { get { return Engine.s_ActiveScene; } }

		// An asset object outside the scene (a prefab root, or with parent an asset's child, placed at the
		// parent's origin): never awakened, never found by Find/FindWithTag/FindObjectOfType, not in the loop.
		public static GameObject NewPrefab(string name, Transform parent = null)
		{
			return Engine.NewPrefab(name, parent);
		}

		// What Resources.Load(path) gives (an unregistered path gives null).
		public static void RegisterResource(string path, Object asset)
		{
			if (path == null)
				throw new ArgumentNullException(nameof(path));
			Engine.s_Resources[path] = asset;
		}

		// The first finger; after each frame Began/Moved turn Stationary and Ended is removed.
		public static void SetTouch(Vector2 position, TouchPhase phase)
		{
			Input.SetTouch(position, phase);
		}

		// The finger lifts: phase Ended at the last position.
		public static void ReleaseTouch()
		{
			Input.ReleaseTouch();
		}

		// One frame of 1/60 s real time (scaled by Time.timeScale).
		public static void Frame()
		{
			Engine.Frame();
		}

		// Frames for that long in real time (rounded up to whole frames); scaled time may stand still.
		public static void Advance(float seconds)
		{
			if (seconds <= 0f)
				return;
			int frames = (int)Math.Ceiling(seconds * 60.0 - 1e-4);
			for (int i = 0; i < frames; i++)
				Engine.Frame();
		}

		public static bool InFrame { get { return Engine.s_InFrame; } }

		public static string PrefsPath = "playerprefs.json";

		// Destroys every object and asset (no messages), clears scenes, resources, input, Invokes, coroutines,
		// physics' ignore pairs and pending loads; time 0, timeScale 1; Random reseeded; PlayerPrefs' memory is
		// dropped, so the next access reads PrefsPath again (a restart).
		public static void Reset()
		{
			Engine.ResetAll();
			Time.ResetState();
			Input.ResetState();
			PlayerPrefs.ResetState();
			Random.ResetState();
			Physics.ResetAll();
		}
	}
}
