/*
 * Achievement check that reports true once the shared customizationBuy counter reaches at least
 * one.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class Customization : BoxingAchievementEvent
    {
        public Customization()
            : base()
        {
        }

        /// <summary>
        /// The value argument is ignored; only the shared counter decides the result.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("Customization OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().customizationBuy >= 1;
            return result;
        }
    }
}
