/*
 * Root of the boxing UI: it holds the string keys of every UI state, builds the maps of
 * full-screen dominators and popup ministers under those keys, and chooses which dominator starts
 * in the scene that just loaded. That choice reads the loaded level name and, for some scenes, a
 * per-scene parameter object and tutorial flags; when none of them matches, it falls back to the
 * main menu. The static RunUICommand overloads are the single path the dominators use to run a
 * named UI effect on a target and receive BEGIN/END callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Cs;

public class BoxingUIEpic : AbsUIEpic
{
    /// <summary>
    /// These keys are shared by GenOppositions, GenMinisters, GenOriginator and every Name
    /// comparison in the dominators. A key used in a lookup must match the one it was registered
    /// under, character for character.
    /// </summary>
    public class CharacterName
    {
        public static string MainMenu = "MainMenu";
        public static string CareerMap = "CareerMap";
        public static string Options = "Options";
        public static string Shop = "Shop";

        public static string CurrencyCoins = "CurrencyCoins";
        public static string CurrencyBucks = "CurrencyBucks";

        public static string SelectScene = "SelectScene";
        public static string SelectBoxerQuickPlay = "SelectBoxerQuickPlay";
        public static string SelectBoxerCareer = "SelectBoxerCareer";
        public static string SelectBoxerCareerLoop = "SelectBoxerCareerLoop";
        public static string SelectBoxerRank = "SelectBoxerRank";
        public static string SelectBoxerFinalStats = "SelectBoxerFinalStats";

        public static string BoxerProfile = "BoxerProfile";
        public static string BoxerGym = "BoxerGym";
        public static string BoxerChoose = "BoxerChoose";
        public static string Gym = "Gym";
        public static string GymPause = "GymPause";

        public static string Achieve = "Achieve";
        public static string DailyBonus = "DailyBonus";
        public static string Limited = "Limited";
        public static string QuitGame = "QuitGame";
        public static string Help = "Help";
        public static string Credits = "Credits";
        public static string RagePunch = "RagePunch";
        public static string Skill = "Skill";
        public static string NotificationGuide = "NotificationGuide";
        public static string SkillLocked = "SkillLocked";
        public static string CareerLocked = "CareerLocked";
        public static string BoxerLocked = "BoxerLocked";
        public static string SceneLocked = "SceneLocked";
        public static string Playing = "Playing";
        public static string PlayingTutorial = "PlayingTutorial";
        public static string Energy = "Energy";
        public static string EnergyGuide = "EnergyGuide";
        public static string Rate = "Rate";
        public static string CareerDone = "CareerDone";
        public static string GymPauseGuide = "GymPauseGuide";
    }

    /// <summary>
    /// Set when Awake runs; GetInstance returns null before that, and a later instance replaces an
    /// earlier one.
    /// </summary>
    private static BoxingUIEpic sInstance;

    private void Awake()
    {
        sInstance = this;
    }

    public static BoxingUIEpic GetInstance()
    {
        return sInstance;
    }

    /// <summary>
    /// Picks the first dominator from the loaded scene. In BoxingSelectBoxer, the scene parameter's
    /// sceneType selects the state; for example, Career gives SelectBoxerCareer.
    /// </summary>
    public override AbsUIDominator GenOriginator()
    {
        AbsUIDominator o = null;

        if ("BoxingSelectBoxer".Equals(Application.loadedLevelName))
        {
            BoxingSelectBoxerParam p = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
            switch (p.sceneType)
            {
                case SceneType.QuickPlay: o = FindDominator(CharacterName.SelectScene); break;
                case SceneType.Career: o = FindDominator(CharacterName.SelectBoxerCareer); break;
                case SceneType.CareerLoop: o = FindDominator(CharacterName.SelectBoxerCareerLoop); break;
                case SceneType.FinalStats: o = FindDominator(CharacterName.SelectBoxerFinalStats); break;
            }
        }
        else if ("BoxingBoxer".Equals(Application.loadedLevelName))
        {
            // With tutorialProfile set, the Boxer scene opens Gym or Profile by sceneType.
            // Otherwise it opens BoxerChoose and first shows the tutorial gift with the opposite
            // of tutorialReward, so tutorialReward true gives TutorialGiftShow(false).
            if (BoxingPref.GetInstance().tutorialProfile)
            {
                BoxingBoxerSceneParam p = BoxingSceneParam.Get("BoxingBoxer") as BoxingBoxerSceneParam;
                switch (p.sceneType)
                {
                    case SceneType.Gym: o = FindDominator(CharacterName.BoxerGym); break;
                    case SceneType.Profile: o = FindDominator(CharacterName.BoxerProfile); break;
                }
            }
            else
            {
                if (BoxingPref.GetInstance().tutorialReward)
                {
                    Commander.GetInstance().Execute(new TutorialGiftShow(false));
                }
                else
                {
                    Commander.GetInstance().Execute(new TutorialGiftShow(true));
                }
                o = FindDominator(CharacterName.BoxerChoose);
            }
        }
        else if ("BoxingGym".Equals(Application.loadedLevelName))
        {
            o = FindDominator(CharacterName.Gym);
        }
        else if ("BoxingPlaying".Equals(Application.loadedLevelName))
        {
            // tutorialPlaying true opens the Playing state; false opens PlayingTutorial.
            if(BoxingPref.GetInstance().tutorialPlaying)
            {
                o = FindDominator(CharacterName.Playing);
            }
            else
            {
                o = FindDominator(CharacterName.PlayingTutorial);
            }
        }

        // Any unknown scene name, or a sceneType that no case handles (such as Profile in
        // BoxingSelectBoxer), leaves o null and lands on MainMenu.
        if (o== null)
        {
            o = FindDominator(CharacterName.MainMenu);
        }

        return o;
    }

    /// <summary>
    /// Registers the 19 full-screen states with fresh instances on each call. Dictionary.Add throws
    /// on a repeated key, so each CharacterName may appear only once.
    /// </summary>
    public override Dictionary<string, AbsUIDominator> GenOppositions()
    {
        Dictionary<string, AbsUIDominator> o = new Dictionary<string, AbsUIDominator>();

        o.Add(CharacterName.MainMenu, new MainMenuCharac());
        o.Add(CharacterName.Options, new OptionsCharac());
        o.Add(CharacterName.CareerMap, new CareerMapCharac());
        o.Add(CharacterName.Shop, new ShopCharac());
        o.Add(CharacterName.CurrencyBucks, new CurrencyBucksCharac());
        o.Add(CharacterName.CurrencyCoins, new CurrencyCoinsCharac());
        o.Add(CharacterName.SelectScene, new SelectSceneCharac());
        o.Add(CharacterName.SelectBoxerQuickPlay, new SelectBoxerQuickPlayCharac());
        o.Add(CharacterName.SelectBoxerCareer, new SelectBoxerCareerCharac());
        o.Add(CharacterName.SelectBoxerCareerLoop, new SelectBoxerCareerLoopCharac());
        o.Add(CharacterName.SelectBoxerRank, new SelectBoxerRankCharac());
        o.Add(CharacterName.SelectBoxerFinalStats, new SelectBoxerFinalStatsCharac());
        o.Add(CharacterName.BoxerProfile, new BoxerProfileCharac());
        o.Add(CharacterName.BoxerGym, new BoxerGymCharac());
        o.Add(CharacterName.BoxerChoose, new BoxerChooseCharac());
        o.Add(CharacterName.Gym, new GymCharac());
        o.Add(CharacterName.GymPause, new GymPauseCharac());
        o.Add(CharacterName.Playing, new PlayingCharac());
        o.Add(CharacterName.PlayingTutorial, new PlayingTutorialCharac());

        return o;
    }

    /// <summary>
    /// Registers the 18 popup states under their keys, with the same one-key-once rule as
    /// GenOppositions.
    /// </summary>
    public override Dictionary<string, AbsUIMinister> GenMinisters()
    {
        Dictionary<string, AbsUIMinister> m = new Dictionary<string, AbsUIMinister>();

        m.Add(CharacterName.Achieve, new AchieveCharc());
        m.Add(CharacterName.DailyBonus, new DailyBonusCharc());
        m.Add(CharacterName.Limited, new LimitedCharc());
        m.Add(CharacterName.QuitGame, new QuitGameCharc());
        m.Add(CharacterName.Help, new HelpCharc());
        m.Add(CharacterName.Credits, new CreditsCharc());
        m.Add(CharacterName.RagePunch, new RagePunchCharc());
        m.Add(CharacterName.Skill, new SkillCharc());
        m.Add(CharacterName.NotificationGuide, new NotificationGuideCharc());
        m.Add(CharacterName.SkillLocked, new SkillLockedCharc());
        m.Add(CharacterName.CareerLocked, new CareerLockedCharc());
        m.Add(CharacterName.SceneLocked, new SceneLockedCharc());
        m.Add(CharacterName.BoxerLocked, new BoxerLockedCharc());
        m.Add(CharacterName.Energy, new EnergyCharc());
        m.Add(CharacterName.EnergyGuide, new EnergyGuideCharc());
        m.Add(CharacterName.Rate, new RateCharc());
        m.Add(CharacterName.CareerDone, new CareerDoneCharc());
        m.Add(CharacterName.GymPauseGuide, new GymPauseGuideCharc());

        return m;
    }

    /// <summary>
    /// Overload for commands whose progress no caller needs to follow; it passes a null callback.
    /// </summary>
    public static void RunUICommand(string goName, string commandGoName)
    {
        RunUICommand(goName, commandGoName, null);
    }

    /// <summary>
    /// Finds the effect named commandGoName through UIEffect and hands it to the UICommander
    /// singleton for the object named goName. onState, if given, receives the command's BEGIN and
    /// END states.
    /// </summary>
    public static void RunUICommand(string goName, string commandGoName, UICommander.OnState onState)
    {
        SingletonScript<UICommander>.GetInstance().Execute(goName, UIEffect.GetInstance().Find(commandGoName), onState);
    }

    /// <summary>
    /// Same as the string overload, but it targets a GameObject reference directly instead of a
    /// name.
    /// </summary>
    public static void RunUICommand(GameObject go, string commandGoName, UICommander.OnState onState)
    {
        SingletonScript<UICommander>.GetInstance().Execute(go, UIEffect.GetInstance().Find(commandGoName), onState);
    }
}
