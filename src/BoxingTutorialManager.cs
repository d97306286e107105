/*
 * Drives the in-fight boxing tutorial. It is a lazily created singleton that hands its ordered
 * list of step types to the inherited StartTutorials. GetInstance finds or creates the holder
 * object and fetches its component. Awake overwrites the static reference, so the most recently
 * awakened instance is the one later callers get.
 */
using UnityEngine;
using Jalrinor.Boxing.Tutorials;
using Jalrinor.Cs;
using Jalrinor.GameObjects;
using Jalrinor.Tutorials;

public class BoxingTutorialManager : TutorialManager
{
    private static BoxingTutorialManager sInstance;

    /// <summary>
    /// Shared flag that RagePunchTutorial clears when its step starts.
    /// </summary>
    public bool boxerStep;

    public static BoxingTutorialManager GetInstance()
    {
        if (sInstance == null)
        {
            var go = GameObjectHelper.FindOrNew("_BoxingTutorialManager");
            sInstance = Jalrinor.Components.ComponentHelper.Get<BoxingTutorialManager>(go);
        }
        return sInstance;
    }

    private void Awake() { sInstance = this; }

    private void Start()
    { 
      

    }

    public void PlayingTutorial()
    {
        StartTutorials(new System.Type[]{
            typeof(PlayingPrepare),
            typeof(ShowLogo),
            typeof(Welcome),
            typeof(RightJab),
            typeof(LeftHook),
            typeof(RightHook),
            typeof(RightUppercut), 
            typeof(Block),
            typeof(Dodge),
            typeof(KnockDown),
            typeof(Clinch),
            typeof(Clinching),
            typeof(Hp),
            typeof(St),
            typeof(Rage),
            typeof(RagePunchTutorial), 
        }); 
    }
}
