// Stand-in for the engine's own part: the scene (every GameObject made), the frame loop that calls the
// scripts' Start, Update and OnGUI by name, the frame's input command, its screen and the output lines.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// what happened (open url, quit, load level, sound, log, screenshot) and what the last frame drew
		public static List<string> output = new List<string>();
		public static List<string> screen = new List<string>();
		public static bool quit;
		public static string loadedLevel;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<string> lastScreen = new List<string>();
		internal static string input;
		internal static int sliders;
		static List<(IEnumerator routine, float until, Coroutine self)> coroutines = new List<(IEnumerator, float, Coroutine)>();

		// a new, empty scene
		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			output.Clear();
			screen.Clear();
			quit = false;
			loadedLevel = null;
			Time.LevelLoaded();
		}

		// one frame with one input command: "click TEXT", "type TEXT", "slide N VALUE", "key KEYCODE" or nothing
		public static void Frame(string command)
		{
			input = command;
			sliders = 0;
			lastScreen = screen;
			screen = new List<string>();
			Time.Next();
			List<MonoBehaviour> scene = Scripts();
			foreach (MonoBehaviour b in scene.Where(b => !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			scene.ForEach(b => Call(b, "Update"));
			var due = coroutines.Where(c => c.until <= Time.time && (c.routine.Current as Coroutine)?.running != true).ToList();
			coroutines.RemoveAll(due.Contains);
			due.ForEach(c => StartCoroutine(c.routine, c.self));
			Network.Dispatch();
			foreach (MonoBehaviour b in scene)
			{
				GUI.enabled = true;
				Call(b, "OnGUI");
			}
			// the scene is destroyed, and its scripts' coroutines with it
			if (loadedLevel != null)
			{
				SendToAll("OnDestroy");
				coroutines.Clear();
				objects.Clear();
			}
		}

		// the scripts on the scene's active objects
		internal static List<MonoBehaviour> Scripts()
		{
			return objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void Print(string line)
		{
			output.Add(line);
		}

		internal static bool Clicked(string text)
		{
			if (input != "click " + text)
				return false;
			input = null;
			return true;
		}

		// the rest of the command when it starts with the verb, once a frame
		internal static string Given(string verb)
		{
			if (input == null || !(input + " ").StartsWith(verb + " "))
				return null;
			string rest = input.Length > verb.Length ? input.Substring(verb.Length + 1) : "";
			input = null;
			return rest;
		}

		// runs the routine to its next yield; a WaitForSeconds holds it until that much time has passed,
		// a Coroutine until that one has ended
		internal static Coroutine StartCoroutine(IEnumerator routine, Coroutine self = null)
		{
			self = self ?? new Coroutine();
			self.running = routine.MoveNext();
			if (self.running)
				coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0), self));
			return self;
		}

		// calls the script's method of that name, private ones too, as the engine does; one that yields runs as a coroutine
		internal static void Call(object script, string method, params object[] args)
		{
			if (Method(script, method)?.Invoke(script, args) is IEnumerator routine)
				StartCoroutine(routine);
		}

		internal static MethodInfo Method(object script, string method)
		{
			return script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		// a message to every script of the scene (the network events)
		internal static void SendToAll(string method, params object[] args)
		{
			Scripts().ForEach(b => Call(b, method, args));
		}
	}
}
