/*
 * Achievement check that reports true once the shared BoxingAchievement attributeBuy counter
 * reaches at least one.
 */
using UnityEngine;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
using System;
namespace Jalrinor.Boxing.Achievements
{
    public class Attribute : BoxingAchievementEvent
    {
        public Attribute()
            : base()
        {
        }

        /// <summary>
        /// The value argument is ignored; only the shared counter decides the result.
        /// </summary>
        public override bool OnHappen(object value)
        {
            Dev.Log.D("Attribute OnHappen");
            bool result = false;
            result = BoxingAchievement.GetInstance().attributeBuy >= 1;
            return result;
        }
    }
}
