/*
 * Achievement check that reports true once the shared freeCoins counter reaches 10000.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class FreeCoins : BoxingAchievementEvent
    {
        public FreeCoins()
            : base()
        {
        }

        /// <summary>
        /// The value argument is ignored; a count of 9999 returns false and 10000 returns true.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("FreeCoins OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().freeCoins >= 10000;
            return result;
        }
    }
}
