/*
 * Achievement check that reports true once the shared skillBuy counter reaches at least one.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class PowerfulSkill : BoxingAchievementEvent
    {
        public PowerfulSkill()
            : base()
        {
        }

        /// <summary>
        /// The value argument is ignored; only the shared counter decides the result.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("PowerfulSkill OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().skillBuy >= 1;
            return result;
        }
    }
}
