// Stand-in for the Unity engine's Instantiate: copies a GameObject with its children, components and field values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	internal static class Cloner {
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static Object Clone(Object original) {
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null) return CloneAsset(original);

			var map = new Dictionary<Object, Object>();
			var flags = new Dictionary<GameObject, bool>();
			GameObject copy = Copy(source.transform, null, map, flags);
			copy.name = source.name + "(Clone)";
			Transform t = copy.transform;
			t.localPosition = source.transform.position;
			t.localRotation = source.transform.rotation;
			t.localScale = source.transform.localScale;
			foreach (KeyValuePair<Object, Object> kv in map)
				if (kv.Key is Component c && !(c is Transform)) CopyFields(c, kv.Value, c.GetType(), map);
			Activate(t, flags);
			return map[original];
		}

		static Object CloneAsset(Object original) {
			var o = (Object)Activator.CreateInstance(original.GetType(), true);
			CopyFields(original, o, original.GetType(), new Dictionary<Object, Object>());
			o.name = original.name + "(Clone)";
			return o;
		}

		// Builds the copy inactive so that no message runs before every field is in place.
		static GameObject Copy(Transform src, Transform parent, Dictionary<Object, Object> map, Dictionary<GameObject, bool> flags) {
			GameObject s = src.gameObject;
			var g = new GameObject(s.name) { layer = s.layer, tag = s.tag };
			g.activeFlag = false;
			flags[g] = s.activeFlag;
			map[s] = g;
			map[src] = g.transform;
			if (parent != null) g.transform.SetParent(parent, false);
			g.transform.localPosition = src.localPosition;
			g.transform.localRotation = src.localRotation;
			g.transform.localScale = src.localScale;
			foreach (Component c in s.components) {
				if (c is Transform || c.destroyed) continue;
				var n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.owner = g;
				g.components.Add(n);
				Engine.Register(n);
				map[c] = n;
			}
			foreach (Transform child in src.children)
				if (!child.destroyed) Copy(child, g.transform, map, flags);
			return g;
		}

		static void Activate(Transform t, Dictionary<GameObject, bool> flags) {
			foreach (KeyValuePair<GameObject, bool> kv in flags) kv.Key.activeFlag = kv.Value;
			Wake(t);
		}

		static void Wake(Transform t) {
			if (!t.gameObject.activeInHierarchy) return;
			Engine.ActivationChangedSingle(t.gameObject, true);
			foreach (Transform c in t.children.ToArray()) Wake(c);
		}

		/// <summary>
		/// Private fields are copied too, unless marked NonSerialized; Unity's Instantiate copies
		/// only serialized fields (public or SerializeField), so other private fields start at
		/// their defaults there.
		/// </summary>
		static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map) {
			for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(Fields)) {
					if (t == typeof(Component) || f.IsInitOnly || f.IsNotSerialized || Skipped(f.FieldType)) continue;
					if (t == typeof(MonoBehaviour)) continue;
					f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
				}
			}
		}

		static bool Skipped(Type type) {
			if (typeof(Delegate).IsAssignableFrom(type) || typeof(IEnumerator).IsAssignableFrom(type)) return true;
			return type.IsGenericType && type.GetGenericTypeDefinition() != typeof(List<>) && typeof(IEnumerable).IsAssignableFrom(type);
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth) {
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			Type type = v.GetType();
			if (v is Array a) {
				var n = Array.CreateInstance(type.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map, depth + 1), i);
				return n;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
				var n = (IList)Activator.CreateInstance(type);
				foreach (object e in (IList)v) n.Add(CopyValue(e, map, depth + 1));
				return n;
			}
			if (depth < 5 && type.IsClass && type.IsSerializable && type.Assembly != typeof(object).Assembly && !type.IsGenericType) {
				object n = Activator.CreateInstance(type, true);
				CopyFields(v, n, type, map);
				return n;
			}
			return v;
		}
	}
}
