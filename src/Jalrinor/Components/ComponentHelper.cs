using System.Reflection;
using UnityEngine;

namespace Jalrinor.Components {
	/// <summary>
	/// Getting components, adding them where missing.
	/// </summary>
	public static class ComponentHelper {

		/// <summary>
		/// go's T, added when it has none.
		/// </summary>
		public static T Get<T>(this GameObject go) where T : Component {
			T t = go.GetComponent<T>();
			if(t == null) {
				t = go.AddComponent<T>();
			}
			return t;
		}

		/// <summary>
		/// Called on a field that may still be null: go's T, added when it has none.
		/// </summary>
		public static T Get<T>(this T self, GameObject go) where T : Component {
			return Get<T>(go);
		}

		/// <summary>
		/// The child at path under go (inactive ones too), or null.
		/// </summary>
		public static GameObject GetChild(GameObject go, string path) {
			Transform child = go.transform.Find(path);
			return child == null ? null : child.gameObject;
		}

		public static T GetChild<T>(GameObject go, string path) where T : Component {
			GameObject child = GetChild(go, path);
			return child == null ? null : child.GetComponent<T>();
		}

		public static T GetChildOrNew<T>(GameObject go, string path) where T : Component {
			GameObject child = GetChild(go, path);
			return child == null ? null : Get<T>(child);
		}

		/// <summary>
		/// Sets the field or property name of every T under go (go included) to value.
		/// </summary>
		public static void SetPropertyInChildren<T>(GameObject go, string name, object value) where T : Component {
			foreach(T component in go.GetComponentsInChildren<T>(true)) {
				PropertyInfo property = component.GetType().GetProperty(name);
				if(property != null) {
					property.SetValue(component, value, null);
					continue;
				}
				FieldInfo field = component.GetType().GetField(name);
				if(field != null) {
					field.SetValue(component, value);
				}
			}
		}
	}
}
