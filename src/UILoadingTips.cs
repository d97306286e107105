/*
 * Shows a rotating loading tip. Every updateTime seconds, Update picks one of eight tip strings at
 * random and copies the same text into both labels.
 */
using UnityEngine;
using System.Collections.Generic;
using static Jalrinor.Boxing.Utils.Res.Str;

/// <summary>
/// ui加载动画tips
/// </summary>
public class UILoadingTips : MonoBehaviour
{
	//加载loading界面的tips
	public UILabel uiTips;
	/// <summary>
	/// Second label that mirrors uiTips, so both always show the same tip.
	/// </summary>
	public UILabel uiTips1;

	//最后更新的时间
	private float lastUpdateTime;

    //更新时间间隔
	private float updateTime = 5;

    void Update()
    {
        float now = Time.time;
        // lastUpdateTime starts at 0, so the first frame sets a tip at once. After that a tip set
        // at 0.5 s is next replaced at 5.5 s or later.
        if (lastUpdateTime == 0 || now - lastUpdateTime >= updateTime)
        {
            lastUpdateTime = now;
            uiTips.text = RandomTips();
            uiTips1.text = uiTips.text;
        }
    }

    /// <summary>
    /// Gets the tips.
    /// </summary>
    /// <returns>
    /// The tips.
    /// </returns>
    private List<string> GetTips()
    {
        List<string> tipList = new List<string>();
        tipList.Add(Tips.TIPS_1);
        tipList.Add(Tips.TIPS_2);
        tipList.Add(Tips.TIPS_3);
        tipList.Add(Tips.TIPS_4);
        tipList.Add(Tips.TIPS_5);
        tipList.Add(Tips.TIPS_6);
        tipList.Add(Tips.TIPS_7);
        tipList.Add(Tips.TIPS_8);
        return tipList;
    }

    /// <summary>
    /// Randoms the tips.
    /// </summary>
    /// <returns>
    /// The tips.
    /// </returns>
    private string RandomTips()
    {
        List<string> tipList = GetTips();
        // The integer overload of Random.Range excludes its upper bound, giving an index from 0 to
        // 7. The same tip can be picked twice in a row.
        int index = Random.Range(0, tipList.Count);
        return tipList[index];
    }
}
