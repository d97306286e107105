using UnityEngine;
using Jalrinor.Events;

namespace Jalrinor.UI {
	/// <summary>
	/// Short on-screen notes, posted as UIToastEvent.
	/// </summary>
	public class UIToaster : MonoBehaviour {

		public class UIToastEvent : IEvent {
			public string content;
		}
	}
}
