/*
 * Two-button toggle that colours the label of the selected side with activeColor. It also swaps
 * the on/off sprite names of both image buttons to match state.
 */
using UnityEngine;

public class UISpecialRingToggle : UIBoxingToggle {


  public override void Refresh () {
    state1Text.color = state == true ? activeColor : inactiveColor ;
    state2Text.color = state != true ? activeColor : inactiveColor ;


    UIImageButton uibState1 = state1.GetComponent<UIImageButton>();
    UIImageButton uibState2 = state2.GetComponent<UIImageButton>();

    // When state is true, the first button's normal sprite ends in "on" and its pressed, hover and
    // disabled sprites end in "off". The second button takes the reverse.
    uibState1.normalSprite = "button_specil" + (state == true ? "on" : "off");
    uibState1.pressedSprite = "button_specil" + (state == true ? "off" : "on");
    uibState1.hoverSprite = "button_specil" + (state == true ? "off" : "on");
    uibState1.disabledSprite = "button_specil" + (state == true ? "off" : "on");
    // OnPress(false) is called after the names change, so the released handling runs with the new
    // names.
    uibState1.OnPress(false);

    uibState2.normalSprite = "button_ring" + (state == true ? "off" : "on");
    uibState2.pressedSprite = "button_ring" + (state == true ? "on" : "off");
    uibState2.hoverSprite = "button_ring" + (state == true ? "on" : "off");
    uibState2.disabledSprite = "button_ring" + (state == true ? "on" : "off");
    uibState2.OnPress(false);

  }
}
