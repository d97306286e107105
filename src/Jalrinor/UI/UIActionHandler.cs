using System;
using UnityEngine;

namespace Jalrinor.UI {
	/// <summary>
	/// Hands button actions to the registered handlers in turn until one returns true, and button
	/// presses to every onPressed listener.
	/// </summary>
	public class UIActionHandler {

		private static UIActionHandler sInstance;

		public event Func<UIAction, string, UIEvent, bool> onHandleAction;

		public event Action<GameObject, bool> onPressed;

		public static UIActionHandler GetInstance() {
			if(sInstance == null) {
				sInstance = new UIActionHandler();
			}
			return sInstance;
		}

		public void HandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent) {
			if(onHandleAction == null) {
				return;
			}
			foreach(Func<UIAction, string, UIEvent, bool> handler in onHandleAction.GetInvocationList()) {
				// Handlers of destroyed components (left from an earlier scene) are dropped.
				if(IsDestroyed(handler.Target)) {
					onHandleAction -= handler;
					continue;
				}
				if(handler(uiAction, actionValue, uiEvent)) {
					return;
				}
			}
		}

		public void HandlePressed(GameObject button, bool state) {
			if(onPressed == null) {
				return;
			}
			foreach(Action<GameObject, bool> listener in onPressed.GetInvocationList()) {
				if(IsDestroyed(listener.Target)) {
					onPressed -= listener;
					continue;
				}
				listener(button, state);
			}
		}

		private static bool IsDestroyed(object target) {
			UnityEngine.Object owner = target as UnityEngine.Object;
			return !ReferenceEquals(owner, null) && owner == null;
		}
	}
}
