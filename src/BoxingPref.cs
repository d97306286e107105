/*
 * Holds the game's shared settings and progress counters as properties on one lazily created
 * object, each tagged with an AopPref key and default value. The class attribute names
 * PrefMessageHandler as its message handler, and deriving from ContextBoundObject lets .NET route
 * calls on the object through such context handlers. DecreaseEnergy spends one energy point
 * through GetInstance. InstalledDay derives a day count from the install time that
 * FlurryLoggerUtils holds.
 */
using System;
using Jalrinor.Aop;
using Jalrinor.Cs;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using UnityEngine;

// Shared preferences
[AopClass(MessageHandlerTypes = new Type[] { typeof(PrefMessageHandler) })]
public class BoxingPref : ContextBoundObject
{
	// Cached instance returned by GetInstance; it stays null until the first call.
	private static BoxingPref sBoxingPref;

	// Public, so code can still create separate instances that GetInstance does not return.
	public BoxingPref(){}

	// Creates the instance on the first call and returns that same object on every later call.
	public static BoxingPref GetInstance()
	{
		if (sBoxingPref == null)
			sBoxingPref = new BoxingPref();
		return sBoxingPref;
	}

	/// <summary>
	/// Gets or sets the rounds in limited mode. 
	/// </summary>
	/// <value>The rounds.</value>
	[AopPref(Key = "pref_int_round_count", DefaultValue = 3)]
	public int roundCount{get; set;}

	/// <summary>
	/// Gets or sets the time per rounds. In seconds.
	/// </summary>
	/// <value>The round time.</value>
	[AopPref(Key = "pref_float_round_time", DefaultValue = 60.0f)]
	public float roundTime{get; set;}

	[AopPref(Key = "pref_bool_music", DefaultValue = true)]
	public bool musicOn{ get; set; }

	[AopPref(Key = "pref_bool_sound", DefaultValue = true)]
	public bool soundOn{ get; set; }

	/// <summary>
	/// Gets or sets a value indicating whether this instance is notification on.
	/// </summary>
	/// <value><c>true</c> if this instance is notification on; otherwise, <c>false</c>.</value>
	[AopPref(Key = "pref_bool_notification", DefaultValue = false)]
	public bool notificationOn{ get; set; }

	[AopPref(Key = "pref_bool_energy", DefaultValue = false)]
	public bool energyOn{ get; set; }

	[AopPref(Key = "pref_bool_energy_opened", DefaultValue = false)]
	public bool energyOpened{ get; set; }
	
	// Skill
	[AopPref(Key = "pref_bool_skilllocked", DefaultValue = true)]
	public bool skillLocked{get; set;}
		
	[AopPref(Key = "pref_bool_playedOnce", DefaultValue = false)]
	public bool playedOnce{get; set;}

	[AopPref(Key = "pref_bool_playedCount", DefaultValue = 0)]
	public int playedCount{get; set;}
	
	[AopPref(Key = "pref_bool_gymOnce", DefaultValue = false)]
	public bool gymOnce{get; set;}
	
	[AopPref(Key = "adFree", DefaultValue = false)]
	public bool adFree{ get; set; }
	
	[AopPref(Key = "coef_play_reward", DefaultValue = 1.0f)]
	public float coefPlayReward{get; set;}

	[AopPref(Key = "coef_training_cost", DefaultValue = 1.0f)]
	public float coefTrainingCost{get; set;}
	
	[AopPref(Key = "coef_training_times", DefaultValue = 1)]
	public int coefTrainingTimes{get; set;}

	
	[AopPref(Key = "gymSandbagCount", DefaultValue = 1)]
	public int gymSandbagCount{ get; set; }
	
	[AopPref(Key = "gymReflexbagCount", DefaultValue = 1)]
	public int gymReflexbagCount{ get; set; }
	
	[AopPref(Key = "gymSquatCount", DefaultValue = 1)]
	public int gymSquatCount{ get; set; }
	
	[AopPref(Key = "gymSandbagGuide", DefaultValue = false)]
	public bool gymSandbagGuide{ get; set; }
	
