// Stand-in for the Unity engine's value types and small services: maths, random numbers, the log,
// the screen, input, saved settings (PlayerPrefs), quality levels and the device's memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public static Vector2 zero => new Vector2();

		public override string ToString() => "(" + x + ", " + y + ")";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
	}

	/// <summary>Nothing is drawn, so a place on screen is not kept.</summary>
	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random
	{
		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip)
		{
		}
	}

	/// <summary>A phone in landscape.</summary>
	public static class Screen
	{
		public static int width = 1280, height = 720, sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>The host holds a button and moves the pointer.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static int heldButton = -1;

		public static bool GetMouseButton(int button) => button == heldButton;
	}

	/// <summary>Kept as key=value lines in the file that PLAYERPREFS names, by default playerprefs.txt.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs;

		static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "playerprefs.txt";

		/// <summary>Read from the file once; the file is written again only when a value changes.</summary>
		static Dictionary<string, string> Prefs => prefs ??= File.Exists(Path)
			? File.ReadAllLines(Path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		static string Get(string key) => Prefs.TryGetValue(key, out var value) ? value : "0";

		static void Set(string key, IFormattable value)
		{
			string text = value.ToString(null, CultureInfo.InvariantCulture);
			if (Prefs.TryGetValue(key, out var old) && old == text)
				return;
			Prefs[key] = text;
			File.WriteAllLines(Path, Prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key) => int.Parse(Get(key));

		public static void SetInt(string key, int value) => Set(key, value);

		public static float GetFloat(string key) => float.Parse(Get(key), CultureInfo.InvariantCulture);

		public static void SetFloat(string key, float value) => Set(key, value);

		public static void DeleteAll()
		{
			prefs = null;
			File.Delete(Path);
		}
	}

	public static class QualitySettings
	{
		public static readonly string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		static int level = 5;

		public static int GetQualityLevel() => level;

		public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
	}

	/// <summary>This machine's memory in MB; the host may set it lower to play a small device.</summary>
	public static class SystemInfo
	{
		public static int systemMemorySize = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
	}
}
