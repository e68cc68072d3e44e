// Engine stand-in: physics with axis-aligned box colliders, rigidbodies that move by velocity, raycasts and contact messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center, size = Vector3.one;
		internal Vector3 Min => transform.TransformPoint(center) - Half;
		internal Vector3 Max => transform.TransformPoint(center) + Half;
		/// <summary>
		/// The extents ignore rotation, so every box stays axis-aligned in world space. Unity's box
		/// colliders turn with their transform.
		/// </summary>
		Vector3 Half { get { Vector3 s = Vector3.Scale(size, transform.lossyScale) / 2; return new Vector3(System.Math.Abs(s.x), System.Math.Abs(s.y), System.Math.Abs(s.z)); } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collision
	{
		public readonly Collider collider;
		internal Collision(Collider other) { collider = other; }
		public GameObject gameObject => collider.gameObject;
	}

	public static class Physics
	{
		internal static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		static List<BoxCollider> Colliders() => Engine.Active().SelectMany(g => g.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();

		public static bool Raycast(Ray ray, out RaycastHit hit) => Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity);

		// The nearest box the ray enters; a ray starting inside a box does not hit it.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = default;
			Vector3 d = direction.normalized;
			float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
			foreach (BoxCollider c in Colliders())
			{
				Vector3 min = c.Min, max = c.Max;
				float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				for (int i = 0; i < 3; i++)
				{
					if (dir[i] == 0)
					{
						if (o[i] < lo[i] || o[i] > hi[i]) exit = float.NegativeInfinity;
						continue;
					}
					float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
					enter = System.Math.Max(enter, System.Math.Min(t1, t2));
					exit = System.Math.Min(exit, System.Math.Max(t1, t2));
				}
				if (enter >= 0 && enter <= exit && enter <= maxDistance && (hit.collider == null || enter < hit.distance))
					hit = new RaycastHit { collider = c, point = origin + d * enter, distance = enter };
			}
			return hit.collider != null;
		}

		// Rigidbodies move; pairs with a rigidbody whose boxes start to overlap get OnCollisionEnter, or OnTriggerEnter with a trigger.
		internal static void Step()
		{
			foreach (Rigidbody r in Engine.Active().SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
				if (!r.isKinematic) r.transform.position += r.velocity * Time.deltaTime;
			List<BoxCollider> all = Colliders();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					BoxCollider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !a.rigidbody && !b.rigidbody || !Overlap(a, b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger)
					{
						Engine.SendAll(a.gameObject, "OnTriggerEnter", b);
						Engine.SendAll(b.gameObject, "OnTriggerEnter", a);
					}
					else
					{
						Engine.SendAll(a.gameObject, "OnCollisionEnter", new Collision(b));
						Engine.SendAll(b.gameObject, "OnCollisionEnter", new Collision(a));
					}
				}
			// Only enter messages are sent. Unity also sends stay and exit messages, which this
			// stub never sends.
			touching = now;
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}
	}
}
