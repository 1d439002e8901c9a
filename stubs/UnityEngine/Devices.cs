// Stand-in for the Unity engine: assets are blank placeholders, and devices record what they
// were asked and do nothing else.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying { get; private set; }

		/// <summary>Records the clip as the last one played.</summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) => this.clip = clip;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public bool flipX;
		public bool enabled = true;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Animator : Behaviour
	{
		internal Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) => parameters[name] = value;
		public void SetTrigger(string name) => parameters[name] = true;
	}

	public static class Handheld
	{
		public static int vibrations;

		public static void Vibrate() => vibrations++;
	}

	public enum SleepTimeout { NeverSleep = -1 }

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static int sleepTimeout;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}
}
