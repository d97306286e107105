// Stand-in for the Unity engine's Light: holds its colour, lights nothing.
namespace UnityEngine {
	public class Light : Behaviour {
		public Color color { get; set; } = Color.white;
	}
}
