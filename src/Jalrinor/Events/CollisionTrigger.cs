using UnityEngine;

namespace Jalrinor.Events {
	/// <summary>
	/// On a glove or body trigger collider: posts a CollisionEvent with the collider that was hit.
	/// </summary>
	public class CollisionTrigger : MonoBehaviour {

		public class CollisionEvent : IEvent {
			public GameObject gameObject;
		}

		void OnTriggerEnter(Collider other) {
			EventManager.GetInstance().Post(new CollisionEvent { gameObject = other.gameObject });
		}
	}
}
