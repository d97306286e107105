// Stand-in for the Unity engine's player loop (no Unity type): the frames, scenes and prefabs the host drives.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Engine {
		// What to make when a scene of that name loads; a scene holds nothing unless the host hands it something.
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		// What to put on the template that Resources.Load makes for that path (a prefab is blank otherwise).
		public static readonly Dictionary<string, Action<GameObject>> Prefabs = new Dictionary<string, Action<GameObject>>();
		// Raised after a level has loaded, with its name.
		public static event Action<string> SceneLoaded;

		public static bool QuitRequested { get; private set; }

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Animation> animations = new List<Animation>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Object> doomed = new List<Object>();
		static string pendingLevel;
		static AsyncOperation pendingOp;
		static readonly Dictionary<string, int> levelIndex = new Dictionary<string, int>();

		sealed class Invocation {
			internal MonoBehaviour owner;
			internal string method;
			internal float due, repeat;
		}

		// --- the host's controls ---

		// One frame: pending Starts, Update, coroutines, Invoke timers, animations, LateUpdate, end-of-frame coroutines,
		// the destroys asked for, then a requested level load.
		public static void Step() {
			// This stub sends no FixedUpdate message, whereas Unity sends it at fixed time steps
			// alongside Update.
			Time.frameCount++;
			Time.time += Time.deltaTime;
			Time.unscaledTime += Time.unscaledDeltaTime;
			Input.NextFrame();

			MonoBehaviour[] live = behaviours.ToArray();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && Running(mb)) {
					mb.started = true;
					Messages.Call(mb, "Start");
				}
			foreach (MonoBehaviour mb in live)
				if (mb.started && Running(mb)) Messages.Call(mb, "Update");
			RunCoroutines(false);
			RunInvokes();
			foreach (Animation a in animations.ToArray())
				if (a.enabled && !a.destroyed && a.gameObject.activeInHierarchy) a.Tick(Time.deltaTime);
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && Running(mb)) Messages.Call(mb, "LateUpdate");
			RunCoroutines(true);

			Object[] due = doomed.ToArray();
			doomed.Clear();
			foreach (Object d in due) DestroyNow(d);
			if (pendingLevel != null) LoadNow();
		}

		public static void Run(int frames) {
			for (int i = 0; i < frames && !QuitRequested; i++) Step();
		}

		// For tests: every object goes at once (no messages), time starts again, nothing is pending.
		public static void Reset(bool forgetBuilders = false) {
			foreach (GameObject go in objects) {
				go.destroyed = true;
				foreach (Component c in go.components) c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			animations.Clear();
			coroutines.Clear();
			invokes.Clear();
			doomed.Clear();
			pendingLevel = null;
			pendingOp = null;
			levelIndex.Clear();
			Resources.loaded.Clear();
			PlayerPrefs.Forget();
			Input.Clear();
			Time.time = Time.unscaledTime = 0f;
			Time.frameCount = 0;
			Time.timeScale = 1f;
			Application.loadedLevelName = "";
			Application.loadedLevel = 0;
			QuitRequested = false;
			if (forgetBuilders) {
				Scenes.Clear();
				Prefabs.Clear();
				SceneLoaded = null;
			}
		}

		// --- objects ---

		static bool Running(MonoBehaviour mb) {
			return !mb.destroyed && mb.enabled && mb.owner != null && mb.owner.activeInHierarchy;
		}

		internal static void Register(GameObject go) {
			objects.Add(go);
		}

		internal static void Register(Component c) {
			if (c is MonoBehaviour mb) behaviours.Add(mb);
			else if (c is Animation a) animations.Add(a);
		}

		// An object put under a prefab template becomes part of the template: out of the scene, no messages.
		internal static void MakePrefab(GameObject go) {
			go.isPrefab = true;
			objects.Remove(go);
			foreach (Component c in go.components) {
				if (c is MonoBehaviour mb) {
					behaviours.Remove(mb);
					StopCoroutines(mb, r => true);
					invokes.RemoveAll(i => i.owner == mb);
				}
				if (c is Animation a) animations.Remove(a);
			}
			foreach (Transform t in go.transform.children) MakePrefab(t.gameObject);
		}

		internal static IEnumerable<GameObject> LiveObjects() {
			return objects.ToArray();
		}

		internal static void Wake(MonoBehaviour mb) {
			if (!mb.awoken) {
				mb.awoken = true;
				Messages.Call(mb, "Awake");
			}
			if (mb.enabled && !mb.destroyed && mb.owner.activeInHierarchy) Messages.Call(mb, "OnEnable");
		}

		// The object's activity in the hierarchy changed; so did that of its children that are active themselves.
		internal static void ActivationChanged(GameObject go, bool now) {
			ActivationChangedSingle(go, now);
			foreach (Transform c in go.transform.children.ToArray())
				if (c.gameObject.activeFlag && !c.destroyed) ActivationChanged(c.gameObject, now);
		}

		internal static void ActivationChangedSingle(GameObject go, bool now) {
			if (go.isPrefab) return;
			foreach (Component c in go.components.ToArray()) {
				if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
				if (now) Wake(mb);
				else if (mb.awoken) {
					if (mb.enabled) Messages.Call(mb, "OnDisable");
					StopCoroutines(mb, r => true);
				}
			}
		}

		internal static void QueueDestroy(Object obj) {
			doomed.Add(obj);
		}

		internal static void DestroyNow(Object obj) {
			if (obj.destroyed) return;
			if (obj is GameObject go) {
				foreach (Transform c in go.transform.children.ToArray()) DestroyNow(c.gameObject);
				bool active = go.activeInHierarchy;
				foreach (Component c in go.components.ToArray()) Remove(c, active);
				go.destroyed = true;
				go.transform.parent?.children.Remove(go.transform);
				objects.Remove(go);
			} else if (obj is Component c) {
				// Destroying a Transform here destroys its whole object. Unity refuses to destroy
				// a Transform and logs an error telling you to destroy the game object instead.
				if (c is Transform) {
					DestroyNow(c.owner);
					return;
				}
				Remove(c, c.owner != null && c.owner.activeInHierarchy);
				c.owner?.components.Remove(c);
			} else obj.destroyed = true;
		}

		static void Remove(Component c, bool active) {
			if (c.destroyed) return;
			if (c is MonoBehaviour mb) {
				if (mb.awoken && active && mb.enabled) Messages.Call(mb, "OnDisable");
				mb.destroyed = true;
				if (mb.awoken) Messages.Call(mb, "OnDestroy");
				behaviours.Remove(mb);
				StopCoroutines(mb, r => true);
				invokes.RemoveAll(i => i.owner == mb);
			}
			if (c is Animation a) animations.Remove(a);
			c.destroyed = true;
		}

		// --- coroutines ---

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName) {
			var co = new Coroutine(owner, routine, methodName);
			if (owner.destroyed || owner.owner == null || !owner.owner.activeInHierarchy) {
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				co.done = true;
				return co;
			}
			if (co.Advance()) coroutines.Add(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which) {
			foreach (Coroutine c in coroutines.ToArray())
				if (c.owner == owner && which(c)) {
					c.done = true;
					coroutines.Remove(c);
				}
		}

		static void RunCoroutines(bool endOfFrame) {
			foreach (Coroutine c in coroutines.ToArray()) {
				if (c.done) {
					coroutines.Remove(c);
					continue;
				}
				if (!c.Ready(endOfFrame)) continue;
				if (!c.Advance()) coroutines.Remove(c);
			}
		}

		// --- Invoke ---

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat) {
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + delay, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method) {
			invokes.RemoveAll(i => i.owner == owner && (method == null || i.method == method));
		}

		static void RunInvokes() {
			foreach (Invocation i in invokes.ToArray()) {
				if (i.due > Time.time || !invokes.Contains(i) || !i.owner.owner.activeInHierarchy) continue;
				if (i.repeat > 0f) i.due += i.repeat;
				else invokes.Remove(i);
				Messages.Call(i.owner, i.method);
			}
		}

		// --- levels ---

		internal static AsyncOperation RequestLoad(string name) {
			pendingLevel = name;
			pendingOp = new AsyncOperation();
			return pendingOp;
		}

		static void LoadNow() {
			string name = pendingLevel;
			AsyncOperation op = pendingOp;
			pendingLevel = null;
			pendingOp = null;
			// Even a name with no builder in Scenes loads in this stub, as an empty scene after
			// every root not kept on load has gone. Unity instead logs an error for a level that
			// is not in the build settings and loads nothing.
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			// Unity gives a level its build-settings index, but here the index is the order in
			// which names are first loaded. For example, loading "Menu" and then "Game" gives 0
			// and 1, and loading "Menu" again gives 0 once more.
			if (!levelIndex.ContainsKey(name)) levelIndex[name] = levelIndex.Count;
			Application.loadedLevelName = name;
			Application.loadedLevel = levelIndex[name];
			if (Scenes.TryGetValue(name, out Action build)) {
				try {
					build();
				} catch (Exception e) {
					Debug.LogException(e);
				}
			}
			op.progress = 1f;
			op.isDone = true;
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.awoken && !mb.destroyed) Messages.Call(mb, "OnLevelWasLoaded", Application.loadedLevel, true);
			SceneLoaded?.Invoke(name);
		}

		internal static void Quit() {
			if (QuitRequested) return;
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed) Messages.Call(mb, "OnApplicationQuit");
			QuitRequested = true;
		}

		// For the host: tells every behaviour that the application paused or resumed.
		public static void Pause(bool paused) {
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (!mb.destroyed) Messages.Call(mb, "OnApplicationPause", paused, true);
		}
	}
}
