using System;
using System.Collections.Generic;

namespace Jalrinor.Events {
	/// <summary>
	/// Waits for named subscriptions: Check raises onSubscribingDone once none is pending.
	/// </summary>
	public class Subscribing {

		public event Action onSubscribingDone;

		private List<string> pending = new List<string>();

		public void Subscribe(string name) {
			pending.Add(name);
		}

		public void Check() {
			if(pending.Count == 0 && onSubscribingDone != null) {
				onSubscribingDone();
			}
		}
	}
}
