/*
 * Achievement check that reports true once the shared shopSpecialBuy counter reaches at least one.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class SpecialBooster : BoxingAchievementEvent
    {
        public SpecialBooster()
            : base()
        {
        }

        /// <summary>
        /// The value argument is ignored; only the shared counter decides the result.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("SpecialBooster OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().shopSpecialBuy >= 1;
            return result;
        }
    }
}
