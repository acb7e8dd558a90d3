// Stand-in for the Unity engine's audio, animation, rendering and UI components: nothing is heard or
// drawn; a sound or an animation prints one line.
using System;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("Sound: " + clip.name + " plays");
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("Animation: " + name + " plays");
		}
	}

	public class GUITexture : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
	}

	public class Camera : Behaviour
	{
	}

	public class Collider : Component
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Toggle : Behaviour
	{
		public bool isOn;
	}
}
