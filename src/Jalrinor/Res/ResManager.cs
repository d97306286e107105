using UnityEngine;

namespace Jalrinor.Res {
	/// <summary>
	/// Loads assets from Resources by path.
	/// </summary>
	public static class ResManager {

		public static T Load<T>(string path) where T : Object {
			return Resources.Load<T>(path);
		}

		/// <summary>
		/// A new copy of the asset at path, or null when there is none.
		/// </summary>
		public static T Instantiate<T>(string path) where T : Object {
			T asset = Load<T>(path);
			return asset == null ? null : (T)Object.Instantiate(asset);
		}
	}
}
