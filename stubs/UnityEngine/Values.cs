// Stand-in for the Unity engine (not the engine itself): maths, time, screen, input and saved settings.
using System;
using System.Collections.Generic;
using Numerics = System.Numerics;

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

		public static Vector3 right => new Vector3(1, 0, 0);

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		internal Numerics.Vector3 ToNumerics() => new Numerics.Vector3(x, y, z);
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

		private Quaternion(Numerics.Quaternion q) : this(q.X, q.Y, q.Z, q.W)
		{
		}

		private Numerics.Quaternion ToNumerics() => new Numerics.Quaternion(x, y, z, w);

		// The rotation that turns +z toward forward, with +y up.
		public static Quaternion LookRotation(Vector3 forward)
		{
			Numerics.Vector3 f = Numerics.Vector3.Normalize(forward.ToNumerics());
			Numerics.Vector3 r = Numerics.Vector3.Normalize(Numerics.Vector3.Cross(Numerics.Vector3.UnitY, f));
			Numerics.Vector3 u = Numerics.Vector3.Cross(f, r);
			return new Quaternion(Numerics.Quaternion.CreateFromRotationMatrix(new Numerics.Matrix4x4(r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(Numerics.Quaternion.Slerp(a.ToNumerics(), b.ToNumerics(), Math.Clamp(t, 0, 1)));
		}

		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			return new Quaternion(Numerics.Quaternion.CreateFromAxisAngle(axis.ToNumerics(), angle * MathF.PI / 180));
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			// Math.Clamp throws when min is greater than max, unlike Unity's Mathf.Clamp, which
			// returns a value instead.
			return Math.Clamp(value, min, max);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)random.NextDouble() * (max - min);
		}
	}

	public static class Time
	{
		/// <summary>
		/// This is a fixed field that the example and tests set, unlike Unity, where Time.deltaTime
		/// is read-only and measured each frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1024 by 768, where Unity reports the actual screen or window size.
		/// </summary>
		public static int width = 1024;

		public static int height = 768;
	}

	// Keys and mouse buttons ("mouse 0", "mouse 1") are held and released by the example and tests.
	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>();

		internal static HashSet<string> released = new HashSet<string>();

		public static void Hold(string key)
		{
			held.Add(key);
		}

		// A released key counts for GetKeyUp during the next frame only.
		public static void Release(string key)
		{
			held.Remove(key);
			released.Add(key);
		}

		public static bool GetKey(string name)
		{
			return held.Contains(name);
		}

		public static bool GetKeyUp(string name)
		{
			return released.Contains(name);
		}

		public static bool GetMouseButton(int button)
		{
			return GetKey("mouse " + button);
		}
	}

	// Held in memory; a missing key reads as 0 or empty.
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.GetValueOrDefault(key) is int value ? value : 0;

		public static float GetFloat(string key) => values.GetValueOrDefault(key) is float value ? value : 0;

		public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? string.Empty;

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetFloat(string key, float value) => values[key] = value;

		public static void SetString(string key, string value) => values[key] = value;

		public static void DeleteAll() => values.Clear();
	}
}
