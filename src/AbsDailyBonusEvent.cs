using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A cycle of GetDayCount() daily rewards. The days' states, the last check date and the last
/// rewarded day persist in PlayerPrefs under the class name; an unset last date counts as long
/// ago, so the first check opens day one.
/// </summary>
public abstract class AbsDailyBonusEvent
{
	public enum DailyState
	{
		UNAVAILABLE,
		Available,
		AVAILABLE = Available,
		FINISH
	}

	public abstract int GetDayCount();

	/// <summary>
	/// Opens the day due since the last check, if any; true when the states changed.
	/// </summary>
	public abstract bool OnHappen(object value);

	public abstract void OnReward(int dayIndex);

	/// <summary>
	/// Claims an available day: pays it, marks it FINISH and records it as the last rewarded day.
	/// </summary>
	public void Reward(int dayIndex)
	{
		List<DailyState> states = GetDailyStates(false);
		if (dayIndex >= 0 && dayIndex < states.Count && states[dayIndex] == DailyState.Available) {
			OnReward(dayIndex);
			SetDailyState(dayIndex, DailyState.FINISH);
			PlayerPrefs.SetInt(Key("rewarded"), dayIndex);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// With check set, OnHappen runs first so a day that became due is open.
	/// </summary>
	public List<DailyState> GetDailyStates(bool check)
	{
		if (check) {
			OnHappen(null);
		}
		string[] saved = PlayerPrefs.GetString(Key("states"), string.Empty).Split(',');
		List<DailyState> states = new List<DailyState>();
		for (int i = 0; i < GetDayCount(); i++) {
			int state;
			states.Add(i < saved.Length && int.TryParse(saved[i], out state) ? (DailyState)state : DailyState.UNAVAILABLE);
		}
		return states;
	}

	public void SetDailyState(int dayIndex, DailyState state)
	{
		List<DailyState> states = GetDailyStates(false);
		states[dayIndex] = state;
		SaveStates(states);
	}

	public void ClearDailyStates()
	{
		SaveStates(Enumerable.Repeat(DailyState.UNAVAILABLE, GetDayCount()).ToList());
	}

	/// <summary>
	/// The first open day, -1 when none is.
	/// </summary>
	public int GetNewDay()
	{
		return GetDailyStates(false).IndexOf(DailyState.Available);
	}

	/// <summary>
	/// -1 before the first reward.
	/// </summary>
	public int GetLastRewardedDay()
	{
		return PlayerPrefs.GetInt(Key("rewarded"), -1);
	}

	public DateTime GetLastDateTime()
	{
		string saved = PlayerPrefs.GetString(Key("last"), string.Empty);
		return saved.Length == 0 ? DateTime.MinValue : new DateTime(long.Parse(saved));
	}

	/// <summary>
	/// Records today as the last check.
	/// </summary>
	public void SetLastDateTime()
	{
		PlayerPrefs.SetString(Key("last"), GetToday().Ticks.ToString());
		PlayerPrefs.Save();
	}

	public static DateTime GetToday()
	{
		return DateTime.Today;
	}

	public static DateTime GetYestoday()
	{
		return DateTime.Today.AddDays(-1);
	}

	private void SaveStates(List<DailyState> states)
	{
		PlayerPrefs.SetString(Key("states"), string.Join(",", states.Select((s) => ((int)s).ToString()).ToArray()));
		PlayerPrefs.Save();
	}

	private string Key(string name)
	{
		return GetType().Name + "_" + name;
	}
}
