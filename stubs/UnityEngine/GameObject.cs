// Stand-in for the Unity engine's GameObject: components, activity, lookups and messages.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool activeFlag = true;
		internal bool keepOnLoad;
		internal bool isPrefab;
		readonly Transform tr;

		public GameObject() : this("New Game Object") {
		}

		public GameObject(string name) : this(name, false) {
		}

		public GameObject(string name, params Type[] components) : this(name, false) {
			foreach (Type t in components) AddComponent(t);
		}

		internal GameObject(string name, bool prefab) {
			this.name = name;
			isPrefab = prefab;
			tr = new Transform();
			tr.owner = this;
			components.Add(tr);
			if (!prefab) Engine.Register(this);
		}

		public Transform transform {
			get { return tr; }
		}

		/// <summary>
		/// Any int is stored here, whereas Unity only accepts layers 0 to 31 and logs an error
		/// otherwise.
		/// </summary>
		public int layer { get; set; }

		/// <summary>
		/// Any string is accepted as a tag in this stub, whereas Unity throws for a tag that is not
		/// defined in the project.
		/// </summary>
		public string tag { get; set; } = "Untagged";

		public bool activeInHierarchy {
			get {
				if (destroyed) return false;
				for (Transform t = tr; t != null; t = t.parent)
					if (!t.gameObject.activeFlag) return false;
				return true;
			}
		}

		// Unity 3's flag: reads whether the object is live in the scene; writing sets this object only.
		public bool active {
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value) {
			if (activeFlag == value || destroyed) return;
			bool was = activeInHierarchy;
			activeFlag = value;
			bool now = activeInHierarchy;
			if (was != now) Engine.ActivationChanged(this, now);
		}

		public void SetActiveRecursively(bool state) {
			var all = new List<GameObject>();
			Collect(tr, all);
			bool[] was = all.ConvertAll(g => g.activeInHierarchy).ToArray();
			foreach (GameObject g in all) g.activeFlag = state;
			for (int i = 0; i < all.Count; i++)
				if (was[i] != all[i].activeInHierarchy) Engine.ActivationChangedSingle(all[i], !was[i]);
		}

		static void Collect(Transform t, List<GameObject> into) {
			into.Add(t.gameObject);
			foreach (Transform c in t.children.ToArray()) Collect(c, into);
		}

		// --- legacy shortcuts ---

		public Animation animation {
			get { return GetComponent<Animation>(); }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		// --- components ---

		public T AddComponent<T>() where T : Component {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType) {
			// On an object that is already destroyed this stub returns null, whereas Unity throws
			// a MissingReferenceException.
			if (destroyed) return null;
			if (componentType == typeof(Transform)) return tr;
			foreach (RequireComponentAttribute r in componentType.GetCustomAttributes(typeof(RequireComponentAttribute), true))
				if (GetComponent(r.required) == null) AddComponent(r.required);
			var c = (Component)Activator.CreateInstance(componentType, true);
			Serializer.FillDefaults(c);
			c.owner = this;
			components.Add(c);
			if (!isPrefab) {
				Engine.Register(c);
				if (c is MonoBehaviour mb && activeInHierarchy) Engine.Wake(mb);
			}
			return c;
		}

		public Component GetComponent(Type type) {
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() {
			return (T)(object)GetComponent(typeof(T));
		}

		public Component[] GetComponents(Type type) {
			return components.FindAll(c => !c.destroyed && type.IsInstanceOfType(c)).ToArray();
		}

		public T[] GetComponents<T>() {
			return Convert<T>(GetComponents(typeof(T)));
		}

		public Component GetComponentInChildren(Type type) {
			Component[] all = GetComponentsInChildren(type, false);
			return all.Length > 0 ? all[0] : null;
		}

		public T GetComponentInChildren<T>() {
			return (T)(object)GetComponentInChildren(typeof(T));
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) {
			var found = new List<Component>();
			Gather(tr, type, includeInactive, found);
			return found.ToArray();
		}

		public T[] GetComponentsInChildren<T>() {
			return GetComponentsInChildren<T>(false);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) {
			return Convert<T>(GetComponentsInChildren(typeof(T), includeInactive));
		}

		static void Gather(Transform t, Type type, bool includeInactive, List<Component> into) {
			if (!includeInactive && !t.gameObject.activeInHierarchy) return;
			into.AddRange(t.gameObject.GetComponents(type));
			foreach (Transform c in t.children.ToArray()) Gather(c, type, includeInactive, into);
		}

		public Component GetComponentInParent(Type type) {
			for (Transform t = tr; t != null; t = t.parent) {
				if (!t.gameObject.activeInHierarchy) continue;
				Component c = t.gameObject.GetComponent(type);
				if (c != null) return c;
			}
			return null;
		}

		public T GetComponentInParent<T>() {
			return (T)(object)GetComponentInParent(typeof(T));
		}

		static T[] Convert<T>(Component[] cs) {
			var r = new T[cs.Length];
			for (int i = 0; i < cs.Length; i++) r[i] = (T)(object)cs[i];
			return r;
		}

		// --- messages ---

		public void SendMessage(string methodName) {
			Send(methodName, null, false, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value) {
			Send(methodName, value, true, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options) {
			Send(methodName, null, false, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options) {
			Send(methodName, value, true, options);
		}

		bool Send(string methodName, object value, bool hasArg, SendMessageOptions options) {
			bool found = false;
			foreach (Component c in components.ToArray())
				if (!c.destroyed && c is MonoBehaviour && Messages.Call(c, methodName, value, hasArg)) found = true;
			if (!found && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
			return found;
		}

		public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool found = false;
			foreach (GameObject g in Descendants(tr, new List<GameObject>()))
				if (g == this || g.activeInHierarchy)
					found |= g.Send(methodName, value, value != null, SendMessageOptions.DontRequireReceiver);
			if (!found && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver on " + name);
		}

		static List<GameObject> Descendants(Transform t, List<GameObject> into) {
			into.Add(t.gameObject);
			foreach (Transform c in t.children.ToArray()) Descendants(c, into);
			return into;
		}

		// --- finding ---

		// Finds an active object by name, or by a "a/b/c" path (a leading '/' anchors it at a root).
		public static GameObject Find(string name) {
			bool rooted = name.StartsWith("/");
			string[] parts = name.TrimStart('/').Split('/');
			foreach (GameObject g in Engine.LiveObjects()) {
				if (!g.activeInHierarchy || g.name != parts[parts.Length - 1]) continue;
				Transform t = g.tr;
				int i = parts.Length - 2;
				for (; i >= 0; i--) {
					t = t.parent;
					if (t == null || t.gameObject.name != parts[i]) break;
				}
				if (i < 0 && (!rooted || t.parent == null)) return g;
			}
			return null;
		}
	}
}
