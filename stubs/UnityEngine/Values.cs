// Stand-in for the Unity engine: the value types and random numbers the scripts use.
namespace UnityEngine {

	public enum Space { World }

	public enum SendMessageOptions { DontRequireReceiver }

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 down { get { return new Vector3(0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		// Turns by z degrees about z, then by x about x, then by y about y.
		public static Quaternion Euler(float x, float y, float z) {
			double half = System.Math.PI / 360;
			double sx = System.Math.Sin(x * half), cx = System.Math.Cos(x * half);
			double sy = System.Math.Sin(y * half), cy = System.Math.Cos(y * half);
			double sz = System.Math.Sin(z * half), cz = System.Math.Cos(z * half);
			return new Quaternion {
				x = (float)(cy * sx * cz + sy * cx * sz),
				y = (float)(sy * cx * cz - cy * sx * sz),
				z = (float)(cy * cx * sz - sy * sx * cz),
				w = (float)(cy * cx * cz + sy * sx * sz)
			};
		}
	}

	public struct Color {
		public float r, g, b, a;

		public static Color blue { get { return new Color { b = 1, a = 1 }; } }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Random {
		/// <summary>
		/// Seeded with 1, so every run draws the same numbers, unlike Unity's generator, which
		/// starts from a different seed each run.
		/// </summary>
		static System.Random random = new System.Random(1);

		// The upper bound is left out.
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}

		/// <summary>
		/// Never returns max, while Unity's float Range can.
		/// </summary>
		public static float Range(float min, float max) {
			return min + (float)random.NextDouble() * (max - min);
		}
	}
}
