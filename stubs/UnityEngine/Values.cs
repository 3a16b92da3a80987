// Stand-in for the Unity engine: the value types and math that the game's scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 left => new Vector3(-1f, 0f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0f, 1f);

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		internal static Rect Intersect(Rect a, Rect b)
		{
			float left = MathF.Max(a.x, b.x), top = MathF.Max(a.y, b.y);
			return new Rect(left, top, MathF.Max(0f, MathF.Min(a.x + a.width, b.x + b.width) - left),
				MathF.Max(0f, MathF.Min(a.y + a.height, b.y + b.height) - top));
		}
	}

	// Only the scale part of a GUI matrix, which is all that the game sets.
	public struct Matrix4x4
	{
		public float m00, m11;

		public static Matrix4x4 identity => Scale(new Vector3(1f, 1f, 1f));
		public static Matrix4x4 Scale(Vector3 v) => new Matrix4x4 { m00 = v.x, m11 = v.y };
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180f;

		public static float Sin(float f) => MathF.Sin(f);
		public static float Abs(float f) => MathF.Abs(f);
		public static float Round(float f) => MathF.Round(f);
		public static float Clamp(float value, float min, float max) => MathF.Min(MathF.Max(value, min), max);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}
}
