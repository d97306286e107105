using UnityEngine;

namespace Jalrinor.GameObjects {
	public static class GameObjectHelper {

		/// <summary>
		/// The active object with that name, or a new empty one.
		/// </summary>
		public static GameObject FindOrNew(string name) {
			GameObject go = GameObject.Find(name);
			if(go == null) {
				go = new GameObject(name);
			}
			return go;
		}
	}
}
