/*
 * Moves the prop type gallery forward by one entry, then reports completion; ProfileLast steps
 * back.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.UI;

public class ProfileNext : BoxingCommand
{
    public ProfileNext() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        UIGallery gallery = goPool.FindComponent<UIGallery>("prop_type_gallery");
        gallery.Next();

        OnExecuteEnd(commander, obj);
    }
}
