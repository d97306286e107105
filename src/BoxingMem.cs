/*
 * Lazily created shared holder of in-memory session flags and a play counter; no field here is
 * written to storage.
 */
using UnityEngine;

public class BoxingMem {
	
    public bool dailyBonusShowed;

    private static BoxingMem sInstance;

    public bool firstOpen = true;

    public bool firstAd = true;

    public bool shop = true;
    public int playTimes;

    /// <summary>
    /// Creates the instance on first call and returns that same object afterwards.
    /// </summary>
    public static BoxingMem GetInstance()
    {
        if (sInstance == null)
        {
            sInstance = new BoxingMem();
        }
        return sInstance;
    }
}
