/*
 * Shows help entries in a paging gallery. Init loads every Help row through YxThreadHandler, and
 * its callback installs the items, starts the ResetC coroutine and scrolls to the first page. Each
 * page change becomes a HelpUpdateContent command for the matching entry.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalrinor;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.UI;


public class HelpAdapter : AbsUIGalleryAdapter<Help>
{
	private void Start()
	{
		Init ();
	}

	/// <summary>
	/// Run takes one delegate that produces the list and a second that receives it. The page
	/// handler is attached before the load begins.
	/// </summary>
	public void Init ()
	{
		this.uiGallery.onPageChange += new AbsUIGallery.OnPageChange (OnPageChange);
		YxThreadHandler.GetInstance().Run<List<Help>>(
			delegate() 
			{ 
				return BoxingSqlite.GetInstance().SelectAll<Help>(); 
			},
			delegate(List<Help> obj) 
			{
				this.Items = obj;
				base.StartCoroutine(this.ResetC());
				this.uiGallery.ScrollTo(0);
			}
		);
	}

	public override void ResetView (int index, GameObject view)
	{
		base.ResetView (index, view);
	
		view.GetComponent<UIHelpItem>().uiGallery = this.uiGallery;
		view.GetComponent<UIGalleryItem>().uiGallery = this.uiGallery;
		view.GetComponent<UIAnchor>().uiCamera = this.uiCamera;
		view.GetComponent<UIStretch>().uiCamera = this.uiCamera;
	
		var item = GetItem (index);
		var uiHead = view.GetComponent<UISprite>();
		uiHead.atlas = NGUIRes.GetAtlas(item.Icon);
		uiHead.spriteName = NGUIRes.GetSpriteName(item.Icon);
	}

	public override GameObject newView ()
	{
		var result = Jalrinor.Res.ResManager.Instantiate<GameObject> ("Prefabs/UI/help_item");
		result.transform.localScale = Vector3.one;
		return result;
	}

	public void OnPageChange (int index)
	{ 
		int i;
		// Wraps an index that is at most one count past either end: with 5 items, -1 maps to 4, 5
		// maps to 0, and 3 stays 3.
		if (index < 0) {
			i = index + this.GetItemCount();
		} else {
			i = (index >= this.GetItemCount()) ? index - this.GetItemCount() : index;
		};

		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new HelpUpdateContent(this.GetItem(i)));
	}
}
