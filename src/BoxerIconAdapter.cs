/*
 * Builds both fighters' face icons from their boxer records once the "BoxingPlaying" scene
 * parameter arrives. Each BoxerIconUI groups the four layered sprites of one fighter.
 */
using UnityEngine;

using System;
using Jalrinor;
using Jalrinor.Res;
using Jalrinor.Components;
using Jalrinor.Scenes;

public class BoxerIconAdapter : MonoBehaviour {

    public BoxerIconUI player1UI;
    public BoxerIconUI player2UI;

    [Serializable]
    public class BoxerIconUI {
        public UISprite head;
        public UISprite hair;
        public UISprite beard;
        public UISprite moustache;
    }
        
    public BoxerInfo player1Info;
    public BoxerInfo player2Info;

    private void Start()
    {
        // The parameter comes through a callback, so both infos are replaced and the icons drawn
        // only when it runs.
        BoxingSceneParam.Get("BoxingPlaying", (SceneParam sceneParam) => {
            BoxingPlayingSceneParam boxingPlayingSceneParam = sceneParam as BoxingPlayingSceneParam;
            player1Info = boxingPlayingSceneParam.player1Info;
            player2Info = boxingPlayingSceneParam.player2Info;
            UpdateBoxer(player1Info, player1UI);
            UpdateBoxer(player2Info, player2UI);
        });
    }
    
    private void UpdateBoxer(BoxerInfo boxerInfo, BoxerIconUI boxerIconUI)
    {
        // Only sprite names change, never atlases, so each lowercased name must exist in that
        // sprite's current atlas; for example, Body "Pale" and Face "B" give "pale-b".
        boxerIconUI.head.spriteName = boxerInfo.boxer.Body.ToLower() + "-" + boxerInfo.boxer.Face.ToLower();
        boxerIconUI.hair.spriteName = boxerInfo.boxer.Hair.ToLower();
        boxerIconUI.beard.spriteName = boxerInfo.boxer.Beard.ToLower();
        boxerIconUI.moustache.spriteName = boxerInfo.boxer.Moustache.ToLower();
    }
}
