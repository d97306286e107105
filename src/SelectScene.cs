/*
 * Moves to ring selection. It hides the shop, championship and lock popups, initializes the scene
 * list and its gallery, shows the ring panel, and rebuilds both boxers from the current
 * selections.
 */
using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Jalrinor.UI;

public class SelectScene : BoxingCommand
{
    public SelectScene() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        goPool.Find("buckspanel").SetActiveRecursively(false);
        goPool.Find("shopspecialpanel").SetActiveRecursively(false);
        uiSwitcher.HidePopup("championshippanel01");
        uiSwitcher.HidePopup("lock01");
        uiSwitcher.HidePopup("lock02");

        SceneAdapter sceneAdapter = goPool.FindComponent<SceneAdapter>("Scene");
        sceneAdapter.Init(true);

        UIGallery gallery = goPool.FindComponent<UIGallery>("scene_uigallery");
        gallery.InitItems();

        uiSwitcher.Show("selectringpanel");

        GameObject player1 = goPool.Find("player1");
        GameObject player2 = goPool.Find("player2");

        UIPlayerSelector player1Select = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
        UIPlayerSelector player2Select = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");

        SelectBoxerAdapter player1Info = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
        SelectBoxerAdapter player2Info = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
        // Each boxer initializer and info adapter takes its own side's current selection, and each
        // info adapter takes the other side's selection as its opponent.
        player1.GetComponent<InitializerBoxer>().boxerInfo = player1Select.Current();
        player2.GetComponent<InitializerBoxer>().boxerInfo = player2Select.Current();
        
        player1Info.info = player1Select.Current();
        player2Info.info = player2Select.Current();
        player1Info.opponent = player2Select.Current();
        player2Info.opponent = player1Select.Current();

        // Init runs after the assignments above, so each boxer is built from the newly set info.
        player1.GetComponent<InitializerBoxer>().Init();
        player2.GetComponent<InitializerBoxer>().Init();

        OnExecuteEnd(commander, obj);    
    }
}
