// Stand-in for the Unity engine (UnityEngine): objects, game objects, components, transforms and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;
		internal bool destroyed;

		// A component's name is its game object's.
		public string name
		{
			get { return this is Component && ((Component)this).go != null ? ((Component)this).go.name : objectName; }
			set
			{
				if (this is Component && ((Component)this).go != null)
					((Component)this).go.name = value;
				else
					objectName = value;
			}
		}

		internal virtual bool Alive
		{
			get { return !destroyed; }
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null, bNull = (object)b == null;
			if (aNull && bNull)
				return true;
			if (aNull)
				return !b.Alive;
			if (bNull)
				return !a.Alive;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return o is Object ? this == (Object)o : (o == null && !Alive);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}

		internal Object CloneShallow()
		{
			return (Object)MemberwiseClone();
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if ((object)obj != null)
				Host.QueueDestroy(obj, Time.time + t);
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj is Component ? ((Component)obj).gameObject : obj as GameObject;
			if (go != null)
				go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject go in Host.SceneObjects())
				if (go.activeInHierarchy)
				{
					Component c = go.GetComponent(type);
					if (c != null)
						return c;
				}
			return null;
		}

		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (go == null)
			{
				Object copy = original.CloneShallow();
				copy.destroyed = false;
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject clone = Host.CloneTree(go, null, null);
			if (original is Component)
				return clone.components[go.components.IndexOf((Component)original)];
			return clone;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = original as GameObject ?? (original is Component ? ((Component)original).gameObject : null);
			if (go == null)
				return Instantiate(original);
			GameObject clone = Host.CloneTree(go, position, rotation);
			if (original is Component)
				return clone.components[go.components.IndexOf((Component)original)];
			return clone;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool isAsset;
		internal bool keepOnLoad;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.go = this;
			components.Add(t);
			Host.AddObject(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			// Only the flag changes here; no OnEnable or OnDisable reaches the object's
			// behaviours, unlike Unity, which calls them when the object becomes active or
			// inactive.
			activeSelf = value;
		}

		/// <summary>
		/// A tag that is not defined is simply compared as text and gives false in this stub,
		/// unlike Unity, which logs an error for an undefined tag.
		/// </summary>
		public bool CompareTag(string t)
		{
			return tag == t;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c) && !c.destroyed)
					return c;
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		// As Unity: components on inactive objects only when asked for.
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) where T : Component
		{
			List<T> list = new List<T>();
			Collect(transform, list, includeInactive);
			return list.ToArray();
		}

		void Collect<T>(Transform t, List<T> list, bool includeInactive) where T : Component
		{
			if (!includeInactive && !t.go.activeInHierarchy)
				return;
			foreach (Component c in t.go.components)
				if (c is T && !c.destroyed)
					list.Add((T)c);
			foreach (Transform child in t.children)
				Collect(child, list, includeInactive);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			Host.Added(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					Host.Call(c, methodName, value);
		}

		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed)
					Host.Call(c, methodName);
		}

		public static GameObject Find(string name)
		{
			string[] parts = name.TrimStart('/').Split(new char[] { '/' }, 2);
			foreach (GameObject go in Host.SceneObjects())
				if (go.name == parts[0] && go.activeInHierarchy && (!name.StartsWith("/") || go.transform.parent == null))
				{
					if (parts.Length == 1)
						return go;
					Transform t = go.transform.Find(parts[1]);
					if (t != null && t.gameObject.activeInHierarchy)
						return t.gameObject;
				}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws a
			// UnityException for it.
			foreach (GameObject go in Host.SceneObjects())
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		public Animation animation { get { return GetComponent<Animation>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public NetworkView networkView { get { return GetComponent<NetworkView>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	}

	public class Component : Object
	{
		internal GameObject go;

		internal override bool Alive
		{
			get { return !destroyed && go != null && !go.destroyed; }
		}

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public Component GetComponent(Type type) { return go.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return go.GetComponentsInChildren<T>(); }
		public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }

		public Animation animation { get { return GetComponent<Animation>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public NetworkView networkView { get { return GetComponent<NetworkView>(); } }

		internal virtual void OnCloned()
		{
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		internal override void OnCloned()
		{
			awoken = started = false;
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Host.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}
	}

	public sealed class Transform : Component, IEnumerable
	{
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				SetParentKeepLocal(value);
				position = p;
				rotation = r;
				Vector3 ps = value == null ? Vector3.one : value.lossyScale;
				localScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
			}
		}

		internal void SetParentKeepLocal(Transform value)
		{
			if (parentT != null)
				parentT.children.Remove(this);
			parentT = value;
			if (value != null)
				value.children.Add(this);
		}

		static float Div(float a, float b)
		{
			return b == 0 ? 0 : a / b;
		}

		public Transform root
		{
			get { return parentT == null ? this : parentT.root; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.TransformPoint(localPosition); }
			set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value.Normalized() : Quaternion.Inverse(parentT.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value); }
		}

		public Vector3 lossyScale
		{
			get { return parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 TransformPoint(Vector3 p)
		{
			Vector3 w = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentT == null ? w : parentT.TransformPoint(w);
		}

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(localRotation) * ((parentT == null ? p : parentT.InverseTransformPoint(p)) - localPosition);
			return new Vector3(Div(l.x, localScale.x), Div(l.y, localScale.y), Div(l.z, localScale.z));
		}

		public Vector3 TransformDirection(Vector3 d)
		{
			return rotation * d;
		}

		public void LookAt(Vector3 target)
		{
			if (target != position)
				rotation = Quaternion.LookRotation(target - position);
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		public void Rotate(Vector3 euler)
		{
			localRotation = localRotation * Quaternion.Euler(euler);
		}

		public void Rotate(float x, float y, float z)
		{
			Rotate(new Vector3(x, y, z));
		}

		public void Translate(Vector3 v)
		{
			position += TransformDirection(v);
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children)
					if (c.name == part && !c.go.destroyed)
					{
						next = c;
						break;
					}
				if (next == null)
					return null;
				t = next;
			}
			return t;
		}

		public Transform FindChild(string path)
		{
			return Find(path);
		}

		public bool IsChildOf(Transform other)
		{
			for (Transform t = this; t != null; t = t.parentT)
				if (t == (object)other)
					return true;
			return false;
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal object wait;
		internal float waitUntil;
		internal int resumeFrame;
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool done;

		public bool isDone
		{
			get { return done; }
		}

		public float progress
		{
			// Progress is only 0 until done and then 1 in this stub; Unity reports values in
			// between while the operation runs.
			get { return done ? 1f : 0f; }
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	[AttributeUsage(AttributeTargets.Method)]
	public sealed class RPC : Attribute
	{
	}
}
