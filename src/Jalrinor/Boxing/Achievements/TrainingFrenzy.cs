/*
 * Achievement check that reports true once the shared dailyTraining counter reaches 30.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class TrainingFrenzy : BoxingAchievementEvent
    {
        public TrainingFrenzy()
            : base()
        {
        }

        /// <summary>
        /// Shares its counter with the one-session check; a count of 29 passes only that one.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("TrainingFrenzy OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().dailyTraining >= 30;
            return result;
        }
    }
}
