/*
 * Reset walks Items, asking GetOrNewView for one view per index and letting ResetView fill it,
 * then trims the views beyond the item count. Next and Last move CurrentIndex without wrapping, so
 * stepping past either end of Items throws.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Jalrinor.UI {
	/// <summary>
	/// Binds a list of items to views made by newView under GetTransform(); views are reused across
	/// resets, and surplus ones are destroyed.
	/// </summary>
	public abstract class AbsListAdapter<T> : MonoBehaviour {

		private List<GameObject> views = new List<GameObject>();

		public List<T> Items { get; set; }

		public int CurrentIndex { get; set; }

		public abstract GameObject newView();

		public virtual Transform GetTransform() {
			return transform;
		}

		public T GetItem(int index) {
			return Items[index];
		}

		public int GetItemCount() {
			return Items == null ? 0 : Items.Count;
		}

		public virtual void ResetView(int index, GameObject view) {
		}

		public virtual void Reset() {
			for(int i = 0; i < GetItemCount(); i++) {
				ResetView(i, GetOrNewView(i));
			}
			// Views are trimmed from the end: with 5 views and 3 items, index 4 and then index 3
			// are destroyed.
			while(GetViewCount() > GetItemCount()) {
				RemoveView(GetViewCount() - 1);
			}
		}

		/// <summary>
		/// Runs Reset at once, so it can be started as a coroutine.
		/// </summary>
		public IEnumerator ResetC() {
			Reset();
			yield break;
		}

		public virtual T Next() {
			CurrentIndex++;
			return GetItem(CurrentIndex);
		}

		public virtual T Last() {
			CurrentIndex--;
			return GetItem(CurrentIndex);
		}

		public GameObject GetOrNewView(int index) {
			while(views.Count <= index) {
				GameObject view = newView();
				view.transform.parent = GetTransform();
				// Setting parent keeps the world scale, so the local scale is reset to one here.
				view.transform.localScale = Vector3.one;
				views.Add(view);
			}
			return views[index];
		}

		public int GetViewCount() {
			return views.Count;
		}

		public void RemoveView(int index) {
			Destroy(views[index]);
			views.RemoveAt(index);
		}
	}
}
