// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, MonoBehaviour,
// Transform): the engine is a host that can't run here. Written from the scripts' calls, with only
// what they call and what the host's side (Host.cs) needs to lay out a scene and drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>An object counts as true while it exists and is not destroyed.</summary>
		public static implicit operator bool(Object o)
		{
			return o != null && !o.Gone;
		}

		internal virtual bool Gone => destroyed;

		/// <summary>
		/// Copies the original's object with its children and components, names the copy
		/// "name(Clone)" and points public fields that lead into the original at their copies.
		/// The copy is as active as the original; the result is the copy of the original itself.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component) original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = Copy(source, map);
			foreach (var pair in map)
			{
				if (pair.Key is Component from && !(from is Transform))
				{
					foreach (var field in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					{
						if (field.IsDefined(typeof(NonSerializedAttribute), false))
						{
							continue;
						}
						var value = field.GetValue(from);
						field.SetValue(pair.Value, value is Object o && map.TryGetValue(o, out var mapped) ? mapped : value);
					}
				}
			}
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return map[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map)
		{
			var copy = new GameObject(source.name) { active = source.active };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (var component in source.components.Where(c => !(c is Transform)))
			{
				map[component] = copy.Attach((Component) Activator.CreateInstance(component.GetType()));
			}
			foreach (var child in source.transform.children)
			{
				Copy(child.gameObject, map).transform.Hang(copy.transform);
			}
			return copy;
		}

		/// <summary>Removes the object, with its children, at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Host.doomed.Add((GameObject) obj);
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool self = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
			scene.Add(this);
		}

		public Transform transform { get; }

		public GameObject gameObject => this;

		/// <summary>Switching an object on plays its Animation's default clip.</summary>
		public bool active
		{
			get => self;
			set
			{
				bool woke = value && !self;
				self = value;
				if (woke && animation)
				{
					animation.Play(animation.clip);
				}
			}
		}

		/// <summary>Only an object that is on, as are all its parents, gets calls and collides.</summary>
		internal bool activeInHierarchy => self && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public Animation animation => GetComponent<Animation>();

		public Collider collider => GetComponent<Collider>();

		public Renderer renderer => GetComponent<Renderer>();

		public GUITexture guiTexture => GetComponent<GUITexture>();

		public GUIElement guiElement => GetComponent<GUIElement>();

		public T AddComponent<T>() where T : Component, new()
		{
			return Attach(new T());
		}

		internal T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T) GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get => gameObject.name; set => gameObject.name = value; }

		internal override bool Gone => gameObject.destroyed;

		public Transform transform => gameObject.transform;

		public bool active { get => gameObject.active; set => gameObject.active = value; }

		public Animation animation => gameObject.animation;

		public AudioSource audio => gameObject.GetComponent<AudioSource>();

		public Collider collider => gameObject.collider;

		public Renderer renderer => gameObject.renderer;

		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();

		public GUIText guiText => gameObject.GetComponent<GUIText>();

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield; the frame loop resumes it.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Host.Run(this, routine);
		}

		/// <summary>Calls the named method of this script after time seconds.</summary>
		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add((this, methodName, Host.now + time));
		}
	}

	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform up;

		public Vector3 localPosition;

		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => up;
			set
			{
				var place = position;
				var turn = rotation;
				up?.children.Remove(this);
				Hang(value);
				position = place;
				rotation = turn;
			}
		}

		internal void Hang(Transform newParent)
		{
			up = newParent;
			newParent?.children.Add(this);
		}

		public Vector3 position
		{
			get => up == null ? localPosition : up.position + up.rotation * localPosition;
			set => localPosition = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position);
		}

		public Quaternion rotation
		{
			get => up == null ? localRotation : up.rotation * localRotation;
			set => localRotation = up == null ? value : Quaternion.Inverse(up.rotation) * value;
		}

		public Vector3 eulerAngles
		{
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Rotate(Vector3 eulerAngles, Space relativeTo = Space.Self)
		{
			var turn = Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
			if (relativeTo == Space.Self)
			{
				localRotation = localRotation * turn;
			}
			else
			{
				rotation = turn * rotation;
			}
		}

		public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo = Space.Self)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
		}

		public void LookAt(Transform target)
		{
			rotation = Quaternion.LookRotation(target.position - position);
		}

		public void DetachChildren()
		{
			foreach (var child in children.ToArray())
			{
				child.parent = null;
			}
		}
	}
}
