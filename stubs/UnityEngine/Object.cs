// Stand-in for the Unity engine's Object: names, Instantiate, Destroy, DontDestroyOnLoad, and "destroyed means null".
namespace UnityEngine {
	public class Object {
		string objName = "";
		internal bool destroyed;

		public string name {
			get { return this is Component c && !ReferenceEquals(c.gameObject, null) ? c.gameObject.name : objName; }
			set { if (this is Component c && !ReferenceEquals(c.gameObject, null)) c.gameObject.name = value; else objName = value ?? ""; }
		}

		public override string ToString() {
			return name + " (" + GetType().FullName + ")";
		}

		static bool IsNull(Object o) {
			return ReferenceEquals(o, null) || o.destroyed;
		}

		public static bool operator ==(Object a, Object b) {
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public static implicit operator bool(Object o) {
			return !IsNull(o);
		}

		public override bool Equals(object other) {
			if (other is Object o) return this == o;
			return other == null && destroyed;
		}

		public override int GetHashCode() {
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		// --- destroying ---

		public static void Destroy(Object obj) {
			if (!IsNull(obj)) Engine.QueueDestroy(obj);
		}

		public static void DestroyObject(Object obj) {
			Destroy(obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			if (IsNull(target)) return;
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		// --- copying ---

		public static Object Instantiate(Object original) {
			return Cloner.Clone(original);
		}
	}
}
