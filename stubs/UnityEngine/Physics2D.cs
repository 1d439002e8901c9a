// Stand-in for the Unity engine: plain 2D physics. Bodies fall and move by their velocity;
// colliders report when they begin to overlap. There is no collision response.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public float mass = 1;
		public bool isKinematic;

		/// <summary>The body's position is the transform's, so the two stay in step.</summary>
		public Vector2 position
		{
			get => transform.position;
			set => transform.position = new Vector3(value.x, value.y, transform.position.z);
		}

		/// <summary>A force over one frame: the velocity changes by force / mass times the frame
		/// time, as Unity's default force mode does.</summary>
		public void AddForce(Vector2 force) => velocity += force * (Time.deltaTime / mass);

		/// <summary>Degrees about z, kept in the transform.</summary>
		public float rotation
		{
			get => transform.eulerAngles.z;
			set => transform.rotation = Quaternion.Euler(0, 0, value);
		}

		public void MovePosition(Vector2 position) => this.position = position;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		/// <summary>The centre from the object's position, turned with the object.</summary>
		public Vector2 offset;

		internal Vector2 Center => (Vector2)(transform.position + transform.rotation * new Vector3(offset.x * transform.localScale.x, offset.y * transform.localScale.y, 0));

		internal virtual Vector2 Half => new Vector2(0.5f, 0.5f);
		internal virtual bool Round => false;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override Vector2 Half
		{
			get { Vector3 s = transform.localScale; return new Vector2(size.x * Mathf.Abs(s.x), size.y * Mathf.Abs(s.y)) / 2; }
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal override Vector2 Half
		{
			get { Vector3 s = transform.localScale; float r = radius * System.Math.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)); return new Vector2(r, r); }
		}
		internal override bool Round => true;
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
		public Collider2D collider { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);

		internal static void Step(HashSet<(Collider2D, Collider2D)> contacts)
		{
			float dt = Time.deltaTime;
			List<GameObject> live = Engine.Live().ToList();
			foreach (Rigidbody2D rb in live.Select(g => g.GetComponent<Rigidbody2D>()).Where(r => r != null)) {
				if (!rb.isKinematic) { rb.velocity += gravity * (rb.gravityScale * dt); }
				rb.position += rb.velocity * dt;
			}
			List<Collider2D> cols = live.SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled && !c.destroyed).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cols.Count; i++) {
				for (int j = i + 1; j < cols.Count; j++) {
					if (cols[i].gameObject != cols[j].gameObject && Overlap(cols[i], cols[j])) { now.Add((cols[i], cols[j])); }
				}
			}
			foreach (var (a, b) in now.Where(p => !contacts.Contains(p)).ToList()) {
				Send(a, b);
				Send(b, a);
			}
			contacts.Clear();
			contacts.UnionWith(now);
		}

		static void Send(Collider2D to, Collider2D other)
		{
			if (!to.gameObject.active || to.gameObject.destroyed) { return; }
			bool trigger = to.isTrigger || other.isTrigger;
			foreach (MonoBehaviour m in to.gameObject.components.OfType<MonoBehaviour>().ToList()) {
				if (trigger) { m.Call("OnTriggerEnter2D", other); }
				else { m.Call("OnCollisionEnter2D", new Collision2D { gameObject = other.gameObject, collider = other }); }
			}
		}

		static bool Overlap(Collider2D a, Collider2D b)
		{
			Vector2 d = b.Center - a.Center;
			Vector2 ha = a.Half, hb = b.Half;
			if (a.Round && b.Round) { return d.magnitude < ha.x + hb.x; }
			if (!a.Round && !b.Round) { return Mathf.Abs(d.x) < ha.x + hb.x && Mathf.Abs(d.y) < ha.y + hb.y; }
			if (a.Round) { (ha, hb, d) = (hb, ha, -d); }
			// a is the box and b the circle: the circle's centre against the box's nearest point.
			Vector2 near = new Vector2(System.Math.Clamp(d.x, -ha.x, ha.x), System.Math.Clamp(d.y, -ha.y, ha.y));
			return (d - near).magnitude < hb.x;
		}
	}
}
