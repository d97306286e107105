using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

namespace Jalrinor.Cs {

	/// <summary>
	/// The locked-career popup's handler; a tap on a locked career posts LockedCareerEvent, and the
	/// retiring popup posts it with close set.
	/// </summary>
	public class UIHandlerLockedCareer : MonoBehaviour {

		public class LockedCareerEvent : IEvent {
			public Career career;
			public bool close;
		}
	}
}
