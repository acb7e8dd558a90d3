// Stand-in for the Unity engine's player loop, scenes and time: not Unity. The host (example/)
// registers its scenes in build order and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public IEnumerator steps;
			public int frame;
			public double until;
		}

		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<string> sceneNames = new List<string>();
		static readonly List<Action> builders = new List<Action>();
		static readonly List<Routine> routines = new List<Routine>();
		internal static int pending = -1;
		static int frame;
		static double time;

		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			builders.Add(build);
		}

		/// <summary>One frame: Start, Update, coroutines, OnGUI, then a pending scene load.</summary>
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (var script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				Call(script, "Start");
			}
			foreach (var script in Scripts())
				Call(script, "Update");
			foreach (var routine in routines.ToList())
				if (routine.frame < frame && time >= routine.until)
					Step(routine);
			// A click is an OnGUI pass of its own, as a mouse event is in Unity; the repaint pass after it is what shows.
			if (GUI.click > 0)
				OnGUI();
			GUI.click = 0;
			OnGUI();
			GUI.controls = GUI.drawn;
			Load();
		}

		static void OnGUI()
		{
			GUI.drawn = new List<string>();
			foreach (var script in Scripts())
				Call(script, "OnGUI");
		}

		public static void Load()
		{
			if (pending < 0)
				return;
			Objects.Clear();
			routines.Clear();
			Application.loadedLevel = pending;
			pending = -1;
			Console.WriteLine("Scene " + Application.loadedLevel + " " + Application.loadedLevelName + " loaded");
			builders[Application.loadedLevel]();
		}

		internal static void StartCoroutine(IEnumerator steps) => Step(new Routine { steps = steps });

		static void Step(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.steps.MoveNext())
				return;
			routine.frame = frame;
			routine.until = time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
			routines.Add(routine);
		}

		static List<MonoBehaviour> Scripts() =>
			Objects.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled).ToList();

		/// <summary>Calls a method by name, private ones too, as Unity does; false when the script has none.</summary>
		internal static bool Call(MonoBehaviour script, string method, object value = null)
		{
			var found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			found?.Invoke(script, found.GetParameters().Length == 0 ? null : new[] { value });
			return found != null;
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string loadedLevelName => Engine.sceneNames[loadedLevel];

		public static void LoadLevel(int index) => LoadLevel(index, index.ToString());

		public static void LoadLevel(string name) => LoadLevel(Engine.sceneNames.IndexOf(name), name);

		static void LoadLevel(int index, string name)
		{
			if (index >= 0 && index < Engine.sceneNames.Count)
				Engine.pending = index;
			else
				Console.WriteLine("Error: scene " + name + " couldn't be loaded because it is not in the build settings");
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
