using UnityEngine;

namespace Jalrinor.UI {
	/// <summary>
	/// A button: its clicks go to the UIActionHandler as uiAction/actionValue with this event,
	/// its presses to UIActionHandler.HandlePressed.
	/// </summary>
	public class UIEvent : MonoBehaviour {

		public UIAction uiAction = UIAction.Click;

		public string actionValue;

		void Awake() {
			UIEventListener.Get(gameObject).onClick += OnClickButton;
			UIEventListener.Get(gameObject).onPress += OnPressButton;
		}

		private void OnClickButton(GameObject button) {
			DoAction();
		}

		private void OnPressButton(GameObject button, bool state) {
			UIActionHandler.GetInstance().HandlePressed(button, state);
		}

		public void DoAction() {
			UIActionHandler.GetInstance().HandleAction(uiAction, actionValue, this);
		}
	}
}
