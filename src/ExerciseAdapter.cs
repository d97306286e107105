/*
 * Runs the progress side of a gym minigame. Reaction results from GymExercise fill a bar and show
 * a rating popup with a sound. At time-up, completed bars become attribute gains on the saved
 * player. Awake subscribes, then loads the exercise type's bar size and saved progress once the
 * "BoxingGym" scene parameter arrives. GymDone stores the leftover progress back, so a partial bar
 * carries into the next session.
 */
using UnityEngine;

using Jalrinor.Excel.Json;
using Jalrinor.Components;
using Jalrinor.Events;
using Jalrinor.Scenes;

using System;

public class ExerciseAdapter : MonoBehaviour {
    
    public UISprite gymUpgrade;
    public UILabel result;
    public GymExercise gymExercise;
    public UILabel time;

    /// <summary>
    /// Used until the scene parameter arrives, and the same value is the fallback in
    /// GetUpgradeTarget.
    /// </summary>
    private float upgradeTarget = 18;
    /// <summary>
    /// Total progress this session, including the saved remainder; it is not reset when a bar
    /// fills.
    /// </summary>
    public float upgradeCurrent = 0;
    private float maxIncrease = 3;
    private BoxingGymSceneParam param;
    
    /// <summary>
    /// Time of the last miss sound, shared by NotGood and Miss.
    /// </summary>
    private float lastTime;
    private float lassAllTime;
    /// <summary>
    /// Name of the rating popup now shown, or null once its fade-out has finished.
    /// </summary>
    private string lastGoName;
    
    public virtual void Awake()
    {
        EventManager.GetInstance().Register<GymExercise.ReactionResult>(OnReactionResult);
        // The parameter arrives through a callback; until then the target and progress keep their
        // field values.
        BoxingSceneParam.Get("BoxingGym", (SceneParam sceneParam) => {
            param = sceneParam as BoxingGymSceneParam;
            upgradeTarget = GetUpgradeTarget();
            upgradeCurrent = GetUpgradeCurrent();
            gymUpgrade.fillAmount = upgradeCurrent / upgradeTarget;
        });
    }
        
    private void OnDestroy()
    {
        EventManager.GetInstance().Unregister<GymExercise.ReactionResult>(OnReactionResult);
    }
    
    private void OnReactionResult(GymExercise.ReactionResult reactionResult)
    {
        // Progress is added before the switch, so the result that reports TimeUp is still counted
        // in GymDone.
        upgradeCurrent += reactionResult.upgrade;         
        switch(reactionResult.state)
        {
            case GymExercise.ReactionResult.State.Perfect:
                ShowReaction("perfect");            
                break;
            case GymExercise.ReactionResult.State.Good:
                ShowReaction("good"); 
                break;
            case GymExercise.ReactionResult.State.NotGood:
                ShowReaction("miss");
                break;
            case GymExercise.ReactionResult.State.Miss:
                ShowReaction("miss"); 
                break;
            case GymExercise.ReactionResult.State.TimeUp:
                // The time-up sound is played here because the second switch has no TimeUp case.
                SoundManager.GetInstance().PlayEffect("fx_timesup");  
                GymDone();
                break;
        }
        
        switch(reactionResult.state)
        {
            case GymExercise.ReactionResult.State.Perfect:
                SoundManager.GetInstance().PlayEffect("fx_perfect");
                break;
            case GymExercise.ReactionResult.State.Good:
                SoundManager.GetInstance().PlayEffect("fx_good");
                break;
            case GymExercise.ReactionResult.State.NotGood:
                // Misses play their sound at most once per second: misses at 10.2 s and 10.8 s
                // play once, and one at 11.3 s plays again.
                if (Time.time - lastTime >= 1f) {
                    lastTime = Time.time;
                    SoundManager.GetInstance().PlayEffect("fx_miss");
                }
                break;
            case GymExercise.ReactionResult.State.Miss:
                if (Time.time - lastTime >= 1f) {
                    lastTime = Time.time;
                    SoundManager.GetInstance().PlayEffect("fx_miss");
                }
                break;
        }
    }
    
