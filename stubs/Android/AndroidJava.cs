// Stand-in for the engine's Android bridge (AndroidJavaClass/AndroidJavaObject): no Android here; calls print "[android] Class.method(args)" and return defaults.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string className;

		protected AndroidJavaObject(string className)
		{
			this.className = className;
		}

		/// <summary>
		/// Only prints the call; Unity's version calls the Java static method through JNI.
		/// </summary>
		public void CallStatic(string methodName, params object[] args)
		{
			Print(methodName, args);
		}

		/// <summary>
		/// Prints the field and returns default(T) instead of reading the Java static field.
		/// </summary>
		public T GetStatic<T>(string fieldName)
		{
			Console.WriteLine("[android] " + className + "." + fieldName);
			return default(T);
		}

		private void Print(string methodName, object[] args)
		{
			List<string> texts = new List<string>();
			foreach (object arg in args)
			{
				texts.Add(Format(arg));
			}
			Console.WriteLine("[android] " + className + "." + methodName + "(" + string.Join(", ", texts) + ")");
		}

		private static string Format(object arg)
		{
			if (arg == null)
			{
				return "null";
			}
			if (arg is string || !(arg is IEnumerable))
			{
				return arg.ToString();
			}
			List<string> items = new List<string>();
			foreach (object item in (IEnumerable)arg)
			{
				items.Add(Format(item));
			}
			return "[" + string.Join(", ", items) + "]";
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
