// Stand-in for Unity's engine (namespace UnityEngine), not Unity's own code: a plain physics with
// no gravity. Colliders overlap as axis-aligned boxes; bodies move by their velocities; contacts,
// ray casts, particle hits and the character controller send the scripts' messages; a body or a
// character that runs into a solid collider without a body is moved back out of it along the
// axis of least overlap. See README.md.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	internal struct Box
	{
		public Vector3 min;

		public Vector3 max;

		public bool Overlaps(Box o) => this.min.x < o.max.x && o.min.x < this.max.x && this.min.y < o.max.y && o.min.y < this.max.y && this.min.z < o.max.z && o.min.z < this.max.z;

		/// <summary>The shortest move along one axis that takes this box out of the other.</summary>
		public Vector3 Out(Box o)
		{
			Vector3[] moves =
			{
				new Vector3(o.min.x - this.max.x, 0f, 0f), new Vector3(o.max.x - this.min.x, 0f, 0f),
				new Vector3(0f, o.min.y - this.max.y, 0f), new Vector3(0f, o.max.y - this.min.y, 0f),
				new Vector3(0f, 0f, o.min.z - this.max.z), new Vector3(0f, 0f, o.max.z - this.min.z)
			};
			return moves.OrderBy(m => m.magnitude).First();
		}

		/// <summary>Where a ray from outside enters the box.</summary>
		public bool Hit(Ray ray, out float distance)
		{
			float near = float.NegativeInfinity;
			float far = float.PositiveInfinity;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
			float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] low = { this.min.x, this.min.y, this.min.z };
			float[] high = { this.max.x, this.max.y, this.max.z };
			for (int i = 0; i < 3; i++)
			{
				if (direction[i] == 0f)
				{
					if (origin[i] <= low[i] || origin[i] >= high[i])
					{
						far = float.NegativeInfinity;
					}
					continue;
				}
				float a = (low[i] - origin[i]) / direction[i];
				float b = (high[i] - origin[i]) / direction[i];
				near = Math.Max(near, Math.Min(a, b));
				far = Math.Min(far, Math.Max(a, b));
			}
			distance = near;
			return near >= 0f && near <= far;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = this.transform; t != null; t = t.parent)
				{
					Rigidbody body = t.GetComponent<Rigidbody>();
					if (body != null)
					{
						return body;
					}
				}
				return null;
			}
		}

		internal virtual Vector3 size => Vector3.one;

		/// <summary>The box of size, scaled and turned with the object.</summary>
		internal virtual Box Bounds()
		{
			Vector3 half = Vector3.Scale(this.transform.lossyScale, this.size) * 0.5f;
			Quaternion turn = this.transform.rotation;
			Vector3 reach = Collider.Abs(turn * new Vector3(half.x, 0f, 0f)) + Collider.Abs(turn * new Vector3(0f, half.y, 0f)) + Collider.Abs(turn * new Vector3(0f, 0f, half.z));
			return new Box { min = this.transform.position - reach, max = this.transform.position + reach };
		}

		static Vector3 Abs(Vector3 v) => new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z));
	}

	public class BoxCollider : Collider
	{
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override Box Bounds()
		{
			Vector3 scale = this.transform.lossyScale;
			float r = this.radius * Math.Max(Math.Abs(scale.x), Math.Max(Math.Abs(scale.y), Math.Abs(scale.z)));
			return new Box { min = this.transform.position - Vector3.one * r, max = this.transform.position + Vector3.one * r };
		}
	}

	public class CharacterController : Collider
	{
		/// <summary>
		/// The box here is fixed at 1 by 2 by 1, where Unity sizes a controller from its height and
		/// radius.
		/// </summary>
		internal override Vector3 size => new Vector3(1f, 2f, 1f);

		/// <summary>Moves, then tells its scripts of each solid collider it overlaps and moves back out of it.</summary>
		public void Move(Vector3 motion)
		{
			this.transform.position += motion;
			foreach (Collider other in Physics.Colliders())
			{
				Box box = this.Bounds();
				Box hit = other.Bounds();
				if (!other.isTrigger && other.transform.root != this.transform.root && box.Overlaps(hit))
				{
					Host.Send(this.gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = other, moveDirection = motion.normalized });
					this.transform.root.position += box.Out(hit);
				}
			}
		}
	}

	public class ControllerColliderHit
	{
		public Collider collider { get; internal set; }

		public Vector3 moveDirection { get; internal set; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public Vector3 angularVelocity;

		public float mass = 1f;

		public bool isKinematic;

		public bool freezeRotation;

		internal bool asleep;

		/// <summary>Holds the body still until a force or a contact wakes it.</summary>
		public void Sleep() => this.asleep = true;

		public void AddForceAtPosition(Vector3 force, Vector3 position)
		{
			this.velocity += force / this.mass * Host.Step;
			this.AddTorque(Vector3.Cross(position - this.transform.position, force));
		}

		/// <summary>
		/// This stub divides torque by mass, where Unity divides by the body's inertia tensor, so
		/// the same torque gives a different spin than in Unity.
		/// </summary>
		public void AddTorque(Vector3 torque)
		{
			this.asleep = false;
			this.angularVelocity += torque / this.mass * Host.Step;
		}

		public Vector3 GetPointVelocity(Vector3 worldPoint) => this.velocity + Vector3.Cross(this.angularVelocity, worldPoint - this.transform.position);
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }

		public Rigidbody rigidbody { get; internal set; }

		public Vector3 relativeVelocity { get; internal set; }
	}

	/// <summary>
	/// Unity's RaycastHit also gives distance and normal; this stub sets only point and collider.
	/// </summary>
	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }

		public Collider collider { get; internal set; }

		public Rigidbody rigidbody => this.collider?.attachedRigidbody;
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;

		public float minEnergy;

		public float maxEnergy;

		public Vector3 localVelocity;

		public Vector3 worldVelocity;
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) => Physics.Cast(ray, distance, null, out hitInfo);

		/// <summary>The nearest collider along the ray, leaving out the hierarchy under skip.</summary>
		internal static bool Cast(Ray ray, float distance, Transform skip, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			foreach (Collider other in Physics.Colliders())
			{
				if (other.transform.root != skip && other.Bounds().Hit(ray, out float d) && d <= distance)
				{
					distance = d;
					found = true;
					hitInfo = new RaycastHit { collider = other, point = ray.origin + ray.direction * d };
				}
			}
			return found;
		}

		internal static List<Collider> Colliders() => Host.objects.SelectMany(o => o.components).OfType<Collider>().ToList();

		internal static void Reset() => Physics.touching.Clear();

		/// <summary>One physics step: bodies move, contacts begin or stay, particles hit.</summary>
		internal static void Step()
		{
			List<Component> parts = Host.objects.SelectMany(o => o.components).ToList();
			foreach (Rigidbody body in parts.OfType<Rigidbody>())
			{
				if (body.isKinematic || body.asleep)
				{
					continue;
				}
				body.transform.position += body.velocity * Host.Step;
				float spin = body.angularVelocity.magnitude;
				if (!body.freezeRotation && spin > 0f)
				{
					body.transform.rotation = Quaternion.AngleAxis(spin * Host.Step, body.angularVelocity) * body.transform.rotation;
				}
			}
			List<Collider> all = parts.OfType<Collider>().ToList();
			Box[] boxes = all.Select(c => c.Bounds()).ToArray();
			// Here a kinematic body or a character controller counts as moving, so its contact
			// with a collider that has no body sends OnCollisionEnter and OnCollisionStay. Unity
			// sends no collision messages for either of these pairs.
			bool[] moving = all.Select(c => c is CharacterController || c.attachedRigidbody != null).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
			{
				for (int j = 0; moving[i] && j < all.Count; j++)
				{
					if ((!moving[j] || j > i) && all[i].transform.root != all[j].transform.root && boxes[i].Overlaps(boxes[j]))
					{
						now.Add((all[i], all[j]));
					}
				}
			}
			foreach ((Collider a, Collider b) in now)
			{
				bool begins = !Physics.touching.Contains((a, b));
				if (begins)
				{
					Physics.Wake(a);
					Physics.Wake(b);
				}
				// This stub sends triggers only OnTriggerEnter and solid pairs only Enter and
				// Stay. Unlike Unity, it never sends OnTriggerStay, OnTriggerExit or
				// OnCollisionExit.
				if (a.isTrigger || b.isTrigger)
				{
					if (begins)
					{
						Host.Send(a.gameObject, "OnTriggerEnter", b);
						Host.Send(b.gameObject, "OnTriggerEnter", a);
					}
				}
				else
				{
					string message = begins ? "OnCollisionEnter" : "OnCollisionStay";
					Host.Send(a.gameObject, message, Physics.Contact(a, b));
					Host.Send(b.gameObject, message, Physics.Contact(b, a));
				}
			}
			Physics.touching = now;
			// A body that runs into a solid collider without a body is moved back out, deepest first.
			IEnumerable<(Collider, Collider)> solid = now.SelectMany(p => new[] { p, (p.Item2, p.Item1) }).Where(p => !p.Item1.isTrigger && !p.Item2.isTrigger && p.Item1.attachedRigidbody != null && !p.Item1.attachedRigidbody.isKinematic && p.Item2.attachedRigidbody == null);
			foreach ((Collider body, Collider wall) in solid.OrderByDescending(p => p.Item1.Bounds().Out(p.Item2.Bounds()).magnitude))
			{
				Box box = body.Bounds();
				Box other = wall.Bounds();
				if (box.Overlaps(other))
				{
					Rigidbody rigidbody = body.attachedRigidbody;
					Vector3 push = box.Out(other);
					body.transform.root.position += push;
					rigidbody.velocity = new Vector3(push.x == 0f ? rigidbody.velocity.x : 0f, push.y == 0f ? rigidbody.velocity.y : 0f, push.z == 0f ? rigidbody.velocity.z : 0f);
				}
			}
			foreach (ParticleEmitter emitter in parts.OfType<ParticleEmitter>())
			{
				Vector3 velocity = emitter.worldVelocity + emitter.transform.rotation * emitter.localVelocity;
				float reach = velocity.magnitude * emitter.maxEnergy;
				if (emitter.emit && reach > 0f && Physics.Cast(new Ray(emitter.transform.position, velocity), reach, emitter.transform.root, out RaycastHit hit))
				{
					Host.Send(hit.collider.gameObject, "OnParticleCollision", emitter.gameObject);
				}
			}
		}

		static void Wake(Collider c)
		{
			if (c.attachedRigidbody != null)
			{
				c.attachedRigidbody.asleep = false;
			}
		}

		/// <summary>What one side of a contact is told of the other.</summary>
		static Collision Contact(Collider self, Collider other) => new Collision
		{
			gameObject = other.gameObject,
			rigidbody = other.attachedRigidbody,
			relativeVelocity = Physics.Velocity(self) - Physics.Velocity(other)
		};

		static Vector3 Velocity(Collider c) => c.attachedRigidbody != null ? c.attachedRigidbody.velocity : Vector3.zero;
	}
}
