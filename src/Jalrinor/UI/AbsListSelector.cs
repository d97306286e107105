using System.Collections.Generic;
using UnityEngine;

namespace Jalrinor.UI {
	/// <summary>
	/// A list with a current item; Next and Last wrap around.
	/// </summary>
	public abstract class AbsListSelector<T> : MonoBehaviour {

		protected int currentIndex;

		public List<T> Items { get; set; }

		public T GetItem(int index) {
			return Items[index];
		}

		public T Current() {
			return Items[currentIndex];
		}

		public T Goto(int index) {
			currentIndex = index;
			return Current();
		}

		public T Next() {
			return Goto((currentIndex + 1) % Items.Count);
		}

		public T Last() {
			return Goto((currentIndex + Items.Count - 1) % Items.Count);
		}
	}
}
