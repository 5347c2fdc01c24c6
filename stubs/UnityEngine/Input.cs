// Stands in for the Unity engine's time and input, which the engine's part sets for each frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		// The key that went down, and the one that came up, in this frame.
		public static KeyCode? keyDown, keyUp;

		public static int touchCount => touches.Length;

		public static bool GetKeyDown(KeyCode key) => keyDown == key;

		public static bool GetKeyUp(KeyCode key) => keyUp == key;
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public enum TouchPhase { Began, Ended }

	public enum KeyCode { UpArrow, DownArrow }
}
