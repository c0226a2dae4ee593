// Stand-in for the Unity engine: vectors, rotations, colours and rects, only what the game's scripts call.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Vectors, rotations, colours and rects for the game's scripts, built to match Unity's own
	/// types.
	/// </summary>
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		/// <summary>
		/// A length up to 1e-6 gives the zero vector here, where Unity's cut-off is 1e-5.
		/// </summary>
		internal Vector3 normalized => magnitude > 1e-6f ? this / magnitude : new Vector3(0, 0, 0);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

		// The direction turned from a towards b, the length blended, t held to 0..1.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			float length = a.magnitude + (b.magnitude - a.magnitude) * t;
			Vector3 from = a.normalized, to = b.normalized;
			float dot = Math.Clamp(from.x * to.x + from.y * to.y + from.z * to.z, -1f, 1f);
			Vector3 across = (to - from * dot).normalized;
			if (across.magnitude == 0) return (from + (to - from) * t).normalized * length;
			double angle = Math.Acos(dot) * t;
			return (from * (float)Math.Cos(angle) + across * (float)Math.Sin(angle)) * length;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		// Degrees; turned about z, then x, then y.
		public static Quaternion Euler(Vector3 euler) =>
			Axis(0, 1, 0, euler.y) * Axis(1, 0, 0, euler.x) * Axis(0, 0, 1, euler.z);

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public Vector3 eulerAngles
		{
			get
			{
				float m12 = 2 * (y * z - x * w);
				if (Math.Abs(m12) > 0.9999f)
					return Degrees(Math.Asin(-Math.Clamp(m12, -1f, 1f)), Math.Atan2(-2 * (x * z - y * w), 1 - 2 * (y * y + z * z)), 0);
				return Degrees(Math.Asin(-m12), Math.Atan2(2 * (x * z + y * w), 1 - 2 * (x * x + y * y)), Math.Atan2(2 * (x * y + z * w), 1 - 2 * (x * x + z * z)));
			}
		}

		static Vector3 Degrees(double ex, double ey, double ez)
		{
			float Wrap(double radians) => (float)((radians * 180 / Math.PI % 360 + 360) % 360);
			return new Vector3(Wrap(ex), Wrap(ey), Wrap(ez));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0)
			{
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			double angle = Math.Acos(Math.Min(dot, 1f));
			float wa = 1 - t, wb = t;
			if (angle > 1e-4)
			{
				wa = (float)(Math.Sin((1 - t) * angle) / Math.Sin(angle));
				wb = (float)(Math.Sin(t * angle) / Math.Sin(angle));
			}
			return new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0, 1);
		/// <summary>
		/// Yellow is (1, 1, 0, 1) here, where Unity's Color.yellow is (1, 0.92, 0.016, 1).
		/// </summary>
		public static Color yellow => new Color(1, 1, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
