/*
 * Drives a paged gallery of prop categories for the boxer profile. Each page view is given the
 * gallery and the camera, and shows the category icon at full opacity on the current page and at
 * half opacity elsewhere. On a page change, the index is wrapped into range, a ProfileChoose
 * command runs, CurrentIndex is updated, the views are redrawn and the category name is logged.
 */
using System;
using UnityEngine;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.Res;
using Jalrinor.Components;
using Object = UnityEngine.Object;

public class UIProfileListAdapter : AbsUIGalleryAdapter<PropsType>
{
    public void Init()
    {
        // Called from Start; each extra call adds one more handler.
        uiGallery.onPageChange += OnPageChange;
    }

    void Start()
    {
        Init();
    }

    public override void ResetView(int index, GameObject view)
    {
        base.ResetView(index, view);
        PropsType propsType = GetItem(index);
        view.GetComponent<UIProfileTypeItem>().uiGallery = uiGallery;
        view.GetComponent<AbsUIGalleryItem>().uiGallery = uiGallery;
        view.GetComponent<UIStretch>().uiCamera = uiCamera;
        view.GetComponent<UIAnchor>().uiCamera = uiCamera;
        UISprite btn = view.GetComponent<UISprite>();
        btn.atlas = NGUIRes.GetAtlas(propsType.Icon);
        btn.spriteName = NGUIRes.GetSpriteName(propsType.Icon);
        // Only the current page is fully opaque; every other page is drawn at alpha 0.5.
        if (index == CurrentIndex)
        {
            btn.alpha = 1f;
        }
        else
        {
            btn.alpha = 0.5f;
        }
    }

    public override GameObject newView()
    {
        GameObject go = ResManager.Instantiate<GameObject>("Prefabs/UI/boxer_profile_type_item");
        return go;
    }
    
    public void OnPageChange(int index)
    {
        // The index wraps by one pass only: with 5 items, -1 becomes 4 and 5 becomes 0, but -6
        // stays at -1.
        if (index < 0)
        {
            index += GetItemCount();
        }
        if (index >= GetItemCount())
        {
            index = index - GetItemCount();
        }
        // The command runs before CurrentIndex changes, and the redraw then uses the new index.
        SingletonScript<Commander>.GetInstance().Execute(new ProfileChoose(index));
        CurrentIndex = index;
        Reset();
        FlurryLogger.Profile_Sub_Display(GetItem(index).Name);
    }
}
