// Stand-in for the Unity engine's Camera: holds its values, draws nothing.
namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize { get; set; } = 5f;

		// A ray straight ahead from the camera's position, shifted by the screen point (no projection).
		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray(transform.position + new Vector3(position.x, position.y, 0f), transform.forward);
		}
	}
}
