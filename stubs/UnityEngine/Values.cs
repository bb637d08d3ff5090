// Stand-in for the Unity engine (UnityEngine), which cannot be had outside Unity: its values and
// static services (Vector3, Color, Random, Time, Input, Application, Debug, WaitForSeconds,
// Coroutine), with only the members that the game's scripts call.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		internal float this[int axis]
		{
			get { return axis == 0 ? x : axis == 1 ? y : z; }
			set
			{
				if (axis == 0) x = value;
				else if (axis == 1) y = value;
				else z = value;
			}
		}

		/// <summary>
		/// From a toward b by t, with t held within 0..1.
		/// </summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		internal static Vector3 Sum(Vector3 a, Vector3 b, float sign)
		{
			return new Vector3(a.x + sign * b.x, a.y + sign * b.y, a.z + sign * b.z);
		}
	}

	#pragma warning disable 660, 661
	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public static Color red => new Color(1, 0, 0);

		public static Color green => new Color(0, 1, 0);

		public static Color blue => new Color(0, 0, 1);

		public static Color cyan => new Color(0, 1, 1);

		public static Color white => new Color(1, 1, 1);

		public static Color black => new Color(0, 0, 0);

		public static bool operator ==(Color x, Color y)
		{
			return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
		}

		public static bool operator !=(Color x, Color y)
		{
			return !(x == y);
		}
	}
	#pragma warning restore 660, 661

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>
		/// Both ends included.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)(source.Next(int.MaxValue) / (double)(int.MaxValue - 1));
		}

		/// <summary>
		/// The max is left out; min when max is not above min.
		/// </summary>
		public static int Range(int min, int max)
		{
			return max > min ? source.Next(min, max) : min;
		}
	}

	public static class Time
	{
		public static float deltaTime
		{
			get { return 1f / Engine.FramesPerSecond; }
		}

		/// <summary>
		/// Game seconds since the program started; loading a level does not set it back.
		/// </summary>
		public static float realtimeSinceStartup
		{
			get { return (float)Engine.frame / Engine.FramesPerSecond; }
		}
	}

	public static class Input
	{
		/// <summary>
		/// True during the one frame in which that button went down; only button 0 is ever pressed.
		/// </summary>
		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Engine.buttonWentDown;
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Engine.LoadLevel(index);
		}
	}

	public static class Debug
	{
		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
