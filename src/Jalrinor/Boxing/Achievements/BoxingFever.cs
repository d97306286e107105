/*
 * Achievement check on the shared knockDownOpponent counter with a threshold of 30.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class BoxingFever : BoxingAchievementEvent
    {
        public BoxingFever()
            : base()
        {
        }

        /// <summary>
        /// The value argument is ignored; any count of 30 or more returns true.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("BoxingFever OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().knockDownOpponent >= 30;
            return result;
        }
    }
}
