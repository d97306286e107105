using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

namespace Jalrinor.Cs {

	/// <summary>
	/// The locked-career popup's handler; a tap on a locked career posts LockedCareerEvent, and the
	/// retiring popup posts it with close set. "btn_lockedcareer" buys the career (with its boxer
	/// and ring); when the balance is short the store's not-enough event opens that currency's
	/// screen.
	/// </summary>
	public class UIHandlerLockedCareer : UIHandler {

		public class LockedCareerEvent : IEvent {
			public Career career;
			public bool close;
		}

		private Career career;

		void Start() {
			EventManager.GetInstance().Register<LockedCareerEvent>(OnLockedCareerEvent);
		}

		void OnDestroy() {
			EventManager.GetInstance().Unregister<LockedCareerEvent>(OnLockedCareerEvent);
		}

		protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent) {
			switch(uiEvent.name) {
			case "btn_lockedcareer":
				BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.CareerLocked);
				if(BoxingSqlite.GetInstance().Buy(career)) {
					SoundManager.GetInstance().PlayEffect("fx_purchased");
					Commander.GetInstance().Execute(new UnlockCareer());
				}
				return true;
			case "close_lockedcareer":
				BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.CareerLocked);
				return true;
			}
			return false;
		}

		private void OnLockedCareerEvent(LockedCareerEvent lockedCareerEvent) {
			if(lockedCareerEvent.close) {
				Commander.GetInstance().Execute(new LockedCareerShow(false, true));
			} else {
				career = lockedCareerEvent.career;
				BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.CareerLocked);
				Commander.GetInstance().Execute(new LockedCareerShow(true, true));
			}
		}
	}
}
