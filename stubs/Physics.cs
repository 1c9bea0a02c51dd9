// Stand-in for Unity's physics queries and bodies: Collider, BoxCollider, Rigidbody, Collision, Ray,
// RaycastHit, Physics.Raycast against the boxes of enabled colliders, and Camera. No bodies are
// simulated; Host sends the physics messages.
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;

		// The distance along a unit ray at which it enters this collider, or a negative number.
		internal virtual float Entry(Vector3 origin, Vector3 direction) { return -1; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override float Entry(Vector3 origin, Vector3 direction)
		{
			Quaternion toLocal = Quaternion.Inverse(transform.rotation);
			Vector3 o = toLocal * (origin - transform.position) - center, d = toLocal * direction;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, half = { size.x / 2, size.y / 2, size.z / 2 };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (System.Math.Abs(ds[i]) < 1e-7f)
				{
					if (System.Math.Abs(os[i]) > half[i]) return -1;
					continue;
				}
				float t1 = (-half[i] - os[i]) / ds[i], t2 = (half[i] - os[i]) / ds[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			// A ray that starts inside the box does not hit it, as in Unity.
			return near <= far && near >= 0 ? near : -1;
		}
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;

		public void AddTorque(Vector3 torque) { }
	}

	public class Collision
	{
		public readonly Collider collider;

		public Collision(Collider collider) { this.collider = collider; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity); }

		// Finds the nearest collider within maxDistance along the ray.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = maxDistance };
			Vector3 unit = direction.normalized;
			foreach (Collider c in Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()))
			{
				float entry = c.enabled ? c.Entry(origin, unit) : -1;
				if (entry >= 0 && entry <= hit.distance) hit = new RaycastHit { collider = c, distance = entry };
			}
			return hit.collider != null;
		}
	}

	// Orthographic: one screen pixel is one world unit, and the view looks along the camera's forward.
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return Host.objects.Where(g => g.activeInHierarchy && g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + transform.right * position.x + transform.up * position.y, transform.forward);
		}
	}
}
