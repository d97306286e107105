// Stand-in for the Unity engine's serializer: a new component's serialized lists, arrays and [Serializable] fields aren't null.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	internal static class Serializer {
		internal static void FillDefaults(object target) {
			Fill(target, 0);
		}

		static void Fill(object target, int depth) {
			for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType) {
				if (t.Assembly == typeof(Serializer).Assembly && t.Namespace == "UnityEngine") break;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeFieldAttribute), false))) continue;
					if (f.GetValue(target) != null) continue;
					object v = Make(f.FieldType, depth);
					if (v != null) f.SetValue(target, v);
				}
			}
		}

		static object Make(Type type, int depth) {
			if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(type);
			// Nested [Serializable] objects are made only down to depth 5, while Unity's
			// serializer stops at a depth of 10.
			if (depth < 5 && type.IsClass && !type.IsAbstract && type.IsSerializable && !typeof(Object).IsAssignableFrom(type)
				&& !typeof(Delegate).IsAssignableFrom(type) && type.Assembly != typeof(object).Assembly && !type.IsGenericType
				&& type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null) {
				object o = Activator.CreateInstance(type, true);
				Fill(o, depth + 1);
				return o;
			}
			return null;
		}
	}
}
