/*
 * Achievement check that reports true once the shared ragePunchUse counter reaches at least one.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class Invincible : BoxingAchievementEvent
    {
        public Invincible()
            : base()
        {

        }

        /// <summary>
        /// This reads the use counter, while the RagePunch check reads ragePunchBuy.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("Invincible OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().ragePunchUse >= 1;
            return result;
        }
    }
}
