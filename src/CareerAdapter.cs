/*
 * Fills a gallery with one card per Career row. Init loads every row through the thread handler,
 * hands the list to the gallery and hides it. ResetView styles each reused card by the row's
 * State. Locked cards route their clicks into a LockedCareerEvent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Jalrinor.UI;
using Jalrinor.Excel.Json;
using Jalrinor.Components;
using Jalrinor.Res;
using Jalrinor.Cs;
using Jalrinor.Events;

public class CareerAdapter : AbsUIGalleryAdapter<Career>
{
    /// <summary>
    /// Each channel is 60/255, a dark gray tint for unavailable careers.
    /// </summary>
    private Color lockedColor = new Color(0.23529412f, 0.23529412f, 0.23529412f);
    
    private void Start()
    {
        Init();
    }

    public void Init()
    {
        SingletonScript<YxThreadHandler>.GetInstance().Run<List<Career>> (() => {
            return BoxingSqlite.GetInstance().SelectAll<Career>();
        }, (obj) => {            
            Items = obj;
            Reset();
            // The gallery object is left inactive after each load.
            uiGallery.gameObject.SetActiveRecursively(false);
        });
    }
    
    public override void ResetView (int index, GameObject view)
    {
        base.ResetView (index, view);
        SetChildCamera(view, uiCamera);
        
        view.GetComponent<UICareerItem>().uiGallery = uiGallery;
        Career item = GetItem (index);
        // Icon holds comma-separated paths: index 0 is the title, 1 the icon before a win and 2
        // the icon after a win, so "t,a,b" on a won career shows "b" with its flash on. A Win row
        // needs three entries and any other row two.
        string[] icons = item.Icon.Split(new char[]{','});
        UISprite careerTitle = ComponentHelper.GetChild<UISprite>(view, "careerTitle");
        careerTitle.atlas = NGUIRes.GetAtlas(icons[0]);
        careerTitle.spriteName = NGUIRes.GetSpriteName(icons[0]);
        
        UISprite careerFlash = ComponentHelper.GetChild<UISprite>(view, "careerIcon/flash");
        UISprite careerIcon = ComponentHelper.GetChild<UISprite>(view, "careerIcon");
                
        // State is stored as text, so it is compared with the enum member's name.
        if(item.State == CareerManager.CareerState.Win.ToString())
        {
            careerIcon.atlas = NGUIRes.GetAtlas(icons[2]);
            careerIcon.spriteName = NGUIRes.GetSpriteName(icons[2]);
            careerFlash.enabled = true;
        }
        else
        {
            careerIcon.atlas = NGUIRes.GetAtlas(icons[1]);
            careerIcon.spriteName = NGUIRes.GetSpriteName(icons[1]);
            careerFlash.enabled = false;
        }
                
        careerIcon.color = item.State == CareerManager.CareerState.Unavailable.ToString() ? lockedColor : Color.white;
        careerTitle.color = item.State == CareerManager.CareerState.Unavailable.ToString() ? lockedColor : Color.white;
        
        GameObject lockedIcon = ComponentHelper.GetChild(view, "careerIcon/locked");
        // The overlay's collider, sprite and active state all follow Unavailable, so only locked
        // cards catch clicks.
        lockedIcon.GetComponent<BoxCollider>().enabled = item.State == CareerManager.CareerState.Unavailable.ToString();
        lockedIcon.GetComponent<UISprite>().enabled = item.State == CareerManager.CareerState.Unavailable.ToString();
        lockedIcon.SetActiveRecursively(item.State == CareerManager.CareerState.Unavailable.ToString());
        NGUIClick nguiClick = ComponentHelper.Get<NGUIClick>(lockedIcon);  
        nguiClick.obj = item;
        // Views are reused, so old listeners are cleared before one is added; otherwise one click
        // would post an event for every earlier binding.
        nguiClick.ClearListener();
        nguiClick.onClick += OnLockClick;
    }
    
    public override GameObject newView ()
    {
        GameObject view = ResManager.Instantiate<GameObject>("Prefabs/UI/career_item");
        view.transform.localScale = Vector3.one;
        return view;
    }
    
    private void OnLockClick(GameObject go, object obj){
        Career career = (Career)obj;
        
        UIHandlerLockedCareer.LockedCareerEvent lockedCareerEvent = new UIHandlerLockedCareer.LockedCareerEvent();
        lockedCareerEvent.career = career;
        EventManager.GetInstance().Post(lockedCareerEvent);
    }
}
