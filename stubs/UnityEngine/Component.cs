// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour (lifecycle state and coroutines).
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }

		internal override string GetName() { return owner != null ? owner.name : base.GetName(); }

		internal override void SetName(string value)
		{
			if (owner != null) owner.name = value; else base.SetName(value);
		}
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value) return;
				enabledValue = value;
				EngineCore.activity++;
				if (this is MonoBehaviour mb) EngineCore.SyncBehaviour(mb);
			}
		}

		public bool isActiveAndEnabled { get { return enabledValue && owner != null && owner.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		// ready: wired and allowed to run; awoken: Awake ran; live: OnEnable ran (and no OnDisable since); started: Start ran
		internal bool ready, awoken, live, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return EngineCore.StartCoroutine(this, routine); }

		public void StopCoroutine(Coroutine routine) { EngineCore.StopCoroutines(this, routine); }

		public void StopAllCoroutines() { EngineCore.StopCoroutines(this, null); }
	}
}
