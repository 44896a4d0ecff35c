// Stand-in for the Unity engine (UnityEngine): animation, audio, cameras, lights, renderers, particles, GUI textures.
// No renderer, audio or particle engine: each component keeps the state that scripts set and read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float length = 1f, speed = 1f, time;

		public float normalizedTime
		{
			get { return time / length; }
			set { time = value * length; }
		}
	}

	// Remembers the clip playing; a clip plays for its length (a blank clip lasts one second), then the queued one starts.
	public sealed class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		Queue<string> queued = new Queue<string>();
		string playing;

		internal override void OnCloned()
		{
			Dictionary<string, AnimationState> own = new Dictionary<string, AnimationState>();
			foreach (KeyValuePair<string, AnimationState> s in states)
				own[s.Key] = new AnimationState { length = s.Value.length, speed = s.Value.speed, time = s.Value.time };
			states = own;
			queued = new Queue<string>();
		}

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s))
					states[name] = s = new AnimationState();
				return s;
			}
		}

		public bool Play(string name)
		{
			playing = name;
			this[name].time = 0;
			return true;
		}

		public void CrossFade(string name)
		{
			if (playing != name)
				Play(name);
		}

		public void CrossFade(string name, float fadeLength)
		{
			// fadeLength is ignored, so the clip switches at once, where Unity fades the weights
			// over that many seconds.
			CrossFade(name);
		}

		public AnimationState CrossFadeQueued(string name, float fadeLength, QueueMode mode)
		{
			if (mode == QueueMode.PlayNow || playing == null)
				Play(name);
			else
				queued.Enqueue(name);
			return this[name];
		}

		public void Blend(string name)
		{
			// Only rewinds the clip; Unity's Blend fades the clip's weight towards a target
			// without touching the clip that plays.
			this[name].time = 0;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}

		public bool isPlaying
		{
			get { return playing != null; }
		}

		public void Rewind(string name)
		{
			this[name].time = 0;
		}

		internal void Tick(float dt)
		{
			if (playing == null)
				return;
			AnimationState s = this[playing];
			s.time += dt * s.speed;
			if (s.time >= s.length)
			{
				playing = null;
				if (queued.Count > 0)
					Play(queued.Dequeue());
			}
		}
	}

	public class AudioClip : Object
	{
	}

	// Remembers what it played (Host.Played); isPlaying stays true from Play to Stop.
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		internal List<string> played = new List<string>();
		bool playing;

		internal override void OnCloned()
		{
			played = new List<string>();
		}

		public bool isPlaying
		{
			get { return playing; }
		}

		public void Play()
		{
			playing = clip != null;
			if (clip != null)
				played.Add(clip.name);
		}

		public void PlayOneShot(AudioClip c)
		{
			if (c != null)
				played.Add(c.name);
		}

		public void Stop()
		{
			playing = false;
		}
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f, nearClipPlane = 0.3f, orthographicSize = 5f;
		public bool orthographic;
		public Rect rect = new Rect(0, 0, 1, 1);
		public float[] layerCullDistances = new float[32];

		public static Camera main
		{
			get
			{
				foreach (Camera c in Host.All<Camera>())
					if (c.enabled && c.tag == "MainCamera")
						return c;
				return null;
			}
		}

		Rect Pixels()
		{
			return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			Rect px = Pixels();
			float nx = (p.x - px.x) / px.width * 2 - 1, ny = (p.y - px.y) / px.height * 2 - 1, aspect = px.width / px.height;
			if (orthographic)
				return new Ray(transform.TransformPoint(new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, nearClipPlane)), transform.forward);
			float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			Vector3 d = transform.rotation * new Vector3(nx * tan * aspect, ny * tan, 1);
			return new Ray(transform.position + d * nearClipPlane, d);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Rect px = Pixels();
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float aspect = px.width / px.height;
			float sx, sy;
			if (orthographic)
			{
				sx = l.x / (orthographicSize * aspect);
				sy = l.y / orthographicSize;
			}
			else
			{
				float tan = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
				sx = l.x / (l.z * tan * aspect);
				sy = l.y / (l.z * tan);
			}
			return new Vector3(px.x + (sx + 1) * 0.5f * px.width, px.y + (sy + 1) * 0.5f * px.height, l.z);
		}

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Rect px = Pixels();
			Vector3 s = WorldToScreenPoint(p);
			return new Vector3((s.x - px.x) / px.width, (s.y - px.y) / px.height, s.z);
		}
	}

	public sealed class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Texture : Object
	{
		public float mipMapBias;
	}

	public class Texture2D : Texture
	{
	}

	public class Font : Object
	{
	}

	public class Mesh : Object
	{
	}

	public class Material : Object
	{
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Color color
		{
			get { return GetColor("_Color"); }
			set { SetColor("_Color", value); }
		}

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public Color GetColor(string n)
		{
			Color c;
			return colors.TryGetValue(n, out c) ? c : Color.white;
		}

		public void SetColor(string n, Color c)
		{
			colors[n] = c;
		}

		public Texture GetTexture(string n)
		{
			Texture t;
			return textures.TryGetValue(n, out t) ? t : null;
		}

		public void SetTexture(string n, Texture t)
		{
			textures[n] = t;
		}

		internal Material Copy()
		{
			Material m = (Material)CloneShallow();
			m.textures = new Dictionary<string, Texture>(textures);
			m.colors = new Dictionary<string, Color>(colors);
			return m;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material[] mats = { new Material() };

		internal override void OnCloned()
		{
			mats = Array.ConvertAll(mats, m => m == null ? null : m.Copy());
		}

		public Material material
		{
			// Gives the first material itself; Unity's material getter makes a copy for this
			// renderer on first use, so edits stay local.
			get { return mats[0]; }
			set { mats[0] = value; }
		}

		public Material[] materials
		{
			get { return mats; }
			set { mats = value; }
		}

		public Material[] sharedMaterials
		{
			// The same array as materials, so the two never differ here; in Unity, sharedMaterials
			// reaches the assets used by every renderer, while materials gives this renderer its
			// own copies.
			get { return mats; }
			set { mats = value; }
		}
	}

	public sealed class SkinnedMeshRenderer : Renderer
	{
		public Transform[] bones = new Transform[0];
		public Mesh sharedMesh;
	}

	public sealed class TrailRenderer : Renderer
	{
		public float startWidth = 1f, endWidth = 1f, time = 5f;
	}

	public sealed class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;
		public Texture texture;

		// The drawn rectangle: the transform's position and scale in viewport units plus the pixel inset.
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position, s = transform.lossyScale;
			float x = Screen.width * (p.x - s.x * 0.5f) + pixelInset.x, y = Screen.height * (p.y - s.y * 0.5f) + pixelInset.y;
			return new Rect(x, y, Screen.width * s.x + pixelInset.width, Screen.height * s.y + pixelInset.height).Contains(screenPosition);
		}
	}

	public sealed class GUIText : Behaviour
	{
		public Material material = new Material();
		public string text;
	}

	public sealed class ParticleEmitter : Component
	{
		public bool emit = true;
		public Vector3 localVelocity, rndVelocity, worldVelocity;
		public float minSize = 0.1f, maxSize = 0.1f;
	}

	public sealed class ParticleAnimator : Component
	{
		public Vector3 force;
	}

	public sealed class ParticleSystem : Component
	{
		public bool enableEmission = true;
		public float startSize = 1f;
		internal float length = 5f;
		internal bool playing;

		public float duration
		{
			// Gives length, 5 seconds unless changed from inside the engine code; Unity reports
			// the duration configured on the system.
			get { return length; }
		}

		public void Play()
		{
			playing = true;
		}
	}

	// Integrated by Physics.Step without a physics engine: forces change the velocity, gravity pulls, and a
	// fall stops on the first solid collider below.
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool isKinematic, useGravity = true;

		public void AddForce(Vector3 force)
		{
			// The velocity changes at once by force times deltaTime over mass; Unity's default
			// force mode applies it at the next physics step over the fixed timestep.
			velocity += force * (Time.deltaTime / mass);
		}

		public void AddForce(float x, float y, float z)
		{
			AddForce(new Vector3(x, y, z));
		}
	}

	// A flat terrain at its object's height.
	public class Terrain : MonoBehaviour
	{
		public static Terrain activeTerrain
		{
			get
			{
				foreach (Terrain t in Host.All<Terrain>())
					return t;
				return null;
			}
		}

		public float SampleHeight(Vector3 worldPosition)
		{
			return transform.position.y;
		}
	}
}
