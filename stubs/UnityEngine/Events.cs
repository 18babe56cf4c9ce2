// Stand-in for the Unity engine's events (UnityEngine.Events): listeners kept and run on Invoke.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		internal abstract int ListenerCount { get; }
	}

	public class UnityEvent : UnityEventBase
	{
		/// <summary>
		/// Only runtime listeners are kept here, and there is no way to remove one; Unity also runs
		/// the persistent calls set in the inspector, before these.
		/// </summary>
		internal readonly List<UnityAction> calls = new List<UnityAction>();

		internal override int ListenerCount { get { return calls.Count; } }

		public void AddListener(UnityAction call) { calls.Add(call); }

		public void Invoke() { foreach (UnityAction call in calls.ToArray()) call(); }
	}

	public abstract class UnityEvent<T0> : UnityEventBase
	{
		readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

		internal override int ListenerCount { get { return calls.Count; } }

		public void AddListener(UnityAction<T0> call) { calls.Add(call); }

		public void Invoke(T0 arg0) { foreach (UnityAction<T0> call in calls.ToArray()) call(arg0); }
	}
}
