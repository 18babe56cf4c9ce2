// Stand-in for the Unity engine: the base of every engine object (name, Destroy, Find, Instantiate, "fake null").
using System;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}

		internal virtual string GetName() { return objectName; }
		internal virtual void SetName(string value) { objectName = value; }

		/// <summary>
		/// An object named Cube gives "Cube (GameObject)"; Unity prints the full type name, "Cube
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		// a destroyed object compares equal to null, as in the engine
		public static bool operator ==(Object x, Object y)
		{
			bool xNull = x is null || x.destroyed;
			bool yNull = y is null || y.destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object exists) { return !(exists is null) && !exists.destroyed; }

		public static void Destroy(Object obj) { EngineCore.Destroy(obj); }

		public static void DestroyObject(Object obj) { EngineCore.Destroy(obj); }

		public static void DontDestroyOnLoad(Object target) { EngineCore.DontDestroyOnLoad(target); }

		public static T FindObjectOfType<T>() where T : Object { return (T)EngineCore.FindObjectOfType(typeof(T), false); }

		public static Object FindObjectOfType(Type type) { return EngineCore.FindObjectOfType(type, false); }

		public static T Instantiate<T>(T original) where T : Object { return (T)EngineCore.Instantiate(original); }

		public static Object Instantiate(Object original) { return EngineCore.Instantiate(original); }

		internal Object CloneMemberwise() { return (Object)MemberwiseClone(); }
	}
}
