// Stand-in for the Unity engine: the runtime behind the objects (registry, lifecycle, frames, coroutines, scene loading, auto-wiring).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
	internal static class EngineCore
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		// components added while loading a scene or cloning: wired and woken together at the end
		static List<Component> batch;
		static string pendingScene;

		internal static string sceneName = "";
		internal static int loadCount;
		internal static int frame;
		internal static double time;
		// bumped by every visible change (objects, activity, texts, colours); the player waits until it stays still
		internal static long activity;
		// the last error printed: the same error again (e.g. from every Update) is printed once per player command
		internal static string lastError;

		internal static void Reset()
		{
			// as on quit: enabled behaviours get OnDisable, so handlers they hung on static events come off
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.live && !mb.destroyed) { mb.live = false; Call(mb, HooksOf(mb.GetType()).OnDisable); }
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			batch = null;
			pendingScene = null;
			sceneName = "";
			loadCount = 0;
			frame = 0;
			time = 0;
			activity = 0;
			Time.timeScale = 1f;
			Time.deltaTime = Time.FrameSeconds;
			Input.buttonDown = Input.buttonUp = Input.buttonHeld = false;
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			activity++;
		}

		internal static GameObject MakePrefab(string name)
		{
			GameObject go = new GameObject(name);
			go.isPrefab = true;
			return go;
		}

		// ---- lifecycle ----

		sealed class Hooks
		{
			public MethodInfo Awake, OnEnable, Start, Update, FixedUpdate, OnDisable, OnDestroy;
			public bool Any;
		}

		static readonly Dictionary<Type, Hooks> hooks = new Dictionary<Type, Hooks>();

		static Hooks HooksOf(Type type)
		{
			if (hooks.TryGetValue(type, out Hooks h)) return h;
			h = new Hooks();
			h.Awake = Message(type, "Awake");
			h.OnEnable = Message(type, "OnEnable");
			h.Start = Message(type, "Start");
			h.Update = Message(type, "Update");
			h.FixedUpdate = Message(type, "FixedUpdate");
			h.OnDisable = Message(type, "OnDisable");
			h.OnDestroy = Message(type, "OnDestroy");
			h.Any = h.Awake != null || h.OnEnable != null || h.Start != null || h.Update != null || h.FixedUpdate != null || h.OnDisable != null || h.OnDestroy != null;
			hooks[type] = h;
			return h;
		}

		static MethodInfo Message(Type type, string name)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null) return m;
			}
			return null;
		}

		static void Call(MonoBehaviour mb, MethodInfo m)
		{
			if (m == null) return;
			try
			{
				object result = m.Invoke(mb, null);
				if (result is IEnumerator routine) StartCoroutine(mb, routine);
			}
			catch (Exception e) { Report(e); }
		}

		/// <summary>
		/// Prints an error only when its text differs from the last one printed, while Unity logs
		/// every exception.
		/// </summary>
		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			string text = "[error] " + e.GetType().Name + ": " + e.Message + " at " + Where(e);
			if (text == lastError) return;
			lastError = text;
			Console.WriteLine(text);
		}

		// the first frame in the global namespace (the game's code), e.g. "TitleController.Start"
		static string Where(Exception e)
		{
			string first = null;
			foreach (StackFrame f in new StackTrace(e, false).GetFrames())
			{
				MethodBase m = f.GetMethod();
				Type t = m?.DeclaringType;
				if (t == null) continue;
				string method = m.Name;
				while (t.Name.StartsWith("<") && t.DeclaringType != null)
				{
					if (!t.Name.StartsWith("<>")) method = t.Name.Substring(1, t.Name.IndexOf('>') - 1);
					t = t.DeclaringType;
				}
				if (method.StartsWith("<")) method = method.Substring(1, method.IndexOf('>') - 1);
				string here = t.Name + "." + method;
				if (first == null) first = here;
				if (t.Namespace == null && t.Assembly == typeof(EngineCore).Assembly) return here;
			}
			return first ?? "?";
		}

		internal static void ComponentAdded(Component c)
		{
			activity++;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null && HooksOf(mb.GetType()).Any) behaviours.Add(mb);
			if (batch != null) { batch.Add(c); return; }
			Wire(c);
			if (mb != null) { mb.ready = true; SyncBehaviour(mb); }
		}

		static bool BeginBatch()
		{
			if (batch != null) return false;
			batch = new List<Component>();
			return true;
		}

		static void EndBatch()
		{
			for (int i = 0; i < batch.Count; i++) Wire(batch[i]);
			List<Component> added = batch;
			batch = null;
			foreach (Component c in added) if (c is MonoBehaviour mb) mb.ready = true;
			foreach (Component c in added) if (c is MonoBehaviour mb) SyncBehaviour(mb);
		}

		// brings Awake / OnEnable / OnDisable in line with the object's state
		internal static void SyncBehaviour(MonoBehaviour mb)
		{
			if (!mb.ready || mb.destroyed) return;
			bool active = mb.owner.activeInHierarchy;
			if (active && !mb.awoken)
			{
				mb.awoken = true;
				Call(mb, HooksOf(mb.GetType()).Awake);
				if (mb.destroyed) return;
				active = mb.owner.activeInHierarchy;
			}
			bool want = active && mb.enabledValue && mb.awoken;
			if (want && !mb.live) { mb.live = true; Call(mb, HooksOf(mb.GetType()).OnEnable); }
			else if (!want && mb.live) { mb.live = false; Call(mb, HooksOf(mb.GetType()).OnDisable); }
		}

		internal static void SyncTree(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb) SyncBehaviour(mb);
			foreach (Transform child in go.transform.children.ToArray()) SyncTree(child.owner);
		}

		// ---- destroy ----

		internal static void Destroy(Object obj)
		{
			// Destroys at once, so OnDisable and OnDestroy have run before this returns; Unity's
			// Object.Destroy waits until the end of the current frame.
			if (obj is null || obj.destroyed) return;
			activity++;
			if (obj is GameObject go)
			{
				List<GameObject> tree = new List<GameObject>();
				Collect(go, tree);
				foreach (GameObject g in tree)
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour mb && mb.live) { mb.live = false; Call(mb, HooksOf(mb.GetType()).OnDisable); }
				foreach (GameObject g in tree)
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Call(mb, HooksOf(mb.GetType()).OnDestroy);
				foreach (GameObject g in tree)
				{
					g.destroyed = true;
					foreach (Component c in g.components) c.destroyed = true;
				}
				go.transform.SetParentQuietly(null);
			}
			else if (obj is Component comp)
			{
				// A Transform is silently left in place, whereas Unity refuses with an error
				// message.
				if (comp is Transform) return;
				if (comp is MonoBehaviour mb)
				{
					if (mb.live) { mb.live = false; Call(mb, HooksOf(mb.GetType()).OnDisable); }
					if (mb.awoken && !mb.destroyed) Call(mb, HooksOf(mb.GetType()).OnDestroy);
				}
				comp.destroyed = true;
				comp.owner.components.Remove(comp);
			}
			else obj.destroyed = true;
		}

		static void Collect(GameObject go, List<GameObject> into)
		{
			into.Add(go);
			foreach (Transform child in go.transform.children) Collect(child.owner, into);
		}

		internal static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.owner;
			if (go != null) go.Root.isDontDestroyOnLoad = true;
		}

		static void Compact()
		{
			objects.RemoveAll(o => o.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.done);
		}

		// ---- find ----

		internal static Object FindObjectOfType(Type type, bool includeInactive)
		{
			Component inactive = null;
			foreach (GameObject go in objects)
			{
				if (!go.InScene) continue;
				foreach (Component c in go.components)
				{
					if (c.destroyed || !type.IsInstanceOfType(c)) continue;
					if (go.activeInHierarchy) return c;
					if (inactive == null) inactive = c;
				}
			}
			return includeInactive ? inactive : null;
		}

		// an existing object whose path ends with the given steps (active ones first)
		internal static GameObject FindExisting(string[] steps)
		{
			GameObject inactive = null;
			foreach (GameObject go in objects)
			{
				if (!go.InScene || go.name != steps[steps.Length - 1]) continue;
				Transform t = go.transform;
				bool match = true;
				for (int i = steps.Length - 2; i >= 0 && match; i--)
				{
					t = t.parentTransform;
					match = t != null && t.owner.name == steps[i];
				}
				if (!match) continue;
				if (go.activeInHierarchy) return go;
				if (inactive == null) inactive = go;
			}
			return inactive;
		}

		internal static GameObject FindOrCreate(string path)
		{
			string[] steps = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
			if (steps.Length == 0) return null;
			GameObject found = FindExisting(steps);
			if (found != null) return found;
			for (int k = steps.Length - 1; k >= 1; k--)
			{
				GameObject head = FindExisting(steps[..k]);
				if (head != null) return head.transform.Find(string.Join("/", steps[k..])).gameObject;
			}
			GameObject root = new GameObject(steps[0]);
			return steps.Length == 1 ? root : root.transform.Find(string.Join("/", steps[1..])).gameObject;
		}

		// ---- instantiate ----

		internal static Object Instantiate(Object original)
		{
			if (original is GameObject g) return CloneGameObject(g, null);
			if (original is Component c)
			{
				Dictionary<Object, Object> map = new Dictionary<Object, Object>();
				CloneGameObject(c.owner, map);
				return map[c];
			}
			return original.CloneMemberwise();
		}

		static GameObject CloneGameObject(GameObject original, Dictionary<Object, Object> map)
		{
			map = map ?? new Dictionary<Object, Object>();
			bool own = BeginBatch();
			GameObject clone = CloneNode(original, null, map);
			clone.name = original.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
			if (own) EndBatch();
			return clone;
		}

		static GameObject CloneNode(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject clone = new GameObject(source.name);
			clone.activeSelfValue = source.activeSelfValue;
			clone.transform.CopyFrom(source.transform);
			if (parent != null) clone.transform.SetParentQuietly(parent);
			map[source] = clone;
			map[source.transform] = clone.transform;
			foreach (Component c in source.components.ToArray())
			{
				if (c.destroyed || c is Transform) continue;
				Component copy = clone.AddComponent(c.GetType());
				if (c is Behaviour b) ((Behaviour)copy).enabledValue = b.enabledValue;
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children.ToArray()) CloneNode(child.owner, clone.transform, map);
			return clone;
		}

		// the engine's own components copy their stored values; the game's copy their inspector (public / [SerializeField]) fields
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			bool game = IsGameType(from.GetType());
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly) continue;
					if (game && !f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
					f.SetValue(to, MapValue(f.GetValue(from), map));
				}
			}
		}

		static object MapValue(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
			// An event field becomes a new empty event, so the clone loses its listeners; Unity
			// copies the ones set in the inspector.
			if (value is Events.UnityEventBase) return Activator.CreateInstance(value.GetType());
			if (value is Array a)
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(MapValue(a.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(MapValue(item, map));
				return copy;
			}
			return value;
		}

		// ---- auto-wiring (the stand-in plays the scene's inspector references) ----

		internal static bool IsGameType(Type t) { return t.Namespace == null; }

		static bool Wirable(Type t)
		{
			return t == typeof(GameObject) || t == typeof(Sprite) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
		}

		/// <summary>
		/// For a game script, each public or [SerializeField] reference field that is still null
		/// gets a made-up object: a Sprite named after the field; for a single game MonoBehaviour,
		/// any existing instance or a new object; otherwise a new child of this object. Arrays and
		/// lists get SceneTable.ListLength entries. Unity instead fills such fields from the scene
		/// or prefab data and leaves unassigned references null.
		/// </summary>
		static void Wire(Component c)
		{
			if (c.destroyed || !(c is MonoBehaviour) || !IsGameType(c.GetType())) return;
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || (!f.IsPublic && !f.IsDefined(typeof(SerializeField)))) continue;
					if (f.GetValue(c) != null) continue;
					Type ft = f.FieldType;
					if (ft.IsArray && Wirable(ft.GetElementType()))
					{
						int n = global::SceneTable.ListLength(c.GetType(), f.Name);
						Array array = Array.CreateInstance(ft.GetElementType(), n);
						for (int i = 0; i < n; i++) array.SetValue(Make(ft.GetElementType(), c, f.Name + i, true), i);
						f.SetValue(c, array);
					}
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && Wirable(ft.GetGenericArguments()[0]))
					{
						int n = global::SceneTable.ListLength(c.GetType(), f.Name);
						IList list = (IList)Activator.CreateInstance(ft);
						for (int i = 0; i < n; i++) list.Add(Make(ft.GetGenericArguments()[0], c, f.Name + i, true));
						f.SetValue(c, list);
					}
					else if (Wirable(ft)) f.SetValue(c, Make(ft, c, f.Name, false));
					// other inspector lists are empty, not null, as after the engine's loading
					else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
				}
			}
		}

		static Object Make(Type type, Component owner, string name, bool inList)
		{
			if (type == typeof(Sprite)) return new Sprite { name = name };
			if (!inList && IsGameType(type) && typeof(MonoBehaviour).IsAssignableFrom(type))
				return FindObjectOfType(type, true) ?? new GameObject(type.Name).AddComponent(type);
			GameObject child = new GameObject(name);
			child.transform.SetParentQuietly(owner.transform);
			if (type == typeof(GameObject)) return child;
			return child.AddComponent(type);
		}

		// ---- frames and coroutines ----

		internal static void Frame()
		{
			frame++;
			// Each frame advances by the fixed FrameSeconds scaled by timeScale, not by a measured
			// frame time as in Unity.
			Time.deltaTime = Time.FrameSeconds * Time.timeScale;
			Compact();
			MonoBehaviour[] list = behaviours.ToArray();
			foreach (MonoBehaviour mb in list)
				if (mb.live && !mb.destroyed && !mb.started) { mb.started = true; Call(mb, HooksOf(mb.GetType()).Start); }
			// FixedUpdate runs exactly once per frame here, and not at all while timeScale is 0;
			// Unity runs it as many times as fixed steps fit into the elapsed time.
			if (Time.timeScale > 0f)
				foreach (MonoBehaviour mb in list)
					if (mb.live && !mb.destroyed && mb.started) Call(mb, HooksOf(mb.GetType()).FixedUpdate);
			foreach (MonoBehaviour mb in list)
				if (mb.live && !mb.destroyed && mb.started) Call(mb, HooksOf(mb.GetType()).Update);
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.owner.activeInHierarchy) { co.done = true; continue; }
				bool due = co.waitFor != null ? co.waitFor.done : co.resumeAt >= 0 ? time + 1e-6 >= co.resumeAt : frame >= co.resumeFrame;
				if (due) Step(co);
			}
			time += Time.deltaTime;
			ProcessPendingLoad();
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		// runs the coroutine to its next yield
		static void Step(Coroutine co)
		{
			while (true)
			{
				if (co.stack.Count == 0) { co.done = true; return; }
				IEnumerator top = co.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception e) { Report(e); co.done = true; return; }
				if (!moved) { co.stack.Pop(); continue; }
				object current = top.Current;
				co.waitFor = null;
				co.resumeAt = -1;
				co.resumeFrame = frame + 1;
				if (current is IEnumerator nested) { co.stack.Push(nested); continue; }
				// A yielded Coroutine waits until it is done, and WaitForSeconds waits in scaled
				// time. Anything else, an AsyncOperation included, resumes next frame, while Unity
				// holds an AsyncOperation until it completes.
				if (current is Coroutine other) co.waitFor = other;
				else if (current is WaitForSeconds wait) co.resumeAt = time + wait.seconds;
				return;
			}
		}

		internal static void StopCoroutines(MonoBehaviour owner, Coroutine which)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == owner && (which == null || co == which)) co.done = true;
		}

		// a coroutine or a scene load is still to come
		internal static bool Pending
		{
			get
			{
				if (pendingScene != null) return true;
				foreach (Coroutine co in coroutines) if (!co.done) return true;
				return false;
			}
		}

		// ---- scenes ----

		internal static void RequestLoad(string name) { pendingScene = name; }

		internal static void ProcessPendingLoad()
		{
			for (int guard = 0; pendingScene != null && guard < 10; guard++)
			{
				string name = pendingScene;
				pendingScene = null;
				Load(name);
			}
		}

		// destroys every object not kept by DontDestroyOnLoad, then builds the scene from the scene table
		internal static void Load(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parentTransform == null && !go.isDontDestroyOnLoad && !go.isPrefab) Destroy(go);
			Compact();
			sceneName = name;
			loadCount++;
			activity++;
			bool own = BeginBatch();
			bool known;
			// The scene is built by SceneTable.Build rather than read from a scene file, and a
			// false result means the name is unknown.
			try { known = global::SceneTable.Build(name); }
			catch (Exception e) { Report(e); known = true; }
			if (!known) Console.WriteLine("[error] unknown scene: " + name);
			if (own) EndBatch();
		}
	}
}
