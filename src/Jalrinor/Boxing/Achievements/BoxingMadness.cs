/*
 * Achievement check on the shared knockDownOpponent counter with a threshold of 70.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class BoxingMadness : BoxingAchievementEvent
    {
        public BoxingMadness()
            : base()
        {

        }

        /// <summary>
        /// The value argument is ignored; 70 knockdowns return true, and so do the 30 and 50
        /// checks.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("BoxingMadness OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().knockDownOpponent >= 70;
            return result;
        }
    }
}
