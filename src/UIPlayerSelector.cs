/*
 * List selector of BoxerInfo entries loaded from BoxingSqlite through YxThreadHandler.Run. Items
 * is assigned in the second callback, using the first callback's result.
 */
using UnityEngine;
using Jalrinor.UI ;
using Jalrinor.Cs;

public class UIPlayerSelector : AbsListSelector<BoxerInfo> {
	public int playerIndex ;


	void Awake () {
		YxThreadHandler handler = SingletonScript<YxThreadHandler>.GetInstance () ;
		handler.Run (() => {
			return BoxingSqlite.GetInstance().GetBoxerInfosWithPlayer();
		} , (obj)=> {
			this.Items = obj ;
		});
		

		
	}

	public BoxerInfo SetCurrent(BoxerInfo boxerInfo) {
		
		// Matches by boxer UID and the last match wins. With no match, currentIndex stays as it
		// was.
		for(int i=0;i<Items.Count;i++) {
			if(this.GetItem(i).boxer.UID.Equals(boxerInfo.boxer.UID)) {
				currentIndex = i ;
			}
		}
		return Current();
		
	}
}
