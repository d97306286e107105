/*
 * Achievement check that reports true once the shared shopRingBuy counter reaches at least one.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class MoreRings : BoxingAchievementEvent
    {
        public MoreRings()
            : base()
        {
        }

        /// <summary>
        /// The value argument is ignored; only the shared counter decides the result.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("MoreRings OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().shopRingBuy >= 1;
            return result;
        }
    }
}
