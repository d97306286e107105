/*
 * Achievement check on the shared skillCount counter, which requires exactly two skills.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class DoubleSkills : BoxingAchievementEvent
    {
        public DoubleSkills()
            : base()
        {

        }

        /// <summary>
        /// Uses equality, not a threshold, so a skillCount of 3 returns false.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("DoubleSkills OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().skillCount == 2;
            return result;
        }
    }
}
