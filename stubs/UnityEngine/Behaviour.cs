// Stand-in for the Unity engine's Behaviour: a component that can be enabled and disabled.
namespace UnityEngine {
	public class Behaviour : Component {
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set {
				if (isEnabled == value) return;
				isEnabled = value;
				if (this is MonoBehaviour mb && mb.awoken && !destroyed && owner != null && owner.activeInHierarchy)
					Messages.Call(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}
}
