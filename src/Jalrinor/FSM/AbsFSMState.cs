using UnityEngine;

namespace Jalrinor.FSM {

	/// <summary>
	/// A state of an AbsFSMManager, living as a component on its own GameObject.
	/// </summary>
	public abstract class AbsFSMState : MonoBehaviour {

		protected internal bool active;
		protected IFSMManager fsmManager;
		// Set by the manager before OnActive: what ChangeState was given.
		protected internal object info;

		public virtual void OnActive(IFSMManager fsmManager, AbsFSMState predecessor) {
			this.fsmManager = fsmManager;
			active = true;
			OnActiveDone(fsmManager, predecessor);
		}

		public virtual void OnInactive(IFSMManager fsmManager, AbsFSMState infeirior) {
			active = false;
			OnInactiveDone(fsmManager, infeirior);
		}

		public abstract void OnActiveDone(IFSMManager fsmManager, AbsFSMState predecessor);

		public abstract void OnInactiveDone(IFSMManager fsmManager, AbsFSMState infeirior);

		public abstract void OnCreate();

		public abstract void OnDestroy();
	}
}
