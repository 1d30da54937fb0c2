// Stand-in for Unity's object model: Object (Instantiate, Destroy, DontDestroyOnLoad, the
// destroyed-equals-null comparison), GameObject, Component, Behaviour and MonoBehaviour, whose
// Awake, Start and Update the engine stand-in (Engine.cs) finds by reflection and calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		[NonSerialized] internal string objectName = "";

		public string name
		{
			get { return this is Component c ? c.gameObject.objectName : objectName; }
			set { if (this is Component c) c.gameObject.objectName = value; else objectName = value; }
		}

		// A destroyed object equals null, as in Unity
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static T Instantiate<T>(T original) where T : Object
		{
			var go = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var clone = Clone(go, null, map);
			clone.objectName = go.objectName + "(Clone)";
			foreach (var pair in map)
			{
				if (pair.Key is Component from)
				{
					CopyFields(from, (Component)pair.Value, map);
				}
			}
			Engine.Awaken(clone);
			return (T)map[original];
		}

		/// <summary>
		/// The clone is awakened before it is moved, so its Awake sees the original's position and
		/// rotation; Unity places the clone first.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var clone = Instantiate(original);
			var t = clone is GameObject g ? g.transform : ((Component)(Object)clone).transform;
			t.position = position;
			t.rotation = rotation;
			return clone;
		}

		public static void Destroy(Object obj)
		{
			Engine.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			var t = target is GameObject g ? g.transform : ((Component)target).transform;
			while (t.parent != null)
			{
				t = t.parent;
			}
			t.gameObject.keep = true;
		}

		static GameObject Clone(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(original.objectName, null);
			go.activeSelf = original.activeSelf;
			go.tag = original.tag;
			map[original] = go;
			foreach (var c in original.components)
			{
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObject = go;
				go.components.Add(copy);
				if (copy is Transform t)
				{
					go.transform = t;
				}
				map[c] = copy;
			}
			go.transform.parentTransform = parent;
			parent?.children.Add(go.transform);
			foreach (var child in original.transform.children)
			{
				Clone(child.gameObject, go.transform, map);
			}
			return go;
		}

		// Unity copies the serialized fields: a script's public ones, all of an engine component's.
		// References into the cloned tree point at the clones; events get their own listener list.
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (var type = from.GetType(); type != typeof(Component); type = type.BaseType)
			{
				bool engineType = type.Namespace != null && type.Namespace.StartsWith("UnityEngine");
				foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsNotSerialized || field.IsInitOnly || (!engineType && !field.IsPublic))
					{
						continue;
					}
					var value = field.GetValue(from);
					if (value is Object o && map.TryGetValue(o, out var mapped))
					{
						value = mapped;
					}
					else if (value is Events.UnityEventBase e)
					{
						value = e.Copy();
					}
					// The value is shared, not copied: a list or array field of a clone is the
					// original's own object, where Unity's serialization gives the clone its own
					// copy. A script's private field marked SerializeField is also skipped here,
					// though Unity copies it.
					field.SetValue(to, value);
				}
			}
		}
	}

	public class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component>();
		[NonSerialized] internal bool keep;
		[NonSerialized] internal bool prefab;

		public string tag = "Untagged";

		public GameObject(string name) : this(name, null)
		{
			AddComponent<Transform>();
		}

		internal GameObject(string name, object unused)
		{
			objectName = name;
			activeSelf = true;
			Engine.objects.Add(this);
		}

		public Transform transform { get; internal set; }

		public bool activeSelf { get; internal set; }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
			{
				Engine.Awaken(this);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			var component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			if (component is Transform t)
			{
				var old = transform;
				components.Remove(old);
				components.Insert(0, t);
				transform = t;
				if (old != null)
				{
					t.CopyFrom(old);
				}
			}
			else
			{
				components.Add(component);
			}
			Engine.Awaken(this);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (var c in components)
			{
				if (c is T t)
				{
					return t;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			foreach (var c in components)
			{
				if (c is T t)
				{
					list.Add(t);
				}
			}
			return list.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			var list = new List<T>();
			GetComponentsInChildren(list);
			return list.Count > 0 ? list[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>()
		{
			var list = new List<T>();
			GetComponentsInChildren(list);
			return list.ToArray();
		}

		// Depth first, self included, active objects only
		public void GetComponentsInChildren<T>(List<T> results)
		{
			if (!activeInHierarchy)
			{
				return;
			}
			results.AddRange(GetComponents<T>());
			foreach (var child in transform.children)
			{
				child.gameObject.GetComponentsInChildren(results);
			}
		}

		// Active scene objects only; prefab originals are not in the scene
		public static GameObject Find(string name)
		{
			foreach (var go in Engine.objects)
			{
				if (go.objectName == name && !go.destroyed && go.activeInHierarchy)
				{
					return go;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal bool awoken;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public void GetComponentsInChildren<T>(List<T> results) { gameObject.GetComponentsInChildren(results); }

		internal virtual void OnAwake()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<Type, MethodInfo[]> messages = new Dictionary<Type, MethodInfo[]>();

		[NonSerialized] internal bool started;
		[NonSerialized] MethodInfo[] methods;

		MethodInfo Message(int index)
		{
			if (methods == null)
			{
				var type = GetType();
				if (!messages.TryGetValue(type, out methods))
				{
					// Only these three messages are ever sent; OnEnable, OnDisable, OnDestroy and
					// the others Unity calls never run here.
					var names = new[] { "Awake", "Start", "Update" };
					methods = Array.ConvertAll(names, n => type.GetMethod(n, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null));
					messages[type] = methods;
				}
			}
			return methods[index];
		}

		internal override void OnAwake() { Call(0); }
		internal void CallStart() { Call(1); }
		internal void CallUpdate() { Call(2); }

		// An exception from a script is logged and the frame goes on, as in Unity
		void Call(int index)
		{
			var method = Message(index);
			try
			{
				method?.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}
}
