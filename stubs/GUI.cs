// Stand-in for the Unity engine's immediate-mode GUI: nothing is drawn; each control is recorded
// (kind and text) so that the host can list them, and a button returns true when the host has
// clicked it by its number (from 1) among the last frame's buttons.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyle
	{
		public int fontSize;
		public RectOffset padding = new RectOffset();

		public GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			padding = new RectOffset { left = other.padding.left, right = other.padding.right, top = other.padding.top, bottom = other.padding.bottom };
		}
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle(), label = new GUIStyle();
	}

	public static class GUI
	{
		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin current;
		public static List<string> controls = new List<string>();
		internal static List<string> drawn = new List<string>();
		public static int click;

		public static GUISkin skin
		{
			get => current ?? defaultSkin;
			set => current = value;
		}

		public static void Box(Rect position, string text) => drawn.Add("Box " + text);

		public static void Label(Rect position, string text, GUIStyle style) => drawn.Add("Label " + text);

		public static bool Button(Rect position, string text) => Button(position, text, skin.button);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawn.Add("Button " + text);
			return drawn.Count(c => c.StartsWith("Button")) == click;
		}
	}
}