    private void Update()
    {
        if( time != null && gymExercise != null)
        {
            time.text = gymExercise.CurrentTime();
        }
        
        // The bar wraps each time it passes the target: with target 18 and 40 points it shows
        // 4/18.
        gymUpgrade.fillAmount = (upgradeCurrent % upgradeTarget) / upgradeTarget;
    }
    
    private void GymDone()
    {
        GameObjectPool gameObjectPool = GameObjectPool.GetInstance();  
        // The time-up screen takes the place of the exercise and conveyor panels.
        gameObjectPool.Find("gym_next").SetActiveRecursively(true);
        gameObjectPool.Find("timeup").SetActiveRecursively(true);
        gameObjectPool.Find("exercisepanel").SetActiveRecursively(false);
        gameObjectPool.Find("conveyorpanel").SetActiveRecursively(false);
        BoxingUIEpic.RunUICommand("timeup", "pub_titleStampIn");
                
        Player player = BoxingSqlite.GetInstance().GetPlayer();
        if(param != null)
        {
            // Whole bars filled, truncated: 40 points with target 18 give 2, and each bar adds the
            // type's per-grid increments.
            float inc = (int)(upgradeCurrent / upgradeTarget);
            string text = null;
            string key = "TN_POWER";
            switch(param.exerciseType)
            {
                case GymExercise.ExerciseType.Sandbag:
                    // The leading attribute is picked before the gains are added, and a tie goes
                    // to Power; Squat does the same for Resistance against Health.
                    key = player.Power >= player.Stamina ? "TN_POWER" : "TN_STAMINA";
                    player.Power += inc * GlobalHelper.HBPowerInc;
                    player.Stamina += inc * GlobalHelper.HBStaminaInc;
                    text = "Attack +" + inc * GlobalHelper.HBPowerInc + "   Stamina +" + inc * GlobalHelper.HBStaminaInc;
                    FlurryLogger.GymGame_Complete("HeavyBag", inc.ToString());
                    break;
                case GymExercise.ExerciseType.ReflexBag:
                    player.Speed += inc * GlobalHelper.RBSpeedInc;
                    text = "Speed +" + inc * GlobalHelper.RBSpeedInc;
                    FlurryLogger.GymGame_Complete("SpeedBa", inc.ToString());
                    key = "TN_SPEED";
                    break;
                case GymExercise.ExerciseType.Squat:
                    key = player.Resistance >= player.Health ? "TN_RESISTANCE" : "TN_HEALTH";
                    player.Resistance += inc * GlobalHelper.DSResistanceInc;
                    player.Health += inc * GlobalHelper.DSHealthInc;
                    text = "Defence +" + inc * GlobalHelper.DSResistanceInc + "   Health +" + inc * GlobalHelper.DSHealthInc;
                    FlurryLogger.GymGame_Complete("DeepSquat", inc.ToString());
                    break;
            }
            result.text = text;
            // Only the remainder is saved: 40 mod 18 leaves 4 for the next session.
            SetUpgradeCurrent((int)upgradeCurrent % (int)upgradeTarget);
            gymExercise.enabled = false;
            BoxingSqlite.GetInstance().Update<Player>(player);  

            // inc is a whole number, so the 0.99 test means at least one bar was completed.
            if(FlurryLoggerUtils.GetInstance().NewAvgAttr(player) && inc >= 0.99f)
            {
                FlurryLogger.AvgAttrUp(FlurryLoggerUtils.GetInstance().AvgAttr(player), "GymGame");
            }
            
            // Finds the highest attribute after the gains, checked in the order Power, Resistance,
            // Speed, Stamina, Health; the strict comparison lets an earlier one win a tie. The
            // max-attribute log fires only when that attribute is the key chosen for this
            // exercise.
            string attrKey = "TN_POWER";
            float attrValue = 0;
            if(player.Power > attrValue)
            {
                attrKey = "TN_POWER";
                attrValue = player.Power;
            }
            if(player.Resistance > attrValue)
            {
                attrKey = "TN_RESISTANCE";
                attrValue = player.Resistance;
            }
            if (player.Speed > attrValue) 
            {
                attrKey = "TN_SPEED";
                attrValue = player.Speed;
            }
            if (player.Stamina > attrValue) 
            {
                attrKey = "TN_STAMINA";
                attrValue = player.Stamina;
            }
            if (player.Health > attrValue)
            {
                attrKey = "TN_HEALTH";
                attrValue = player.Health;
            }
            if (attrKey.Equals(key) && inc >= 0.99f) 
            {
                FlurryLogger.MaxAttrUp((int)attrValue, attrKey, "GymGame");
            }
        }
    }
        
