/*
 * Runs a seven-day daily bonus cycle on top of AbsDailyBonusEvent's stored last time, last
 * rewarded day and per-day states. OnHappen counts whole days since the last stored time and then
 * either opens the next day, restarts at day 0 or changes nothing. OnReward grants the DailyBonus
 * row at the given index through BoxingSqlite. The static helpers keep a date per bonus in
 * PlayerPrefs, keyed by the bonus's Reward string.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
namespace Jalrinor.Boxing.Achievements
{
    public class BoxingDailyBonus : AbsDailyBonusEvent
    {

        public BoxingDailyBonus()
            : base()
        {
        }

        public override int GetDayCount()
        {
            return 7;
        }

        public override bool OnHappen(object value)
        {
            bool result = false;
            // The cast truncates, so 1.9 days counts as 1 and 0.9 counts as 0; at 0, nothing
            // changes and the stored time is not refreshed.
            TimeSpan t = DateTime.Now.Subtract(GetLastDateTime());
            if ((int)t.TotalDays == 1)
            {
                // The next day to open is the last rewarded day plus one: a last day of 2 opens
                // day 3. At 7 or more, an unclaimed Available day leaves everything as is;
                // otherwise the cycle restarts at day 0.
                int lastRewardedDay = GetLastRewardedDay() + 1;
                if (lastRewardedDay >= GetDayCount() && AvailableRewarded()) { }
                else if (lastRewardedDay >= GetDayCount())
                {
                    ClearDailyStates();
                    SetDailyState(0, DailyState.Available);
                }
                else
                {
                    SetDailyState(lastRewardedDay, DailyState.Available);
                }
                result = true;
                SetLastDateTime();
                // An index of 6 means the seventh day was just reached, which records the
                // seven-day streak.
                if (lastRewardedDay == 6)
                {
                    BoxingAchievement.GetInstance().sevenDaysContinuously = 1;
                }
            }
            else if ((int)t.TotalDays > 1)
            {
                // A gap of two or more whole days breaks the streak and restarts at day 0.
                ClearDailyStates();
                SetDailyState(0, DailyState.Available);
                result = true;
                SetLastDateTime();
            }
            return result;
        }

        public virtual bool AvailableRewarded()
        {
            // True if any stored day state is Available.
            List<DailyState> ss = GetDailyStates(false);
            for (int i = 0; i < ss.Count; ++i)
            {
                if (ss[i] == DailyState.Available)
                {
                    return true;
                }
            }
            return false;
        }

        public override void OnReward(int dayIndex)
        {
            List<DailyBonus> ss = BoxingSqlite.GetInstance().SelectAll<DailyBonus>();
            // Days map to rows in SelectAll order; an out-of-range index grants nothing.
            if (dayIndex >= 0 && dayIndex < ss.Count)
            {
                DailyBonus db = ss[dayIndex];
                BoxingSqlite.GetInstance().Reward(db);
            }
        }

        public static bool IsDailyBonusDay(DailyBonus db)
        {
            // True when the stored day is today or less than one day later; a bonus with no stored
            // date defaults to today and so returns true.
            System.TimeSpan t = GetDailyBonusDay(db).Subtract(GetToday());
            bool result = t.TotalDays < 1 && t.TotalDays >= 0;
            return result;
        }

        public static DateTime GetDailyBonusDay(DailyBonus db)
        {
            // Writing and reading both use the default ToString and Parse formats of the current
            // culture.
            string dateTime = PlayerPrefs.GetString(db.Reward, GetToday().ToString());
            return DateTime.Parse(dateTime);
        }

        public static void SetDailyBonusDay(DailyBonus db)
        {
            PlayerPrefs.SetString(db.Reward, GetToday().ToString());
        }

        public static void SetDailyBonusDay(DailyBonus db, DateTime dt)
        {
            PlayerPrefs.SetString(db.Reward, dt.ToString());
        }
    }
}
