// Stand-in for the Unity engine: Application, Time, Input, Screen, Debug and Resources.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string dataPath = Path.Combine(Environment.CurrentDirectory, "save");

		// the player's data folder (set by the player's --data option)
		public static string persistentDataPath
		{
			get { return dataPath; }
			set { dataPath = value; PlayerPrefs.Reset(); }
		}

		public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }

		// a desktop player: the mouse is the pointer
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static int targetFrameRate { get; set; }

		public static string loadedLevelName { get { return EngineCore.sceneName; } }

		// no browser here
		public static void OpenURL(string url) { Console.WriteLine("[open] " + url); }
	}

	public static class Time
	{
		internal const float FrameSeconds = 1f / 60f;

		public static float deltaTime { get; internal set; } = FrameSeconds;
		public static float fixedDeltaTime { get; set; } = FrameSeconds;
		public static float time { get { return (float)EngineCore.time; } }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Input
	{
		internal static bool buttonDown, buttonUp, buttonHeld;
		internal static Vector3 pointer = new Vector3(Screen.width / 2, Screen.height / 2, 0);

		/// <summary>
		/// Only the left button (0) is ever reported; Unity also reports the right (1) and middle
		/// (2) buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }
		public static bool GetMouseButton(int button) { return button == 0 && buttonHeld; }
		public static Vector3 mousePosition { get { return pointer; } }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { return new Touch(); }
		public static bool multiTouchEnabled { get; set; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed portrait size of 720 by 1280; Unity reports the real screen or window size.
		/// </summary>
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("[warning] " + message); }
		public static void LogError(object message) { Console.WriteLine("[error] " + message); }
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		// missing art is a blank placeholder; text assets come from the build output's Resources folder
		public static Object Load(string path, Type systemTypeInstance)
		{
			string last = path.Substring(path.LastIndexOf('/') + 1);
			if (systemTypeInstance == typeof(Sprite)) return new Sprite { name = path };
			if (systemTypeInstance == typeof(TextAsset))
			{
				string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? "");
				if (!Directory.Exists(dir)) return null;
				foreach (string file in Directory.GetFiles(dir, last + ".*"))
					return new TextAsset(File.ReadAllText(file)) { name = last };
				return null;
			}
			if (systemTypeInstance == typeof(GameObject)) return EngineCore.MakePrefab(last);
			return null;
		}

		/// <summary>
		/// Always an empty array here; Unity returns every asset of the type found in that
		/// Resources folder.
		/// </summary>
		public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}
}