	[AopPref(Key = "gymReflexbagGuide", DefaultValue = false)]
	public bool gymReflexbagGuide{ get; set; }
	
	[AopPref(Key = "gymSquatGuide", DefaultValue = false)]
	public bool gymSquatGuide{ get; set; }
	
	[AopPref(Key = "gymTime", DefaultValue = 0)]
	public long gymTime{ get; set; }
	
	// Energy new
	[AopPref(Key = "energyMax", DefaultValue = 5)]
	public int energyMax{get; set;}
	
	[AopPref(Key = "energyCurrent", DefaultValue = 5)]
	public int energyCurrent{get; set;}
	
	// Set by DecreaseEnergy to GymAdapter.UnixTimeNow() when energy drops from its maximum.
	[AopPref(Key = "energyTime", DefaultValue = 0)]
	public long energyTime{get; set;}
	
	// Return true if is successfull
	public static bool DecreaseEnergy(){
		// Reads the count once, so both the range check and the full-energy test use the value
		// from before the decrement.
		int energyCur = GetInstance().energyCurrent;
		if(energyCur >= 1){
			GetInstance().energyCurrent = energyCur - 1;
			// Compares against the pre-decrement value, so energyTime is stamped only when energy
			// leaves full. For example, with energyMax 5, going from 5 to 4 records the time,
			// while going from 4 to 3 leaves it unchanged.
			if(energyCur == GetInstance().energyMax){
				GetInstance().energyTime = GymAdapter.UnixTimeNow();
			}
			
			return true;
		}
		
		// At zero or below, nothing is written and the caller gets false.
		return false;
	}

	[AopPref(Key = "tutorialPlaying", DefaultValue = false)]
	public bool tutorialPlaying{get; set;}

	[AopPref(Key = "tutorialProfile", DefaultValue = false)]
	public bool tutorialProfile{get; set;}

	[AopPref(Key = "tutorialReward", DefaultValue = false)]
	public bool tutorialReward{ get; set; }

	[AopPref(Key = "tutorialRate", DefaultValue = false)]
	public bool tutorialRate{get; set;}

	[AopPref(Key = "tutorialNotification", DefaultValue = false)]
	public bool tutorialNotification{get; set;}

	[AopPref(Key = "tutorialGymMain", DefaultValue = false)]
	public bool tutorialGymMain{ get; set; }
	
	[AopPref(Key = "tutorialProfileMain", DefaultValue = false)]
	public bool tutorialProfileMain{ get; set; }
	
	[AopPref(Key = "limitedTimeOffer", DefaultValue = false)]
	public bool limitedTimeOffer{ get; set; }

	[AopPref(Key = "sandbagProgress", DefaultValue = 0.0f)]
	public float sandbagProgress{ get; set; }
	
	[AopPref(Key = "reflexBagProgress", DefaultValue = 0.0f)]
	public float reflexBagProgress{ get; set; }
	
	[AopPref(Key = "squatProgress", DefaultValue = 0.0f)]
	public float squatProgress{ get; set; }
	
	// return number of days since installation, -1 if unknown.
	public static int InstalledDay(){
		// Any failure inside is caught and ends in -1, such as fewer than three dash-separated
		// parts, a non-numeric part or an impossible date.
		try
		{
			string installed = FlurryLoggerUtils.GetInstance().installed_time;
			if (!String.IsNullOrEmpty(installed)){
				// Expects year-month-day order, split on dashes into the three DateTime
				// constructor arguments.
				string[] strInstalled = installed.Split('-');
				DateTime installedTime = new DateTime(int.Parse(strInstalled[0]), int.Parse(strInstalled[1]), int.Parse(strInstalled[2]));
				TimeSpan timeDiff = DateTime.UtcNow.Subtract(installedTime);
				// Truncates to whole days and adds one, so the install day counts as day 1. For
				// example, 36 hours after the install date's midnight gives TotalDays 1.5, which
				// truncates to 1 and returns 2.
				return (int)timeDiff.TotalDays + 1;
			}
		}
		catch (Exception) 	{ 	}
		
		// Reached when the install time is null or empty, or after a caught exception.
		return -1;
	}
}
