/*
 * Selects a prop type on the profile screen and loads that type's props into the item list. It
 * then aims the player camera at the matching body part, plays a pose, and titles the screen with
 * the type name.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Excel;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Jalrinor.UI;
using Jalrinor.Events;

public class ProfileChoose : BoxingCommand
{
    private int index;

    public ProfileChoose(int index) {
        this.index = index;
    }

    public override void Execute(Commander commander, System.Object obj)
    {
        UIProfileListAdapter profileListAdapter = goPool.FindComponent<UIProfileListAdapter>("_UI");
        UIProfileItemListAdapter profileItemListAdapter = goPool.FindComponent<UIProfileItemListAdapter>("_UI");
        // The item list is emptied first so the previous type's props disappear before the new
        // list is set.
        profileItemListAdapter.Clear();
        UIScrollView profilePanel = goPool.FindComponent<UIScrollView>("profilelist");//profilelist is the name mapped in NGUI
        // The index wraps once in each direction: with 10 types, index 10 becomes 0 and -1 becomes
        // 9.
        if(index >= profileListAdapter.GetItemCount()) {
            index -= profileListAdapter.GetItemCount();
        }
        else if(index < 0) {
            index += profileListAdapter.GetItemCount();
        }
        var pt = profileListAdapter.GetItem(index);
        BoxingSqlite boxingSqlite = BoxingSqlite.GetInstance();
        // The loaded props are assigned in the first delegate; the UI work and completion happen
        // only in the callback after it.
        YxThreadHandler.GetInstance().Run<object>(() => {
          profileItemListAdapter.Items = boxingSqlite.GetProps(pt);
          return null;
        }, (result) => {
          profileItemListAdapter.Reset();

          //scroll to first gallery
          profilePanel.SetDragAmount(0, 0, false);

          // Any type not matched below keeps the body camera and the standing idle pose.
          string cameraName = "bodyCamera";
          BoxerUtils.Strategy strategy = BoxerUtils.Strategy.idle_stand;
          switch(pt.Type) {
            case "15_HairColor":
            case "2_Hair":
            case "3_Moustache":
            case "4_Beard":cameraName = "faceCamera"; strategy = BoxerUtils.Strategy.idle_stand; break;
            case "6_Trunks":cameraName = "trunkCamera"; strategy = BoxerUtils.Strategy.idle_stand; break;
            case "7_Shoes":cameraName = "shoesCamera"; strategy = BoxerUtils.Strategy.idle_stand; break;
            // Gloves is the only case that switches to the idle_normal pose; every other match
            // keeps idle_stand.
            case "5_Gloves":cameraName = "handCamera"; strategy = BoxerUtils.Strategy.idle_normal; break;
            case "11_TattoFront":cameraName = "tattoFrontCamera"; strategy = BoxerUtils.Strategy.idle_stand; break;
            case "13_TattoShoulder":cameraName ="tattoShoulderCamera"; strategy = BoxerUtils.Strategy.idle_stand; break;
            case "14_TattoBack":cameraName = "tattoBackCamera"; strategy = BoxerUtils.Strategy.idle_stand; break;
            case "12_Belt":cameraName = "beltCamera"; strategy = BoxerUtils.Strategy.idle_stand; break;
          }
          // The switch only picks a name; the follower's target becomes the scene object with that
          // name.
          goPool.FindComponent<Follower>("PlayerCamera").Target = goPool.Find(cameraName);

          goPool.FindComponent<UILabel>("profiletypetitle").text = pt.Name;
          BoxerAnimationHelper.DoAction(goPool.Find("player1"), strategy);

          OnExecuteEnd(commander, obj);
        });
    }
}
