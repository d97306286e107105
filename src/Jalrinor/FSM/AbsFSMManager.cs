using System;
using System.Collections.Generic;
using UnityEngine;

namespace Jalrinor.FSM {

	/// <summary>
	/// Holds the states by their type name and switches between them.
	/// </summary>
	public abstract class AbsFSMManager : MonoBehaviour, IFSMManager {

		private Dictionary<string, AbsFSMState> states = new Dictionary<string, AbsFSMState>();
		private AbsFSMState current;

		protected virtual void Awake() {
		}

		/// <summary>
		/// Each state gets a child GameObject named after its type.
		/// </summary>
		protected void InitFSMState(params Type[] stateTypes) {
			foreach (Type type in stateTypes) {
				GameObject go = new GameObject(type.Name);
				go.transform.parent = transform;
				AbsFSMState state = (AbsFSMState)go.AddComponent(type);
				states[type.Name] = state;
				state.OnCreate();
			}
		}

		public void ChangeState(string name) {
			ChangeState(name, null);
		}

		/// <summary>
		/// The current state is left first (if still active), then the new one is entered.
		/// </summary>
		public void ChangeState(string name, object info) {
			AbsFSMState next = states[name];
			AbsFSMState previous = current;
			if (previous != null && previous.active) {
				previous.OnInactive(this, next);
			}
			current = next;
			next.info = info;
			next.OnActive(this, previous);
		}
	}
}
