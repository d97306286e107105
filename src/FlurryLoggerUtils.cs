/*
 * Gathers player context and sends analytics events through the static FlurryLogger methods.
 * Purchased, Consume and Out switch on the currency string ("Bucks" or "Coins"). Purchased and
 * Consume also attach the install day from BoxingPref plus CareerIndex and AvgAttr, and each of
 * those queries BoxingSqlite on every call. The first_* properties are set to true right after
 * their one-time event is logged.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Jalrinor.Aop;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.Boxing.Achievements;

/// <summary>
/// ContextBoundObject is the .NET base class that permits context-level call interception, such as
/// the handler named in AopClass.
/// </summary>
[AopClass(MessageHandlerTypes=new Type[]{typeof(PrefMessageHandler)})]
public class FlurryLoggerUtils : ContextBoundObject
{
	public const string Auto = "Auto";

	public const string Bucks_Buy = "Buy";

	public const string Coins_Buy = "Buy";

    // Purchase source label sent with every Purchased event; it keeps whatever value a caller last
    // assigned. Referencing PlusButton, declared below, works because constants are compile-time
    // values.
    public static string buyType = PlusButton;

	public const string PlusButton = "PlusButton";

	public const string Career_Fight = "Career_Fight_";

	public const string Career_Win = "Career_Win_";

	public const string Fight_Career = "Career";

	public const string Fight_QuickPlay = "QuickPlay";

	public const string Gym_On = "Gym_On";

	public const string Gym_Off = "Gym_Off";

	public const string Energy_On = "Energy_On";

	public const string Energy_Off = "Energy_Off";

	public const string Limited_Auto = "Auto";

	public const string Limited_Lobby = "Lobby";

	public const string Gym_HeavyBag = "HeavyBag";

	public const string Gym_SpeedBag = "SpeedBa";

	public const string Gym_DeepSquat = "DeepSquat";

	public const string AvgAttrUp_Gym = "GymGame";

	public const string AvgAttrUp_Pay = "PayTraining";

	public const string MaxAttrUp_Gym = "GymGame";

	public const string MaxAttrUp_Pay = "PayTraining";

	public const string Fight_WinKO = "WinKO";

	public const string Fight_WinScore = "WinScore";

	public const string Fight_LoseKO = "LoseKO";

	public const string Fight_LoseScore = "LoseScore";

	public const string Fight_Draw = "Draw";

	public const string Type_Coins = "Coins";

	public const string Type_LTOffer = "LTOffer";

	public const string Type_Energy = "Energy";

	public const string Type_SkillLocked = "SkillLocked";

	public const string Out_Achievement = "Achievement";

	public const string Out_Daily = "Daily";

	public const string Out_QuickFight = "QuickFight";

	public const string Out_Career = "Career";

	public const string Out_Buy = "Buy";

	private static FlurryLoggerUtils sInstance;

	private static Dictionary<string, int> fn;

	private static Dictionary<string, int> fo;

	private static Dictionary<string, int> fp;
    
	// Creates one shared instance on first call and returns it afterwards.
	public static FlurryLoggerUtils GetInstance()
	{
		if ( sInstance == null ) {
			sInstance = new FlurryLoggerUtils();
		};
		return sInstance;
	}

    // Each AopPref attribute names a preference key and a default value for its property.
    [AopPref(Key = "installed", DefaultValue = false)]
    public bool installed {get;set;}

	[AopPref(Key="installed_time", DefaultValue="")]
    public string installed_time {get;set;}

	[AopPref(Key="login_day", DefaultValue=0)]
    public int login_day {get;set;}

	[AopPref(Key="mainmenu_first", DefaultValue=false)]
    public bool mainmenu_first {get;set;}

	[AopPref(Key="play_first", DefaultValue=false)]
    public bool play_first {get;set;}

	[AopPref(Key="first_bucks_consume", DefaultValue=false)]
    public bool first_bucks_consume {get;set;}

	[AopPref(Key="first_bucks_purchased", DefaultValue=false)]
    public bool first_bucks_purchased {get;set;}

	[AopPref(Key="first_coins_consume", DefaultValue=false)]
    public bool first_coins_consume {get;set;}

	[AopPref(Key="first_coins_purchased", DefaultValue=false)]
    public bool first_coins_purchased {get;set;}

	// Only the first call has any effect: it stores today's UTC date as a year-month-day string,
	// then sets installed to true.
	public static void Installed()
	{
		if (!GetInstance().installed) {
			GetInstance().installed_time = DateTime.UtcNow.ToString("yyyy-MM-dd");
			GetInstance().installed = true;
		}
	}

	// Picks the last career whose State equals the Available name, scanning from the end, and
	// returns 1 + its index × 12 + the match loop index + the current finals round. For example,
	// index 2 with loopIndex 3 and no finals gives 1 + 24 + 3 + 0 = 28. With no Available career
	// it returns 1, and any exception returns -1.
	public int CareerIndex()
	{
		try {
			List<Career> careers = BoxingSqlite.GetInstance().GetCareers();
			int careerIndex = 1;
			for (int i = careers.Count - 1; i >= 0; --i) {
				if (careers[i].State.Equals(CareerManager.CareerState.Available.ToString())) {
					careerIndex += i * 12;
					CareerManager cm = new CareerManager(careers[i]);
					// A missing match state or finals object counts as 0 instead of throwing.
					careerIndex += (cm.matchState == null ? 0 : cm.matchState.loopIndex) + (cm.finals == null ? 0 : cm.finals.CurrentRound());
					break;
				}
			}
			return careerIndex;
		}
		catch (Exception) {
		}
		return -1;
	}

	public bool GetCareerFight(int careerIndex)
	{
		// Keys are the prefix plus the index, such as Career_Fight_5; a key that was never set
		// reads as false.
		return PlayerPrefs.GetInt(Career_Fight + careerIndex, 0) == 1;
	}

	public void SetCareerFight(int careerIndex)
	{
		PlayerPrefs.SetInt(Career_Fight + careerIndex, 1);
	}

	public bool GetCareerWin(int careerIndex)
	{
		return PlayerPrefs.GetInt(Career_Win + careerIndex, 0) == 1;
	}

	public void SetCareerWin(int careerIndex)
	{
		PlayerPrefs.SetInt(Career_Win + careerIndex, 1);
	}

	public int AvgAttr()
	{
		return AvgAttr((Boxer)BoxingSqlite.GetInstance().GetPlayer());
	}

	// Sums the five stats, truncates the sum to int and integer-divides it by 5, so 10, 12, 8, 9
	// and 11 give 50 / 5 = 10. A null boxer or any other exception yields -1.
	public int AvgAttr(Boxer boxer)
	{
		try {
			int v = (int)(boxer.Power + boxer.Resistance + boxer.Speed + boxer.Stamina + boxer.Health);
			return v / 5;
		}
		catch (Exception) {
		}
		return -1;
	}

	// True when the truncated stat sum is a multiple of 5, so a sum of 50 gives true and 51 gives
	// false; any exception gives false.
	public bool NewAvgAttr(Boxer boxer)
	{
		try {
			int v = (int)(boxer.Power + boxer.Resistance + boxer.Speed + boxer.Stamina + boxer.Health);
			return v % 5 == 0;
		}
		catch (Exception) {
		}
		return false;
	}
    
	// Minutes from now until the stored time of timer item "00002", truncated toward zero. A past
	// time gives a negative value, and any exception returns -1.
	public int LimitedTimeLeft()
	{
		try {
            BgTimer.BgTimerItem ti = SingletonScript<BgTimer>.GetInstance().GetItem("00002");
			TimeSpan t = ti.time.Subtract(DateTime.Now);
			return (int)t.TotalMinutes;
		}
		catch (Exception) {
		}
		return -1;
	}

	// Only "Bucks" and "Coins" log the purchase and its Buy outflow; the first time, a
	// first-purchase event is logged before the regular one. Every currency string reaches
	// CoinBucksPurchased.
	public void Purchased(string currency, int count, string dollars)
	{
		switch (currency) {
		case "Bucks":
			if (!first_bucks_purchased) {
				FlurryLogger.First_Bucks_Purchased(BoxingPref.InstalledDay(), CareerIndex(), AvgAttr(), buyType, dollars);
				first_bucks_purchased = true;
			}
			FlurryLogger.Bucks_Purchased(BoxingPref.InstalledDay(), CareerIndex(), AvgAttr(), buyType, dollars);
			FlurryLogger.Bucks_Out(Bucks_Buy, count);
			break;

		case Type_Coins:
			if (!first_coins_purchased) {
				FlurryLogger.First_Coins_Purchased(BoxingPref.InstalledDay(), CareerIndex(), AvgAttr(), buyType, dollars);
				first_coins_purchased = true;
			}
			FlurryLogger.Coins_Purchased(BoxingPref.InstalledDay(), CareerIndex(), AvgAttr(), buyType, dollars);
			FlurryLogger.Coins_Out(Coins_Buy, count);
			break;
		}
		FlurryLogger.CoinBucksPurchased(currency, dollars);
	}

	// Other currency strings log nothing.
	public void Out(string currency, int count, string type)
	{
		switch (currency) {
		case "Bucks":
			FlurryLogger.Bucks_Out(type, count);
			break;

		case Type_Coins:
			FlurryLogger.Coins_Out(type, count);
			break;
		}
	}

	// Unlike Purchased, this logs the regular consume event before the first-time one; Item_Buy is
	// logged for every currency string.
	public void Consume(string currency, int count, string type)
	{
		switch (currency) {
		case "Bucks":
			FlurryLogger.Bucks_Consume(BoxingPref.InstalledDay(), CareerIndex(), AvgAttr(), type, count);
			if (!first_bucks_consume) {
				FlurryLogger.First_Bucks_Consume(BoxingPref.InstalledDay(), CareerIndex(), AvgAttr(), type, count);
				first_bucks_consume = true;
			}
			break;

		case Type_Coins:
			FlurryLogger.Coins_Consume(BoxingPref.InstalledDay(), CareerIndex(), AvgAttr(), type, count);
			if (!first_coins_consume) {
				FlurryLogger.First_Coins_Consume(BoxingPref.InstalledDay(), CareerIndex(), AvgAttr(), type, count);
				first_coins_consume = true;
			}
			break;
		}
		FlurryLogger.Item_Buy(currency, type);
	}
}
