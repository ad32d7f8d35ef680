// Stand-in for Unity's UI (UnityEngine.UI), its events (UnityEngine.Events) and the event trigger
// that touch buttons use (UnityEngine.EventSystems): they keep what they were last set to, and the
// host delivers clicks, slides and pointer presses to their listeners.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
			{
				call();
			}
		}
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

		public void AddListener(UnityAction<T0> call)
		{
			listeners.Add(call);
		}

		public void Invoke(T0 arg0)
		{
			foreach (UnityAction<T0> call in listeners.ToArray())
			{
				call(arg0);
			}
		}
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;

	public class Text : Component
	{
		public string text = "";

		public RectTransform rectTransform
		{
			get { return (RectTransform)transform; }
		}
	}

	public class Image : Component
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Button : Component
	{
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent();
	}

	public class Slider : Component
	{
		public float value;
		public UnityEvent<float> onValueChanged = new UnityEvent<float>();
	}
}

namespace UnityEngine.EventSystems
{
	using UnityEngine.Events;

	public enum EventTriggerType
	{
		PointerDown = 2,
		PointerUp = 3,
	}

	public class EventTrigger : Component
	{
		public class Entry
		{
			public EventTriggerType eventID;
			public UnityEvent callback = new UnityEvent();
		}

		public List<Entry> triggers = new List<Entry>();
	}
}
