// Stand-in for Unity's math types, not Unity itself: only what the scripts in src/ and the stand-in call.
namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }

		public static float Distance (Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return (float)System.Math.Sqrt (dx * dx + dy * dy + dz * dz);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Turns v by the rotation: v + 2w(q x v) + 2 q x (q x v), q being (x, y, z).
		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			float cx = q.y * v.z - q.z * v.y, cy = q.z * v.x - q.x * v.z, cz = q.x * v.y - q.y * v.x;
			return new Vector3 (v.x + 2 * (q.w * cx + q.y * cz - q.z * cy),
				v.y + 2 * (q.w * cy + q.z * cx - q.x * cz),
				v.z + 2 * (q.w * cz + q.x * cy - q.y * cx));
		}
	}

	public static class Mathf
	{
		public static float Sin (float f) { return (float)System.Math.Sin (f); }
	}

	public static class Random
	{
		static readonly System.Random r = new System.Random ();
		public static float Range (float min, float max) { return min + (float)r.NextDouble () * (max - min); }
		// The int form leaves max out.
		public static int Range (int min, int max) { return r.Next (min, max); }
	}
}
