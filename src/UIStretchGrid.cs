/*
 * On its first Update, sizes a sibling UIGrid's cells from relativeCellSize through ScreenHelper,
 * copies maxPerLine and repositions the grid. Setting first to true again reruns this once.
 */
using UnityEngine;

public class UIStretchGrid : MonoBehaviour {

	public Vector2 relativeCellSize ;
	public int maxPerLine ;
	public bool first = true ;

	void Update() {
		if(first) {
			first = false ;

			var w = Jalrinor.Screens.ScreenHelper.GetWidth(relativeCellSize.x);
			var h = Jalrinor.Screens.ScreenHelper.GetHeight(relativeCellSize.y);
			var uiGrid =  GetComponent<UIGrid>() ;
			uiGrid.cellWidth = w ;
			uiGrid.cellHeight = h;
			uiGrid.maxPerLine = maxPerLine ;
			uiGrid.Reposition();


		}
	}
}
