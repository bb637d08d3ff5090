// Stand-in for the Unity engine (UnityEngine), which cannot be had outside Unity: the object model
// (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform), with only the members that
// the game's scripts, the start and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable 660, 661 // == treats a destroyed object as null; Equals stays reference equality.

namespace UnityEngine
{
	public class Object
	{
		static int made;

		internal readonly int serial = made++;

		internal bool destroyed;

		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal virtual bool Alive
		{
			get { return !destroyed; }
		}

		public static void Destroy(Object target)
		{
			Engine.Destroy(target);
		}

		/// <summary>
		/// Only components are searched here, so asking for GameObject finds nothing, unlike Unity,
		/// which returns the game objects themselves.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			return Engine.Components().Where(type.IsInstanceOfType).ToArray();
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xAlive = !ReferenceEquals(x, null) && x.Alive, yAlive = !ReferenceEquals(y, null) && y.Alive;
			return xAlive && yAlive ? ReferenceEquals(x, y) : xAlive == yAlive;
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public Renderer renderer
		{
			get { return (Renderer)GetComponent(typeof(Renderer)); }
		}

		public Collider collider
		{
			get { return (Collider)GetComponent(typeof(Collider)); }
		}

		public Rigidbody rigidbody
		{
			get { return (Rigidbody)GetComponent(typeof(Rigidbody)); }
		}

		/// <summary>
		/// The name is compared as it stands, so a path with slashes matches nothing here, unlike
		/// Unity, which reads slashes as a path down the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(found => found.name == name);
		}

		/// <summary>
		/// Only the cube: a white Renderer and a BoxCollider of size 1.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			GameObject cube = new GameObject("Cube");
			cube.AddComponent(typeof(Renderer));
			cube.AddComponent(typeof(BoxCollider));
			return cube;
		}

		public Component AddComponent(string className)
		{
			return AddComponent(Engine.ComponentType(className));
		}

		public Component AddComponent(Type componentType)
		{
			Component added = Attach((Component)Activator.CreateInstance(componentType));
			Engine.Added(added);
			return added;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return components.Find(component => component.GetType().Name == type);
		}

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			transform.Collect(found);
			return found.ToArray();
		}

		Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Renderer renderer
		{
			get { return gameObject.renderer; }
		}

		public Collider collider
		{
			get { return gameObject.collider; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		internal override bool Alive
		{
			get { return !destroyed && gameObject.Alive; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine)
		{
			return StartCoroutine(routine);
		}

		/// <summary>
		/// Writes to standard output here, where Unity's print logs the message as Debug.Log does.
		/// </summary>
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>
	/// Position only. A child keeps a fixed offset from its parent, so whole numbers stay whole.
	/// </summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		Transform parentTransform;

		// The world position, or the offset from the parent while there is one.
		Vector3 local;

		public Vector3 position
		{
			get { return parentTransform is null ? local : Vector3.Sum(parentTransform.position, local, 1); }
			set { local = parentTransform is null ? value : Vector3.Sum(value, parentTransform.position, -1); }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		public void Translate(float x, float y, float z)
		{
			position = Vector3.Sum(position, new Vector3(x, y, z), 1);
		}

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray())
			{
				child.parent = null;
			}
		}

		internal void Collect<T>(List<T> found)
		{
			found.AddRange(gameObject.components.OfType<T>());
			foreach (Transform child in children)
			{
				child.Collect(found);
			}
		}
	}
}
