// Stand-in for the iTween tween library: no animation here; a tween sets its end value at once (onupdate gets it at once)
// and calls its oncomplete method (by name, like the library) on the next frame, so the flows that continue there continue.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class iTween
{
	/// A tween's oncomplete waiting for the next frame.
	private class Pending
	{
		public GameObject target;
		public bool stopped;
		public string onComplete;
		public GameObject onCompleteTarget;
		public object completeParams;
	}

	/// Runs the waiting oncomplete calls as coroutines (so the player keeps running frames until they are done).
	private class Runner : MonoBehaviour
	{
	}

	private static Runner runner;
	private static readonly List<Pending> pendings = new List<Pending>();

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Vector3 scale = target.transform.localScale;
		if (args.Contains("scale"))
		{
			scale = (Vector3)args["scale"];
		}
		target.transform.localScale = Axes(args, scale);
		Finish(target, args, null);
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		if (args.Contains("islocal") && (bool)args["islocal"])
		{
			target.transform.localPosition = Axes(args, target.transform.localPosition);
		}
		else
		{
			target.transform.position = Axes(args, target.transform.position);
		}
		Finish(target, args, null);
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		Vector3 position = target.transform.position;
		target.transform.position = new Vector3(position.x + Number(args, "x", 0f), position.y + Number(args, "y", 0f), position.z + Number(args, "z", 0f));
		Finish(target, args, null);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		target.transform.rotation = Quaternion.Euler(Number(args, "x", 0f), Number(args, "y", 0f), Number(args, "z", 0f));
		Finish(target, args, null);
	}

	/// A shake ends where it started: only the callbacks run.
	public static void ShakePosition(GameObject target, Hashtable args)
	{
		Finish(target, args, null);
	}

	/// The onupdate method receives the end value ("to").
	public static void ValueTo(GameObject target, Hashtable args)
	{
		Finish(target, args, args["to"]);
	}

	/// Drops the oncomplete calls still waiting for this target.
	public static void Stop(GameObject target)
	{
		foreach (Pending pending in pendings)
		{
			if (pending.target == target)
			{
				pending.stopped = true;
			}
		}
	}

	/// Keeps the axes the hash does not name.
	private static Vector3 Axes(Hashtable args, Vector3 current)
	{
		return new Vector3(Number(args, "x", current.x), Number(args, "y", current.y), Number(args, "z", current.z));
	}

	private static float Number(Hashtable args, string key, float otherwise)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	/// onupdate now (with the end value), oncomplete on the next frame: a callback may start the next tween
	/// before it updates the state that tween's oncomplete reads (Match's score reveal), so it must not run inside the call.
	private static void Finish(GameObject target, Hashtable args, object updateValue)
	{
		if (args.Contains("onupdate"))
		{
			Send((args["onupdatetarget"] as GameObject) ?? target, (string)args["onupdate"], updateValue);
		}
		if (!args.Contains("oncomplete"))
		{
			return;
		}
		Pending pending = new Pending();
		pending.target = target;
		pending.onComplete = args["oncomplete"] as string;
		pending.onCompleteTarget = (args["oncompletetarget"] as GameObject) ?? target;
		pending.completeParams = args["oncompleteparams"];
		if (runner == null)
		{
			// the runner went with the world it ran in, and so did the callbacks it was waiting on
			pendings.Clear();
			GameObject holder = new GameObject("iTween");
			UnityEngine.Object.DontDestroyOnLoad(holder);
			runner = holder.AddComponent<Runner>();
		}
		pendings.Add(pending);
		runner.StartCoroutine(Run(pending));
	}

	private static IEnumerator Run(Pending pending)
	{
		yield return null;
		pendings.Remove(pending);
		// A stopped tween, or one whose object is gone, completes nothing (as its tween would have gone with it).
		if (pending.stopped || pending.target == null)
		{
			yield break;
		}
		Send(pending.onCompleteTarget, pending.onComplete, pending.completeParams);
	}

	/// Calls the named method (public or not) on every component of the object that has it.
	private static void Send(GameObject receiver, string method, object value)
	{
		if (receiver == null)
		{
			return;
		}
		foreach (MonoBehaviour component in receiver.GetComponents<MonoBehaviour>())
		{
			MethodInfo info = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null)
			{
				continue;
			}
			ParameterInfo[] parameters = info.GetParameters();
			object[] values = null;
			if (parameters.Length == 1)
			{
				values = new object[] { Argument(value, parameters[0].ParameterType) };
			}
			info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, values, null);
		}
	}

	private static object Argument(object value, Type type)
	{
		if (value == null || type.IsInstanceOfType(value) || !(value is IConvertible))
		{
			return value;
		}
		return Convert.ChangeType(value, type);
	}
}
