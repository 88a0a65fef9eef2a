// Stands in for the Unity engine: rays from the screen and what they hit. No physics engine: a
// ray is tested against each collider's sphere.
namespace UnityEngine {

	public struct Ray {

		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public static class Physics {

		/// <summary>The nearest enabled collider on the ray; of two as near, the one made later.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = default;
			foreach (GameObject obj in GameObject.scene) {
				if (obj.activeInHierarchy && obj.collider != null && obj.collider.Raycast(ray, out RaycastHit hit, maxDistance)) {
					hitInfo = hit;
					maxDistance = hit.distance;
				}
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// One fixed camera 10 units before the scene, looking along +z; a point of the screen is the
	/// point of the world with the same x and y.
	/// </summary>
	public class Camera {

		public static Camera main { get; } = new Camera();

		public Ray ScreenPointToRay (Vector3 position) => new Ray(new Vector3(position.x, position.y, -10.0f), Vector3.forward);
	}
}
