// Stands in for the Unity engine: the device's input and clock. The host sets the input of a
// frame; the frame clears it.
namespace UnityEngine {

	public enum TouchPhase { Began }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {

		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseButtonDown;

		public static int touchCount => touches.Length;

		public static bool GetMouseButtonDown (int button) => button == 0 && mouseButtonDown;
	}

	public static class Time {
		public static float deltaTime => 1.0f / 30.0f;
	}
}
