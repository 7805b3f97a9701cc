// Stand-in for Unity's engine (namespace UnityEngine), not Unity's own code: vectors, rotations,
// Mathf, Random, Time, Screen and the attributes the scripts carry. See README.md.
using System;
using System.Globalization;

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

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 one => new Vector3(1f, 1f, 1f);

		public static Vector3 forward => new Vector3(0f, 0f, 1f);

		public static Vector3 up => new Vector3(0f, 1f, 0f);

		public static Vector3 down => new Vector3(0f, -1f, 0f);

		public static Vector3 right => new Vector3(1f, 0f, 0f);

		public float magnitude => (float)Math.Sqrt(this.x * this.x + this.y * this.y + this.z * this.z);

		public Vector3 normalized => this.magnitude > 1E-05f ? this / this.magnitude : Vector3.zero;

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0f, 1f);

		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", this.x, this.y, this.z);
	}

	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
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

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		/// <summary>Degrees, applied about z, then x, then y.</summary>
		public static Quaternion Euler(float x, float y, float z) => Quaternion.EulerAngles(x * Mathf.Deg2Rad, y * Mathf.Deg2Rad, z * Mathf.Deg2Rad);

		/// <summary>As Euler, in radians.</summary>
		public static Quaternion EulerAngles(float x, float y, float z) => Quaternion.AngleAxis(y, Vector3.up) * Quaternion.AngleAxis(x, Vector3.right) * Quaternion.AngleAxis(z, Vector3.forward);

		internal static Quaternion AngleAxis(float radians, Vector3 axis)
		{
			axis = axis.normalized;
			float sin = (float)Math.Sin(radians / 2f);
			return new Quaternion(axis.x * sin, axis.y * sin, axis.z * sin, (float)Math.Cos(radians / 2f));
		}

		public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x, a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(axis, v) * 2f;
			return v + t * q.w + Vector3.Cross(axis, t);
		}

		/// <summary>Degrees from 0 to 360, in Euler's order.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				double pitch = Math.Asin(Math.Clamp(-2.0 * (this.y * this.z - this.w * this.x), -1.0, 1.0));
				double yaw = Math.Atan2(2.0 * (this.x * this.z + this.w * this.y), 1.0 - 2.0 * (this.x * this.x + this.y * this.y));
				double roll = Math.Atan2(2.0 * (this.x * this.y + this.w * this.z), 1.0 - 2.0 * (this.x * this.x + this.z * this.z));
				return new Vector3(Quaternion.Degrees(pitch), Quaternion.Degrees(yaw), Quaternion.Degrees(roll));
			}
		}

		static float Degrees(double radians) => (float)((radians * 180.0 / Math.PI % 360.0 + 360.0) % 360.0);
	}

	public struct Ray
	{
		public Vector3 origin;

		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public enum Space
	{
		World,
		Self
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180.0);

		/// <summary>Halves go to the even number.</summary>
		public static float Round(float f) => (float)Math.Round(f);

		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

		public static float Min(float a, float b) => a < b ? a : b;

		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		/// <summary>From 0 to 1, both included.</summary>
		public static float value => (float)Random.source.Next(0, 16777217) / 16777216f;

		public static float Range(float min, float max) => min + (max - min) * Random.value;
	}

	/// <summary>Game time: 0.02 seconds a frame.</summary>
	public static class Time
	{
		/// <summary>
		/// Time.time here is the number of frames the host has run times 0.02 seconds, so it never
		/// follows the real clock, unlike Unity's, which measures elapsed play time.
		/// </summary>
		public static float time => Host.frame * Host.Step;

		/// <summary>
		/// Always 0.02 here, however long a frame took, unlike Unity, where deltaTime is the
		/// measured length of the last frame.
		/// </summary>
		public static float deltaTime => Host.Step;

		public static float timeSinceLevelLoad => (Host.frame - Host.levelFrame) * Host.Step;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1024 by 768 here, unlike Unity, whose Screen reports the actual size of the
		/// player window.
		/// </summary>
		public static int width => 1024;

		public static int height => 768;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForFixedUpdate
	{
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type[] types;

		public RequireComponent(params Type[] types)
		{
			this.types = types;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
