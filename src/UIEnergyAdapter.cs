/*
 * Shows the countdown to the next energy point and grants the point when the countdown expires.
 * nextTime holds the millisecond stamp that the current wait started from, and Update compares
 * that stamp plus 15 minutes with the current time each frame. On expiry it raises
 * BoxingPref.energyCurrent by one (capped at max), restarts or stops the timer and posts an
 * "update" EnergyEvent, which this class also handles. A nextTime of zero or less means no
 * countdown is running.
 */
using System;
using UnityEngine;
using Jalrinor.Events;

public class UIEnergyAdapter : MonoBehaviour
{
    public UILabel energyTime;
    public long nextTime;

    void Start()
    {
        EventManager.GetInstance().Register<BoxingUIHandler.EnergyEvent>(OnEnergyEvent);
    }

    void OnDestroy()
    {
        EventManager.GetInstance().Unregister<BoxingUIHandler.EnergyEvent>(OnEnergyEvent);
    }

    void OnEnable()
    {
        // Each time the object is enabled, the wait restarts from the stamp stored in the prefs.
        nextTime = BoxingPref.GetInstance().energyTime;
    }

    void onDisable()
    {
        nextTime = 0L;
    }

    private void OnEnergyEvent(BoxingUIHandler.EnergyEvent energyEvent)
    {
        // No countdown (-1) while energy is full.
        nextTime = BoxingPref.GetInstance().energyCurrent < BoxingPref.GetInstance().energyMax
            ? BoxingPref.GetInstance().energyTime : -1L;
    }

    void Update()
    {
        // The countdown runs only while a positive start stamp is set.
        if (nextTime > 0L && gameObject.active)
        {
            long now = GymAdapter.UnixTimeNow();
            // One energy point every 15 minutes
            long remain = nextTime + 900000L - now;
            if (remain > 0L)
            {
                // The remaining time is formatted as hours, then minutes and seconds; 754000 ms
                // gives hours 0 and "12:34", so the label shows "00:12:34".
                TimeSpan span = TimeSpan.FromMilliseconds(remain);
                DateTime time = new DateTime(span.Ticks);
                int hours = (int) span.TotalHours;
                energyTime.text = (hours >= 10 ? string.Empty + hours : "0" + hours) + ":" + time.ToString("mm:ss");
            }
            else
            {
                int cur = BoxingPref.GetInstance().energyCurrent;
                int max = BoxingPref.GetInstance().energyMax;
                // With cur 4 and max 5, 4+1 >= 5, so energy is set to max and the timer stops at
                // -1; with cur 2, energy becomes 3 and the wait restarts from now.
                if (cur + 1 >= max)
                {
                    BoxingPref.GetInstance().energyCurrent = max;
                    BoxingPref.GetInstance().energyTime = now;
                    nextTime = -1L;
                }
                else
                {
                    BoxingPref.GetInstance().energyCurrent = cur + 1;
                    BoxingPref.GetInstance().energyTime = now;
                    nextTime = now;
                }
                // The update event makes the count label redraw and sets nextTime again here
                // through OnEnergyEvent (-1 once full).
                EventManager.GetInstance().Post(new BoxingUIHandler.EnergyEvent("update"));
                // The label reads zero until a later frame computes the time from the new
                // nextTime.
                energyTime.text = "00:00";
            }
        }
    }
}
