/*
 * Tracks boxing achievement progress in a single shared BoxingAchievement object. Its integer
 * counters each carry an Achievement attribute naming the event classes tied to that counter. Each
 * event class reads its counter from that shared instance in OnHappen and reports whether a fixed
 * threshold is met; the value passed to OnHappen is not used. GetAchievementEvent turns an
 * Achievements record into the event class named by the record's Achieve text. OnReward then hands
 * that same record to BoxingSqlite to grant the reward.
 */
using Jalrinor;
using Jalrinor.Cs;
using Jalrinor.Datas;
using Jalrinor.Achievements;
using System;

namespace Jalrinor.Boxing.Achievements
{

    public class BoxingAchievement : AbsAchievement
    {

        private static BoxingAchievement sBoxingAchievement;

        /// <summary>
        /// Created on the first call and reused afterwards. The event classes read counters only
        /// through this instance, so a separately constructed BoxingAchievement is not seen by
        /// them.
        /// </summary>
        public static BoxingAchievement GetInstance()
        {
            if (sBoxingAchievement == null)
            {
                sBoxingAchievement = new BoxingAchievement();
            }
            return sBoxingAchievement;
        }

        /// <summary>
        /// The attribute's type list links a counter to the events that test it.
        /// </summary>
        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(JustLoveIt) })]
        public int oneGameSec { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(Immersive) })]
        public int totalGameSec { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(Addictive) })]
        public int sevenDaysContinuously { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(WelcomeBack) })]
        public int sevenDaysNot { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(BoxingNovice) })]
        public int career1 { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(BoxingRookie) })]
        public int career2 { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(BoxingApprentice) })]
        public int career3 { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(BoxingMavin) })]
        public int career4 { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(BoxingExpert) })]
        public int career5 { get; set; }

        /// <summary>
        /// Five event types share this one counter.
        /// </summary>
        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(BoxingMania), 
                                                                             typeof(BoxingFever),
                                                                             typeof(BoxingCraze), 
                                                                             typeof(BoxingMadness), 
                                                                             typeof(BoxingFrenzy)})]
        public int knockDownOpponent { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(DailyTraining), 
                                                                             typeof(TrainingFrenzy) })]
        public int dailyTraining { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(Customization) })]
        public int customizationBuy { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(Attribute) })]
        public int attributeBuy { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(PowerfulSkill) })]
        public int skillBuy { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(DoubleSkills) })]
        public int skillCount { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(RagePunch) })]
        public int ragePunchBuy { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(Invincible) })]
        public int ragePunchUse { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(SpecialBooster) })]
        public int shopSpecialBuy { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(MoreRings) })]
        public int shopRingBuy { get; set; }

        [Jalrinor.Achievements.Achievement(achievementEventTypes = new Type[] { typeof(FreeCoins) })]
        public int freeCoins { get; set; }

        /// <summary>
        /// openTimes carries no attribute, so it names no event.
        /// </summary>
        public int openTimes { get; set; }

        /// <summary>
        /// Builds the event by reflection: an Achieve of "JustLoveIt" gives
        /// "Jalrinor.Boxing.Achievements.JustLoveIt". Type.GetType with this non-assembly-qualified
        /// name searches only the calling assembly and the core library, and returns null when
        /// nothing matches. CreateInstance then throws, as it also does for an abstract class or
        /// one without a public parameterless constructor. A type that is not a
        /// BoxingAchievementEvent makes the cast null, so the next line throws. Each such exception
        /// is logged and null is returned.
        /// </summary>
        public static BoxingAchievementEvent GetAchievementEvent(Excel.Json.Achievements achievement)
        {
            try
            {
                string className = 
                    // 此类名不用改
                    "Jalrinor.Boxing.Achievements" +
                    "." +
                    achievement.Achieve;

                BoxingAchievementEvent achievementEvent = Activator.CreateInstance(Type.GetType(className)) as BoxingAchievementEvent;
                // The record is attached so that OnReward knows what to grant.
                achievementEvent.achievements = achievement;
                return achievementEvent;
            }
            catch (Exception e)
            {
                Dev.Log.E(e);
            }
            return null;
        }
    }


    public class BoxingAchivementEvent
    {
        public BoxingAchivementEvent()
        {
        }
    }

    /// <summary>
    /// Base of each event class below; it carries the Achievements record that GetAchievementEvent
    /// sets and OnReward grants.
    /// </summary>
    public abstract class BoxingAchievementEvent : AbsAchievementEvent
    {
        public Excel.Json.Achievements achievements;

        protected BoxingAchievementEvent()
        {
        }

        public override void OnReward()
        {
            // An event made without GetAchievementEvent has no record and grants nothing.
            if (achievements == null)
            {
                return;
            }

            BoxingSqlite.GetInstance().Reward(achievements);
        }
    }


    public class JustLoveIt : BoxingAchievementEvent
    {
        public JustLoveIt()
        {
        }

        public override bool OnHappen(object value)
        {
            Dev.Log.D("JustLoveIt OnHappen");

            bool result = false;
            // True once oneGameSec reaches 300; 299 gives false.
            result = BoxingAchievement.GetInstance().oneGameSec >= 300;
            return result;
        }
    }


    public class Immersive : BoxingAchievementEvent
    {
        public Immersive()
        {

        }

        public override bool OnHappen(object value)
        {
            Dev.Log.D("Immersive OnHappen");

            bool result = false;
            // True once the totalGameSec counter reaches 3600.
            result = BoxingAchievement.GetInstance().totalGameSec >= 3600;

            return result;
        }
    }

    public class Addictive : BoxingAchievementEvent
    {
        public Addictive()
        {

        }

        public override bool OnHappen(object value)
        {
            Dev.Log.D("Addictive OnHappen");

            bool result = false;
            // Used as a flag: any value of 1 or more counts as reached.
            result = BoxingAchievement.GetInstance().sevenDaysContinuously >= 1;

            return result;
        }
    }


    public class WelcomeBack : BoxingAchievementEvent
    {
        public WelcomeBack()
        {

        }

        public override bool OnHappen(object value)
        {
            Dev.Log.D("WelcomeBack OnHappen");

            bool result = false;
            // Used as a flag: any value of 1 or more counts as reached.
            result = BoxingAchievement.GetInstance().sevenDaysNot >= 1;

            return result;
        }
    }

    public class BoxingNovice : BoxingAchievementEvent
    {
        public BoxingNovice()
        {

        }

        public override bool OnHappen(object value)
        {
            Dev.Log.D("BoxingNovice OnHappen");

            bool result = false;
            // career1 through career5 each back one event, and each counts as reached at 1 or
            // more.
            result = BoxingAchievement.GetInstance().career1 >= 1;

            return result;
        }
    }

    public class BoxingRookie : BoxingAchievementEvent
    {
        public BoxingRookie()
        {

        }

        public override bool OnHappen(object value)
        {
            Dev.Log.D("BoxingRookie OnHappen");

            bool result = false;
            // Reached once career2 is 1 or more.
            result = BoxingAchievement.GetInstance().career2 >= 1;

            return result;
        }
    }

    public class BoxingApprentice : BoxingAchievementEvent
    {
        public BoxingApprentice()
        {

        }

        public override bool OnHappen(object value)
        {
            Dev.Log.D("BoxingApprentice OnHappen");

            bool result = false;
            // Reached once career3 is 1 or more.
            result = BoxingAchievement.GetInstance().career3 >= 1;

            return result;
        }
    }

    public class BoxingMavin : BoxingAchievementEvent
    {
        public BoxingMavin()
        {

        }

        public override bool OnHappen(object value)
        {
            Dev.Log.D("BoxingMavin OnHappen");

            bool result = false;
            // Reached once career4 is 1 or more.
            result = BoxingAchievement.GetInstance().career4 >= 1;

            return result;
        }
    }

    public class BoxingExpert : BoxingAchievementEvent
    {
        public BoxingExpert()
        {

        }

        public override bool OnHappen(object value)
        {
            Dev.Log.D("BoxingExpert OnHappen");

            bool result = false;
            // Reached once career5 is 1 or more.
            result = BoxingAchievement.GetInstance().career5 >= 1;

            return result;
        }
    }

    public class BoxingMania : BoxingAchievementEvent
    {
        public BoxingMania()
        {

        }

        public override bool OnHappen(object value)
        {
            Dev.Log.D("BoxingMania OnHappen");

            bool result = false;
            // Reached once knockDownOpponent, the counter shared with the other knockdown events,
            // is 10 or more.
            result = BoxingAchievement.GetInstance().knockDownOpponent >= 10;

            return result;
        }
    }
}
