using UnityEngine;

namespace Jalrinor.UI {
	/// <summary>
	/// A scene's button handler: registered with the UIActionHandler when it wakes.
	/// </summary>
	public abstract class UIHandler : MonoBehaviour {

		protected virtual void Awake() {
			UIActionHandler.GetInstance().onHandleAction += OnHandleAction;
		}

		/// <summary>
		/// True when the action was handled, which stops it going to further handlers.
		/// </summary>
		protected abstract bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent);
	}
}
