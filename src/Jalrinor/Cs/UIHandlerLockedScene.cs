using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

namespace Jalrinor.Cs {

	/// <summary>
	/// The locked-ring popup's handler; a tap on a locked ring posts LockedSceneEvent, and the
	/// retiring popup posts it with close set. "btn_lockedring" buys the ring; when the balance is
	/// short the store's not-enough event opens that currency's screen.
	/// </summary>
	public class UIHandlerLockedScene : UIHandler {

		public class LockedSceneEvent : IEvent {
			public Scene scene;
			public bool close;
		}

		private Scene scene;

		void Start() {
			EventManager.GetInstance().Register<LockedSceneEvent>(OnLockedSceneEvent);
		}

		void OnDestroy() {
			EventManager.GetInstance().Unregister<LockedSceneEvent>(OnLockedSceneEvent);
		}

		protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent) {
			switch(uiEvent.name) {
			case "btn_lockedring":
				BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.SceneLocked);
				if(BoxingSqlite.GetInstance().Buy(scene)) {
					SoundManager.GetInstance().PlayEffect("fx_purchased");
					Commander.GetInstance().Execute(new UnlockScene());
				}
				return true;
			case "close_lockedring":
				BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.SceneLocked);
				return true;
			}
			return false;
		}

		private void OnLockedSceneEvent(LockedSceneEvent lockedSceneEvent) {
			if(lockedSceneEvent.close) {
				Commander.GetInstance().Execute(new LockedRingShow(false, true));
			} else {
				scene = lockedSceneEvent.scene;
				BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.SceneLocked);
				Commander.GetInstance().Execute(new LockedRingShow(true, true));
			}
		}
	}
}
