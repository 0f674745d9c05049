// Stand-in for the Unity engine's services and asset types (Unity cannot run here): time, input,
// scenes, saved settings, sound, animation, rendering and physics, only what the game calls.
// Whatever a real engine would do on a device (play sound, draw, load a scene) is only recorded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;

		public static float time;

		public static float timeScale = 1f;
	}

	public enum KeyCode
	{
		Alpha1,
		Alpha2,
		Alpha3,
		Alpha4,
		Alpha5
	}

	public static class Input
	{
		/// <summary>
		/// The keys that the host holds down.
		/// </summary>
		public static HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return heldKeys.Contains(key);
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		public static RuntimePlatform platform;

		public static string loadedLevelName;

		public static int loadedLevel;

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Screen
	{
		public static bool lockCursor;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum Space
	{
		World,
		Self
	}

	public static class AudioListener
	{
		public static float volume = 1f;

		public static bool pause;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool isPlaying;

		/// <summary>
		/// Every clip played, in order, one-shots included.
		/// </summary>
		public List<AudioClip> played = new List<AudioClip>();

		public void Play()
		{
			PlayOneShot(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Behaviour
	{
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public bool isPlaying;

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
				{
					states[name] = new AnimationState();
				}
				return states[name];
			}
		}

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		/// <summary>
		/// Set by the host, as there is no camera here.
		/// </summary>
		public bool isVisible;
	}

	public class Texture2D : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}
