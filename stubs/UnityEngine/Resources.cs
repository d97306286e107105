// Stand-in for the Unity engine's Resources: text from the Resources/ folder; missing art as blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Resources {
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path) {
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object {
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path, Type systemTypeInstance) {
			string key = systemTypeInstance.FullName + ":" + path;
			if (loaded.TryGetValue(key, out Object o) && o) return o;
			o = Make(path, systemTypeInstance);
			if (o != null) {
				o.name = Path.GetFileName(path);
				loaded[key] = o;
			}
			return o;
		}

		// A prefab is a template GameObject kept out of the scene, filled by Engine.Prefabs[path] if the host gave one.
		static Object Make(string path, Type type) {
			if (type.IsAssignableFrom(typeof(TextAsset))) {
				string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", path);
				foreach (string ext in new[] { ".txt", ".json", ".bytes", "" })
					if (File.Exists(file + ext)) return new TextAsset(File.ReadAllBytes(file + ext));
				if (type == typeof(TextAsset)) return null;
			}
			if (type == typeof(Object) || type == typeof(GameObject)) {
				var go = new GameObject(Path.GetFileName(path), true);
				if (Engine.Prefabs.TryGetValue(path, out Action<GameObject> build)) build(go);
				return go;
			}
			if (typeof(Component).IsAssignableFrom(type)) {
				var go = new GameObject(Path.GetFileName(path), true);
				if (Engine.Prefabs.TryGetValue(path, out Action<GameObject> build)) build(go);
				return go.GetComponent(type) ?? go.AddComponent(type);
			}
			if (type.IsAbstract) return null;
			return (Object)Activator.CreateInstance(type, true);
		}

		// Every object of the type: those in the scene, active or not, then the loaded assets.
		public static Object[] FindObjectsOfTypeAll(Type type) {
			var found = new List<Object>();
			foreach (GameObject go in Engine.LiveObjects()) {
				if (type.IsInstanceOfType(go)) found.Add(go);
				else found.AddRange(go.GetComponents(type));
			}
			foreach (Object o in loaded.Values)
				if (o && type.IsInstanceOfType(o)) found.Add(o);
			return found.ToArray();
		}

		public static AsyncOperation UnloadUnusedAssets() {
			return new AsyncOperation { isDone = true, progress = 1f };
		}
	}
}
