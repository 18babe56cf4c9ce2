// Stand-in for the Unity engine: GameObject, a named object in a hierarchy holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool isDontDestroyOnLoad;
		internal bool isPrefab;
		readonly RectTransform ownTransform;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform here, so GetComponent<RectTransform> finds one on
			// any object; in Unity only UI objects have a RectTransform and the others have a
			// plain Transform.
			ownTransform = new RectTransform();
			ownTransform.owner = this;
			components.Add(ownTransform);
			EngineCore.Register(this);
		}

		public Transform transform { get { return ownTransform; } }

		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || Root.isPrefab) return false;
				for (Transform t = ownTransform; t != null; t = t.parentTransform)
					if (!t.owner.activeSelfValue) return false;
				return true;
			}
		}

		internal GameObject Root
		{
			get
			{
				Transform t = ownTransform;
				while (t.parentTransform != null) t = t.parentTransform;
				return t.owner;
			}
		}

		internal bool InScene { get { return !destroyed && !Root.isPrefab; } }

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			activeSelfValue = value;
			EngineCore.activity++;
			EngineCore.SyncTree(this);
		}

		// the stand-in plays the prefab's part: a missing component is added on demand
		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (!c.destroyed && c is T found) return found;
			if (typeof(T).IsAbstract) return null;
			return AddComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
				if (!c.destroyed && c is T t) found.Add(t);
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type componentType)
		{
			if (typeof(Transform).IsAssignableFrom(componentType)) return ownTransform;
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.owner = this;
			components.Add(c);
			EngineCore.ComponentAdded(c);
			return c;
		}

		// finds the object by name or path; missing steps of the path are created
		public static GameObject Find(string name) { return EngineCore.FindOrCreate(name); }
	}
}
