/*
 * Achievement check that reports true once the shared ragePunchBuy counter reaches at least one.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class RagePunch : BoxingAchievementEvent
    {
        public RagePunch()
            : base()
        {
        }

        /// <summary>
        /// This reads the purchase counter, while the Invincible check reads ragePunchUse.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("RagePunch OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().ragePunchBuy >= 1;
            return result;
        }
    }
}
