/*
 * Lists rage punches in a gallery and lets the player buy or equip them. Init loads all RagePunch
 * rows and rebuilds the views. ResetView draws each entry in one of three states, based on
 * ownership and the equipped check made through the SkillPunchAdapter. A click equips an owned
 * punch or starts a store purchase with this adapter as listener, and OnBuy equips the bought
 * punch on success.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalrinor.Excel.Json;
using Jalrinor.UI;
using Jalrinor;
using Jalrinor.Stores;
using Jalrinor.Events;
using Jalrinor.Cs;
using Jalrinor.Boxing.Stores;
using Jalrinor.Boxing.Achievements;

public class PunchAdapter : AbsUIGalleryAdapter<RagePunch> ,StoreListener
{
	/// <summary>
	/// Found by name in the pool during Init; it gives access to the player whose punch is
	/// equipped.
	/// </summary>
	private SkillPunchAdapter spAdapter;
	/// <summary>
	/// The punch awaiting a store result. It is set on a buy click and cleared once OnBuy equips
	/// it.
	/// </summary>
	private RagePunch buyProp;

	private void Start()
	{
		Init ();
	}

	/// <summary>
	/// With show true, the gallery is activated before the reset so the views are built while
	/// active. With show false, it is reset first, then deactivated and its panel disabled.
	/// </summary>
	public void Init( bool show = false )
	{
		// Looked up before the items arrive in the callback, which may run at once; ResetView and
		// Equip rely on it.
		this.spAdapter = GameObjectPool.GetInstance().FindComponent<SkillPunchAdapter>("SkillPunch");

		YxThreadHandler.GetInstance().Run<List<RagePunch>>(
			delegate() { 
				return BoxingSqlite.GetInstance().SelectAll<RagePunch>(); 
			},
			delegate(List<RagePunch> obj) {

				if( show )
				{
					uiGallery.gameObject.SetActiveRecursively(show);
				}

				this.Items = obj;
				this.Reset( false );

				if( !show )
				{
					uiGallery.gameObject.SetActiveRecursively(show);
					panel.enabled = false;
				}
			}
		);
	}

	public override void ResetView (int index, GameObject view)
	{
		base.ResetView (index, view);
		this.SetChildCamera (view, this.uiCamera);
		view.GetComponent<UISkillItem> ().uiGallery = this.uiGallery;
		RagePunch item = this.GetItem (index);
		view.GetComponent<UIStretch> ().uiCamera = this.uiCamera;
		UISprite uiState = Jalrinor.Components.ComponentHelper.GetChild<UISprite> (view, "btn31");
		UIImageButton uiImgBtn = Jalrinor.Components.ComponentHelper.GetChild<UIImageButton> (view, "btn31");
		UILabel uiItemLabel = Jalrinor.Components.ComponentHelper.GetChild<UILabel>(view, "txt31");
		UILabel uiItemDescriptionLabel = Jalrinor.Components.ComponentHelper.GetChild<UILabel>(view, "txt32");
		UILabel uiPriceLabel = Jalrinor.Components.ComponentHelper.GetChild<UILabel>(view, "txt50");
		UILabel uiLevel = Jalrinor.Components.ComponentHelper.GetChild<UILabel>(view, "txt51");
		UISprite uiHead = Jalrinor.Components.ComponentHelper.GetChild<UISprite>(view, "skill101");
		uiHead.atlas = NGUIRes.GetAtlas (item.Icon);
		uiHead.spriteName = NGUIRes.GetSpriteName (item.Icon);
		uiHead.enabled = true;

		var frame = Jalrinor.Components.ComponentHelper.GetChild<UISprite> (view, "frame71");
		frame.enabled = true;

		uiItemLabel.text = item.Name;
		uiItemDescriptionLabel.text = item.Description;
		uiItemLabel.enabled = true;
		uiItemDescriptionLabel.enabled = true;

		// Equipped: the equipped sprite fills every button state, and the price, level and
		// currency icons are hidden.
		if (item.Own && spAdapter.PlayerInfo.Equiped (item)) {
			
			Jalrinor.Components.ComponentHelper.GetChild<UISprite>(view, "coin11").enabled = false;
			Jalrinor.Components.ComponentHelper.GetChild<UISprite>(view, "money11").enabled = false;
			
			uiPriceLabel.enabled = false;
			uiLevel.enabled = false;
			
			uiState.atlas = NGUIRes.GetAtlas ("UI/Public_02.equipped_01");
			uiState.spriteName = NGUIRes.GetSpriteName ("UI/Public_02.equipped_01");
			uiState.enabled = true;
			uiImgBtn.normalSprite = uiState.spriteName;
			uiImgBtn.hoverSprite = uiState.spriteName;
			uiImgBtn.pressedSprite = uiState.spriteName;
			uiImgBtn.disabledSprite = uiState.spriteName;

		} else if( item.Own ) {

			// Owned but not equipped: the level shows and the price stays hidden.
			uiPriceLabel.enabled = false;
			uiLevel.enabled = true;
			
			uiState.atlas = NGUIRes.GetAtlas ("UI/Public_03.button_09_9@37,17,134,30");
			uiState.spriteName = NGUIRes.GetSpriteName ("UI/Public_03.button_09_9@37,17,134,30");
			uiState.enabled = true;
			uiImgBtn.normalSprite = uiState.spriteName;
			uiImgBtn.hoverSprite = uiState.spriteName + "_pressed";
			uiImgBtn.pressedSprite = uiState.spriteName + "_pressed";
			uiImgBtn.disabledSprite = uiState.spriteName + "_pressed";
			
			Jalrinor.Components.ComponentHelper.GetChild<UISprite>(view, "coin11").enabled = false;
			Jalrinor.Components.ComponentHelper.GetChild<UISprite>(view, "money11").enabled = false;

		}else{
			// Not owned: the price shows with a coin or bucks icon chosen by Currency. Any other
			// currency leaves both icons in whatever state the reused view had.
			uiState.atlas = NGUIRes.GetAtlas ("UI/Public_02.button_10_9@48,18,131,35");
			uiState.spriteName = NGUIRes.GetSpriteName ("UI/Public_02.button_10_9@48,18,131,35");
			uiState.enabled = true;
			uiImgBtn.normalSprite = uiState.spriteName;
			uiImgBtn.hoverSprite = uiState.spriteName + "_pressed";
			uiImgBtn.pressedSprite = uiState.spriteName + "_pressed";
			uiImgBtn.disabledSprite = uiState.spriteName + "_pressed";

			uiPriceLabel.enabled = true;
			uiLevel.enabled = false;
			uiPriceLabel.text = item.NumCurrency.ToString ();
			switch (item.Currency) {
			case "Coins":
				Jalrinor.Components.ComponentHelper.GetChild<UISprite>(view, "coin11").enabled = true;
				Jalrinor.Components.ComponentHelper.GetChild<UISprite>(view, "money11").enabled = false;
				break;
			case "Bucks":
				Jalrinor.Components.ComponentHelper.GetChild<UISprite>(view, "coin11").enabled = false;
				Jalrinor.Components.ComponentHelper.GetChild<UISprite>(view, "money11").enabled = true;
				break;
			}
		}

		// Listeners are cleared first, so a reused view fires only one click handler, for its
		// current item.
		var nationCheckButton = Jalrinor.Components.ComponentHelper.GetChild<NGUIClick>(view, "btn31");
		nationCheckButton.obj = item;
		nationCheckButton.ClearListener();
		nationCheckButton.onClick += this.OnItemClick;
	}

	public override GameObject newView ()
	{
		var result = Jalrinor.Res.ResManager.Instantiate<GameObject> ("Prefabs/UI/punch_item");
		result.transform.localScale = Vector3.one;
		return result;
	}
	
	private void OnItemClick (GameObject go, object obj)
	{
		RagePunch item = (RagePunch)obj;
		// A purchase only starts here and its result arrives through OnBuy. The Reset below
		// redraws the list in either case.
		if (item.Own) {
			Equip (item);
		} else {
				this.buyProp = item;

				BoxingStore.GetInstance().Buy(item,this);
		}
		Reset ();
	}
	
	private void Equip(RagePunch item)
	{
		// This needs spAdapter from Init. After UID is stored as the boxer's PowerPunch, the boxer
		// is cast to Player to save it, and then SkillPunchEvent is posted.
		this.spAdapter.PlayerInfo.boxer.PowerPunch = item.UID;
		BoxingSqlite.GetInstance().InsertOrUpdate<Player>(this.spAdapter.PlayerInfo.boxer as Player);
		SkillPunchEvent skillEvent = new SkillPunchEvent();
		EventManager.GetInstance().Post(skillEvent);
	}

	/// <summary>
	/// Only SUCCESS is handled: it plays the purchase sound, equips and clears the pending punch,
	/// redraws the list and adds one to the rage punch purchase count. Other statuses do nothing
	/// and leave buyProp set until the next buy click replaces it.
	/// </summary>
	public void OnBuy( BuyStatus buyStatus )
	{
				//在这购买处理;
				switch( buyStatus )
				{
				case BuyStatus.SUCCESS :
					SoundManager.GetInstance().PlayEffect("fx_purchased");
					if( this.buyProp != null )
					{
						Equip(buyProp);
						this.buyProp = null;
					}
					Reset();

					BoxingAchievement.GetInstance ().ragePunchBuy ++;
					break;
				}

	}


	public void OnUse( UseStatus useStatus )
	{

	}
}
