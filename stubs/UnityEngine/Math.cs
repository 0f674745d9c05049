// Stand-in for the Unity engine's math types (Unity cannot run here), only what the game calls.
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

		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		/// <summary>
		/// A zero vector gives NaN components here, unlike Unity, which returns the zero vector.
		/// </summary>
		public Vector3 normalized { get { return this * (1f / magnitude); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		/// <summary>
		/// The rotation that turns Vector3.forward toward the direction: a pitch about x, then a
		/// yaw about y.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			// There is no up argument and a zero direction gives NaN, where Unity uses Vector3.up
			// and returns identity for a zero direction.
			Vector3 d = forward.normalized;
			double yaw = Math.Atan2(d.x, d.z) / 2.0;
			double pitch = -Math.Asin(d.y) / 2.0;
			return new Quaternion((float)(Math.Cos(yaw) * Math.Sin(pitch)), (float)(Math.Sin(yaw) * Math.Cos(pitch)), (float)(-Math.Sin(yaw) * Math.Sin(pitch)), (float)(Math.Cos(yaw) * Math.Cos(pitch)));
		}

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			Vector3 axis = new Vector3(rotation.x, rotation.y, rotation.z);
			Vector3 t = Vector3.Cross(axis, point) * 2f;
			return point + t * rotation.w + Vector3.Cross(axis, t);
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public static float Max(float a, float b)
		{
			return Math.Max(a, b);
		}

		public static float PingPong(float t, float length)
		{
			return length - Math.Abs(t % (2f * length) - length);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
}
