// Stand-in for the Unity engine's value types and static services (vectors, rotations, random numbers,
// time, input, logging, physics settings, gizmos, attributes): only what the game's scripts and the host use.

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return System.MathF.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	// A rotation kept as its Euler angles in degrees.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion identity => new Quaternion ();
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color yellow => new Color { r = 1, g = 0.92f, b = 0.016f, a = 1 };
	}

	public static class Mathf
	{
		public static float Abs (float f) => System.MathF.Abs (f);
		public static float Sqrt (float f) => System.MathF.Sqrt (f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);

		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);

		public static Quaternion rotation => new Quaternion { eulerAngles = new Vector3 (Range (0f, 360f), Range (0f, 360f), Range (0f, 360f)) };
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at a thirtieth of a second in this stub, unlike Unity, where it is the measured
		/// time of the last frame.
		/// </summary>
		public static float deltaTime => 1 / 30f;
	}

	public static class Debug
	{
		public static void Log (object message) => System.Console.WriteLine (message);
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
	}

	public static class Gizmos
	{
		public static Color color { get; set; }

		/// <summary>
		/// Draws nothing in this stub.
		/// </summary>
		public static void DrawLine (Vector3 from, Vector3 to)
		{
		}
	}

	public static class Input
	{
		static bool tapped, down;

		// Called by the host: the screen is touched in the next frame.
		public static void Tap () => tapped = true;

		internal static void NextFrame ()
		{
			down = tapped;
			tapped = false;
		}

		public static bool GetMouseButtonDown (int button) => button == 0 && down;
	}

	public static class Application
	{
		/// <summary>
		/// Only writes the address to the console here, while Unity opens it in the system browser.
		/// </summary>
		public static void OpenURL (string url) => System.Console.WriteLine ("OpenURL " + url);
	}

	public class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu (string menuName)
		{
		}
	}

	public class RequireComponent : System.Attribute
	{
		public RequireComponent (System.Type type)
		{
		}
	}
}
