// Stand-in for the Unity engine: the player loop that the host (player/ or a test) drives one frame at a
// time, scene loading, invokes and coroutines, and the static services Application, Time, Input, Screen,
// Debug and PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// Host side: the host builds the named scene's objects, and says which scenes it has; every print goes to Output.
		public static Action<string> SceneBuilder;
		public static Func<string, bool> HasScene = name => true;
		public static Action<string> Output = Console.WriteLine;
		public static List<Exception> Exceptions = new List<Exception>();

		static List<GameObject> objects = new List<GameObject>();
		static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static List<Invocation> invokes = new List<Invocation>();
		static List<Routine> routines = new List<Routine>();
		static List<Action> nextFrame = new List<Action>();
		static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static int building;
		static bool inFrame;
		static string pendingLoad;
		internal static AsyncOperation pendingAsync;
		internal static string guiClick;
		static List<string> sceneNames = new List<string>();
		internal static string loadedName = "";

		class Invocation { public MonoBehaviour target; public string method; public double due; public float repeat; public bool cancelled; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public double until; public int frame; public bool done; }

		public static void Reset()
		{
			foreach (GameObject go in objects.ToList())
				DestroyNow(go);
			objects.Clear(); behaviours.Clear(); invokes.Clear(); routines.Clear(); nextFrame.Clear(); destroys.Clear(); touching.Clear();
			Exceptions.Clear();
			pendingLoad = null; pendingAsync = null; loadedName = ""; sceneNames.Clear(); building = 0; inFrame = false;
			Time.timeScale = 1f; Time.time = 0f; Time.frameCount = 0; Time.deltaTime = 0f;
			Input.Clear(); Input.axes.Clear();
			UnityEngine.Advertisements.Advertisement.Reset();
			GoogleIAB.Reset();
			OneSignal.Reset();
			Facebook.Unity.FB.Reset();
			Facebook.Unity.Example.LogView.Reset();
		}

		// Runs build with Awake held back, then awakes what it made, as a scene is loaded whole.
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			AwakePending();
		}

		// Takes an object out of the scene: an asset that Instantiate copies and nothing else sees.
		public static void MakePrefab(GameObject go) { go.asset = true; }

		public static IEnumerable<GameObject> AllObjects() { return Objects().ToList(); }
		internal static IEnumerable<GameObject> Objects() { return objects.Where(g => !g.destroyed && !IsAsset(g)); }
		static bool IsAsset(GameObject g) { return g.transform.root.gameObject.asset; }

		public static void PressMouse(Vector2 position)
		{
			Input.mousePosition = position;
			Input.mouseDown = true;
		}
		public static void AddTouch(Touch touch) { Input.touchList.Add(touch); }
		public static void KeyDown(KeyCode key) { Input.keysDown.Add(key); }
		public static void KeyUp(KeyCode key) { Input.keysUp.Add(key); }
		public static void SetAxis(string axis, float value) { Input.axes[axis] = value; }
		public static void ClickGui(string label) { guiClick = label; }

		public static void Frame()
		{
			inFrame = true;
			try
			{
				Time.frameCount++;
				// Each frame adds exactly timeScale/60 seconds, where Unity measures the real time
				// between frames; at timeScale 0 time stops here, so invokes and WaitForSeconds
				// waits hold.
				Time.deltaTime = Time.timeScale / 60f;
				Time.time += Time.deltaTime;
				List<Action> due = nextFrame;
				nextFrame = new List<Action>();
				foreach (Action a in due)
					a();
				if (Input.mouseDown)
					MouseDownEvent();
				foreach (MonoBehaviour mb in Live())
					if (mb.awoken && !mb.started && mb.isActiveAndEnabled)
					{
						mb.started = true;
						object r = Call(mb, "Start", null);
						if (r is IEnumerator)
							StartCoroutine(mb, (IEnumerator)r);
					}
				foreach (MonoBehaviour mb in Live())
					if (mb.started && mb.isActiveAndEnabled && !mb.destroyed)
						Call(mb, "Update", null);
				RunInvokes();
				RunRoutines();
				// Physics steps here once per frame, after Update and coroutines, while Unity runs
				// physics in fixed steps before Update.
				Physics.Step();
				// OnGUI runs once per frame here, so a ClickGui label is seen in one pass; Unity
				// calls OnGUI several times a frame, for layout, repaint and input events.
				foreach (MonoBehaviour mb in Live())
					if (mb.isActiveAndEnabled && !mb.destroyed)
						Call(mb, "OnGUI", null);
				foreach (KeyValuePair<Object, double> d in destroys.ToList())
					if (d.Value <= Time.time)
					{
						destroys.Remove(d);
						DestroyNow(d.Key);
					}
			}
			finally
			{
				inFrame = false;
				Input.Clear();
				guiClick = null;
			}
			if (pendingAsync != null && pendingAsync.allowSceneActivation)
			{
				pendingLoad = pendingAsync.scene;
				pendingAsync.isDone = true;
				pendingAsync = null;
			}
			if (pendingLoad != null)
			{
				string name = pendingLoad;
				pendingLoad = null;
				LoadNow(name);
			}
		}

		static List<MonoBehaviour> Live() { return behaviours.Where(b => !b.destroyed && !IsAsset(b.gameObject)).ToList(); }

		static void MouseDownEvent()
		{
			Camera cam = Camera.main;
			RaycastHit hit;
			if (cam && Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit))
				hit.collider.gameObject.SendMessage("OnMouseDown");
		}

		// A service stand-in's answer, on the next frame, as it would come back from the service.
		internal static void OnNextFrame(Action a) { nextFrame.Add(a); }

		// A scene that the host can't build is not loaded: the error is printed and the current scene stays.
		internal static void RequestLoad(string name)
		{
			if (!HasScene(name))
				Output?.Invoke("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			else if (inFrame)
				pendingLoad = name;
			else
				LoadNow(name);
		}

		static void LoadNow(string name)
		{
			foreach (GameObject go in objects.ToList())
				if (!go.destroyed && go.transform.parent == null && !go.kept)
					DestroyNow(go);
			destroys.RemoveAll(d => d.Key.destroyed);
			loadedName = name;
			if (!sceneNames.Contains(name))
				sceneNames.Add(name);
			Build(() => SceneBuilder?.Invoke(name));
		}
		internal static int SceneIndex(string name) { if (!sceneNames.Contains(name)) sceneNames.Add(name); return sceneNames.IndexOf(name); }
		internal static string SceneName(int index) { return sceneNames[index]; }

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void ComponentAdded(Component c)
		{
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null)
				return;
			behaviours.Add(mb);
			if (building == 0 && c.gameObject.activeInHierarchy && !IsAsset(c.gameObject))
				Awake(mb);
		}

		internal static void ActiveChanged(GameObject go)
		{
			if (!go.activeInHierarchy)
				routines.RemoveAll(r => r.owner.gameObject.transform.root == go.transform.root && !r.owner.gameObject.activeInHierarchy);
			else if (building == 0)
				AwakePending();
		}

		static void AwakePending()
		{
			foreach (MonoBehaviour mb in Live())
				if (!mb.awoken && mb.gameObject.activeInHierarchy)
					Awake(mb);
		}

		static void Awake(MonoBehaviour mb)
		{
			mb.awoken = true;
			Call(mb, "Awake", null);
		}

		// Copies an object with its children and components; Awake waits until AfterInstantiate has remapped references.
		internal static GameObject CloneTree(GameObject src, Transform parent, Dictionary<object, object> map)
		{
			building++;
			GameObject go = new GameObject(src.name, src.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			go.tag = src.tag;
			go.activeSelfValue = src.activeSelfValue;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			if (parent != null)
				go.transform.SetParent(parent, false);
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed)
					continue;
				Component copy = c.Copy();
				copy.go = go;
				copy.AfterClone();
				go.components.Add(copy);
				if (copy is MonoBehaviour)
					behaviours.Add((MonoBehaviour)copy);
				map[c] = copy;
			}
			foreach (Transform child in src.transform.children)
				CloneTree(child.gameObject, go.transform, map);
			building--;
			return go;
		}

		internal static void AfterInstantiate(GameObject copy, Dictionary<object, object> map)
		{
			foreach (object o in map.Values.ToList())
			{
				if (!(o is Component) || o is Transform)
					continue;
				for (Type t = o.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object v = f.GetValue(o);
						if (v is Object && map.ContainsKey(v))
							f.SetValue(o, map[v]);
						else if (v is Object[])
						{
							Array a = (Array)((Array)v).Clone();
							for (int i = 0; i < a.Length; i++)
								if (a.GetValue(i) != null && map.ContainsKey(a.GetValue(i)))
									a.SetValue(map[a.GetValue(i)], i);
							f.SetValue(o, a);
						}
					}
			}
			if (building == 0 && copy.activeInHierarchy)
				AwakePending();
		}

		internal static void DestroyLater(Object obj, float t)
		{
			destroys.Add(new KeyValuePair<Object, double>(obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToList())
					DestroyNow(child.gameObject);
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour)
						Call((MonoBehaviour)c, "OnDestroy", null);
					c.destroyed = true;
				}
				if (go.transform.parentValue != null)
					go.transform.parentValue.children.Remove(go.transform);
				go.destroyed = true;
				objects.Remove(go);
				behaviours.RemoveAll(b => b.go == go);
			}
			else if (obj is Component)
			{
				// A component destroyed on its own gets no OnDestroy call here, while Unity calls
				// OnDestroy when a MonoBehaviour that has been active is destroyed.
				obj.destroyed = true;
				((Component)obj).go.components.Remove((Component)obj);
				behaviours.Remove(obj as MonoBehaviour);
			}
			else
				obj.destroyed = true;
		}

		internal static void AddInvoke(MonoBehaviour target, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { target = target, method = method, due = Time.time + time, repeat = repeat });
		}
		internal static void CancelInvoke(MonoBehaviour target, string method)
		{
			foreach (Invocation i in invokes)
				if (i.target == target && i.method == method)
					i.cancelled = true;
			invokes.RemoveAll(i => i.cancelled);
		}

		static void RunInvokes()
		{
			if (Time.deltaTime <= 0f)
				return;
			foreach (Invocation i in invokes.Where(i => i.due <= Time.time + 1e-6).OrderBy(i => i.due).ToList())
			{
				if (i.cancelled)
					continue;
				if (i.target.destroyed)
				{
					i.cancelled = true;
					continue;
				}
				if (i.repeat > 0f)
					i.due += i.repeat;
				else
					i.cancelled = true;
				Call(i.target, i.method, null);
			}
			invokes.RemoveAll(i => i.cancelled);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more)
			{
				r.done = true;
				routines.Remove(r);
				return;
			}
			// Only WaitForSeconds is waited for; any other yielded value, such as a Coroutine or
			// AsyncOperation, resumes the routine on the next frame, while Unity waits for that
			// coroutine or load to finish.
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			r.until = w != null ? Time.time + w.seconds : 0;
			r.frame = w != null ? 0 : Time.frameCount + 1;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToList())
			{
				if (r.done || r.owner.destroyed)
				{
					routines.Remove(r);
					continue;
				}
				if (r.frame > 0 ? Time.frameCount >= r.frame : Time.time + 1e-6 >= r.until && Time.deltaTime > 0f)
					Step(r);
			}
		}

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static MethodInfo Find(Type type, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name), out m))
				return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).LastOrDefault();
			methods[(type, name)] = m;
			return m;
		}

		// Calls a method by name, private ones too, with one argument where it takes one.
		internal static object Call(MonoBehaviour mb, string name, object value)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null)
				return null;
			try
			{
				return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return null;
			}
		}

		// Prints an exception and keeps it, as Unity logs one and goes on.
		public static void Report(Exception e)
		{
			Exceptions.Add(e);
			Output?.Invoke("Exception: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
		}

		internal static bool OnTouching(Collider a, Collider b, bool now)
		{
			if (!now)
				return touching.Remove((a, b));
			return touching.Add((a, b));
		}
	}

	public class Coroutine { }
	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		internal string scene;
		public bool allowSceneActivation;
		public bool isDone;
	}

	public enum RuntimePlatform { IPhonePlayer, Android }

	public static class Application
	{
		/// <summary>
		/// Always Android, where Unity reports the platform the player runs on.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string loadedLevelName { get { return Engine.loadedName; } }
		/// <summary>
		/// The index is the order in which scene names were first loaded or asked for here, not
		/// Unity's build-settings index; LoadLevel(int) reads the same list, so an index never seen
		/// throws.
		/// </summary>
		public static int loadedLevel { get { return Engine.SceneIndex(Engine.loadedName); } }
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void LoadLevel(int index) { Engine.RequestLoad(Engine.SceneName(index)); }
		public static AsyncOperation LoadLevelAsync(string name)
		{
			// The scene loads at the end of the Frame in or after which activation is allowed,
			// with no HasScene check as LoadLevel makes here; Unity loads in the background over
			// several frames.
			Engine.pendingAsync = new AsyncOperation { scene = name, allowSceneActivation = true };
			return Engine.pendingAsync;
		}
		/// <summary>
		/// OpenURL and Quit only print here; Unity opens the address and quits the player.
		/// </summary>
		public static void OpenURL(string url) { Engine.Output?.Invoke("OpenURL: " + url); }
		public static void Quit() { Engine.Output?.Invoke("Application.Quit"); }
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// The same as deltaTime here; Unity smooths it over recent frames.
		/// </summary>
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float time { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280 by 800 here, where Unity gives the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 800; } }
		public static int sleepTimeout = -2;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Debug
	{
		/// <summary>
		/// Always true here; Unity gives false in a release build.
		/// </summary>
		public static bool isDebugBuild { get { return true; } }
		public static void Log(object message) { Engine.Output?.Invoke(message == null ? "Null" : message.ToString()); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept only in memory, so values are lost when the process ends; Unity writes PlayerPrefs
		/// to disk.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static IReadOnlyDictionary<string, object> All { get { return prefs; } }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public enum KeyCode { Escape, Space }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
		public int tapCount { get; set; }
	}

	public static class Input
	{
		internal static bool mouseDown;
		internal static List<Touch> touchList = new List<Touch>();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		/// <summary>
		/// True only in the frame of the press here, as mouseDown is cleared at every frame's end;
		/// Unity keeps it true while the button is held.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }
		/// <summary>
		/// The same value as GetAxis here; in Unity GetAxis smooths keyboard and joystick input and
		/// GetAxisRaw does not.
		/// </summary>
		public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
		internal static void Clear()
		{
			mouseDown = false;
			touchList.Clear();
			keysDown.Clear();
			keysUp.Clear();
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }
}
