// Stands in for the Unity engine's vectors and maths.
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

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static class Mathf
	{
		// 1 for zero, as in the engine.
		public static float Sign(float f) => f >= 0f ? 1f : -1f;

		// A half goes to the even number, as in the engine.
		public static float Round(float f) => MathF.Round(f);
	}
}
