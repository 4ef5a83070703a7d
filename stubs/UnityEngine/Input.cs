// Stand-in for the Unity engine: input holds what the host set for the current frame.
namespace UnityEngine {

	public enum TouchPhase { Began, Stationary, Ended }

	public enum KeyCode { None, Escape }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseButtonDown;
		public static KeyCode keyHeld;

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && mouseButtonDown;
		}

		public static bool GetKey(KeyCode key) {
			return key == keyHeld;
		}
	}
}
