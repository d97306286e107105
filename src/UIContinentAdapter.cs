using Jalrinor.Res;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;

using Jalrinor.Boxing;

using UnityEngine;

/// <summary>
/// Region picker. Changing the page selects the region and redraws, so the current name is opaque
/// and the others half transparent.
/// </summary>
public class UIContinentAdapter : AbsUIGalleryAdapter<Continents>
{
    void Start()
    {
        Init();
    }

    public void Init()
    {
        // Subscribes once, from Start. Calling Init again would add a second handler.
        uiGallery.onPageChange += OnPageChange;
    }

    public override void ResetView(int index, GameObject view)
    {
        base.ResetView(index, view);

        Continents item = GetItem(index);

        view.GetComponent<AbsUIGalleryItem>().uiGallery = uiGallery;
        view.GetComponent<UIStretch>().uiCamera = uiCamera;
        view.GetComponent<UIAnchor>().uiCamera = uiCamera;

        UILabel nameLabel = view.GetComponent<UILabel>();
        nameLabel.text = item.Name;
        if (index == CurrentIndex)
        {
            nameLabel.alpha = 1.0f;
        }
        else
        {
            nameLabel.alpha = 0.5f;
        }
    }

    public override GameObject newView()
    {
        return ResManager.Instantiate<GameObject>("Prefabs/UI/boxer_continent_item");
    }

    public void OnPageChange(int index)
    {
        // Sends the choice before the redraw: ContinentChoose wraps the index (the gallery passes -1
        // or the count past either end) and stores it, so the redraw highlights that continent.
        Commander.GetInstance().Execute(new ContinentChoose(index));
        Reset();
    }
}
