/*
 * Fills a grid with nation icons and turns a tap on one into a NewNation command, storing the
 * choice in nation.
 */
using UnityEngine;
using Jalrinor;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.UI;


public class NationAdapter : UIGridAdapter<Nations>
{
	public Nations nation;

	public override void ResetView (int index, GameObject view)
	{
		var item = GetItem (index);

		view.GetComponent<UIStretch>().uiCamera = this.uiCamera;

		var uiIcon = view.GetComponent<UISprite> ();
		uiIcon.atlas = NGUIRes.GetAtlas (item.Icon);
		uiIcon.spriteName = NGUIRes.GetSpriteName (item.Icon);
		// The icon is switched on only while the adapter's own GameObject is active.
		if (this.GetTransform().gameObject.active) {
			uiIcon.enabled = true;
		}

		var nationCheckButton = view.GetComponent<NGUIClick>();
		nationCheckButton.obj = item;
		// Listeners are cleared first, so a view that is reset again keeps a single click handler.
		nationCheckButton.ClearListener();
		nationCheckButton.onClick += this.OnClick;
	}

	public override GameObject newView ()
	{
		return Jalrinor.Res.ResManager.Instantiate<GameObject> ("Prefabs/UI/nation_item");
	}

	void OnClick (GameObject go, object obj)
	{
		Nations item = (Nations)obj;
		this.nation = item;
		SingletonScript<Commander>.GetInstance().Execute(new NewNation(item));
	}
}
