// Stand-in for the Unity engine: the built-in components the scripts use, and ray casts against
// box colliders. There is no renderer or sound device.
namespace UnityEngine {

	// Stands at transform.position read as viewport coordinates; a hit is a point in a box of
	// fixed pixel size centred there.
	public class GUIElement : Component {
		public const float hitWidth = 120, hitHeight = 40;

		public Vector2 screenPoint {
			get { return new Vector2(transform.position.x * Screen.width, transform.position.y * Screen.height); }
		}

		public bool HitTest(Vector2 screenPosition) {
			return System.Math.Abs(screenPosition.x - screenPoint.x) <= hitWidth / 2 && System.Math.Abs(screenPosition.y - screenPoint.y) <= hitHeight / 2;
		}
	}

	public class GUIText : GUIElement {
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : GUIElement {
	}

	public class Light : Component {
		public float intensity;
	}

	public class AudioSource : Component {
		public void Play() {
		}
	}

	public class Camera : Component {
		// For a perspective camera: the point z along its forward axis.
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			return new Vector3(transform.position.x + forward.x * position.z, transform.position.y + forward.y * position.z, transform.position.z + forward.z * position.z);
		}
	}

	public class Collider : Component {
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public static class Physics {
		// The nearest live box that the ray meets within maxDistance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			float[] from = { origin.x, origin.y, origin.z };
			float[] along = { direction.x, direction.y, direction.z };
			foreach (GameObject gameObject in Engine.objects) {
				BoxCollider box = gameObject.GetComponent<BoxCollider>();
				if (box == null) continue;
				Vector3 position = box.transform.position, scale = box.transform.localScale;
				float[] centre = { position.x, position.y, position.z };
				float[] half = { box.size.x * System.Math.Abs(scale.x) / 2, box.size.y * System.Math.Abs(scale.y) / 2, box.size.z * System.Math.Abs(scale.z) / 2 };
				float near = 0, far = hitInfo.collider != null ? hitInfo.distance : maxDistance;
				for (int axis = 0; axis < 3 && near <= far; axis++) {
					float low = centre[axis] - half[axis] - from[axis], high = centre[axis] + half[axis] - from[axis];
					if (along[axis] == 0) {
						if (low > 0 || high < 0) near = far + 1;
						continue;
					}
					float enter = low / along[axis], exit = high / along[axis];
					near = System.Math.Max(near, System.Math.Min(enter, exit));
					far = System.Math.Min(far, System.Math.Max(enter, exit));
				}
				if (near <= far) {
					hitInfo.collider = box;
					hitInfo.distance = near;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