    private void ShowReaction(string goName)
    {
        // A new rating replaces the previous popup at once by resetting its tween and hiding it.
        if (!string.IsNullOrEmpty(lastGoName))
        {
            GameObjectPool.GetInstance().FindComponent<UITweener>(lastGoName).ResetToBeginning();
            UISwitcher.GetInstance().HidePopup(lastGoName);
        }
        lastGoName = goName;
        UISwitcher.GetInstance().ShowPopup(goName);
        // After the fade-in finishes, the popup stays one second and then fades out only if its
        // object is still active; the fade-out hides it and clears lastGoName.
        BoxingUIEpic.RunUICommand(goName, "pub_titleIn", (UICommandState state) => {  
            switch(state)
            {
                case UICommandState.FINISH:
                    Handler.GetInstance().HandleDelay((Handler.Message messge) => {
                        if(GameObjectPool.GetInstance().Find(goName).active)
                        {
                            BoxingUIEpic.RunUICommand(goName, "pub_titleOut", (UICommandState astate) => {  
                                switch(astate)
                                {
                                    case UICommandState.FINISH: 
                                        UISwitcher.GetInstance().HidePopup(goName);
                                        lastGoName = null;
                                        break;
                                }
                            });
                        }
                    }, 1f);
                    break;
            }
        });
    }
    
    private float GetUpgradeTarget()
    {
        // 18 is kept when the parameter is missing or its type matches no case.
        float target = 18;
        if(param != null)
        {
            switch(param.exerciseType)
            {
                case GymExercise.ExerciseType.Sandbag:
                    target = GlobalHelper.HBMaxGrid;
                    break;
                case GymExercise.ExerciseType.ReflexBag:
                    target = GlobalHelper.RBMaxGrid;
                    break;
                case GymExercise.ExerciseType.Squat:
                    target = GlobalHelper.DSMaxGrid;
                    break;
            }
        }
        return target;
    }
    
    private float GetUpgradeCurrent()
    {
        // Saved progress for this exercise type, or 0 without a parameter.
        float upgrade = 0;
        if(param != null)
        {
            switch(param.exerciseType)
            {
                case GymExercise.ExerciseType.Sandbag:
                    upgrade = BoxingPref.GetInstance().sandbagProgress;
                    break;
                case GymExercise.ExerciseType.ReflexBag:
                    upgrade = BoxingPref.GetInstance().reflexBagProgress;
                    break;
                case GymExercise.ExerciseType.Squat:
                    upgrade = BoxingPref.GetInstance().squatProgress;
                    break;
            }
        }
        return upgrade;
    }
    
    private void SetUpgradeCurrent(int value)
    {
        // Without a scene parameter nothing is saved.
        if(param != null)
        {
            switch(param.exerciseType)
            {
                case GymExercise.ExerciseType.Sandbag:
                    BoxingPref.GetInstance().sandbagProgress = value;
                    break;
                case GymExercise.ExerciseType.ReflexBag:
                    BoxingPref.GetInstance().reflexBagProgress = value;
                    break;
                case GymExercise.ExerciseType.Squat:
                    BoxingPref.GetInstance().squatProgress = value;
                    break;
            }
        }
    }
}
