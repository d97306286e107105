/*
 * Builds the main menu backdrop according to device tier. On high-end systems a coroutine
 * instantiates five scene prefabs, one per frame, and then hides the low-quality background
 * texture; otherwise a single prefab is created and that texture is shown.
 */
using UnityEngine;
using System.Collections;
using Jalrinor.Res;

public class MainMenuLoader : MonoBehaviour {

    public UITexture lowBg;
	void Awake () {
        bool sysLevelHigh = SysInfoManager.SysLevelHigh;
        if (sysLevelHigh)
        {
            LoadHigh();
        }
        else
        {
            LoadLow();
        }
	}

    void LoadHigh()
    {
        StartCoroutine(LoadHighC());
    }

    IEnumerator LoadHighC()
    {
        ResManager.Instantiate<GameObject>("Prefabs/Scene/AutoFightCamera");
        // Yielding between instantiations spreads the loading cost over several frames instead of
        // one long frame.
        yield return 0;
        ResManager.Instantiate<GameObject>("Prefabs/Scene/AutoFightAuditorium");
        yield return 0;
        ResManager.Instantiate<GameObject>("Prefabs/Scene/AutoFightArena");
        yield return 0;
        ResManager.Instantiate<GameObject>("Prefabs/Scene/AutoFightBoxer");
        yield return 0;
        ResManager.Instantiate<GameObject>("Prefabs/Scene/AutoFightViewers");
        yield return 0;
        // The static backdrop stays visible until the last prefab is in place.
        lowBg.enabled = false;
    }
    void LoadLow()
    {
        ResManager.Instantiate<GameObject>("Prefabs/Scene/NotAutoFight");
        lowBg.enabled = true;
    }
}
