/*
 * Limited-time offer built on AbsLimitedOffer whose show, hide and popup hooks do nothing, and
 * whose RandomTrue check returns true on every call.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;

public class BoxingLimitedOffer : AbsLimitedOffer
{
    public BoxingLimitedOffer()
        : base()
    {
    }

    public override void Show()
    {
    }

    public override void Hide()
    {
    }

    public override void ShowPopup()
    {
    }

    public override void HidePopup()
    {
    }

    public override bool RandomTrue()
    {
        return true;
    }
}
