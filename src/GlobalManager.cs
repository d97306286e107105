/*
 * Tracks play time for achievements and refreshes the energy display. Start counts one more app
 * opening. Update, about once a minute, adds 60 seconds to both the session and total play-time
 * counters, and posts an energy update event only when the stored energy value has changed.
 */
using UnityEngine;
using Jalrinor.Cs;

public class GlobalManager : SingletonScript<GlobalManager>
{
    private float secUpdate = 60;

    private float lastUpdate;

    private Jalrinor.Boxing.Achievements.BoxingAchievement boxingAchievement;

    private int lastEnergyCount;

    // Use this for initialization
    void Start()
    {
        boxingAchievement = Jalrinor.Boxing.Achievements.BoxingAchievement.GetInstance();
        boxingAchievement.openTimes += 1;
    }

    // Update is called once per frame
    void Update()
    {
        float time = Time.time;
        // Fires once more than 60 seconds have passed since lastUpdate. For example, with
        // lastUpdate at 0 it first fires at Time.time 60.02, which then becomes the new
        // lastUpdate.
        if(time - secUpdate > lastUpdate)
        {
            lastUpdate = time;
            boxingAchievement.oneGameSec += (int)secUpdate;
            boxingAchievement.totalGameSec += (int)secUpdate;
            if(lastEnergyCount != BoxingPref.GetInstance().energyCurrent)
            {
                lastEnergyCount = BoxingPref.GetInstance().energyCurrent;
                Jalrinor.Events.EventManager.GetInstance().Post(new BoxingUIHandler.EnergyEvent("update"));
            }
        }
    }
}
