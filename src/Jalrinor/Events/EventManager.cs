using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Jalrinor.Events {
	/// <summary>
	/// Synchronous publish/subscribe by event type. Handlers run in registration order; handlers
	/// of a base type or interface of the posted event are reached too. Posting, registering and
	/// unregistering from inside a handler are allowed.
	/// </summary>
	public class EventManager {

		private class Entry {
			public Type type;
			public Delegate handler;
			public Action<object> invoke;
		}

		private static EventManager sInstance;

		private List<Entry> entries = new List<Entry>();

		public static EventManager GetInstance() {
			if(sInstance == null) {
				sInstance = new EventManager();
			}
			return sInstance;
		}

		public void Register<T>(Action<T> handler) {
			entries.Add(new Entry { type = typeof(T), handler = handler, invoke = (ev) => handler((T)ev) });
		}

		public void Unregister<T>(Action<T> handler) {
			int index = entries.FindIndex((e) => e.type == typeof(T) && Equals(e.handler, handler));
			if(index >= 0) {
				entries.RemoveAt(index);
			}
		}

		public void Post<T>(T ev) {
			if(ev == null) {
				return;
			}
			foreach(Entry entry in entries.ToArray()) {
				if(!entry.type.IsInstanceOfType(ev) || !entries.Contains(entry)) {
					continue;
				}
				// A handler whose component was destroyed without unregistering is dropped.
				UnityEngine.Object owner = entry.handler.Target as UnityEngine.Object;
				if(!ReferenceEquals(owner, null) && owner == null) {
					entries.Remove(entry);
					continue;
				}
				entry.invoke(ev);
			}
		}

		/// <summary>
		/// Posts after delaySec of game time, timed by a coroutine on host.
		/// </summary>
		public void Post<T>(T ev, float delaySec, MonoBehaviour host) {
			host.StartCoroutine(PostDelay(ev, delaySec));
		}

		private IEnumerator PostDelay<T>(T ev, float delaySec) {
			yield return new WaitForSeconds(delaySec);
			Post(ev);
		}
	}
}
