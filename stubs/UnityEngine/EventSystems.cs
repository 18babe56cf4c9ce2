// Stand-in for the Unity engine's event system (UnityEngine.EventSystems): EventTrigger entries as stored values.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
	public class BaseEventData { }

	public enum EventTriggerType { PointerDown, PointerUp, Drag }

	public class EventTrigger : MonoBehaviour
	{
		public class TriggerEvent : UnityEvent<BaseEventData> { }

		public class Entry
		{
			public EventTriggerType eventID;
			public TriggerEvent callback = new TriggerEvent();
		}

		public List<Entry> delegates { get; set; } = new List<Entry>();
	}
}
