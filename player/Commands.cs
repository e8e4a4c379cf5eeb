// The player's commands (see shared/DESIGN.md): each line drives the engine stand-in as Unity's input and
// scene loading would, and `show` prints what the screen would show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Each command becomes engine calls, most ending in one or more Engine.Frame calls so the scripts
/// react before the next line; a bad name or a missing argument throws, and the caller prints the
/// error.
/// </summary>
public static class Commands
{
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	public static void Run(string line)
	{
		int hash = line.IndexOf('#');
		// Text after # is dropped, and empty entries are removed in the split, so blank lines and
		// lines holding only a comment give no words.
		string[] a = (hash >= 0 ? line.Substring(0, hash) : line).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0)
			return;
		// Rejoins the arguments with single spaces so names holding a space, such as Main Camera,
		// stay whole; it is empty when there are none.
		string rest = string.Join(" ", a.Skip(1));
		switch (a[0])
		{
			case "load": Application.LoadLevel(rest); break;
			case "frames": Frames(int.Parse(a[1])); break;
			// Seconds become frames at 60 a second, rounded up; the 0.001 absorbs float error, so
			// wait 0.5 gives 29.999 and 30 frames, while wait 0.51 gives 31.
			case "wait": Frames((int)Math.Ceiling(F(a[1]) * 60f - 0.001f)); break;
			case "click": Click(Target(rest), false); break;
			case "touch": Click(Target(rest), true); break;
			case "drag": Drag(F(a[1]), F(a[2])); break;
			case "key":
				KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), a[1]);
				// The key is held for one frame and released for another, so a script can see the
				// press and the release on separate frames.
				Engine.KeyDown(key);
				Engine.Frame();
				Engine.KeyUp(key);
				Engine.Frame();
				break;
			case "axis": Engine.SetAxis(a[1], F(a[2])); break;
			case "button": Button(a[1], a.Length > 2 ? string.Join(" ", a.Skip(2)) : null); break;
			case "gui": Engine.ClickGui(rest); Engine.Frame(); break;
			case "move": Find(a[1]).transform.position = new Vector3(F(a[2]), F(a[3]), F(a[4])); break;
			case "pref":
				int n;
				// A whole number is stored as an int and anything else as the remaining words, so
				// pref k 5 and pref k five store different types.
				if (int.TryParse(a[2], out n))
					PlayerPrefs.SetInt(a[1], n);
				else
					PlayerPrefs.SetString(a[1], string.Join(" ", a.Skip(2)));
				break;
			case "prefs":
				foreach (KeyValuePair<string, object> p in PlayerPrefs.All.OrderBy(p => p.Key))
					Engine.Output(p.Key + " = " + p.Value);
				break;
			case "show": Show(Find(rest)); break;
			case "push": Push(a); break;
			default: Engine.Output("Unknown command: " + a[0]); break;
		}
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			Engine.Frame();
	}

	static GameObject Find(string name)
	{
		// An active object wins over an inactive one of the same name; an inactive one is returned
		// only when no active one matches.
		GameObject go = Engine.AllObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? Engine.AllObjects().FirstOrDefault(g => g.name == name);
		if (go == null)
			throw new ArgumentException("No object named " + name);
		return go;
	}

	static GameObject Target(string name)
	{
		GameObject go = Find(name);
		if (!go.activeInHierarchy)
			throw new ArgumentException(name + " is not active");
		return go;
	}

	// The point on screen where the object is: a GUITexture's rect centre, or a 3D object's point and its depth.
	public static Vector3 PointOf(GameObject go)
	{
		// A GUITexture's centre is a Vector2, so its depth is 0 and it passes the in-front check
		// in Click; WorldToScreenPoint gives negative depth behind the camera.
		GUITexture tex = go.GetComponent<GUITexture>();
		if (tex != null)
			return tex.GetScreenRect().center;
		return Camera.main.WorldToScreenPoint(go.transform.position);
	}

	static void Click(GameObject go, bool touch)
	{
		EventTrigger trigger = go.GetComponent<EventTrigger>();
		// A mouse click on an object with an EventTrigger goes straight to OnPointerClick and
		// skips the on-screen check; a touch never takes this path.
		if (trigger != null && !touch)
		{
			trigger.OnPointerClick(new PointerEventData(EventSystem.current) { position = Input.mousePosition });
			Engine.Frame();
			return;
		}
		Vector3 p = PointOf(go);
		// No finger reaches a point off the screen or behind the camera.
		if (!(p.x >= 0f && p.x <= Screen.width && p.y >= 0f && p.y <= Screen.height && p.z >= 0f))
		{
			Engine.Output(go.name + " is off the screen, at " + p + ": not " + (touch ? "touched" : "clicked"));
			return;
		}
		// Both kinds press the mouse; a touch adds Began before the first frame and Ended for a
		// second frame, so a touch spans two frames.
		Engine.PressMouse(p);
		if (touch)
			Engine.AddTouch(new Touch { position = p, phase = TouchPhase.Began, tapCount = 1 });
		Engine.Frame();
		if (touch)
		{
			Engine.AddTouch(new Touch { position = p, phase = TouchPhase.Ended, tapCount = 1 });
			Engine.Frame();
		}
	}

	// A touch that begins off the shoot button, on the left of the screen, and moves by dx, dy.
	static void Drag(float dx, float dy)
	{
		Vector2 p = new Vector2(320f, 300f);
		// Three frames: Began, Moved with the whole delta, then Ended at the final point, so drag
		// 50 0 ends at (370, 300).
		Engine.AddTouch(new Touch { position = p, phase = TouchPhase.Began });
		Engine.Frame();
		Engine.AddTouch(new Touch { position = p + new Vector2(dx, dy), deltaPosition = new Vector2(dx, dy), phase = TouchPhase.Moved });
		Engine.Frame();
		Engine.AddTouch(new Touch { position = p + new Vector2(dx, dy), phase = TouchPhase.Ended });
		Engine.Frame();
	}

	// What a UI button wired to TYPE.METHOD does: the method runs on the active component of that type, or
	// else on the component of the active object named TYPE that has that method.
	static void Button(string target, string arg)
	{
		// Splits at the last dot, so A.B.C gives type A.B and method C; a target with no dot
		// throws from Substring.
		string type = target.Substring(0, target.LastIndexOf('.')), method = target.Substring(target.LastIndexOf('.') + 1);
		BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		List<GameObject> active = Engine.AllObjects().Where(g => g.activeInHierarchy).ToList();
		Component c = active.SelectMany(g => g.GetComponents<Component>()).FirstOrDefault(x => x.GetType().Name == type)
			?? active.Where(g => g.name == type).SelectMany(g => g.GetComponents<Component>()).FirstOrDefault(x => x.GetType().GetMethod(method, flags) != null);
		if (c == null)
			throw new ArgumentException("No active " + type);
		MethodInfo m = c.GetType().GetMethod(method, flags);
		ParameterInfo[] ps = m.GetParameters();
		// Only a first parameter is filled: an int one parses arg, any other type gets the string;
		// a method with no parameters gets null.
		object[] args = ps.Length == 0 ? null : new[] { ps[0].ParameterType == typeof(int) ? (object)int.Parse(arg) : arg };
		try
		{
			m.Invoke(c, args);
		}
		catch (TargetInvocationException e)
		{
			// An exception thrown inside the method is reported and the frame still runs; a
			// missing method fails at GetParameters and reaches the caller.
			Engine.Report(e.InnerException);
		}
		Engine.Frame();
	}

	static void Push(string[] a)
	{
		Dictionary<string, object> data = new Dictionary<string, object>();
		bool background = false;
		// key=value splits at the first =, so a=b=c gives a the value b=c; a repeated key keeps
		// its last value and other words are ignored.
		foreach (string w in a.Skip(2))
		{
			if (w == "background")
				background = true;
			else if (w.Contains("="))
				data[w.Substring(0, w.IndexOf('='))] = w.Substring(w.IndexOf('=') + 1);
		}
		OneSignal.Notify(a[1], data, !background);
		Engine.Frame();
	}

	public static void Show(GameObject go)
	{
		Transform t = go.transform;
		Engine.Output(go.name + (go.activeInHierarchy ? " active" : " inactive") + " position " + t.position + " rotation " + t.eulerAngles + (go.tag != "Untagged" ? " tag " + go.tag : ""));
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is Transform)
				continue;
			List<string> parts = new List<string>();
			PropertyInfo enabled = c.GetType().GetProperty("enabled");
			if (enabled != null)
				parts.Add("enabled " + enabled.GetValue(c));
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				object v = f.GetValue(c);
				// Null fields and other types, such as vectors and GameObject references, are left
				// out; Unity objects print by name and arrays by length.
				if (v is string || v is int || v is float || v is bool || v is Rect || v is Texture || v is Sprite || v is Enum)
					parts.Add(f.Name + " " + (v is UnityEngine.Object ? ((UnityEngine.Object)v).name : v));
				else if (v is Array)
					parts.Add(f.Name + " [" + ((Array)v).Length + "]");
			}
			if (c is GUITexture)
				parts.Add("screen rect " + ((GUITexture)c).GetScreenRect());
			Engine.Output("  " + c.GetType().Name + ": " + string.Join(", ", parts));
		}
	}
}
