/*
 * Game-wide sound manager kept as a single persistent instance. GetInstance finds or creates the
 * "_SoundManager" object and takes its SoundManager component. Awake keeps the first instance and
 * destroys later duplicates. The overrides gate playback on the music and sound preferences, and
 * on systems that are not high level the single-name PlayEffect also drops the listed effects.
 */
using UnityEngine;
using Jalrinor.Sounds;
using Jalrinor.GameObjects;
using Jalrinor.Components;

public class SoundManager : AbsSoundManager
{
    private static SoundManager sInstance;

    /// <summary>
    /// Effects skipped on systems that are not SysLevelHigh. The delayed and queued play methods do
    /// not consult this list.
    /// </summary>
    private static string[] lowEffects = { "fx_step", "fx_menu_popout", "fx_achivement_pop", 
        "fx_clinching_time", "fx_rage_full", "fx_knock_down", 
        "fx_left", "fx_left_hook", "fx_right", "fx_right_hook", "fx_uppercut" };

    public static SoundManager GetInstance()
    {
        if (sInstance == null)
        {
            GameObject tmp = GameObjectHelper.FindOrNew("_SoundManager");
            sInstance = ComponentHelper.Get<SoundManager>(tmp);
        }
        return sInstance;
    }

    void Awake()
    {
        if (sInstance == null || sInstance == this)
        {
            sInstance = this;
        }
        else if (sInstance != this)
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
    }

    public void CheckAndPlay()
    {
        if (BoxingPref.GetInstance().musicOn)
        {
            // Starts the menu music only if it is not already playing, so repeated calls do not
            // restart it.
            if (!IsPlaying("m_startmenu"))
                PlayMusic("m_startmenu");
        }
    }

    public override void PlayMusic(string name)
    {
        if(BoxingPref.GetInstance().musicOn)
        base.PlayMusic(name);
    }

    public override void PlayEffect(string name)
    {
        if (!SysInfoManager.SysLevelHigh)
        {
            for (int i = 0; i < lowEffects.Length; i++)
            {
                if (lowEffects[i].Equals(name))
                    return;
            }
        }
        if (BoxingPref.GetInstance().soundOn)
            base.PlayEffect(name);
    }

    public override void PlayEffect(string name, float delay)
    {
        if (BoxingPref.GetInstance().soundOn)
            base.PlayEffect(name, delay);
    }

    public override void PlayEffectQueue(params string[] names)
    {
        if (BoxingPref.GetInstance().soundOn)
            base.PlayEffectQueue(names);
    }
}
