/*
 * Moves the prop type gallery back by one entry, then reports completion; ProfileNext steps
 * forward.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.UI;

public class ProfileLast : BoxingCommand
{
    public ProfileLast() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        UIGallery gallery = goPool.FindComponent<UIGallery>("prop_type_gallery");
        gallery.Last();

        OnExecuteEnd(commander, obj);
    }
}
