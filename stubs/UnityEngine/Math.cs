// Stands in for the Unity engine: vectors, rotations, colours and random numbers. Rotations are
// System.Numerics quaternions, random numbers come from System.Random.
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) => new Vector3(v.x, v.y, 0.0f);
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0.0f, 0.0f, 0.0f);
		public static Vector3 one => new Vector3(1.0f, 1.0f, 1.0f);
		public static Vector3 up => new Vector3(0.0f, 1.0f, 0.0f);
		public static Vector3 right => new Vector3(1.0f, 0.0f, 0.0f);
		public static Vector3 forward => new Vector3(0.0f, 0.0f, 1.0f);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

		public override string ToString () => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Quaternion {

		internal System.Numerics.Quaternion value;

		Quaternion (System.Numerics.Quaternion value) {
			this.value = value;
		}

		public static Quaternion identity => new Quaternion(System.Numerics.Quaternion.Identity);

		/// <summary>A rotation of angle degrees about axis.</summary>
		public static Quaternion AngleAxis (float angle, Vector3 axis) =>
			new Quaternion(System.Numerics.Quaternion.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(axis.x, axis.y, axis.z)), angle * MathF.PI / 180.0f));

		internal static Quaternion FromParts (float x, float y, float z, float w) => new Quaternion(new System.Numerics.Quaternion(x, y, z, w));

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion(a.value * b.value);
	}

	public enum Space { World, Self }

	public struct Color {

		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1.0f, 1.0f, 1.0f, 1.0f);

		public static Color operator - (Color x, Color y) => new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
		public static Color operator * (Color c, float d) => new Color(c.r * d, c.g * d, c.b * d, c.a * d);
	}

	public struct Color32 {

		public byte r, g, b, a;

		public Color32 (byte r, byte g, byte b, byte a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color (Color32 c) => new Color(c.r / 255.0f, c.g / 255.0f, c.b / 255.0f, c.a / 255.0f);
	}

	public static class Mathf {
		public static int Min (int a, int b) => Math.Min(a, b);
	}

	public static class Random {

		static readonly System.Random random = new System.Random();

		/// <summary>min to max, max left out.</summary>
		public static int Range (int min, int max) => random.Next(min, max);

		/// <summary>
		/// The result can equal min but never max, as NextDouble stays below 1; Unity's float Range
		/// can return max too.
		/// </summary>
		public static float Range (float min, float max) => min + (float)random.NextDouble() * (max - min);

		/// <summary>A rotation drawn evenly from all rotations (Shoemake's method).</summary>
		public static Quaternion rotation {
			get {
				double u = random.NextDouble(), v = 2 * Math.PI * random.NextDouble(), w = 2 * Math.PI * random.NextDouble();
				return Quaternion.FromParts((float)(Math.Sqrt(1 - u) * Math.Sin(v)), (float)(Math.Sqrt(1 - u) * Math.Cos(v)),
					(float)(Math.Sqrt(u) * Math.Sin(w)), (float)(Math.Sqrt(u) * Math.Cos(w)));
			}
		}
	}
}
