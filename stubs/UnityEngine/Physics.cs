// Stand-in for the Unity engine: the camera, box colliders, rigidbodies, raycasts and trigger events.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's camera projection, colliders and physics. Every collider is treated as a
	/// box, and a raycast returns the nearest box the ray passes through. Step moves rigidbodies by
	/// their added force and by gravity, then tests each pair of colliders for trigger overlap.
	/// </summary>
	public enum PrimitiveType { Sphere }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public bool orthographic;
		public float orthographicSize = 5f;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects())
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null && go.GetComponent<Camera>().enabled)
						return go.GetComponent<Camera>();
				return null;
			}
		}
		float TanHalf { get { return Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
		public Ray ScreenPointToRay(Vector3 p)
		{
			float x = p.x / Screen.width * 2f - 1f, y = p.y / Screen.height * 2f - 1f;
			if (orthographic)
				return new Ray(transform.position + transform.right * (x * orthographicSize * aspect) + transform.up * (y * orthographicSize), transform.forward);
			return new Ray(transform.position, transform.rotation * new Vector3(x * TanHalf * aspect, y * TanHalf, 1f));
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float x = orthographic ? l.x / (orthographicSize * aspect) : l.x / (l.z * TanHalf * aspect);
			float y = orthographic ? l.y / orthographicSize : l.y / (l.z * TanHalf);
			return new Vector3((x + 1f) / 2f * Screen.width, (y + 1f) / 2f * Screen.height, l.z);
		}
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		internal abstract Vector3 BoxCenter { get; }
		internal abstract Vector3 BoxSize { get; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 BoxCenter { get { return center; } }
		internal override Vector3 BoxSize { get { return size; } }
	}

	/// <summary>
	/// Raycasts and overlap tests treat it as a cube twice the radius wide, not as the sphere that
	/// Unity uses.
	/// </summary>
	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override Vector3 BoxCenter { get { return center; } }
		internal override Vector3 BoxSize { get { return Vector3.one * (radius * 2f); } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool freezeRotation;
		public bool useGravity = true;
		public bool isKinematic;
		internal Vector3 force;
		public void AddForce(Vector3 f) { force += f; }
		public void AddForce(float x, float y, float z) { force += new Vector3(x, y, z); }
		internal override void AfterClone() { force = Vector3.zero; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		static List<Collider> Colliders()
		{
			return Engine.Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, Mathf.Infinity); }
		/// <summary>
		/// A ray that starts inside a box hits it at distance zero, while Unity's Raycast does not
		/// detect colliders that contain the origin.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			float best = maxDistance;
			bool found = false;
			foreach (Collider c in Colliders())
			{
				Transform t = c.transform;
				Vector3 o = t.InverseTransformPoint(ray.origin);
				Vector3 d = t.InverseTransformPoint(ray.origin + ray.direction) - o;
				Vector3 min = c.BoxCenter - c.BoxSize * 0.5f, max = c.BoxCenter + c.BoxSize * 0.5f;
				float near = 0f, far = best;
				bool miss = false;
				for (int i = 0; i < 3 && !miss; i++)
				{
					if (Mathf.Abs(d[i]) < 1e-9f)
					{
						miss = o[i] < min[i] || o[i] > max[i];
						continue;
					}
					float a = (min[i] - o[i]) / d[i], b = (max[i] - o[i]) / d[i];
					near = Mathf.Max(near, Mathf.Min(a, b));
					far = Mathf.Min(far, Mathf.Max(a, b));
					miss = near > far;
				}
				if (!miss && near <= best && (!found || near < best))
				{
					best = near;
					found = true;
					hit = new RaycastHit { collider = c, point = ray.GetPoint(near), distance = near };
				}
			}
			return found;
		}

		static readonly Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		// Moves rigidbodies by the forces added to them and by gravity, then sends trigger events to overlapping colliders.
		internal static void Step()
		{
			float dt = Time.deltaTime;
			foreach (Rigidbody rb in Engine.Objects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
			{
				rb.velocity += rb.force * (dt / rb.mass);
				rb.force = Vector3.zero;
				if (rb.isKinematic)
					continue;
				if (rb.useGravity)
					rb.velocity += gravity * dt;
				rb.transform.position += rb.velocity * dt;
			}
			List<Collider> all = Colliders();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					// Any pair that includes a trigger gets events even when neither side has a
					// Rigidbody, while Unity sends trigger messages only when one of the two has
					// one.
					if (!a.isTrigger && !b.isTrigger || a.gameObject == b.gameObject)
						continue;
					bool overlap = Overlap(a, b);
					if (!overlap)
					{
						Engine.OnTouching(a, b, false);
						continue;
					}
					if (Engine.OnTouching(a, b, true))
					{
						Send(a, "OnTriggerEnter", b);
						Send(b, "OnTriggerEnter", a);
					}
					Send(a, "OnTriggerStay", b);
					Send(b, "OnTriggerStay", a);
				}
		}

		static void Send(Collider to, string message, Collider other)
		{
			if (to && to.gameObject.activeInHierarchy)
				to.gameObject.SendMessage(message, other);
		}

		// Separating axis test of two oriented boxes.
		static bool Overlap(Collider a, Collider b)
		{
			Vector3[] ax = Axes(a), bx = Axes(b);
			Vector3 ha = Half(a), hb = Half(b);
			Vector3 d = b.transform.TransformPoint(b.BoxCenter) - a.transform.TransformPoint(a.BoxCenter);
			List<Vector3> tests = new List<Vector3>(ax.Concat(bx));
			foreach (Vector3 u in ax)
				foreach (Vector3 v in bx)
					tests.Add(Vector3.Cross(u, v));
			foreach (Vector3 l in tests)
			{
				if (l.sqrMagnitude < 1e-8f)
					continue;
				float ra = 0f, rb = 0f;
				for (int i = 0; i < 3; i++)
				{
					ra += Mathf.Abs(Vector3.Dot(l, ax[i])) * ha[i];
					rb += Mathf.Abs(Vector3.Dot(l, bx[i])) * hb[i];
				}
				if (Mathf.Abs(Vector3.Dot(d, l)) > ra + rb)
					return false;
			}
			return true;
		}
		static Vector3[] Axes(Collider c) { Quaternion r = c.transform.rotation; return new[] { r * Vector3.right, r * Vector3.up, r * Vector3.forward }; }
		static Vector3 Half(Collider c)
		{
			Vector3 s = Vector3.Scale(c.BoxSize, c.transform.lossyScale) * 0.5f;
			return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
		}
	}
}
