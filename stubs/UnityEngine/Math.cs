// Stand-in for the Unity engine, which no registry serves: vectors, colours and the maths the game calls.
namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z){
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b){ return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b){ return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d){ return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b){
			Vector3 d = a - b;
			return (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		/// <summary>Moves at most maxDistanceDelta towards the target and lands exactly on it.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta){
			float tmpDist = Distance(current, target);
			if(tmpDist <= maxDistanceDelta)
				return target;
			return current + (target - current) * (maxDistanceDelta / tmpDist);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t){
			return a + (b - a) * System.Math.Clamp(t, 0f, 1f);
		}
	}

	public struct Quaternion {
		/// <summary>
		/// The stub's Quaternion has no components, so identity is a bare default value, unlike
		/// Unity, where identity is the rotation (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }

		public static Color operator +(Color c, Color d){ return new Color(c.r + d.r, c.g + d.g, c.b + d.b, c.a + d.a); }
		public static Color operator -(Color c, Color d){ return new Color(c.r - d.r, c.g - d.g, c.b - d.b, c.a - d.a); }
		public static Color operator *(Color c, float f){ return new Color(c.r * f, c.g * f, c.b * f, c.a * f); }
	}

	public static class Mathf {
		public static float Abs(float f){ return System.Math.Abs(f); }

		public static float MoveTowards(float current, float target, float maxDelta){
			return Abs(target - current) <= maxDelta ? target : current + System.Math.Sign(target - current) * maxDelta;
		}
	}

	public static class Random {
		private static System.Random ms_Random = new System.Random();

		/// <summary>The upper bound is exclusive.</summary>
		public static int Range(int min, int max){ return ms_Random.Next(min, max); }
	}
}
