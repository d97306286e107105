/*
 * Whenever this object is disabled, turns off every UISprite and UILabel beneath it, inactive
 * children included; nothing here turns them back on.
 */
using UnityEngine;

public class DisableAdapter : MonoBehaviour {

    private void OnDisable()    
    {
        UISprite[] uiSprites = GetComponentsInChildren<UISprite>(true);
        for(int i = 0; i < uiSprites.Length; i++)
        {
            uiSprites[i].enabled = false;
        }
        
        UILabel[] uiLabels = GetComponentsInChildren<UILabel>(true);
        for(int i = 0; i < uiLabels.Length; i++)
        {
            uiLabels[i].enabled = false;
        }
    }
}
