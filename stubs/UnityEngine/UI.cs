// Stand-in for Unity's UI and event system: UnityEvent, Text, Button, Toggle and EventSystem.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		internal abstract UnityEventBase Copy();
	}

	public class UnityEvent : UnityEventBase
	{
		List<UnityAction> calls = new List<UnityAction>();

		public void AddListener(UnityAction call) { calls.Add(call); }

		public void Invoke()
		{
			foreach (var call in calls.ToArray())
			{
				call();
			}
		}

		internal override UnityEventBase Copy()
		{
			var copy = (UnityEvent)MemberwiseClone();
			// The clone keeps every listener added with AddListener; Unity copies only persistent
			// listeners on Instantiate, so a clone's event there starts without the runtime ones.
			copy.calls = new List<UnityAction>(calls);
			return copy;
		}
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call) { calls.Add(call); }

		public void Invoke(T0 arg0)
		{
			foreach (var call in calls.ToArray())
			{
				call(arg0);
			}
		}

		internal override UnityEventBase Copy()
		{
			var copy = (UnityEvent<T0>)MemberwiseClone();
			copy.calls = new List<UnityAction<T0>>(calls);
			return copy;
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public UnityEvent onClick = new UnityEvent();
	}

	public class Toggle : Selectable
	{
		bool on = true;
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

		// Setting a new value tells the listeners, as in Unity
		public bool isOn
		{
			get { return on; }
			set
			{
				if (on != value)
				{
					on = value;
					onValueChanged.Invoke(value);
				}
			}
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : Behaviour
	{
	}
}
