using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

namespace Jalrinor.Cs {

	/// <summary>
	/// The locked-ring popup's handler; a tap on a locked ring posts LockedSceneEvent, and the
	/// retiring popup posts it with close set.
	/// </summary>
	public class UIHandlerLockedScene : MonoBehaviour {

		public class LockedSceneEvent : IEvent {
			public Scene scene;
			public bool close;
		}
	}
}
