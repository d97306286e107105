/*
 * Achievement check on the shared knockDownOpponent counter with a threshold of 100.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class BoxingFrenzy : BoxingAchievementEvent
    {
        public BoxingFrenzy()
            : base()
        {
        }

        /// <summary>
        /// The value argument is ignored; a count of 99 still returns false.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("BoxingFrenzy OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().knockDownOpponent >= 100;
            return result;
        }
    }
}
