/*
 * Commands for the boxing gym menus and the gym exercise scene, each run through a Commander. Menu
 * commands show and hide named panels through goPool and uiSwitcher, and some start further
 * commands on the Commander singleton right away, after a Handler delay or from a coroutine.
 * BoxerTraining spends one charge from a per-exercise counter in GymManager, stores the exercise
 * type in the "BoxingGym" scene parameter, and loads that scene after a black fade. GymInit, run
 * in that scene, reads the type back, places the player and camera, and then either shows a
 * first-time tutorial or runs a five-second countdown before starting the exercise. Other commands
 * buy attribute training, set up punch and skill galleries, drive blood overlays and toggle music
 * or sound.
 */
using System.Timers;
using UnityEngine;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.Stores;
using Jalrinor.UI;


/// <summary>
/// 拳手初始化
/// </summary>
public class BoxerInit : BoxingCommand
{
    /// <summary>
    /// Loads the stored player's BoxerInfo from BoxingSqlite, applies it to "player1" through an
    /// InitBoxerInfo command, and gives the same object to the GymAdapter on "_UI" before asking it
    /// to refresh with SetInfo.
    /// </summary>
    public override void Execute(Commander commander, object obj)
    {
        BoxingSqlite boxingSqlite = BoxingSqlite.GetInstance();
        BoxerInfo boxerinfo = boxingSqlite.GetPlayerInfo();

        SingletonScript<Commander>.GetInstance().Execute(new InitBoxerInfo("player1", boxerinfo));

        GymAdapter gymAdapter = goPool.FindComponent<GymAdapter>("_UI");
        gymAdapter.boxerInfo = boxerinfo;
        gymAdapter.SetInfo();

        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 拳手配置界面
/// </summary>
public class BoxerProfile : BoxingCommand
{
    /// <summary>
    /// True shows "pr_next" and leaves "chooseyourfighterpanel" as it is. False hides that panel
    /// and shows "btn11profile" instead.
    /// </summary>
    private bool next;

    public BoxerProfile(bool next)
    {
        this.next = next;
    }

    public override void Execute(Commander commander, object obj)
    {
        goPool.Find("profilecustomizationpanel").SetActiveRecursively(true);
        goPool.Find("gympanel").SetActiveRecursively(false);
        goPool.Find("buckspanel").SetActiveRecursively(false);
        goPool.Find("shopspecialpanel").SetActiveRecursively(false);
        if (!next)
        {
            goPool.Find("chooseyourfighterpanel").SetActiveRecursively(false);
        }
        goPool.Find("tutorialgiftpanel").SetActiveRecursively(false);
        // ProfileInit and a coroutine command are queued in this order. The coroutine, Props0,
        // waits 0.6 s and then picks profile entry 0.
        SingletonScript<Commander>.GetInstance().ExecuteCommandQueue(new AbsCommand[] { new ProfileInit(), new CoroutineCommand(Props0()) });
        goPool.Find("btn11profile").SetActiveRecursively(!next);
        goPool.Find("pr_next").SetActiveRecursively(next);
        OnExecuteEnd(commander, obj);
    }

    /// <summary>
    /// Runs inside the CoroutineCommand queued above: after 0.6 s it starts ProfileChoose(0) on the
    /// Commander singleton.
    /// </summary>
    private System.Collections.IEnumerator Props0()
    {
        yield return new WaitForSeconds(0.6f);
        SingletonScript<Commander>.GetInstance().Execute(new ProfileChoose(0));
    }
}

/// <summary>
/// 健身房界面
/// </summary>
public class BoxerGym : BoxingCommand
{
    public override void Execute(Commander commander, object obj)
    {
        // The gym panel is shown through uiSwitcher, while the gift, bucks and shop panels are
        // hidden directly and the two gym popups are closed as popups.
        uiSwitcher.Show("gympanel");
        goPool.Find("tutorialgiftpanel").SetActiveRecursively(false);
        goPool.Find("buckspanel").SetActiveRecursively(false);
        goPool.Find("shopspecialpanel").SetActiveRecursively(false);

        uiSwitcher.HidePopup("gympanel04");
        uiSwitcher.HidePopup("gympanel05");

        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 选择拳手界面
/// </summary>
public class BoxerChoose : BoxingCommand
{
    public override void Execute(Commander commander, object obj)
    {
        // ContinentInit runs at once. ContinentChoose(0) is scheduled 0.6 s later through
        // Handler.HandleDelay, so this command reaches OnExecuteEnd before the selection happens.
        uiSwitcher.Show("chooseyourfighterpanel");
        goPool.Find("buckspanel").SetActiveRecursively(false);
        goPool.Find("shopspecialpanel").SetActiveRecursively(false);

        SingletonScript<Commander>.GetInstance().Execute(new ContinentInit());

        Handler.GetInstance().HandleDelay((Handler.Message message) =>
        {
            SingletonScript<Commander>.GetInstance().Execute(new ContinentChoose(0));
        }, 0.6f);

        // The nation is looked up from the stored player. Its Icon supplies both the atlas and the
        // sprite name for the "flag01" sprite, and the nation object is also handed to the
        // NationAdapter on "Choose".
        Player player = BoxingSqlite.GetInstance().GetPlayer();
        Jalrinor.Excel.Json.Nations nation = BoxingSqlite.GetInstance().GetNation(player);

        UISprite sprite = goPool.FindComponent<UISprite>("flag01");
        sprite.atlas = NGUIRes.GetAtlas(nation.Icon);
        sprite.spriteName = NGUIRes.GetSpriteName(nation.Icon);
        NationAdapter adapter = goPool.FindComponent<NationAdapter>("Choose");
        adapter.nation = nation;

        UILabel label = goPool.FindComponent<UILabel>("name10");
        label.text = player.Name;


        OnExecuteEnd(commander, obj);
    }

    /// <summary>
    /// Waits 0.6 s and then starts ContinentChoose(1) on the Commander singleton.
    /// </summary>
    private System.Collections.IEnumerator Continent0()
    {
        yield return new WaitForSeconds(0.6f);
        SingletonScript<Commander>.GetInstance().Execute(new ContinentChoose(1));
    }
}

/// <summary>
/// 训练
/// </summary>
public class BoxerTraining : BoxingCommand
{
    /// <summary>
    /// Which of the three gym exercises to spend a charge on and load.
    /// </summary>
    private GymExercise.ExerciseType exerciseType;

    public BoxerTraining(GymExercise.ExerciseType exerciseType)
    {
        this.exerciseType = exerciseType;
    }

    public override void Execute(Commander commander, object obj)
    {
        // When the counter for this exercise is 0 or below, a toast is posted and the method
        // returns, with no counter change, no scene load and no OnExecuteEnd call.
        if (!CanGym(exerciseType))
        {
            CannotGym(exerciseType);
            return;
        }

        // Spends one charge from the GymManager singleton. Any other exercise type passes CanGym
        // and spends nothing.
        switch (exerciseType)
        {
            case GymExercise.ExerciseType.ReflexBag:
                SingletonScript<GymManager>.GetInstance().gymReflexbagCount--;
                break;
            case GymExercise.ExerciseType.Sandbag:
                SingletonScript<GymManager>.GetInstance().gymSandbagCount--;
                break;
            case GymExercise.ExerciseType.Squat:
                SingletonScript<GymManager>.GetInstance().gymSquatCount--;
                break;
        }

        // SetGymTime fires only when the remaining charges across all three counters total
        // coefTrainingTimes * 3 - 1. For example, with coefTrainingTimes 2 the target is 5, so
        // counters of 2, 2 and 1 after this decrement trigger it.
        int gymCount = SingletonScript<GymManager>.GetInstance().gymReflexbagCount + SingletonScript<GymManager>.GetInstance().gymSandbagCount + SingletonScript<GymManager>.GetInstance().gymSquatCount;
        if (gymCount == BoxingPref.GetInstance().coefTrainingTimes * 3 - 1)
        {
            GymAdapter.SetGymTime();
        }

        // The "BoxingGym" parameter arrives in a callback. The exercise type is written into it
        // and registered again with SceneManager, so GymInit in that scene can read it. The load
        // through "BoxingLoading" starts only when the "blackIn" UI command reports End, while
        // OnExecuteEnd runs right after the fade starts, without waiting for the load.
        BoxingSceneParam.Get("BoxingGym", (Jalrinor.Scenes.SceneParam sceneParam)=>{ 
            BoxingGymSceneParam boxingGymSceneParam = (BoxingGymSceneParam)sceneParam;
            boxingGymSceneParam.exerciseType = exerciseType;
            SceneManager.GetInstance().SetSceneParams("BoxingGym", boxingGymSceneParam);
            BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) =>
            {
                switch (state)
                {
                    case UICommandState.End:
                        SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingGym", commander);
                        break;
                }
            });
            OnExecuteEnd(commander, obj);
        });
    }

    /// <summary>
    /// Returns true for any type other than the three counted ones; otherwise true only while that
    /// counter is above zero.
    /// </summary>
    private bool CanGym(GymExercise.ExerciseType exerciseType)
    {
        bool result = true;
        switch (exerciseType)
        {
            case GymExercise.ExerciseType.ReflexBag:
                result = SingletonScript<GymManager>.GetInstance().gymReflexbagCount > 0;
                break;
            case GymExercise.ExerciseType.Sandbag:
                result = SingletonScript<GymManager>.GetInstance().gymSandbagCount > 0;
                break;
            case GymExercise.ExerciseType.Squat:
                result = SingletonScript<GymManager>.GetInstance().gymSquatCount > 0;
                break;
        }
        return result;
    }

    /// <summary>
    /// Tells the player the charges for this exercise are gone by posting a toast whose text starts
    /// with the enum name.
    /// </summary>
    private void CannotGym(GymExercise.ExerciseType exerciseType)
    {
        UIToaster.UIToastEvent e = new UIToaster.UIToastEvent();
        e.content = exerciseType.ToString() + " times are used!";
        EventManager.GetInstance().Post<UIToaster.UIToastEvent>(e);
    }
}

/// <summary>
/// 属性训练
/// </summary>
public class BoxerPaymentTraining : BoxingCommand
{
    /// <summary>
    /// Static, so the 0.5 s throttle below is shared by every BoxerPaymentTraining instance,
    /// whichever button it was made for.
    /// </summary>
    private static float lastTime;
    private string buttonName;

    public BoxerPaymentTraining(string buttonName)
    {
        this.buttonName = buttonName;
    }

    public override void Execute(Commander commander, object obj)
    {
        // Throttle: if lastTime is 10.0, a press at 10.3 (0.3 s later) is ignored and a press at
        // 10.5 is accepted. Ignored presses still call OnExecuteEnd. Because lastTime starts at 0,
        // presses are ignored until Time.time reaches 0.5.
        if (Time.time - lastTime >= 0.5f)
        {
            lastTime = Time.time;
            GymAdapter gymAdapter = goPool.FindComponent<GymAdapter>("_UI");
            PaymentTraining paymentTraining = new PaymentTraining();
            // Each addexp button maps to one attribute. Its upgrade currency and cost are read
            // from the adapter's current boxer, and its training name is kept for logging and
            // store events. An unrecognized button name leaves these fields unset.
            switch (buttonName)
            {
                case "addexp01":
                    paymentTraining.currency = gymAdapter.boxerInfo.GetUpdateCurrency(BoxerInfo.AttributeType.Power);
                    paymentTraining.currencyCount = gymAdapter.boxerInfo.GetUpdateCount(BoxerInfo.AttributeType.Power);
                    paymentTraining.trainingName = "TN_POWER";
                    paymentTraining.trainingIncrease = 1f;
                    break;
                case "addexp02":
                    paymentTraining.currency = gymAdapter.boxerInfo.GetUpdateCurrency(BoxerInfo.AttributeType.Resistance);
                    paymentTraining.currencyCount = gymAdapter.boxerInfo.GetUpdateCount(BoxerInfo.AttributeType.Resistance);
                    paymentTraining.trainingName = "TN_RESISTANCE";
                    paymentTraining.trainingIncrease = 1f;
                    break;
                case "addexp03":
                    paymentTraining.currency = gymAdapter.boxerInfo.GetUpdateCurrency(BoxerInfo.AttributeType.Speed);
                    paymentTraining.currencyCount = gymAdapter.boxerInfo.GetUpdateCount(BoxerInfo.AttributeType.Speed);
                    paymentTraining.trainingName = "TN_SPEED";
                    paymentTraining.trainingIncrease = 1f;
                    break;
                case "addexp04":
                    paymentTraining.currency = gymAdapter.boxerInfo.GetUpdateCurrency(BoxerInfo.AttributeType.Stamina);
                    paymentTraining.currencyCount = gymAdapter.boxerInfo.GetUpdateCount(BoxerInfo.AttributeType.Stamina);
                    paymentTraining.trainingName = "TN_STAMINA";
                    paymentTraining.trainingIncrease = 1f;
                    break;
                case "addexp05":
                    paymentTraining.currency = gymAdapter.boxerInfo.GetUpdateCurrency(BoxerInfo.AttributeType.Health);
                    paymentTraining.currencyCount = gymAdapter.boxerInfo.GetUpdateCount(BoxerInfo.AttributeType.Health);
                    paymentTraining.trainingName = "TN_HEALTH";
                    paymentTraining.trainingIncrease = 1f;
                    break;
            }
            PayTraining(paymentTraining,gymAdapter);
        }
        OnExecuteEnd(commander, obj);
    }

    /// <summary>
    /// A cost of zero or less does nothing. When GymManager reports enough currency, it pays and
    /// trains, the adapter is refreshed, and the achievement, store event, sound and Flurry log
    /// follow. Otherwise a Coin store event carrying the currency and the training name as pid is
    /// posted instead.
    /// </summary>
    private void PayTraining(PaymentTraining paymentTraining, GymAdapter gymAdapter)
    {
        if (paymentTraining.currencyCount <= 0)
            return;
        GymManager gymManager = SingletonScript<GymManager>.GetInstance();
        if (gymManager.PaymentEnough(paymentTraining))
        {

            // The player is read fresh from BoxingSqlite rather than taken from the adapter. The
            // trained object is then put back into the adapter's boxerInfo, so the refresh shows
            // the result of PayAndTraining.
            Player player = (Player)BoxingSqlite.GetInstance().GetPlayerInfo().boxer;
            gymManager.PayAndTraining(player, paymentTraining);
            gymAdapter.boxerInfo.boxer = player;
            gymAdapter.SetInfo();
            BoxingAchievement.GetInstance().attributeBuy++;

            Jalrinor.Stores.StoreEvent.Post(StoreEventType.PurchaseBack);
            SoundManager.GetInstance().PlayEffect("fx_purchased");
            FlurryLoggerUtils.GetInstance().Consume(paymentTraining.currency, paymentTraining.currencyCount, paymentTraining.trainingName);
        }
        else
        {
            StoreEvent storeEvent = new StoreEvent();
            storeEvent.storeEventType = StoreEventType.Coin;
            storeEvent.value = paymentTraining.currency;
            storeEvent.pid = paymentTraining.trainingName;
            EventManager.GetInstance().Post(storeEvent);
        }
    }
}

/// <summary>
/// 攻击配置
/// </summary>
public class BoxerRagePunch : BoxingCommand
{
    private bool show;

    public BoxerRagePunch(bool show)
    {
        this.show = show;
    }

    /// <summary>
    /// Does nothing but finish when show is false. Otherwise it rebuilds the punch list and turns
    /// the gallery to an item the player has equipped.
    /// </summary>
    public override void Execute(Commander commander, object obj)
    {
        if (show)
        {
            SkillPunchAdapter skillAdapter = goPool.FindComponent<SkillPunchAdapter>("SkillPunch");
            PunchAdapter punchAdapter = goPool.FindComponent<PunchAdapter>("SkillPunch");
            AbsUIGallery uiGallery = goPool.FindComponent<AbsUIGallery>("punch_uigallery");
            UIIndicator uiPagingIndictator = goPool.FindComponent<UIIndicator>("punch_indicator");
            punchAdapter.Reset();
            int index = 0;
            // The scan runs from the last item down and keeps the first equipped one, so the
            // highest equipped index wins. With 5 items and items 1 and 3 equipped, index becomes
            // 3. If none is equipped, the gallery goes to 0.
            for (int i = punchAdapter.GetItemCount() - 1; i >= 0; i--)
            {
                if (skillAdapter.PlayerInfo.Equiped(punchAdapter.GetItem(i)))
                {
                    index = i;
                    break;
                }
            }
            uiPagingIndictator.SetPage(uiGallery);
            uiGallery.Goto(index);

        }
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 技能配置
/// </summary>
public class BoxerSkill : BoxingCommand
{
    private bool show;
    private int skillIndex;

    public BoxerSkill(bool show, int skillIndex)
    {
        this.show = show;
        this.skillIndex = skillIndex;
    }

    public override void Execute(Commander commander, object obj)
    {
        if (show)
        {
            SkillPunchAdapter skillAdapter = goPool.FindComponent<SkillPunchAdapter>("SkillPunch");
            SkillAdapter skillAdapter1 = goPool.FindComponent<SkillAdapter>("SkillPunch");
            AbsUIGallery uiGallery = goPool.FindComponent<AbsUIGallery>("skill_uigallery");
            UIIndicator uiPagingIndictator = goPool.FindComponent<UIIndicator>("skill_indicator");
            // The skill slot is assigned before Reset, and the same slot is passed to Equiped, so
            // the gallery opens on the item equipped in that slot. Without a match it opens on
            // item 0.
            skillAdapter1.skillIndex = this.skillIndex;
            skillAdapter1.Reset();
            uiPagingIndictator.SetPage(uiGallery);
            int index = 0;
            for (int i = skillAdapter1.GetItemCount() - 1; i >= 0; i--)
            {
                if (skillAdapter.PlayerInfo.Equiped(skillAdapter1.GetItem(i), skillIndex))
                {
                    index = i;
                    break;
                }
            }
            uiGallery.Goto(index);

        }
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 自由搏击
/// </summary>
public class BoxerBack : BoxingCommand
{
    /// <summary>
    /// Same flow as the load in BoxerTraining: the "BoxingMainMenu" parameter is set to QuickPlay,
    /// the black fade runs, and the loading scene starts only when the fade reports End.
    /// </summary>
    public override void Execute(Commander commander, object obj)
    {
        BoxingSceneParam.Get("BoxingMainMenu", (Jalrinor.Scenes.SceneParam sceneParam) => {
            BoxingMainMenuParam boxingMainMenuParam = (BoxingMainMenuParam)sceneParam;
            boxingMainMenuParam.sceneType = SceneType.QuickPlay;
            SceneManager.GetInstance().SetSceneParams("BoxingMainMenu", boxingMainMenuParam);

            BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) =>
            {
                switch (state)
                {
                    case UICommandState.End:
                        SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingMainMenu", commander);
                        break;
                }
            });
            OnExecuteEnd(commander, obj);
        });
    }
}

/// <summary>
/// 制作人员显示
/// </summary>
public class CreditsShow : BoxingCommand
{
    private bool show;

    public CreditsShow(bool show)
    {
        this.show = show;
    }

    public override void Execute(Commander commander, object obj)
    {
        OnExecuteEnd(commander, obj);
    }
}


/// <summary>
/// 控制血出现
/// </summary>
public class BloodShow : BoxingCommand
{
    private bool show;

    public BloodShow(bool show)
    {
        this.show = show;
    }

    /// <summary>
    /// Turns the "blood" object and all of its children on or off, following show.
    /// </summary>
    public override void Execute(Commander commander, object obj)
    {
        if (show)
        {
            goPool.Find("blood").SetActiveRecursively(true);
        }
        else
        {
            goPool.Find("blood").SetActiveRecursively(false);
        }
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 血渐变
/// </summary>
public class BloodFadeIn : BoxingCommand
{
    private bool fadeIn;

    public BloodFadeIn(bool fadeIn)
    {
        this.fadeIn = fadeIn;
    }

    /// <summary>
    /// ResetToBeginning runs before the new range is set. A fade-in goes from alpha 0 to 0.8 in 0.2
    /// s, and a fade-out from 0.8 to 0 in 1.5 s. The object is activated and the tween enabled
    /// last, so it plays once with these settings.
    /// </summary>
    public override void Execute(Commander commander, object obj)
    {
        TweenAlpha tweenAlpha = goPool.FindComponent<TweenAlpha>("blood");
        tweenAlpha.ResetToBeginning();
        if (fadeIn)
        {
            tweenAlpha.from = 0f;
            tweenAlpha.to = 0.8f;
            tweenAlpha.duration = 0.2f;
        }
        else
        {
            tweenAlpha.from = 0.8f;
            tweenAlpha.to = 0f;
            tweenAlpha.duration = 1.5f;
        }

        tweenAlpha.style = UITweener.Style.Once;
        tweenAlpha.gameObject.SetActiveRecursively(true);
        tweenAlpha.enabled = true;
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 暂停界面显示
/// </summary>
public class GymPauseShow : BoxingCommand
{
    private bool show;

    public GymPauseShow(bool show)
    {
        this.show = show;
    }

    public override void Execute(Commander commander, object obj)
    {
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 控制背景音乐
/// </summary>
public class GymPauseMusic : BoxingCommand
{
    public override void Execute(Commander commander, object obj)
    {
        // The toggle is flipped first, and its new state is then stored as the music preference.
        UIBoxingToggle toggle = goPool.FindComponent<UIBoxingToggle>("MusicToggle");
        toggle.Toggle();
        BoxingPref.GetInstance().musicOn = toggle.state;
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 控制音效
/// </summary>
public class GymPauseSound : BoxingCommand
{
    public override void Execute(Commander commander, object obj)
    {
        UIBoxingToggle toggle = goPool.FindComponent<UIBoxingToggle>("SoundToggle");
        toggle.Toggle();
        BoxingPref.GetInstance().soundOn = toggle.state;

        // Turning sound on restarts the breathing effect only when the current exercise is a
        // GymSquat; on any other exercise nothing plays. Turning it off stops every playing
        // effect. The null check covers scenes where "_UI" has no ExerciseAdapter.
        ExerciseAdapter exerciseAdapter = goPool.FindComponent<ExerciseAdapter>("_UI");
        if (toggle.state && exerciseAdapter != null && exerciseAdapter.gymExercise is GymSquat)
        {
            SoundManager.GetInstance().PlayEffect("fx_breath");
        }
        else if (!toggle.state)
        {
            SoundManager.GetInstance().StopAllEffect();
        }
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 场景初始化
/// </summary>
public class GymInit : BoxingCommand
{
    /// <summary>
    /// These fields are filled at the start of Execute. Sandbag, DeepSquat and ReflexBag read them,
    /// so they must not be called before Execute has assigned them.
    /// </summary>
    public GameObject player;
    public GameObject playerCamera;
    public GameObject dumbbell;
    public GameObject sandbag;
    public GameObject reflexbag;
    public SkinnedMeshRenderer gloves;
    public ExerciseAdapter exerciseAdapter;

    public GymExercise gymSandbag;
    public GymExercise gymSquat;
    public GymExercise gymReflexbag;

    public GameObject playerSandBag;
    public GameObject playerReflexBag;
    public GameObject playerSquat;

    public GameObject cameraSandBag;
    public GameObject cameraReflexBag;
    public GameObject cameraSquat;

    public override void Execute(Commander commander, object obj)
    {
        SoundManager.GetInstance().StopMusic("m_startmenu");
        player = goPool.Find("player1");
        playerCamera = goPool.Find("Main Camera");
        dumbbell = goPool.Find("dumbbell");
        sandbag = goPool.Find("sandbag_01");
        reflexbag = goPool.Find("speedball_01");
        gloves = goPool.FindComponent<SkinnedMeshRenderer>("golves");
        exerciseAdapter = goPool.FindComponent<ExerciseAdapter>("_UI");
        gymSandbag = goPool.FindComponent<GymExercise>("GymNewSandbag");
        gymSquat = goPool.FindComponent<GymExercise>("GymSquat");
        gymReflexbag = goPool.FindComponent<GymExercise>("GymNewReflexbag");
        playerSandBag = goPool.Find("playerSandBag");
        playerReflexBag = goPool.Find("playerReflexBag");
        playerSquat = goPool.Find("playerSquat");
        cameraSandBag = goPool.Find("CameraSandBag");
        cameraReflexBag = goPool.Find("CameraReflexBag");
        cameraSquat = goPool.Find("CameraSquat");

        SingletonScript<Commander>.GetInstance().Execute(new NotificationGuideShow(false));

        BoxingSceneParam.Get("BoxingGym", (Jalrinor.Scenes.SceneParam sceneParam) =>
        {
            BoxingGymSceneParam boxingGymSceneParam = (BoxingGymSceneParam)sceneParam;
            GymExercise exercise = null;
            GymTutorial gymTutorial = goPool.FindComponent<GymTutorial>("GymTutorial");
            // For each exercise, the matching helper sets up the scene. If that exercise's guide
            // flag is still false, the exercise is handed to GymTutorial, the tutorial is shown
            // and the callback returns early, skipping done, the countdown and StartExercise. The
            // Guide methods set the flag, so each tutorial appears only once.
            switch (boxingGymSceneParam.exerciseType)
            {
                case GymExercise.ExerciseType.Sandbag:
                    exercise = Sandbag();
                    if (!BoxingPref.GetInstance().gymSandbagGuide)
                    {

                        gymTutorial.exercise = exercise;
                        SandbagGuide();
                        return;
                    }
                    else
                    {
                        HideGuide();
                    }
                    break;
                case GymExercise.ExerciseType.ReflexBag:
                    exercise = ReflexBag();
                    if (!BoxingPref.GetInstance().gymReflexbagGuide)
                    {
                        gymTutorial.exercise = exercise;
                        ReflexBagGuide();
                        return;
                    }
                    else
                    {
                        HideGuide();
                    }
                    break;
                case GymExercise.ExerciseType.Squat:
                    exercise = DeepSquat();
                    if (!BoxingPref.GetInstance().gymSquatGuide)
                    {
                        gymTutorial.exercise = exercise;
                        DeepSquatGuide();
                        return;
                    }
                    else
                    {
                        HideGuide();
                    }
                    break;
            }
            // The four delays are all scheduled from this moment: sprites "03_03", "03_02" and
            // "03_01" appear at 2, 3 and 4 s. At 5 s the countdown is hidden and the exercise is
            // enabled and started, and only then does OnExecuteEnd run.
            gymTutorial.done = true;

            Handler.GetInstance().HandleDelay((Handler.Message message) =>
            {
                goPool.FindComponent<UISprite>("countdown").spriteName = "03_03";
            }, 2f);

            Handler.GetInstance().HandleDelay((Handler.Message message) =>
            {
                goPool.FindComponent<UISprite>("countdown").spriteName = "03_02";
            }, 3f);

            Handler.GetInstance().HandleDelay((Handler.Message message) =>
            {
                goPool.FindComponent<UISprite>("countdown").spriteName = "03_01";
            }, 4f);

            Handler.GetInstance().HandleDelay((Handler.Message message) =>
            {
                goPool.FindComponent<UISprite>("countdown").enabled = false;
                exercise.Enable = true;
                exercise.StartExercise();
                OnExecuteEnd(commander, obj);
            }, 5f);
        });
    }

    /// <summary>
    /// Shows the exercise panel and hides "deeppanel03". Only the sandbag prop is left visible, and
    /// the exercise adapter is pointed at gymSandbag. The player and camera copy the position and
    /// rotation of the sandbag marker objects, and the gloves are shown.
    /// </summary>
    private GymExercise Sandbag()
    {
        goPool.Find("exercisepanel").SetActiveRecursively(true);
        goPool.Find("deeppanel03").SetActiveRecursively(false);
        HideUtils();
        BoxerAnimationHelper.DoAction(player, BoxerUtils.Strategy.idle_normal);

        dumbbell.SetActiveRecursively(false);
        sandbag.SetActiveRecursively(true);
        reflexbag.SetActiveRecursively(false);
        exerciseAdapter.gymExercise = gymSandbag;

        player.transform.position = playerSandBag.transform.position;
        playerCamera.transform.position = cameraSandBag.transform.position;
        player.transform.rotation = playerSandBag.transform.rotation;
        playerCamera.transform.rotation = cameraSandBag.transform.rotation;
        gloves.enabled = true;

        return gymSandbag;
    }

    /// <summary>
    /// Like Sandbag, but it hides "conveyorpanel", plays the weight-training animation, shows only
    /// the dumbbell and hides the gloves.
    /// </summary>
    private GymExercise DeepSquat()
    {
        goPool.Find("exercisepanel").SetActiveRecursively(true);
        goPool.Find("conveyorpanel").SetActiveRecursively(false);
        HideUtils();
        BoxerAnimationHelper.DoAction(player, BoxerUtils.Strategy.weighttraining_02);

        dumbbell.SetActiveRecursively(true);
        sandbag.SetActiveRecursively(false);
        reflexbag.SetActiveRecursively(false);
        exerciseAdapter.gymExercise = gymSquat;

        player.transform.position = playerSquat.transform.position;
        playerCamera.transform.position = cameraSquat.transform.position;
        player.transform.rotation = playerSquat.transform.rotation;
        playerCamera.transform.rotation = cameraSquat.transform.rotation;
        gloves.enabled = false;

        return gymSquat;
    }

    /// <summary>
    /// Like Sandbag, but only the speedball prop is shown and the reflex-bag marker objects place
    /// the player and camera.
    /// </summary>
    private GymExercise ReflexBag()
    {
        goPool.Find("exercisepanel").SetActiveRecursively(true);
        goPool.Find("deeppanel03").SetActiveRecursively(false);
        HideUtils();
        BoxerAnimationHelper.DoAction(player, BoxerUtils.Strategy.idle_normal);
        dumbbell.SetActiveRecursively(false);
        sandbag.SetActiveRecursively(false);
        reflexbag.SetActiveRecursively(true);
        exerciseAdapter.gymExercise = gymReflexbag;

        player.transform.position = playerReflexBag.transform.position;
        playerCamera.transform.position = cameraReflexBag.transform.position;
        player.transform.rotation = playerReflexBag.transform.rotation;
        playerCamera.transform.rotation = cameraReflexBag.transform.rotation;
        gloves.enabled = true;

        return gymReflexbag;
    }

    /// <summary>
    /// Activates the tutorial panel object itself, turns on only the sandbag tutorial among the
    /// three, enables its UIPanel, and records the guide as seen so later GymInit runs skip it.
    /// </summary>
    public static void SandbagGuide()
    {
        GameObjectPool goPool = GameObjectPool.GetInstance();
        goPool.Find("gymtutorialpanel").active = true;
        goPool.Find("sandbagtutorial").SetActiveRecursively(true);
        goPool.Find("reflexbagtutorial").SetActiveRecursively(false);
        goPool.Find("sqauttutorial").SetActiveRecursively(false);
        goPool.FindComponent<UIPanel>("gymtutorialpanel").enabled = true;
        BoxingPref.GetInstance().gymSandbagGuide = true;
    }

    /// <summary>
    /// Same as SandbagGuide, for the reflex bag tutorial and its preference flag.
    /// </summary>
    public static void ReflexBagGuide()
    {
        GameObjectPool goPool = GameObjectPool.GetInstance();
        goPool.Find("gymtutorialpanel").active = true;
        goPool.Find("reflexbagtutorial").SetActiveRecursively(true);
        goPool.Find("sandbagtutorial").SetActiveRecursively(false);
        goPool.Find("sqauttutorial").SetActiveRecursively(false);
        goPool.FindComponent<UIPanel>("gymtutorialpanel").enabled = true;
        BoxingPref.GetInstance().gymReflexbagGuide = true;
    }

    /// <summary>
    /// Same as SandbagGuide, for the squat tutorial and its preference flag.
    /// </summary>
    public static void DeepSquatGuide()
    {
        GameObjectPool goPool = GameObjectPool.GetInstance();
        goPool.Find("gymtutorialpanel").active = true;
        goPool.Find("sqauttutorial").SetActiveRecursively(true);
        goPool.Find("reflexbagtutorial").SetActiveRecursively(false);
        goPool.Find("sandbagtutorial").SetActiveRecursively(false);
        goPool.FindComponent<UIPanel>("gymtutorialpanel").enabled = true;
        BoxingPref.GetInstance().gymSquatGuide = true;
    }

    /// <summary>
    /// Hides the whole tutorial panel and its children; GymInit calls this when the guide for the
    /// chosen exercise was already seen.
    /// </summary>
    public static void HideGuide()
    {
        GameObjectPool goPool = GameObjectPool.GetInstance();
        goPool.Find("gymtutorialpanel").SetActiveRecursively(false);
    }

    /// <summary>
    /// Hides the pause panel, the next button and every rating or time-up label, so a new exercise
    /// starts without leftovers from an earlier run.
    /// </summary>
    private void HideUtils()
    {
        goPool.Find("pausedpanel").SetActiveRecursively(false);
        goPool.Find("gym_next").SetActiveRecursively(false);
        goPool.Find("good").SetActiveRecursively(false);
        goPool.Find("timeup").SetActiveRecursively(false);
        goPool.Find("perfect").SetActiveRecursively(false);
        goPool.Find("notgood").SetActiveRecursively(false);
        goPool.Find("miss").SetActiveRecursively(false);
    }
}

/// <summary>
/// 继续Gym游戏
/// </summary>
public class GymContinue : BoxingCommand
{
    public override void Execute(Commander commander, object obj)
    {
        // Posts the GameContinue game event and then hides the paused panel.
        GameEvent.Post(GameEvent.GameEventType.GameContinue);
        goPool.Find("pausedpanel").SetActiveRecursively(false);
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// Gym重玩
/// </summary>
public class GymRestart : BoxingCommand
{
   
    /// <summary>
    /// Posts GameContinue and hides the paused panel, the same two steps GymContinue takes.
    /// </summary>
    public override void Execute(Commander commander, object obj)
    {
        GameEvent.Post(GameEvent.GameEventType.GameContinue);
        goPool.Find("pausedpanel").SetActiveRecursively(false);
        OnExecuteEnd(commander, obj);
    }
}
