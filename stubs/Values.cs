// Stand-in for Unity's value types, enums and attributes (UnityEngine) that the scripts use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public static readonly Vector3 zero = new Vector3(0, 0, 0);

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public static readonly Quaternion identity = new Quaternion { w = 1 };
	}

	public struct Matrix4x4
	{
		public Vector3 translation, scale;
		public Quaternion rotation;

		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { translation = pos, rotation = q, scale = s };
		}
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

		public static bool operator ==(Rect a, Rect b)
		{
			return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		}

		public static bool operator !=(Rect a, Rect b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Rect && this == (Rect)other;
		}

		public override int GetHashCode()
		{
			return (x, y, width, height).GetHashCode();
		}

		public override string ToString()
		{
			return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")";
		}
	}

	public static class Mathf
	{
		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}

		public static float Min(float a, float b)
		{
			return a < b ? a : b;
		}
	}

	public class WaitForSeconds
	{
		/// <summary>
		/// The seconds are ignored here; in Unity a coroutine that yields this resumes after that
		/// much scaled time.
		/// </summary>
		public WaitForSeconds(float seconds)
		{
		}
	}

	public enum KeyCode { Escape = 27 }

	public enum TextAnchor { MiddleCenter = 4 }

	public enum EventType { Layout = 8, Repaint = 7 }

	public enum AndroidActivityIndicatorStyle { Large = 0 }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	public class ExecuteInEditMode : Attribute
	{
	}

	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored here, whereas Unity adds the named component along with the one that
		/// carries this attribute.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}
}
