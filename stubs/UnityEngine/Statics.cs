// Stand-in for the engine: its static services; what they do shows as output lines (see Engine).
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		static Stopwatch clock = Stopwatch.StartNew();
		static float levelLoaded;

		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float timeSinceLevelLoad { get { return time - levelLoaded; } }

		internal static void Next()
		{
			float now = (float)clock.Elapsed.TotalSeconds;
			deltaTime = now - time;
			time = now;
		}

		internal static void LevelLoaded()
		{
			Next();
			levelLoaded = time;
		}
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool fullScreen;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("log " + message);
		}
	}

	public enum KeyCode { F12 }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.input == "key " + key;
		}
	}

	// kept in PlayerPrefs.txt in the working folder, a key and its value a line
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Load()
		{
			if (prefs == null)
				prefs = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			return prefs;
		}

		static void Save()
		{
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}

		public static string GetString(string key)
		{
			return Load().TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			if (GetString(key) == value)
				return;
			prefs[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Load().Clear();
			Save();
		}
	}

	public static class Application
	{
		public static void OpenURL(string url)
		{
			Engine.Print("open url " + url);
		}

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.quit = true;
		}

		// the level's scene is not part of this code: the menu scene ends at the end of the frame
		public static void LoadLevel(string name)
		{
			Engine.Print("load level " + name);
			Engine.loadedLevel = name;
		}

		// the renderer is not rebuilt: the file holds the last frame's screen lines
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllLines(filename, Engine.lastScreen);
			Engine.Print("screenshot " + filename);
		}
	}
}
