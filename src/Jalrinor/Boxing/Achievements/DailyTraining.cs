/*
 * Achievement check that reports true once the shared dailyTraining counter reaches at least one.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class DailyTraining : BoxingAchievementEvent
    {
        public DailyTraining()
            : base()
        {
        }

        /// <summary>
        /// Shares its counter with the 30-session check, so a count of 1 passes here only.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("DailyTraining OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().dailyTraining >= 1;
            return result;
        }
    }
}
