// Console player that plays the Unity engine's part: starts a scene, runs frames and reads commands (show, tap, press, type, click, wait, quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class UnityPlayer
{
	// after a command: frames until nothing is pending and nothing changed for QuietFrames frames, at most SettleFrames (again after a scene load)
	const int QuietFrames = 10;
	const int SettleFrames = 180;
	// Start runs this many frames first, so that timed screens (the logo) move on
	const int StartFrames = 180;

	static StringWriter capture;
	static TextWriter console;
	static int depth;
	static bool quitRequested;

	public static string CurrentScene { get { return EngineCore.sceneName; } }

	public static int Main(string[] args)
	{
		string dataDir = "save";
		for (int i = 0; i + 1 < args.Length; i++)
			if (args[i] == "--data") dataDir = args[++i];
		Start("S0_Logo", dataDir);
		Console.Write(Show());
		bool echo = Console.IsInputRedirected;
		string line;
		while (!quitRequested && (line = Console.ReadLine()) != null)
		{
			if (echo) Console.WriteLine("> " + line);
			Console.Write(Run(line));
		}
		// the engine writes PlayerPrefs on quit
		PlayerPrefs.Save();
		return 0;
	}

	// resets the engine, sets the data folder, loads the scene and runs frames until idle
	public static void Start(string scene, string dataDir)
	{
		string output = Capture(() =>
		{
			EngineCore.Reset();
			quitRequested = false;
			Directory.CreateDirectory(dataDir);
			Application.persistentDataPath = Path.GetFullPath(dataDir);
			EngineCore.Load(scene);
			for (int i = 0; i < StartFrames; i++) EngineCore.Frame();
			Settle();
		});
		Console.Write(output);
	}

	// one console command
	public static string Run(string commandLine)
	{
		string line = commandLine.Trim();
		if (line.Length == 0) return "";
		int space = line.IndexOf(' ');
		string command = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
		string[] words = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (command)
		{
			case "show": return Show();
			case "tap":
				if (words.Length == 0) return "[error] usage: tap NAME [ARG...]\n";
				return Tap(words[0], words.Skip(1).ToArray());
			case "press": return Press(rest);
			case "type":
				if (words.Length == 0) return "[error] usage: type PATH TEXT\n";
				return Type(words[0], rest.Substring(words[0].Length).Trim());
			case "click": return Click();
			case "wait":
				if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) return "[error] usage: wait SECONDS\n";
				return Wait(seconds);
			case "quit":
			case "exit":
				quitRequested = true;
				return "";
			default: return "[error] unknown command: " + command + " (show, tap, press, type, click, wait, quit)\n";
		}
	}

	// calls the public method NAME on the first active component (the scene's first, then the kept ones) that has it;
	// where a button of the scene runs that handler with those arguments, the tap goes through that button as press does
	public static string Tap(string method, params string[] args)
	{
		return Command(() =>
		{
			List<Button> buttons = ButtonsFor(method, args);
			if (buttons.Count > 0)
			{
				PressButton(buttons.FirstOrDefault(b => b.gameObject.activeInHierarchy && b.interactable) ?? buttons[0]);
				return;
			}
			if (ButtonsFor(method, null).Count > 0) { Console.WriteLine("[press] no button runs " + string.Join(" ", args.Prepend(method))); return; }
			foreach (MonoBehaviour mb in Behaviours(true))
			{
				foreach (MethodInfo m in mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
				{
					if (m.Name != method || !EngineCore.IsGameType(m.DeclaringType)) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (args.Length > ps.Length || args.Length < ps.Count(p => !p.IsOptional)) continue;
					object[] values = new object[ps.Length];
					for (int i = 0; i < ps.Length; i++)
					{
						if (i >= args.Length) { values[i] = ps[i].DefaultValue; continue; }
						try { values[i] = Convert(args[i], ps[i].ParameterType); }
						catch (Exception) { Console.WriteLine("[error] " + method + ": cannot read '" + args[i] + "' as " + ps[i].ParameterType.Name); return; }
					}
					m.Invoke(mb, values);
					return;
				}
			}
			Console.WriteLine("[error] no active component has a public method " + method + " taking " + args.Length + " argument(s)");
		});
	}

	// presses the Button at that object path (runs its listeners)
	public static string Press(string path)
	{
		return Command(() =>
		{
			GameObject go = FindPath(path);
			Button button = go == null ? null : go.components.OfType<Button>().FirstOrDefault(b => b);
			if (button == null) { Console.WriteLine("[error] no button at " + path); return; }
			PressButton(button);
		});
	}

	// a hidden or disabled button says so, and nothing runs
	static void PressButton(Button button)
	{
		string path = PathOf(button.gameObject);
		if (!button.gameObject.activeInHierarchy) Console.WriteLine("[press] " + path + " is not shown");
		else if (!button.interactable) Console.WriteLine("[press] " + path + " is not interactable");
		else button.onClick.Invoke();
	}

	// the buttons of the scene, shown or not, that run this handler with these arguments (null: with any)
	static List<Button> ButtonsFor(string method, string[] args)
	{
		string wanted = args == null ? null : string.Join(" ", args);
		List<Button> list = new List<Button>();
		foreach (GameObject go in EngineCore.objects.ToArray())
			if (go.InScene)
				foreach (Button b in go.components.OfType<Button>())
					if (!b.destroyed && b.onClick.calls.Any(call => HandlerOf(call, out object[] a)?.Name == method
						&& (wanted == null || string.Join(" ", a.Select(v => System.Convert.ToString(v, CultureInfo.InvariantCulture))) == wanted))) list.Add(b);
		return list;
	}

	// the handler a listener runs and its arguments: a method group names it; a lambda calls one handler
	// (or a delegate it captured) with the values it captured
	static MethodInfo HandlerOf(Delegate call, out object[] args)
	{
		args = new object[0];
		MethodInfo m = call.Method;
		if (!m.Name.StartsWith("<")) return m;
		try
		{
			byte[] il = m.GetMethodBody().GetILAsByteArray();
			Stack<object> stack = new Stack<object>();
			for (int i = 0; i < il.Length;)
			{
				byte op = il[i++];
				if (op == 0x00) continue;                                    // nop
				if (op == 0x02) { stack.Push(call.Target); continue; }      // ldarg.0
				if (op >= 0x15 && op <= 0x1E) { stack.Push(op - 0x16); continue; } // ldc.i4.m1 .. ldc.i4.8
				if (op == 0x1F) { stack.Push((int)(sbyte)il[i++]); continue; }      // ldc.i4.s
				if (op != 0x20 && op != 0x72 && op != 0x7B && op != 0x28 && op != 0x6F) return null;
				int token = BitConverter.ToInt32(il, i);
				i += 4;
				if (op == 0x20) stack.Push(token);                            // ldc.i4
				else if (op == 0x72) stack.Push(m.Module.ResolveString(token)); // ldstr
				else if (op == 0x7B) stack.Push(m.Module.ResolveField(token).GetValue(stack.Pop())); // ldfld
				else                                                          // call, callvirt
				{
					MethodInfo called = (MethodInfo)m.Module.ResolveMethod(token);
					args = new object[called.GetParameters().Length];
					for (int a = args.Length - 1; a >= 0; a--) args[a] = stack.Pop();
					object target = called.IsStatic ? null : stack.Pop();
					return target is Delegate inner && called.Name == "Invoke" ? inner.Method : called;
				}
			}
		}
		catch (Exception) { }
		return null;
	}

	// sets the InputField's text at that object path and runs its end-of-edit listeners
	public static string Type(string path, string text)
	{
		return Command(() =>
		{
			GameObject go = FindPath(path);
			InputField field = go == null ? null : go.components.OfType<InputField>().FirstOrDefault(f => f);
			if (field == null) { Console.WriteLine("[error] no input field at " + path); return; }
			field.text = text;
			field.onEndEdit.Invoke(text);
		});
	}

	// one tap on the screen: the mouse button is down for one frame, then up
	public static string Click()
	{
		return Command(() =>
		{
			Input.buttonDown = Input.buttonHeld = true;
			EngineCore.Frame();
			Input.buttonDown = Input.buttonHeld = false;
			Input.buttonUp = true;
			EngineCore.Frame();
			Input.buttonUp = false;
		});
	}

	// runs that many simulated seconds of frames
	public static string Wait(float seconds)
	{
		return Capture(() =>
		{
			int loads = EngineCore.loadCount;
			List<KeyValuePair<string, string>> before = Texts();
			List<string> panels = OpenPanels();
			int frames = (int)Math.Round(seconds * 60);
			for (int i = 0; i < frames; i++) EngineCore.Frame();
			EngineCore.ProcessPendingLoad();
			Changes(loads, before, panels);
		});
	}

	// the scene's name, the texts of active objects, the handlers that can be tapped, the buttons that can be pressed and the input fields
	public static string Show()
	{
		return Capture(() => Console.Write(ShowText()));
	}

	static string ShowText()
	{
		StringBuilder sb = new StringBuilder();
		sb.AppendLine("== " + CurrentScene + " ==");
		foreach (KeyValuePair<string, string> t in Texts()) sb.AppendLine(t.Key + ": " + t.Value);
		List<string> seen = new List<string>();
		foreach (MonoBehaviour mb in Behaviours(false))
		{
			if (seen.Contains(mb.GetType().Name)) continue;
			seen.Add(mb.GetType().Name);
			List<string> handlers = new List<string>();
			foreach (MethodInfo m in mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
			{
				if (m.ReturnType != typeof(void) || m.IsSpecialName || m.IsGenericMethod || !EngineCore.IsGameType(m.DeclaringType)) continue;
				ParameterInfo[] ps = m.GetParameters();
				if (!ps.All(p => Simple(p.ParameterType))) continue;
				handlers.Add(ps.Length == 0 ? m.Name : m.Name + "(" + string.Join(", ", ps.Select(p => TypeName(p.ParameterType) + " " + p.Name)) + ")");
			}
			if (handlers.Count > 0) sb.AppendLine("tap " + mb.GetType().Name + ": " + string.Join(", ", handlers.Distinct()));
		}
		List<string> buttons = new List<string>(), fields = new List<string>();
		foreach (GameObject go in Tree(false))
			foreach (Component c in go.components)
			{
				if (c is Button b && !b.destroyed && b.interactable && b.onClick.ListenerCount > 0) buttons.Add(PathOf(go));
				if (c is InputField f && !f.destroyed) fields.Add(PathOf(go) + " [" + f.text + "]");
			}
		if (buttons.Count > 0) sb.AppendLine("press: " + string.Join(", ", buttons.Distinct()));
		List<string> open = OpenPanels();
		if (open.Count > 0) sb.AppendLine("open: " + string.Join(", ", open));
		if (fields.Count > 0) sb.AppendLine("type: " + string.Join(", ", fields));
		return sb.ToString();
	}

	// runs the action, then frames until idle, and prints what changed: the whole screen after a scene change, else the texts that changed
	static string Command(Action action)
	{
		return Capture(() =>
		{
			int loads = EngineCore.loadCount;
			List<KeyValuePair<string, string>> before = Texts();
			List<string> panels = OpenPanels();
			try { action(); }
			catch (Exception e) { EngineCore.Report(e); }
			Settle();
			Changes(loads, before, panels);
		});
	}

	static void Settle()
	{
		EngineCore.ProcessPendingLoad();
		int quiet = 0, frames = 0, total = 0, loads = EngineCore.loadCount;
		while (quiet < QuietFrames && frames < SettleFrames && total < 10 * SettleFrames)
		{
			long activity = EngineCore.activity;
			EngineCore.Frame();
			frames++;
			total++;
			if (EngineCore.loadCount != loads) { loads = EngineCore.loadCount; frames = 0; }
			quiet = !EngineCore.Pending && EngineCore.activity == activity ? quiet + 1 : 0;
		}
	}

	static void Changes(int loads, List<KeyValuePair<string, string>> before, List<string> panelsBefore)
	{
		if (EngineCore.loadCount != loads) { Console.Write(ShowText()); return; }
		List<KeyValuePair<string, string>> after = Texts();
		List<string> panels = OpenPanels();
		int printed = 0;
		foreach (string path in panels.Except(panelsBefore)) { Console.WriteLine(path + ": (open)"); printed++; }
		foreach (string path in panelsBefore.Except(panels)) { Console.WriteLine(path + ": (closed)"); printed++; }
		foreach (KeyValuePair<string, string> t in after.Except(before)) { Console.WriteLine(t.Key + ": " + t.Value); printed++; }
		foreach (string path in before.Select(t => t.Key).Except(after.Select(t => t.Key))) { Console.WriteLine(path + ": (gone)"); printed++; }
		if (printed == 0) Console.WriteLine("(no change)");
	}

	// runs the action with the console captured; returns what it printed (nested calls return their own part)
	static string Capture(Action action)
	{
		if (depth == 0)
		{
			console = Console.Out;
			capture = new StringWriter();
			Console.SetOut(capture);
			EngineCore.lastError = null;
		}
		StringBuilder sb = capture.GetStringBuilder();
		int start = sb.Length;
		depth++;
		try { action(); }
		catch (Exception e) { EngineCore.Report(e); }
		finally { depth--; }
		string text = sb.ToString(start, sb.Length - start);
		if (depth == 0) Console.SetOut(console);
		return text;
	}

	// active objects, depth first from the roots; the scene's, or the scene's and the kept (DontDestroyOnLoad) ones
	static List<GameObject> Tree(bool withKept)
	{
		List<GameObject> list = new List<GameObject>();
		foreach (GameObject go in EngineCore.objects.ToArray())
			if (go.transform.parent == null && go.InScene && (withKept || !go.isDontDestroyOnLoad)) AddActive(go, list);
		return list;
	}

	static void AddActive(GameObject go, List<GameObject> list)
	{
		if (!go.activeSelf) return;
		list.Add(go);
		foreach (Transform child in go.transform) AddActive(child.gameObject, list);
	}

	static IEnumerable<MonoBehaviour> Behaviours(bool withKept)
	{
		List<GameObject> objects = Tree(false);
		if (withKept) objects.AddRange(Tree(true).Except(objects));
		foreach (GameObject go in objects)
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed && EngineCore.IsGameType(mb.GetType())) yield return mb;
	}

	// the panels that the scene starts hidden and the game opens: the open ones
	static List<string> OpenPanels()
	{
		return SceneTable.Panels.Where(p => p && p.activeInHierarchy).Select(PathOf).ToList();
	}

	static List<KeyValuePair<string, string>> Texts()
	{
		List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
		foreach (GameObject go in Tree(true))
			foreach (Component c in go.components)
				if (c is Text t && !t.destroyed && !string.IsNullOrEmpty(t.text))
					list.Add(new KeyValuePair<string, string>(PathOf(go), t.text.Replace("\r\n", "\n").Replace("\n", " / ")));
		return list;
	}

	static string PathOf(GameObject go)
	{
		string path = go.name;
		for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.gameObject.name + "/" + path;
		return path;
	}

	// an existing object by full path (or by the end of its path); never creates
	static GameObject FindPath(string path)
	{
		string[] steps = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
		return steps.Length == 0 ? null : EngineCore.FindExisting(steps);
	}

	static bool Simple(System.Type t)
	{
		return t == typeof(int) || t == typeof(string) || t == typeof(bool) || t == typeof(float) || t == typeof(long) || t == typeof(double) || t.IsEnum;
	}

	static string TypeName(System.Type t)
	{
		return t == typeof(int) ? "int" : t == typeof(string) ? "string" : t == typeof(bool) ? "bool" : t == typeof(float) ? "float" : t.Name;
	}

	static object Convert(string text, System.Type type)
	{
		if (type == typeof(string)) return text;
		if (type == typeof(bool)) return text == "1" || (text != "0" && bool.Parse(text));
		if (type.IsEnum) return Enum.Parse(type, text, true);
		return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
	}
}
