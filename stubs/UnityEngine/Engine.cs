// Stand-in for the Unity engine (UnityEngine), which cannot be had outside Unity: one global scene,
// the player loop (levels, frames, messages, coroutines, Destroy), a box physics and the mouse.
// Engine is the host's side, for the start and the tests: it registers levels, runs frames and moves
// and presses the pointer, and for the tests empties the scene and sets the clock back to 0.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const int FramesPerSecond = 50;

		const float Gravity = -9.81f;

		// Live objects in the order they were made; a Destroy removes them at the end of the frame.
		internal static readonly List<GameObject> objects = new List<GameObject>();

		internal static long frame;

		internal static bool buttonWentDown;

		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();

		static readonly List<Coroutine> coroutines = new List<Coroutine>();

		static readonly List<Object> doomed = new List<Object>();

		static readonly Dictionary<string, Type> componentTypes = new Dictionary<string, Type>();

		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		// Not null while a level's builder runs: the behaviours that get Awake once it returns.
		static List<MonoBehaviour> waking;

		static int? levelToLoad;

		static bool inFrame, button, buttonWasDown;

		static Vector3? pointer;

		static GameObject hovered, pressed;

		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

		public static void RegisterLevel(int index, Action build)
		{
			levels[index] = build;
		}

		public static void MovePointer(Vector3 point)
		{
			pointer = point;
		}

		public static void SetButton(bool down)
		{
			button = down;
		}

		/// <summary>
		/// For the tests: an empty scene, the clock at 0, the pointer nowhere, as at a program's start.
		/// </summary>
		public static void Reset()
		{
			Clear();
			frame = 0;
			pointer = null;
			button = buttonWasDown = false;
			levelToLoad = null;
		}

		public static void RunFrame()
		{
			frame++;
			inFrame = true;
			buttonWentDown = button && !buttonWasDown;
			bool buttonWentUp = !button && buttonWasDown;
			buttonWasDown = button;
			List<MonoBehaviour> waiting;
			while ((waiting = Behaviours().FindAll(behaviour => behaviour.enabled && !behaviour.started)).Count > 0)
			{
				foreach (MonoBehaviour behaviour in waiting)
				{
					behaviour.started = true;
					Send(behaviour, "Start");
				}
			}
			SendToEnabled("FixedUpdate");
			PhysicsStep();
			MouseStep(buttonWentUp);
			SendToEnabled("Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (coroutine.owner.Alive && coroutine.Ready)
				{
					coroutine.Step();
				}
			}
			coroutines.RemoveAll(coroutine => coroutine.done || !coroutine.owner.Alive);
			foreach (Object target in doomed)
			{
				Remove(target);
			}
			doomed.Clear();
			inFrame = false;
			if (levelToLoad is int index)
			{
				levelToLoad = null;
				LoadLevel(index);
			}
		}

		/// <summary>
		/// Within a frame the load waits for the frame's end; outside one it happens at once. Every
		/// object goes, the builder makes the level, and then each of its behaviours gets Awake.
		/// </summary>
		internal static void LoadLevel(int index)
		{
			if (inFrame)
			{
				levelToLoad = index;
				return;
			}
			Clear();
			waking = new List<MonoBehaviour>();
			levels[index]();
			List<MonoBehaviour> built = waking;
			waking = null;
			built.ForEach(behaviour => Send(behaviour, "Awake"));
		}

		internal static List<Component> Components()
		{
			return objects.SelectMany(found => found.components).ToList();
		}

		internal static void Added(Component component)
		{
			if (component is MonoBehaviour behaviour)
			{
				if (waking != null)
				{
					waking.Add(behaviour);
				}
				else
				{
					Send(behaviour, "Awake");
				}
			}
		}

		internal static void Destroy(Object target)
		{
			doomed.Add(target);
		}

		internal static Type ComponentType(string name)
		{
			if (!componentTypes.TryGetValue(name, out Type type))
			{
				type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(LoadableTypes).FirstOrDefault(found => found.Name == name && typeof(Component).IsAssignableFrom(found));
				componentTypes[name] = type;
			}
			return type;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(owner, routine);
			coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		static IEnumerable<Type> LoadableTypes(Assembly assembly)
		{
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				return e.Types.Where(type => type != null);
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return Components().OfType<MonoBehaviour>().ToList();
		}

		static void SendToEnabled(string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.Alive && behaviour.enabled && behaviour.started)
				{
					Send(behaviour, message);
				}
			}
		}

		static void SendToAll(GameObject target, string message, params object[] arguments)
		{
			foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToList())
			{
				Send(behaviour, message, arguments);
			}
		}

		/// <summary>
		/// Calls the message by name, public or not; what it throws goes to standard error, and the
		/// frame goes on.
		/// </summary>
		static void Send(MonoBehaviour behaviour, string message, params object[] arguments)
		{
			Type type = behaviour.GetType();
			if (!messages.TryGetValue((type, message), out MethodInfo method))
			{
				Type[] parameters = arguments.Select(argument => argument.GetType()).ToArray();
				for (Type declaring = type; method == null && declaring != null; declaring = declaring.BaseType)
				{
					method = declaring.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, parameters, null);
				}
				messages[(type, message)] = method;
			}
			try
			{
				method?.Invoke(behaviour, arguments);
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException);
			}
		}

		static void Clear()
		{
			objects.ForEach(found => found.destroyed = true);
			objects.Clear();
			coroutines.Clear();
			doomed.Clear();
			touching.Clear();
			hovered = pressed = null;
		}

		static void Remove(Object target)
		{
			target.destroyed = true;
			if (target is GameObject gameObject)
			{
				objects.Remove(gameObject);
				gameObject.transform.parent?.children.Remove(gameObject.transform);
				foreach (Transform child in gameObject.transform.children.ToArray())
				{
					Remove(child.gameObject);
				}
			}
			else if (target is Component component)
			{
				component.gameObject.components.Remove(component);
			}
		}

		/// <summary>
		/// Gravity, then each rigidbody moves axis by axis (y, x, z); a move that makes its box overlap
		/// another enabled box by more than 0.001 is undone and stops that axis. A pair that touches
		/// now and did not in the last step gets OnCollisionEnter on both sides.
		/// </summary>
		static void PhysicsStep()
		{
			List<Component> components = Components();
			List<BoxCollider> boxes = components.OfType<BoxCollider>().Where(box => box.enabled).ToList();
			HashSet<(GameObject, GameObject)> touchingNow = new HashSet<(GameObject, GameObject)>();
			foreach (Rigidbody body in components.OfType<Rigidbody>().OrderBy(body => body.serial))
			{
				Vector3 velocity = body.velocity;
				velocity.y += Gravity * Time.deltaTime;
				BoxCollider own = body.collider as BoxCollider;
				List<BoxCollider> obstacles = own != null && own.enabled ? boxes : new List<BoxCollider>();
				foreach (int axis in new[] { 1, 0, 2 })
				{
					Vector3 from = body.transform.position, to = from;
					to[axis] += velocity[axis] * Time.deltaTime;
					if (to[axis] == from[axis])
					{
						continue;
					}
					body.transform.position = to;
					List<BoxCollider> hits = obstacles.FindAll(other => !ReferenceEquals(other, own) && Overlap(own, other) > 0.001f);
					foreach (BoxCollider other in hits)
					{
						touchingNow.Add(other.serial < own.serial ? (other.gameObject, body.gameObject) : (body.gameObject, other.gameObject));
					}
					if (hits.Count > 0)
					{
						body.transform.position = from;
						velocity[axis] = 0;
					}
				}
				body.velocity = velocity;
			}
			foreach ((GameObject first, GameObject second) in touchingNow.Except(touching).ToList())
			{
				SendToAll(first, "OnCollisionEnter", new Collision(second));
				SendToAll(second, "OnCollisionEnter", new Collision(first));
			}
			touching = touchingNow;
		}

		static float Overlap(BoxCollider one, BoxCollider other)
		{
			return new[] { 0, 1, 2 }.Min(axis => Math.Min(one.High(axis), other.High(axis)) - Math.Max(one.Low(axis), other.Low(axis)));
		}

		/// <summary>
		/// Under the pointer lies the enabled box that holds it, faces included; of several, the one
		/// whose centre is nearest, and on a tie the one made first. A release sends OnMouseUpAsButton
		/// where the button went down on that same object.
		/// </summary>
		static void MouseStep(bool buttonWentUp)
		{
			GameObject under = null;
			if (pointer is Vector3 point)
			{
				under = Components().OfType<BoxCollider>()
					.Where(box => box.enabled && new[] { 0, 1, 2 }.All(axis => box.Low(axis) <= point[axis] && point[axis] <= box.High(axis)))
					.OrderBy(box => Distance(box.transform.position, point)).ThenBy(box => box.serial)
					.FirstOrDefault()?.gameObject;
			}
			if (!ReferenceEquals(under, hovered))
			{
				if (hovered != null)
				{
					SendToAll(hovered, "OnMouseExit");
				}
				hovered = under;
				if (under != null)
				{
					SendToAll(under, "OnMouseEnter");
				}
			}
			if (buttonWentDown)
			{
				pressed = under;
			}
			if (buttonWentUp && under != null && ReferenceEquals(under, pressed))
			{
				SendToAll(under, "OnMouseUpAsButton");
			}
		}

		static float Distance(Vector3 from, Vector3 to)
		{
			Vector3 apart = Vector3.Sum(to, from, -1);
			return apart.x * apart.x + apart.y * apart.y + apart.z * apart.z;
		}
	}

	/// <summary>
	/// A routine that a behaviour runs over frames. It goes on after `yield return null` on the next
	/// frame, after a WaitForSeconds once that many game seconds have passed, and after a Coroutine on
	/// the frame after that one has ended.
	/// </summary>
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;

		internal bool done;

		readonly IEnumerator routine;

		object waitingFor;

		long yieldedAt, endedAt;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		internal bool Ready
		{
			get
			{
				if (done || Engine.frame <= yieldedAt)
				{
					return false;
				}
				if (waitingFor is WaitForSeconds wait)
				{
					return Engine.frame - yieldedAt >= Math.Round(wait.seconds * Engine.FramesPerSecond);
				}
				return !(waitingFor is Coroutine other) || other.done && Engine.frame > other.endedAt;
			}
		}

		internal void Step()
		{
			bool more;
			try
			{
				more = routine.MoveNext();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				more = false;
			}
			yieldedAt = endedAt = Engine.frame;
			done = !more;
			waitingFor = more ? routine.Current : null;
		}
	}
}
