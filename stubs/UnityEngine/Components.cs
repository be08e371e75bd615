// Stand-in for the Unity engine, the host of the game's scripts: no part of the game.
// The components the scripts use, and plain 2D physics without a solver.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	// Keeps what is set; a trigger reads as a bool that was set.
	public class Animator : Component {
		private readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

		public void SetBool(string name, bool value) {
			parameters[name] = value ? 1 : 0;
		}

		public void SetTrigger(string name) {
			parameters[name] = 1;
		}

		public void SetFloat(string name, float value) {
			parameters[name] = value;
		}

		public bool GetBool(string name) {
			return GetFloat(name) != 0;
		}

		public float GetFloat(string name) {
			parameters.TryGetValue(name, out float value);
			return value;
		}
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public float volume = 1;
		public bool mute;
		private int playedAt;

		// The playback position: the frames since Play, in seconds.
		public float time {
			get { return isPlaying ? (Time.frameCount - playedAt) * Engine.step : 0; }
		}

		public void Play() {
			isPlaying = true;
			playedAt = Time.frameCount;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;

		// The force acts for one physics step.
		public void AddForce(Vector2 force) {
			velocity = velocity + force * (Engine.step / mass);
		}
	}

	public class Collider2D : Component {
		public bool isTrigger;
	}

	// A box of size centred on the object's position.
	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);

		internal float Distance(Vector2 point) {
			Vector3 center = transform.position;
			float dx = Math.Max(Math.Abs(point.x - center.x) - size.x / 2, 0);
			float dy = Math.Max(Math.Abs(point.y - center.y) - size.y / 2, 0);
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		internal bool Touches(BoxCollider2D other) {
			Vector3 d = transform.position - other.transform.position;
			return Math.Abs(d.x) <= (size.x + other.size.x) / 2 + Physics2D.contactOffset
				&& Math.Abs(d.y) <= (size.y + other.size.y) / 2 + Physics2D.contactOffset;
		}
	}

	public class Collision2D {
		public readonly GameObject gameObject;

		internal Collision2D(GameObject other) {
			gameObject = other;
		}
	}

	public static class Physics2D {
		public static Vector2 gravity = new Vector2(0, -9.81f);
		// Boxes this close count as touching, so a body resting on a floor stays in contact.
		internal const float contactOffset = 0.01f;
		private static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		// A collider on a layer of the mask within radius of the point, else null.
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) {
			foreach (BoxCollider2D box in Colliders()) {
				if ((layerMask & (1 << box.gameObject.layer)) != 0 && box.Distance(point) <= radius) {
					return box;
				}
			}
			return null;
		}

		private static List<BoxCollider2D> Colliders() {
			List<BoxCollider2D> boxes = new List<BoxCollider2D>();
			foreach (GameObject o in Engine.Active()) {
				foreach (Component c in o.components) {
					if (c is BoxCollider2D box) {
						boxes.Add(box);
					}
				}
			}
			return boxes;
		}

		// Moves the bodies, then sends the contact messages of the pairs that began or ended
		// touching; a pair needs a body on one side, as in the engine.
		internal static void Step(float dt) {
			List<BoxCollider2D> boxes = Colliders();
			foreach (GameObject o in Engine.Active()) {
				Rigidbody2D body = o.GetComponent<Rigidbody2D>();
				if (body != null) {
					Move(body, o.GetComponent<BoxCollider2D>(), boxes, dt);
				}
			}
			HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					BoxCollider2D a = boxes[i], b = boxes[j];
					if (a.gameObject != b.gameObject && (a.rigidbody2D != null || b.rigidbody2D != null) && a.Touches(b)) {
						now.Add((a, b));
					}
				}
			}
			foreach ((BoxCollider2D a, BoxCollider2D b) in now) {
				if (contacts.Contains((a, b))) {
					continue;
				}
				if (a.isTrigger || b.isTrigger) {
					Engine.SendMessage(a.gameObject, "OnTriggerEnter2D", b);
					Engine.SendMessage(b.gameObject, "OnTriggerEnter2D", a);
				} else {
					Engine.SendMessage(a.gameObject, "OnCollisionEnter2D", new Collision2D(b.gameObject));
					Engine.SendMessage(b.gameObject, "OnCollisionEnter2D", new Collision2D(a.gameObject));
				}
			}
			foreach ((BoxCollider2D a, BoxCollider2D b) in contacts) {
				if (!now.Contains((a, b)) && !a.isTrigger && !b.isTrigger) {
					Engine.SendMessage(a.gameObject, "OnCollisionExit2D", new Collision2D(b.gameObject));
					Engine.SendMessage(b.gameObject, "OnCollisionExit2D", new Collision2D(a.gameObject));
				}
			}
			contacts = now;
		}

		// Gravity, then the velocity; a solid body falling onto a solid box stops on its top.
		private static void Move(Rigidbody2D body, BoxCollider2D box, List<BoxCollider2D> boxes, float dt) {
			Transform t = body.transform;
			body.velocity = body.velocity + gravity * (body.gravityScale * dt);
			float before = t.position.y;
			t.position = t.position + new Vector3(body.velocity.x * dt, body.velocity.y * dt, 0);
			if (box == null || box.isTrigger || body.velocity.y > 0) {
				return;
			}
			foreach (BoxCollider2D floor in boxes) {
				float top = floor.transform.position.y + floor.size.y / 2;
				if (floor != box && !floor.isTrigger && before - box.size.y / 2 >= top - contactOffset
					&& t.position.y - box.size.y / 2 < top
					&& Math.Abs(t.position.x - floor.transform.position.x) < (box.size.x + floor.size.x) / 2) {
					t.position = new Vector3(t.position.x, top + box.size.y / 2, t.position.z);
					body.velocity = new Vector2(body.velocity.x, 0);
				}
			}
		}
	}
}
