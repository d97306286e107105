/*
 * Achievement check on the shared knockDownOpponent counter with a threshold of 50.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class BoxingCraze : BoxingAchievementEvent
    {
        public BoxingCraze()
            : base()
        {
        }

        /// <summary>
        /// Shares its counter with the 30, 70 and 100 checks, so 60 knockdowns pass this one but
        /// not the 70 check.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("BoxingCraze OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().knockDownOpponent >= 50;
            return result;
        }
    }
}
