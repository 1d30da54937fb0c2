// Stand-in for the Unity player itself: the scene, the frame loop, time, input, screen, the
// application settings, the console and scene loading. Engine is not Unity's: it is the host's
// handle (example/ and the tests) to register scenes, run frames and press keys.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		static string platform;
		static string dataPath;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static string pendingScene;
		static bool building;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static string activeScene = "";

		// A RuntimePlatform name: env GAME_PLATFORM, else LinuxPlayer
		public static string Platform
		{
			get { return platform ?? Environment.GetEnvironmentVariable("GAME_PLATFORM") ?? "LinuxPlayer"; }
			set { platform = value; }
		}

		// The folder behind Application.persistentDataPath: env GAME_DATA, else ./data
		public static string DataPath
		{
			get { return dataPath ?? Environment.GetEnvironmentVariable("GAME_DATA") ?? "data"; }
			set { dataPath = value; }
		}

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.Where(o => !o.destroyed).ToList(); }
		}

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		public static void Start(string scene)
		{
			Load(scene);
		}

		internal static void LoadLater(string scene)
		{
			pendingScene = scene;
		}

		public static void PressKey(KeyCode key)
		{
			Input.pressed.Add(key);
		}

		public static void SetTouches(params Touch[] touches)
		{
			Input.touches = touches;
		}

		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			objects.Remove(go);
			foreach (var child in go.transform.children)
			{
				Prefab(child.gameObject);
			}
			return go;
		}

		public static void Reset()
		{
			foreach (var go in objects.ToList())
			{
				Kill(go);
			}
			objects.Clear();
			destroyQueue.Clear();
			pendingScene = null;
			activeScene = "";
			Time.time = Time.realtimeSinceStartup = Time.deltaTime = 0;
			Input.pressed.Clear();
			Input.down.Clear();
			Input.touches = new Touch[0];
		}

		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.realtimeSinceStartup += deltaTime;
			Input.down = new HashSet<KeyCode>(Input.pressed);
			Input.pressed.Clear();

			var live = Behaviours();
			foreach (var b in live)
			{
				if (!b.started && !b.destroyed && b.isActiveAndEnabled)
				{
					b.started = true;
					b.CallStart();
				}
			}
			foreach (var b in live)
			{
				if (b.started && !b.destroyed && b.isActiveAndEnabled)
				{
					b.CallUpdate();
				}
			}

			var doomed = destroyQueue.ToList();
			destroyQueue.Clear();
			foreach (var obj in doomed)
			{
				if (obj is GameObject go)
				{
					Kill(go);
				}
				else if (obj is Component c && !c.destroyed)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}

			if (pendingScene != null)
			{
				var scene = pendingScene;
				pendingScene = null;
				Load(scene);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (var go in objects.ToList())
			{
				list.AddRange(go.GetComponents<MonoBehaviour>());
			}
			return list;
		}

		static void Load(string scene)
		{
			foreach (var go in objects.ToList())
			{
				var root = go.transform;
				while (root.parent != null)
				{
					root = root.parent;
				}
				if (!root.gameObject.keep)
				{
					Kill(go);
				}
			}
			activeScene = scene;
			int first = objects.Count;
			building = true;
			scenes[scene]();
			building = false;
			foreach (var go in objects.Skip(first).ToList())
			{
				Awaken(go);
			}
		}

		// Awake for the components of an active scene object and its children, once each
		internal static void Awaken(GameObject go)
		{
			if (building || go.prefab || go.destroyed || !go.activeInHierarchy)
			{
				return;
			}
			foreach (var c in go.components.ToList())
			{
				if (!c.awoken)
				{
					c.awoken = true;
					c.OnAwake();
				}
			}
			foreach (var child in go.transform.children.ToList())
			{
				Awaken(child.gameObject);
			}
		}

		static void Kill(GameObject go)
		{
			if (go.destroyed)
			{
				return;
			}
			foreach (var child in go.transform.children.ToList())
			{
				Kill(child.gameObject);
			}
			go.destroyed = true;
			foreach (var c in go.components)
			{
				c.destroyed = true;
			}
			go.transform.parentTransform?.children.Remove(go.transform);
			objects.Remove(go);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		/// <summary>
		/// This advances only through Engine.Frame, by the same deltaTime as time, whereas in Unity
		/// it follows the real clock, however long frames take.
		/// </summary>
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum KeyCode
	{
		Escape,
		M,
		R,
		Z,
		UpArrow,
		DownArrow,
		RightArrow,
		LeftArrow,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

		/// <summary>
		/// The touches given to Engine.SetTouches stay, each in the same phase, until they are set
		/// again, whereas Unity refreshes them every frame.
		/// </summary>
		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
	}

	public static class Screen
	{
		/// <summary>
		/// The size and dpi are fixed here, whereas Unity reports the real window or device.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
		public static float dpi { get { return 160; } }
	}

	public enum RuntimePlatform
	{
		IPhonePlayer,
		Android,
		LinuxPlayer,
		LinuxEditor,
	}

	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), Engine.Platform); }
		}

		public static bool isEditor { get { return Engine.Platform.EndsWith("Editor"); } }

		public static bool isMobilePlatform
		{
			get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; }
		}

		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory(Engine.DataPath).FullName; }
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogException(Exception exception)
		{
			Console.WriteLine("Exception: " + exception);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	// LoadScene takes effect at the end of the frame
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			Engine.LoadLater(sceneName);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { name = Engine.activeScene };
		}
	}
}
