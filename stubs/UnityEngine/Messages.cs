// Stand-in for the Unity engine's script message dispatch: finds a method by name (private and inherited too) and calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	internal static class Messages {
		static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

		static MethodInfo[] Find(Type type, string name) {
			if (cache.TryGetValue((type, name), out MethodInfo[] found)) return found;
			var list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1 && !list.Exists(o => o.GetBaseDefinition() == m.GetBaseDefinition()))
						list.Add(m);
			found = list.ToArray();
			cache[(type, name)] = found;
			return found;
		}

		static MethodInfo Pick(Type type, string name, object arg, bool hasArg) {
			MethodInfo none = null, one = null;
			foreach (MethodInfo m in Find(type, name)) {
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0) {
					if (none == null) none = m;
				} else if (one == null) {
					Type pt = ps[0].ParameterType;
					if (arg == null ? !pt.IsValueType : pt.IsInstanceOfType(arg)) one = m;
				}
			}
			return hasArg ? one ?? none : none;
		}

		// Calls the method; returns its result, or null when there's none. A method returning IEnumerator is not started here.
		internal static object Invoke(Component target, string name, object arg, bool hasArg) {
			MethodInfo m = Pick(target.GetType(), name, arg, hasArg);
			if (m == null) return null;
			object[] args = m.GetParameters().Length == 0 ? new object[0] : new[] { arg ?? Default(m.GetParameters()[0].ParameterType) };
			try {
				return m.Invoke(target, args) ?? m;
			} catch (TargetInvocationException e) {
				Debug.LogException(e.InnerException);
				return m;
			}
		}

		static object Default(Type t) {
			return t.IsValueType ? Activator.CreateInstance(t) : null;
		}

		// Calls a message as the engine would: a method returning IEnumerator runs as a coroutine. Returns whether it was found.
		internal static bool Call(Component target, string name, object arg = null, bool hasArg = false) {
			object r = Invoke(target, name, arg, hasArg);
			if (r is IEnumerator e && target is MonoBehaviour mb) Engine.StartCoroutine(mb, e, name);
			return r != null;
		}
	}
}
