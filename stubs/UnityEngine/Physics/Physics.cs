// Stand-in for the Unity engine: Physics (queries, ignored pairs, and the fixed step that moves bodies and sends contact messages).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public static class Physics
	{
		internal static readonly Vector3 s_Gravity = new Vector3(0f, -9.81f, 0f);
		static readonly HashSet<Pair> s_Ignored = new HashSet<Pair>();
		// Pairs overlapping at the last step, in the order they began; the value says whether it is a trigger pair.
		static readonly List<Pair> s_ContactOrder = new List<Pair>();
		static readonly Dictionary<Pair, bool> s_Contacts = new Dictionary<Pair, bool>();

		// ---- ignored pairs ----

		/// <summary>The pair gets no contact messages from now on (ignore=false undoes it). A null side is ignored.</summary>
		public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore = true)
		{
			if (ReferenceEquals(collider1, null) || ReferenceEquals(collider2, null))
				return;
			Pair p = new Pair(collider1, collider2);
			if (ignore)
			{
				s_Ignored.Add(p);
				DropContact(p);
			}
			else
				s_Ignored.Remove(p);
		}

		public static bool GetIgnoreCollision(Collider collider1, Collider collider2)
		{
			if (ReferenceEquals(collider1, null) || ReferenceEquals(collider2, null))
				return false;
			return s_Ignored.Contains(new Pair(collider1, collider2));
		}

		// ---- queries ----

		/// <summary>Enabled colliders on active scene objects whose box meets the sphere.</summary>
		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			List<Collider> found = new List<Collider>();
			float r2 = radius * radius;
			foreach (Collider c in ActiveColliders())
				if (c.bounds.SqrDistance(position) <= r2)
					found.Add(c);
			return found.ToArray();
		}

		/// <summary>The nearest collider the sphere runs into along the ray; colliders it starts inside are skipped, as in Unity.</summary>
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			bool any = false;
			float best = float.PositiveInfinity;
			foreach (Collider c in ActiveColliders())
			{
				RaycastHit h;
				if (CastOne(c, origin, radius, direction, out h) && h.distance < best)
				{
					best = h.distance;
					hitInfo = h;
					any = true;
				}
			}
			return any;
		}

		/// <summary>A sphere against one collider's box grown by the radius.</summary>
		static bool CastOne(Collider c, Vector3 origin, float radius, Vector3 direction, out RaycastHit hit)
		{
			hit = default(RaycastHit);
			float len = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			if (len < 1e-9f || radius < 0f)
				return false;
			float[] o = { origin.x, origin.y, origin.z };
			float[] d = { direction.x / len, direction.y / len, direction.z / len };
			Bounds b = c.bounds;
			Vector3 bmin = b.min, bmax = b.max;
			float[] lo = { bmin.x - radius, bmin.y - radius, bmin.z - radius };
			float[] hi = { bmax.x + radius, bmax.y + radius, bmax.z + radius };
			float tEnter = float.NegativeInfinity, tExit = float.PositiveInfinity;
			int axis = -1;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-12f)
				{
					if (o[i] <= lo[i] || o[i] >= hi[i])
						return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				if (t1 > tEnter) { tEnter = t1; axis = i; }
				if (t2 < tExit) tExit = t2;
			}
			// Starting inside (or touching) counts as no hit, as in Unity.
			if (axis < 0 || tEnter <= 0f || tEnter > tExit)
				return false;
			Vector3 centre = new Vector3(o[0] + d[0] * tEnter, o[1] + d[1] * tEnter, o[2] + d[2] * tEnter);
			hit = new RaycastHit(c, b.ClosestPoint(centre), tEnter);
			return true;
		}

		// ---- the engine's hooks ----

		/// <summary>Enabled colliders on active scene objects.</summary>
		internal static List<Collider> ActiveColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (Collider c in Object.FindObjectsOfType<Collider>())
				if (c != null && c.enabled)
					list.Add(c);
			return list;
		}

		/// <summary>
		/// One fixed step (the engine calls it after FixedUpdate): moves the non-kinematic bodies, then sends
		/// OnTriggerExit for trigger pairs that parted and OnCollisionEnter / OnTriggerEnter for pairs that
		/// began to overlap. Bodies pass through each other.
		/// </summary>
		internal static void Simulate(float dt)
		{
			if (dt <= 0f)
				return;
			foreach (Rigidbody rb in Object.FindObjectsOfType<Rigidbody>())
				if (rb != null)
					rb.Step(dt);
			FindContacts();
		}

		/// <summary>Forgets ignored pairs and contacts (EngineHost.Reset).</summary>
		internal static void ResetAll()
		{
			s_Ignored.Clear();
			s_Contacts.Clear();
			s_ContactOrder.Clear();
		}

		static void FindContacts()
		{
			List<Collider> cols = ActiveColliders();
			int n = cols.Count;
			Bounds[] boxes = new Bounds[n];
			Rigidbody[] bodies = new Rigidbody[n];
			for (int i = 0; i < n; i++)
			{
				boxes[i] = cols[i].bounds;
				bodies[i] = cols[i].attachedRigidbody;
			}

			HashSet<Pair> now = new HashSet<Pair>();
			List<Pair> began = new List<Pair>();
			for (int i = 0; i < n; i++)
			{
				for (int j = i + 1; j < n; j++)
				{
					Collider a = cols[i], b = cols[j];
					Rigidbody ra = bodies[i], rb = bodies[j];
					if (ReferenceEquals(a.gameObject, b.gameObject))
						continue;
					if (ra == null && rb == null)
						continue;
					if (ra != null && ReferenceEquals(ra, rb))
						continue;
					Pair p = new Pair(a, b);
					if (s_Ignored.Contains(p) || !Overlap(boxes[i], boxes[j]))
						continue;
					now.Add(p);
					if (!s_Contacts.ContainsKey(p))
						began.Add(p);
				}
			}

			// Pairs that ended: those that parted send OnTriggerExit; those whose collider went away just drop out.
			HashSet<Collider> present = new HashSet<Collider>(cols, ReferenceEqualityComparer.Instance);
			List<Pair> parted = new List<Pair>();
			for (int k = s_ContactOrder.Count - 1; k >= 0; k--)
			{
				Pair p = s_ContactOrder[k];
				if (now.Contains(p))
					continue;
				bool trigger = s_Contacts[p];
				s_ContactOrder.RemoveAt(k);
				s_Contacts.Remove(p);
				if (trigger && present.Contains(p.a) && present.Contains(p.b))
					parted.Insert(0, p);
			}
			foreach (Pair p in parted)
			{
				Send(p.a, "OnTriggerExit", p.b);
				Send(p.b, "OnTriggerExit", p.a);
			}

			foreach (Pair p in began)
			{
				// A handler earlier in this step may have ignored the pair.
				if (p.a == null || p.b == null || s_Ignored.Contains(p))
					continue;
				bool trigger = p.a.isTrigger || p.b.isTrigger;
				s_Contacts[p] = trigger;
				s_ContactOrder.Add(p);
				if (trigger)
				{
					Send(p.a, "OnTriggerEnter", p.b);
					Send(p.b, "OnTriggerEnter", p.a);
				}
				else
				{
					Rigidbody ra = p.a.attachedRigidbody, rb = p.b.attachedRigidbody;
					Send(p.a, "OnCollisionEnter", new Collision(p.b, rb));
					Send(p.b, "OnCollisionEnter", new Collision(p.a, ra));
				}
			}
		}

		// To the collider's object and, when it is elsewhere, to its Rigidbody's object.
		static void Send(Collider self, string message, object arg)
		{
			if (self == null)
				return;
			GameObject go = self.gameObject;
			Rigidbody body = self.attachedRigidbody;
			go.SendMessage(message, arg);
			if (body != null && !ReferenceEquals(body.gameObject, go))
				body.gameObject.SendMessage(message, arg);
		}

		static void DropContact(Pair p)
		{
			if (s_Contacts.Remove(p))
				s_ContactOrder.Remove(p);
		}

		// Strict: boxes that only touch do not overlap (a CharacterController resting on the ground).
		static bool Overlap(Bounds a, Bounds b)
		{
			Vector3 a0 = a.min, a1 = a.max, b0 = b.min, b1 = b.max;
			return a0.x < b1.x && a1.x > b0.x && a0.y < b1.y && a1.y > b0.y && a0.z < b1.z && a1.z > b0.z;
		}

		// An unordered pair of colliders, compared by reference.
		struct Pair : IEquatable<Pair>
		{
			public readonly Collider a, b;

			public Pair(Collider a, Collider b) { this.a = a; this.b = b; }

			public bool Equals(Pair o)
			{
				return (ReferenceEquals(a, o.a) && ReferenceEquals(b, o.b)) || (ReferenceEquals(a, o.b) && ReferenceEquals(b, o.a));
			}

			public override bool Equals(object obj) { return obj is Pair && Equals((Pair)obj); }

			public override int GetHashCode() { return RuntimeHelpers.GetHashCode(a) ^ RuntimeHelpers.GetHashCode(b); }
		}
	}
}
