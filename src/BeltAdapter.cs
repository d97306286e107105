/*
 * Shows the player's belt icon and its flash sprite, and hides both when no belt is found. Start
 * subscribes to BeltEvent before the first refresh. Every later BeltEvent reruns the same lookup
 * until OnDestroy unsubscribes.
 */
using UnityEngine;

using Jalrinor;  
using Jalrinor.Res;
using Jalrinor.Excel.Json; 
using Jalrinor.Events;
using Jalrinor.Components;
using Jalrinor.Cs;

public class BeltAdapter : MonoBehaviour {

    public UISprite beltIcon;
    public UISprite flash;
    
    private void Start()
    {
        EventManager.GetInstance().Register<BeltEvent>(OnBeltEvent);
        UpdateBelt();
    }

    private void OnDestroy()
    { 
        EventManager.GetInstance().Unregister<BeltEvent>(OnBeltEvent);
    }    
    
    private void UpdateBelt()
    {
        // The belt in the profile list's current fitting comes first; the player's saved belt is
        // read from the database only when the fitting has none.
        Props belt = GameObjectPool.GetInstance().FindComponent<UIProfileItemListAdapter>("_UI").fitting.Get(BoxerInfo.BoxerProp.Belt); 
        if(belt == null)
        {
            Player player = BoxingSqlite.GetInstance().GetPlayer();
            belt = BoxingSqlite.GetInstance().GetProps(player.Belt);
        }                
        if (belt != null)
        {
            SetIcon(beltIcon, belt.Icon);
            beltIcon.enabled = true;
            flash.enabled = true;
        }
        else
        {
            beltIcon.enabled = false;
            flash.enabled = false;
        }
    }
            
    private void SetIcon(UISprite icon, string iconPath)
    {
        // An empty path leaves the sprite's atlas and name unchanged, even though the caller still
        // enables the sprite.
        if (icon != null && !string.IsNullOrEmpty(iconPath))
        {
            icon.atlas = NGUIRes.GetAtlas(iconPath);
            icon.spriteName = NGUIRes.GetSpriteName(iconPath);
        }
    }
        
    private void OnBeltEvent(BeltEvent beltEvent)
    {
        UpdateBelt();
    }
}
