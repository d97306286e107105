using UnityEngine;

namespace Jalrinor.Events {
	/// <summary>
	/// The locked-boxer popup's handler; a tap on a locked boxer posts LockedBoxerEvent, and the
	/// retiring popup posts it with close set.
	/// </summary>
	public class UIHandlerLockedBoxer : MonoBehaviour {

		public class LockedBoxerEvent : IEvent {
			public BoxerInfo boxerInfo;
			public bool close;
		}
	}
}
