// Stand-in for Unity's engine (namespace UnityEngine), not Unity's own code: objects, components,
// prefabs and transforms, written from what the project's scripts call. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		// A destroyed object compares equal to null, as in Unity.
		public static implicit operator bool(Object o) => !Object.Dead(o);

		public static bool operator ==(Object a, Object b) => Object.Dead(a) || Object.Dead(b) ? Object.Dead(a) && Object.Dead(b) : ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object other) => base.Equals(other);

		public override int GetHashCode() => base.GetHashCode();

		static bool Dead(Object o) => (object)o == null || o.destroyed;

		/// <summary>
		/// Clones the prefab's hierarchy into the scene. Scripts are made anew and get the prefab's
		/// public fields; a reference into the prefab's own hierarchy points at the clone's part.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = Object.Clone(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is MonoBehaviour)
				{
					// Every public instance field is copied here, [NonSerialized] ones too, and
					// private fields are not. Unity's Instantiate instead carries over serialized
					// fields, private ones marked SerializeField included, and leaves
					// NonSerialized ones at their defaults.
					foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					{
						object value = field.GetValue(pair.Key);
						field.SetValue(pair.Value, value is Object part && map.TryGetValue(part, out Object copy) ? copy : value);
					}
				}
			}
			clone.name = source.name + "(Clone)";
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return map[original];
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject clone = new GameObject(source.name) { tag = source.tag, layer = source.layer };
			clone.transform.parent = parent;
			clone.transform.localPosition = source.transform.localPosition;
			clone.transform.localRotation = source.transform.localRotation;
			clone.transform.localScale = source.transform.localScale;
			map[source] = clone;
			map[source.transform] = clone.transform;
			foreach (Component part in source.components)
			{
				if (!(part is Transform))
				{
					map[part] = clone.Attach(part.Copy());
				}
			}
			foreach (Transform child in source.transform)
			{
				Object.Clone(child.gameObject, clone.transform, map);
			}
			return clone;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj)
			{
				Host.doomed.Add(obj);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
			gameObject.transform.root.gameObject.keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";

		public int layer;

		internal readonly List<Component> components = new List<Component>();

		internal bool keep;

		/// <summary>A new object is in the scene; Host.Prefab takes it out.</summary>
		public GameObject(string name)
		{
			this.name = name;
			this.Attach(new Transform());
			Host.objects.Add(this);
		}

		public GameObject gameObject => this;

		public Transform transform => (Transform)this.components[0];

		public Rigidbody rigidbody => this.GetComponent<Rigidbody>();

		internal Component Attach(Component part)
		{
			part.gameObject = this;
			this.components.Add(part);
			return part;
		}

		public T AddComponent<T>() where T : Component => (T)this.AddComponent(typeof(T));

		/// <summary>
		/// As the editor adds a script: its required components first, public fields of
		/// serializable types filled, then Reset.
		/// </summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type required in need.types)
				{
					if (this.GetComponent(required) == null)
					{
						this.AddComponent(required);
					}
				}
			}
			Component part = this.Attach((Component)Activator.CreateInstance(type));
			if (part is MonoBehaviour)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					Type kind = field.FieldType;
					if (field.GetValue(part) != null || field.IsNotSerialized)
					{
						continue;
					}
					if (kind.IsArray)
					{
						field.SetValue(part, System.Array.CreateInstance(kind.GetElementType(), 0));
					}
					else if (kind == typeof(string))
					{
						field.SetValue(part, string.Empty);
					}
					else if (kind != typeof(object) && kind.IsSerializable && !typeof(Object).IsAssignableFrom(kind) && kind.GetConstructor(Type.EmptyTypes) != null)
					{
						field.SetValue(part, Activator.CreateInstance(kind));
					}
				}
				// This stub calls Reset on every script added at run time. In Unity, Reset runs
				// only in the editor, and a script added by AddComponent during play gets Awake,
				// which this method does not call.
				Host.Call(part, "Reset", null);
			}
			return part;
		}

		public Component GetComponent(Type type) => this.components.Find(part => type.IsInstanceOfType(part));

		public T GetComponent<T>() where T : Component => (T)this.GetComponent(typeof(T));

		public Component GetComponent(string type) => this.components.Find(part => part.GetType().Name == type);

		/// <summary>
		/// Here a tag no object carries gives null, and so does a tag that is not defined, where
		/// Unity throws. Unity also skips inactive objects, and this stub keeps no active state.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Host.objects.Find(o => o.tag == tag);

		public bool CompareTag(string tag) => this.tag == tag;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => this.gameObject.transform;

		public bool CompareTag(string tag) => this.gameObject.CompareTag(tag);

		public Component GetComponent(Type type) => this.gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => this.gameObject.GetComponent<T>();

		public Component GetComponent(string type) => this.gameObject.GetComponent(type);

		public Rigidbody rigidbody => this.GetComponent<Rigidbody>();

		public Collider collider => this.GetComponent<Collider>();

		public AudioSource audio => this.GetComponent<AudioSource>();

		public Animation animation => this.GetComponent<Animation>();

		public ParticleEmitter particleEmitter => this.GetComponent<ParticleEmitter>();

		public Renderer renderer => this.GetComponent<Renderer>();

		public Camera camera => this.GetComponent<Camera>();

		/// <summary>The part a clone gets: the same state, to be attached to the clone.</summary>
		internal virtual Component Copy() => (Component)this.MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Debug.Log(message);

		// A script is made anew, its constructor run; Instantiate copies the public fields.
		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)Activator.CreateInstance(this.GetType());
			copy.enabled = this.enabled;
			return copy;
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal Vector3 localPosition;

		internal Quaternion localRotation = Quaternion.identity;

		public Vector3 localScale = Vector3.one;

		Transform parentTransform;

		readonly List<Transform> children = new List<Transform>();

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => this.parentTransform;
			set
			{
				Vector3 position = this.position;
				Quaternion rotation = this.rotation;
				this.parentTransform?.children.Remove(this);
				this.parentTransform = value;
				value?.children.Add(this);
				this.position = position;
				this.rotation = rotation;
			}
		}

		internal Transform root => this.parentTransform == null ? this : this.parentTransform.root;

		internal Vector3 lossyScale => this.parentTransform == null ? this.localScale : Vector3.Scale(this.parentTransform.lossyScale, this.localScale);

		public Vector3 position
		{
			get => this.parentTransform == null ? this.localPosition : this.parentTransform.position + this.parentTransform.rotation * Vector3.Scale(this.parentTransform.lossyScale, this.localPosition);
			set
			{
				if (this.parentTransform == null)
				{
					this.localPosition = value;
					return;
				}
				Vector3 scale = this.parentTransform.lossyScale;
				Vector3 local = Quaternion.Inverse(this.parentTransform.rotation) * (value - this.parentTransform.position);
				this.localPosition = new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z);
			}
		}

		public Quaternion rotation
		{
			get => this.parentTransform == null ? this.localRotation : this.parentTransform.rotation * this.localRotation;
			set => this.localRotation = this.parentTransform == null ? value : Quaternion.Inverse(this.parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles => this.rotation.eulerAngles;

		/// <summary>Moves in local space.</summary>
		public void Translate(Vector3 translation) => this.position += this.rotation * translation;

		public void Translate(float x, float y, float z) => this.Translate(new Vector3(x, y, z));

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			Quaternion turn = Quaternion.Euler(xAngle, yAngle, zAngle);
			this.rotation = relativeTo == Space.World ? turn * this.rotation : this.rotation * turn;
		}

		public IEnumerator GetEnumerator() => this.children.ToArray().GetEnumerator();
	}
}
