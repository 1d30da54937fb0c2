// Stand-in for Unity's built-in components: Camera (orthographic projection to and from the
// screen), AudioSource and AudioClip (play nothing, keep state and print what would be heard),
// Animator (records the state played), ParticleSystem (alive for its duration) and Canvas.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public float aspect { get { return (float)Screen.width / Screen.height; } }

		// The active camera tagged MainCamera
		public static Camera main
		{
			get
			{
				return Engine.objects.Where(o => !o.destroyed && o.tag == "MainCamera" && o.activeInHierarchy)
					.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		/// <summary>
		/// Every camera projects here as orthographic and filling the whole screen; Unity also
		/// handles perspective cameras and the camera's viewport rect.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3(
				Screen.width / 2f * (1 + local.x / (orthographicSize * aspect)),
				Screen.height / 2f * (1 + local.y / orthographicSize),
				local.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var local = new Vector3(
				(position.x / (Screen.width / 2f) - 1) * orthographicSize * aspect,
				(position.y / (Screen.height / 2f) - 1) * orthographicSize,
				position.z);
			return transform.position + transform.rotation * local;
		}
	}

	public class AudioClip : Object
	{
		public static AudioClip Create(string name)
		{
			return new AudioClip { name = name };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		[NonSerialized] bool playing;

		/// <summary>
		/// This stays true until Stop is called, whereas in Unity it turns false once a non-looping
		/// clip has played to its end.
		/// </summary>
		public bool isPlaying { get { return playing; } }

		public void Play()
		{
			playing = true;
			Console.WriteLine("sound: " + (clip == null ? "nothing" : clip.name) + " plays");
		}

		public void Stop()
		{
			if (playing)
			{
				Console.WriteLine("sound: " + clip.name + " stops");
			}
			playing = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("sound: " + (clip == null ? "nothing" : clip.name));
		}
	}

	public class Animator : Behaviour
	{
		[NonSerialized] internal string state;

		public void Play(string stateName)
		{
			state = stateName;
		}

		public void Play(string stateName, int layer, float normalizedTime)
		{
			state = stateName;
		}
	}

	public class ParticleSystem : Component
	{
		public float duration = 1;
		[NonSerialized] float startTime;

		internal override void OnAwake()
		{
			startTime = Time.time;
		}

		public bool IsAlive()
		{
			return Time.time - startTime < duration;
		}
	}

	public class Canvas : Behaviour
	{
	}
}
