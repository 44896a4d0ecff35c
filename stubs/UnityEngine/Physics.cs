// Stand-in for the Unity engine (UnityEngine): colliders as plain boxes, raycasts, trigger and collision messages.
// No physics engine: rigidbodies are moved by their velocity, and a fall stops on the first solid box below.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	// A box of `size` around `center`, in the object's space.
	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Vector3 center, size = Vector3.one;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.GetComponent<Rigidbody>() != null)
						return t.GetComponent<Rigidbody>();
				return null;
			}
		}

		internal bool Active
		{
			get { return enabled && Alive && go.activeInHierarchy; }
		}

		public bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			if (!Active)
				return false;
			Vector3 s = Vector3.Scale(transform.lossyScale, size) * 0.5f;
			Quaternion inv = Quaternion.Inverse(transform.rotation);
			Vector3 o = inv * (ray.origin - transform.TransformPoint(center)), d = inv * ray.direction;
			float near = 0, far = distance;
			for (int i = 0; i < 3; i++)
			{
				float oi = i == 0 ? o.x : i == 1 ? o.y : o.z, di = i == 0 ? d.x : i == 1 ? d.y : d.z, h = Math.Abs(i == 0 ? s.x : i == 1 ? s.y : s.z);
				if (Math.Abs(di) < 1e-7f)
				{
					if (oi < -h || oi > h)
						return false;
					continue;
				}
				float t1 = (-h - oi) / di, t2 = (h - oi) / di;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far)
					return false;
			}
			hit.collider = this;
			hit.distance = near;
			hit.point = ray.GetPoint(near);
			return true;
		}

		internal bool Contains(Vector3 p)
		{
			Vector3 s = Vector3.Scale(transform.lossyScale, size) * 0.5f, o = Quaternion.Inverse(transform.rotation) * (p - transform.TransformPoint(center));
			return Math.Abs(o.x) < Math.Abs(s.x) && Math.Abs(o.y) < Math.Abs(s.y) && Math.Abs(o.z) < Math.Abs(s.z);
		}

		internal void Bounds(out Vector3 min, out Vector3 max)
		{
			Vector3 h = size * 0.5f;
			min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			max = -min;
			for (int i = 0; i < 8; i++)
			{
				Vector3 p = transform.TransformPoint(center + new Vector3((i & 1) == 0 ? -h.x : h.x, (i & 2) == 0 ? -h.y : h.y, (i & 4) == 0 ? -h.z : h.z));
				min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
				max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
			}
		}
	}

	/// <summary>
	/// Rays and overlaps use the inherited box of size around center here, not the mesh's own
	/// triangles as in Unity.
	/// </summary>
	public sealed class MeshCollider : Collider
	{
	}

	public sealed class CharacterController : Collider
	{
		public bool SimpleMove(Vector3 speed)
		{
			// Returns true always and applies no gravity or collision; Unity's SimpleMove adds
			// gravity, stops at colliders and returns whether the controller is grounded.
			transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
			return true;
		}

		public void Move(Vector3 motion)
		{
			// The motion is added straight to the position, passing through colliders, and nothing
			// is returned; Unity's Move slides along colliders and returns the collision flags.
			transform.position += motion;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;

		public Transform transform
		{
			get { return collider == null ? null : collider.transform; }
		}
	}

	public struct ContactPoint
	{
		internal Collider other;
		public Vector3 point;

		public Collider otherCollider { get { return other; } }
	}

	public class Collision
	{
		internal ContactPoint[] points;

		public ContactPoint[] contacts { get { return points; } }
		public Collider collider { get { return points[0].other; } }
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity);
		}

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			return Raycast(ray.origin, ray.direction, out hit, distance);
		}

		// The nearest collider that the ray meets within distance (triggers too, as Unity 4 does by default), leaving
		// out, as Unity does, the Ignore Raycast layer (2, outside the default mask) and a collider the ray starts in.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
		{
			return Cast(new Ray(origin, direction), distance, c => c.gameObject.layer == 2 || c.Contains(origin), out hit);
		}

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit)
		{
			return Cast(new Ray(start, end - start), Vector3.Distance(start, end), c => c.gameObject.layer == 2 || c.Contains(start), out hit);
		}

		static bool Cast(Ray ray, float distance, Func<Collider, bool> skip, out RaycastHit hit)
		{
			hit = new RaycastHit();
			bool found = false;
			foreach (Collider c in Host.All<Collider>())
			{
				RaycastHit h;
				if (c.enabled && (skip == null || !skip(c)) && c.Raycast(ray, out h, distance) && (!found || h.distance < hit.distance))
				{
					hit = h;
					found = true;
				}
			}
			return found;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			// The sphere is tested against each collider's world-axis bounding box, and only
			// enabled is checked, so a collider on an inactive object can be returned; Unity tests
			// the collider's own shape and leaves out inactive objects.
			List<Collider> list = new List<Collider>();
			foreach (Collider c in Host.All<Collider>())
			{
				Vector3 min, max;
				c.Bounds(out min, out max);
				Vector3 p = new Vector3(Mathf.Clamp(position.x, min.x, max.x), Mathf.Clamp(position.y, min.y, max.y), Mathf.Clamp(position.z, min.z, max.z));
				if (c.enabled && Vector3.Distance(p, position) <= radius)
					list.Add(c);
			}
			return list.ToArray();
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin, amax, bmin, bmax;
			a.Bounds(out amin, out amax);
			b.Bounds(out bmin, out bmax);
			return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
		}

		static bool Body(Collider c)
		{
			return c is CharacterController || c.attachedRigidbody != null;
		}

		// Moves rigidbodies, then sends OnTriggerEnter/Exit and OnCollisionEnter for pairs that began or ended touching.
		internal static void Step(float dt)
		{
			foreach (Rigidbody r in Host.All<Rigidbody>())
				if (!r.isKinematic && dt > 0)
				{
					if (r.useGravity)
						r.velocity += new Vector3(0, -9.81f, 0) * dt;
					Vector3 from = r.transform.position, move = r.velocity * dt;
					RaycastHit hit;
					if (r.velocity.y < 0 && Cast(new Ray(from, Vector3.down), -move.y, c => c.isTrigger || c.transform.IsChildOf(r.transform), out hit))
					{
						r.transform.position = new Vector3(from.x + move.x, hit.point.y, from.z + move.z);
						r.velocity = Vector3.zero;
					}
					else
						r.transform.position = from + move;
				}
			Collider[] all = Host.All<Collider>().Where(c => c.Active).ToArray();
			HashSet<long> now = new HashSet<long>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !(Body(a) || Body(b)) || !Overlap(a, b))
						continue;
					long key = Key(a, b);
					now.Add(key);
					if (Host.contacts.Contains(key))
						continue;
					if (a.isTrigger || b.isTrigger)
					{
						a.gameObject.SendMessage("OnTriggerEnter", b);
						b.gameObject.SendMessage("OnTriggerEnter", a);
					}
					else if (a.attachedRigidbody != null || b.attachedRigidbody != null)
					{
						a.gameObject.SendMessage("OnCollisionEnter", new Collision { points = new[] { new ContactPoint { other = b } } });
						b.gameObject.SendMessage("OnCollisionEnter", new Collision { points = new[] { new ContactPoint { other = a } } });
					}
				}
			foreach (long key in Host.contacts)
				if (!now.Contains(key))
				{
					Collider a = Host.colliders[(int)(key >> 32)], b = Host.colliders[(int)(key & 0xffffffff)];
					if (a.Active && b.Active && (a.isTrigger || b.isTrigger))
					{
						a.gameObject.SendMessage("OnTriggerExit", b);
						b.gameObject.SendMessage("OnTriggerExit", a);
					}
				}
			Host.contacts = now;
		}

		static long Key(Collider a, Collider b)
		{
			return ((long)Id(a) << 32) | (uint)Id(b);
		}

		static int Id(Collider c)
		{
			int i;
			if (!Host.colliderIds.TryGetValue(c, out i))
			{
				Host.colliderIds[c] = i = Host.colliders.Count;
				Host.colliders.Add(c);
			}
			return i;
		}
	}
}
