// Stand-in for the Unity engine (UnityEngine), which cannot be had outside Unity: the parts that a
// GameObject carries (renderer, text, collider, rigidbody) and the collision that physics reports.
// Nothing is drawn; a renderer only holds what it would draw.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;

		public Material material = new Material();
	}

	public class Material
	{
		public Color color = Color.white;

		public Shader shader;
	}

	public class Shader
	{
		readonly string shaderName;

		Shader(string name)
		{
			shaderName = name;
		}

		public static Shader Find(string name)
		{
			return new Shader(name);
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// An axis-aligned box of this size, centred on the object.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal float Low(int axis)
		{
			return transform.position[axis] - size[axis] / 2;
		}

		internal float High(int axis)
		{
			return transform.position[axis] + size[axis] / 2;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public float mass = 1;

		public RigidbodyInterpolation interpolation;
	}

	public enum RigidbodyInterpolation
	{
		Interpolate = 1
	}

	public enum PrimitiveType
	{
		Cube
	}

	public class Collision
	{
		internal Collision(GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; }
	}
}
