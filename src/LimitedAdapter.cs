/*
 * Shows a countdown to a timer item's end time, with the price taken from the current LTOffer.
 */
using System;
using Jalrinor;
using Jalrinor.Excel.Json;

public class LimitedAdapter :UnityEngine.MonoBehaviour
{
	private BgTimer.BgTimerItem limitedItem = null;
	public UILabel time;
	public UILabel timeLeft;
	public UISprite icon1;
	public UISprite icon2;
	public UISprite icon3;
	public UILabel price;

	/// <summary>
	/// This property is write-only. Storing the item also sets the price label, which is read from
	/// LTOffer.Get() and not from the item.
	/// </summary>
	public BgTimer.BgTimerItem LimitedItem
	{
		set
		{
			limitedItem = value;
			LTOffer offer = LTOffer.Get();
			price.text = offer.currencyCount.ToString();
		}
	}
	
	private void Update()
	{
		if (limitedItem != null) {
			TimeSpan ts = limitedItem.time - System.DateTime.Now;
			// Hours come from the floored TotalHours, so spans longer than a day keep counting up:
			// 26 h 5 min 9 s shows as 26:05:09.
			var hour = Math.Floor (ts.TotalHours).ToString ("00");
			var minute = ts.Minutes.ToString ("00");
			var second = ts.Seconds.ToString ("00");
			time.text = string.Format ("{0}:{1}:{2}", hour, minute, second);
			timeLeft.text = Jalrinor.Boxing.Utils.Res.Str.TIME_LEFT + string.Format ("{0}:{1}:{2}", hour, minute, second);
		}
	}
}
