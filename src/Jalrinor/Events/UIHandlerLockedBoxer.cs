using UnityEngine;
using Jalrinor.UI;

namespace Jalrinor.Events {
	/// <summary>
	/// The locked-boxer popup's handler; a tap on a locked boxer posts LockedBoxerEvent, and the
	/// retiring popup posts it with close set. "btn_lockedboxer" buys the boxer; when the balance
	/// is short the store's not-enough event opens that currency's screen.
	/// </summary>
	public class UIHandlerLockedBoxer : UIHandler {

		public class LockedBoxerEvent : IEvent {
			public BoxerInfo boxerInfo;
			public bool close;
		}

		private BoxerInfo boxerInfo;

		void Start() {
			EventManager.GetInstance().Register<LockedBoxerEvent>(OnLockedBoxerEvent);
		}

		void OnDestroy() {
			EventManager.GetInstance().Unregister<LockedBoxerEvent>(OnLockedBoxerEvent);
		}

		protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent) {
			switch(uiEvent.name) {
			case "btn_lockedboxer":
				BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.BoxerLocked);
				if(BoxingSqlite.GetInstance().Buy(boxerInfo.boxer)) {
					SoundManager.GetInstance().PlayEffect("fx_purchased");
					Commander.GetInstance().Execute(new UnlockPlayer());
				}
				return true;
			case "close_lockedboxer":
				BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.BoxerLocked);
				return true;
			}
			return false;
		}

		private void OnLockedBoxerEvent(LockedBoxerEvent lockedBoxerEvent) {
			if(lockedBoxerEvent.close) {
				Commander.GetInstance().Execute(new LockedBoxerShow(false, true));
			} else {
				boxerInfo = lockedBoxerEvent.boxerInfo;
				BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.BoxerLocked);
				Commander.GetInstance().Execute(new LockedBoxerShow(true, true));
			}
		}
	}
}
