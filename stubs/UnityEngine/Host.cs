// Stand-in for the Unity engine (UnityEngine): the host's part, what Unity's player does for a scene.
// Tests and the example use only these members: build a scene, step frames, set input, click GUI controls,
// register assets, and hook level loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Drives scripts the way Unity's player does, with all state in static lists and tables on
	/// Host: objects and components, scripts awaiting Awake, coroutines, timed destroys, assets,
	/// input and the GUI records in Drawn. Reset empties all of these. The input helpers only set
	/// state that the next Step reads, and Step clears one-frame input at its end; ClickAt and Tap
	/// run frames themselves. Call reaches scripts by reflection, caching methods per type, name
	/// and argument count, and turns returned enumerators into coroutines. CloneTree copies an
	/// object tree and points the copies' references at the new objects.
	/// </summary>
	public sealed class GUIControl
	{
		public string kind, text, style;
		public Rect rect;
		public Color color;

		public override string ToString()
		{
			return kind + " \"" + text + "\" " + rect;
		}
	}

	public static class Host
	{
		public const float FrameTime = 0.02f;
		public static int ScreenWidth = 1024, ScreenHeight = 600;
		public static RuntimePlatform Platform = RuntimePlatform.LinuxPlayer;
		// Called with the level's name after Application.LoadLevel has cleared the scene: builds the new scene.
		public static Action<string> OnLevelLoad;
		public static readonly List<string> OpenedUrls = new List<string>();
		public static readonly List<string> Log = new List<string>();
		public static bool QuitCalled;
		public static string TypedText;
		// The GUI controls drawn by the last OnGUI pass.
		public static List<GUIControl> Drawn = new List<GUIControl>();
		internal static int Frame;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> toAwake = new List<Component>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<KeyValuePair<Object, float>> toDestroy = new List<KeyValuePair<Object, float>>();
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static Dictionary<string, object> prefs = new Dictionary<string, object>();
		internal static List<Action> pending = new List<Action>();
		internal static HashSet<long> contacts = new HashSet<long>();
		internal static List<Collider> colliders = new List<Collider>();
		internal static Dictionary<Collider, int> colliderIds = new Dictionary<Collider, int>(ReferenceEqualityComparer.Instance);
		internal static bool inFrame;
		internal static float time, timeScale = 1f;
		internal static string level = string.Empty, levelToLoad;
		internal static AsyncOperation levelOp;
		internal static List<Touch> touches = new List<Touch>();
		internal static Vector3 mousePosition;
		internal static HashSet<int> mouseDown = new HashSet<int>(), mouseUp = new HashSet<int>();
		internal static HashSet<string> keys = new HashSet<string>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static Vector2? click;
		/// <summary>
		/// Seeded with 1, so Random values repeat from run to run and after each Reset, whereas
		/// Unity seeds its generator differently on each run.
		/// </summary>
		internal static System.Random random = new System.Random(1);
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		// A new, empty world: no objects, no PlayerPrefs, no input, time 0.
		public static void Reset()
		{
			objects.Clear(); toAwake.Clear(); coroutines.Clear(); toDestroy.Clear(); assets.Clear(); prefs.Clear();
			pending.Clear(); contacts.Clear(); colliders.Clear(); colliderIds.Clear(); touches.Clear(); mouseDown.Clear(); mouseUp.Clear(); keys.Clear(); axes.Clear();
			OpenedUrls.Clear(); Log.Clear(); Drawn = new List<GUIControl>();
			OnLevelLoad = null; QuitCalled = false; TypedText = null; click = null; levelToLoad = null; levelOp = null;
			inFrame = false; time = 0; timeScale = 1; Frame = 0; level = string.Empty; mousePosition = Vector3.zero;
			Platform = RuntimePlatform.LinuxPlayer; ScreenWidth = 1024; ScreenHeight = 600; random = new System.Random(1);
			GUI.ResetState();
			Network.Disconnect();
		}

		// Takes an object tree out of the scene: it becomes an asset (a prefab) that Instantiate copies into the
		// scene; with a path, Resources.Load(path) returns it.
		public static GameObject Asset(string path, GameObject go)
		{
			foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
			{
				t.gameObject.isAsset = true;
				objects.Remove(t.gameObject);
			}
			if (path != null)
				assets[path] = go;
			return go;
		}

		// Registers any other asset (clip, texture, ...) for Resources.Load(path).
		public static void Asset(string path, Object asset)
		{
			if (asset is GameObject)
				Asset(path, (GameObject)asset);
			else
				assets[path] = asset;
		}

		// One frame: Awake/Start, FixedUpdate, physics, Update, coroutines, animations, LateUpdate, OnGUI, destroys, level load.
		public static void Step()
		{
			inFrame = true;
			Frame++;
			foreach (Action a in pending.ToArray())
				a();
			pending.Clear();
			StartPending();
			// FixedUpdate and Physics.Step run exactly once per frame here, whereas Unity runs the
			// fixed step zero or more times per frame, as often as the elapsed time needs.
			Broadcast("FixedUpdate");
			Physics.Step(Time.deltaTime);
			Broadcast("Update");
			foreach (Coroutine c in coroutines.ToArray())
				Resume(c);
			coroutines.RemoveAll(c => c.done);
			foreach (Animation a in All<Animation>())
				a.Tick(Time.deltaTime);
			Broadcast("LateUpdate");
			Drawn = new List<GUIControl>();
			GUI.ResetState();
			// OnGUI is sent once per frame, so a click reaches its button in this single pass,
			// whereas Unity calls OnGUI several times per frame, once per GUI event such as layout
			// and repaint.
			Broadcast("OnGUI");
			click = null;
			TypedText = null;
			DestroyDue(false);
			if (levelToLoad != null)
				DoLoad();
			time += Time.deltaTime;
			mouseUp.Clear();
			for (int i = touches.Count - 1; i >= 0; i--)
			{
				Touch t = touches[i];
				if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled)
					touches.RemoveAt(i);
				else
				{
					t.phase = TouchPhase.Stationary;
					touches[i] = t;
				}
			}
			inFrame = false;
		}

		public static void Step(int frames)
		{
			for (int i = 0; i < frames; i++)
				Step();
		}

		// Steps frames for so many seconds of unscaled time.
		public static void Run(float seconds)
		{
			Step((int)Math.Ceiling(seconds / FrameTime - 0.001f));
		}

		// Input: touches (screen pixels, origin bottom left). A new touch begins, moves, ends; after each frame a
		// begun or moved touch is stationary and an ended one is gone.
		public static void Touch(int finger, Vector2 position)
		{
			SetTouch(finger, position, TouchPhase.Began);
		}

		public static void MoveTouch(int finger, Vector2 position)
		{
			SetTouch(finger, position, TouchPhase.Moved);
		}

		public static void Release(int finger)
		{
			int i = touches.FindIndex(t => t.fingerId == finger);
			if (i >= 0)
				SetTouch(finger, touches[i].position, TouchPhase.Ended);
		}

		static void SetTouch(int finger, Vector2 position, TouchPhase phase)
		{
			Touch t = new Touch { fingerId = finger, position = position, phase = phase };
			int i = touches.FindIndex(x => x.fingerId == finger);
			if (i >= 0)
				touches[i] = t;
			else
				touches.Add(t);
		}

		// A tap: a touch that begins for one frame and ends the next.
		public static void Tap(Vector2 position)
		{
			Touch(9, position);
			Step();
			Release(9);
			Step();
		}

		public static void Mouse(Vector3 position)
		{
			mousePosition = position;
		}

		public static void MouseButton(int button, bool down)
		{
			if (down)
				mouseDown.Add(button);
			else if (mouseDown.Remove(button))
				mouseUp.Add(button);
		}

		// Keys and buttons held ("mouse 1", "Jump", ...) and axes ("Horizontal", "Mouse X", ...).
		public static void Key(string name, bool down)
		{
			if (down)
				keys.Add(name);
			else
				keys.Remove(name);
		}

		public static void Axis(string name, float value)
		{
			axes[name] = value;
		}

		// GUI: clicks the control drawn last pass whose text (or texture's name) is this, in the next frame.
		public static void Click(string text)
		{
			GUIControl c = Drawn.LastOrDefault(d => d.text == text && d.kind.EndsWith("Button"))
				?? Drawn.LastOrDefault(d => d.text == text);
			if (c == null)
				throw new InvalidOperationException("no control \"" + text + "\" drawn: " + string.Join(", ", Drawn.Select(d => d.text)));
			ClickAt(c.rect.center);
		}

		// Clicks a GUI point (pixels, origin top left) in the next frame.
		public static void ClickAt(Vector2 point)
		{
			click = point;
			Step();
		}

		public static bool Shown(string text)
		{
			return Drawn.Any(d => d.text == text);
		}

		// What an AudioSource played (Play and PlayOneShot), by clip name.
		public static List<string> Played(AudioSource source)
		{
			return source.played;
		}

		// --- the engine's own bookkeeping ---

		internal static IEnumerable<GameObject> SceneObjects()
		{
			return objects.Where(o => !o.destroyed).ToArray();
		}

		internal static IEnumerable<T> All<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is T && !c.destroyed)
							list.Add((T)c);
			return list;
		}

		internal static void AddObject(GameObject go)
		{
			objects.Add(go);
		}

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour)
			{
				if (inFrame && c.go.activeInHierarchy && !c.go.isAsset)
					Awake((MonoBehaviour)c);
				else
					toAwake.Add(c);
			}
		}

		static void Awake(MonoBehaviour b)
		{
			b.awoken = true;
			Call(b, "Awake");
		}

		static void StartPending()
		{
			foreach (Component c in toAwake.ToArray())
				if (c.Alive && !c.go.isAsset && c.go.activeInHierarchy)
				{
					toAwake.Remove(c);
					Deserialized(c);
					Awake((MonoBehaviour)c);
				}
			toAwake.RemoveAll(c => !c.Alive || c.go.isAsset);
			for (bool again = true; again; )
			{
				again = false;
				foreach (MonoBehaviour b in All<MonoBehaviour>())
					if (b.awoken && !b.started && b.enabled && b.Alive)
					{
						b.started = again = true;
						object r = Call(b, "Start");
						if (r is IEnumerator)
							StartCoroutine(b, (IEnumerator)r);
					}
			}
		}

		internal static void Broadcast(string message, params object[] args)
		{
			foreach (MonoBehaviour b in All<MonoBehaviour>())
				if (b.started && b.enabled && b.Alive)
					Call(b, message, args);
		}

		// Sends a message to every awake script in the scene (network events).
		internal static void BroadcastAll(string message, params object[] args)
		{
			foreach (MonoBehaviour b in All<MonoBehaviour>())
				if (b.awoken && b.Alive)
					Call(b, message, args);
		}

		internal static MethodInfo Method(Type type, string name, int args)
		{
			string key = type.FullName + "." + name + "/" + args;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
				methods[key] = m;
			}
			return m;
		}

		// Calls a script's method by name, whatever its access (never Reset, which only Unity's editor calls).
		internal static object Call(Component c, string name, params object[] args)
		{
			if (name == "Reset")
				return null;
			MethodInfo m = Method(c.GetType(), name, args.Length);
			if (m == null && args.Length == 1)
			{
				m = Method(c.GetType(), name, 0);
				args = new object[0];
			}
			if (m == null)
				return null;
			try
			{
				object r = m.Invoke(c, args);
				if (r is IEnumerator && name != "Start")
					return StartCoroutine((MonoBehaviour)c, (IEnumerator)r);
				return r;
			}
			catch (TargetInvocationException e)
			{
				// A script's exception is rethrown with its own stack trace and ends the frame,
				// whereas Unity logs it and goes on calling the other scripts.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, resumeFrame = Frame };
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		static void Resume(Coroutine c)
		{
			if (c.done)
				return;
			if (!c.owner.Alive || !c.owner.go.activeInHierarchy)
			{
				c.done = true;
				return;
			}
			object w = c.wait;
			if (Frame < c.resumeFrame || (w is WaitForSeconds && time < c.waitUntil) || (w is WWW && !((WWW)w).isDone)
				|| (w is AsyncOperation && !((AsyncOperation)w).isDone) || (w is Coroutine && !((Coroutine)w).done))
				return;
			if (!c.routine.MoveNext())
			{
				c.done = true;
				return;
			}
			c.wait = c.routine.Current;
			c.resumeFrame = Frame + 1;
			if (c.wait is WaitForSeconds)
				c.waitUntil = time + ((WaitForSeconds)c.wait).seconds;
		}

		internal static void QueueDestroy(Object obj, float at)
		{
			toDestroy.Add(new KeyValuePair<Object, float>(obj, at));
			if (!inFrame && at <= time)
				DestroyDue(false);
		}

		static void DestroyDue(bool all)
		{
			foreach (KeyValuePair<Object, float> d in toDestroy.ToArray())
				if (all || d.Value <= time)
				{
					toDestroy.Remove(d);
					DestroyNow(d.Key);
				}
		}

		/// <summary>
		/// No OnDisable or OnDestroy message reaches the destroyed scripts, unlike in Unity.
		/// </summary>
		static void DestroyNow(Object o)
		{
			if (o is GameObject)
			{
				GameObject go = (GameObject)o;
				foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
				{
					t.gameObject.destroyed = true;
					foreach (Component c in t.gameObject.components)
						c.destroyed = true;
					objects.Remove(t.gameObject);
				}
				go.transform.SetParentKeepLocal(null);
			}
			else if (o is Component && !(o is Transform))
			{
				o.destroyed = true;
				((Component)o).go.components.Remove((Component)o);
			}
			else if (!(o is Transform))
				o.destroyed = true;
		}

		internal static AsyncOperation RequestLoad(string name)
		{
			levelToLoad = name;
			levelOp = new AsyncOperation();
			AsyncOperation op = levelOp;
			if (!inFrame)
				DoLoad();
			return op;
		}

		static void DoLoad()
		{
			string name = levelToLoad;
			AsyncOperation op = levelOp;
			levelToLoad = null;
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keepOnLoad)
					DestroyNow(go);
			toDestroy.RemoveAll(d => !d.Key.Alive);
			level = name;
			bool was = inFrame;
			inFrame = false;
			if (OnLevelLoad != null)
				OnLevelLoad(name);
			inFrame = was;
			op.done = true;
		}

		internal static GameObject CloneTree(GameObject src, Vector3? position, Quaternion? rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> made = new List<Component>();
			GameObject root = Copy(src, map, made);
			if (position != null)
			{
				root.transform.position = position.Value;
				root.transform.rotation = rotation.Value;
			}
			foreach (Component c in made)
				Remap(c, map);
			foreach (Component c in made)
				if (!(c is Transform))
				{
					Deserialized(c);
					Added(c);
				}
			root.name = src.name + "(Clone)";
			return root;
		}

		static GameObject Copy(GameObject src, Dictionary<Object, Object> map, List<Component> made)
		{
			GameObject dst = new GameObject(src.name) { tag = src.tag, layer = src.layer, activeSelf = src.activeSelf };
			map[src] = dst;
			Transform st = src.transform, dt = dst.transform;
			map[st] = dt;
			dt.localPosition = st.localPosition;
			dt.localRotation = st.localRotation;
			dt.localScale = st.localScale;
			foreach (Component c in src.components)
				if (!(c is Transform) && !c.destroyed)
				{
					Component n = (Component)c.CloneShallow();
					n.go = dst;
					n.OnCloned();
					dst.components.Add(n);
					map[c] = n;
					made.Add(n);
				}
			foreach (Transform child in st.children.ToArray())
				Copy(child.gameObject, map, made).transform.SetParentKeepLocal(dt);
			return dst;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object v = f.GetValue(c);
					Object o = v as Object;
					Object n;
					if ((object)o != null && map.TryGetValue(o, out n))
						f.SetValue(c, n);
					else if (v is Array && f.FieldType.IsArray)
					{
						Array a = (Array)((Array)v).Clone();
						for (int i = 0; i < a.Length; i++)
							if (a.GetValue(i) is Object && map.TryGetValue((Object)a.GetValue(i), out n))
								a.SetValue(n, i);
						f.SetValue(c, a);
					}
				}
		}

		// A scene or prefab object comes from Unity's serialized data: its serialized fields left null are an empty
		// string, array or list, or a new instance of a serializable class.
		static void Deserialized(Component c)
		{
			if (c is MonoBehaviour)
				Deserialized(c, typeof(MonoBehaviour));
		}

		// The serialized fields of a script (up to its engine base) or of a serializable class's instance.
		static void Deserialized(object o, Type stop)
		{
			for (Type t = o.GetType(); t != stop; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Type ft = f.FieldType;
					// Only public fields are filled in, whereas Unity also serializes private
					// fields marked with SerializeField.
					if (!f.IsPublic || f.IsNotSerialized || typeof(Object).IsAssignableFrom(ft))
						continue;
					if (f.GetValue(o) == null)
					{
						if (ft == typeof(string))
							f.SetValue(o, string.Empty);
						else if (ft.IsArray && ft.GetArrayRank() == 1)
							f.SetValue(o, Array.CreateInstance(ft.GetElementType(), 0));
						else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>))
							f.SetValue(o, Activator.CreateInstance(ft));
						else if (Serialized(ft))
							f.SetValue(o, Activator.CreateInstance(ft));
					}
					Array a = f.GetValue(o) as Array;
					if (a != null && Serialized(ft.GetElementType()))
						for (int i = 0; i < a.Length; i++)
							Deserialized(a.GetValue(i) ?? SetNew(a, i), typeof(object));
					else if (f.GetValue(o) != null && Serialized(ft))
						Deserialized(f.GetValue(o), typeof(object));
				}
		}

		static object SetNew(Array a, int i)
		{
			a.SetValue(Activator.CreateInstance(a.GetType().GetElementType()), i);
			return a.GetValue(i);
		}

		static bool Serialized(Type t)
		{
			return t.IsClass && t.IsSerializable && !t.IsGenericType && t.Assembly != typeof(object).Assembly && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null;
		}

		internal static float Random()
		{
			return (float)random.NextDouble();
		}
	}
}
