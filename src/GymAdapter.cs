/*
 * Drives the gym screen: SetInfo copies a BoxerInfo's five attributes into fill bars, labels,
 * anchor offsets and upgrade-cost texts, while Update redraws the three training slots and a
 * six-hour daily window every frame. Update reads the counts and the window start from private
 * fields that Refresh copies out of BoxingPref, so values written to BoxingPref elsewhere appear
 * only after Refresh runs. When the window expires, Update writes fresh counts and a new start
 * time to BoxingPref, then calls Refresh to read them back. The static time helpers keep window
 * starts in Unix milliseconds.
 */
using System;
using UnityEngine;
using Jalrinor;
using Jalrinor.Boxing;

public class GymAdapter :MonoBehaviour {

	public BoxerInfo boxerInfo;

	public UISprite power;
	public UISprite resistance;
	public UISprite speed;
	public UISprite stamina;
	public UISprite health;

	public UIAnchor powerAnchor;
	public UIAnchor resistanceAnchor;
	public UIAnchor speedAnchor;
	public UIAnchor staminaAnchor;
	public UIAnchor healthAnchor;

	public UILabel powerLabel;
	public UILabel resistanceLabel;
	public UILabel speedLabel;
	public UILabel staminaLabel;
	public UILabel healthLabel;

	public UILabel reflexbagLeft;
	public UILabel squatLeft;
	public UILabel sandbagLeft;

	public UILabel powerCostLabel;
	public UILabel resistanceCostLabel;
	public UILabel speedCostLabel;
	public UILabel staminaCostLabel;
	public UILabel healthCostLabel;

	public UISprite powerCostIcon;
	public UISprite resistanceCostIcon;
	public UISprite speedCostIcon;
	public UISprite staminaCostIcon;
	public UISprite healthCostIcon;

	public TweenStretchRelative training01Scale;
	public TweenStretchRelative training02Scale;
	public TweenStretchRelative training03Scale;

	public UISprite training01;
	public UISprite training02;
	public UISprite training03;

	public UILabel gymDaily0;
	public UILabel gymDaily;
	public UILabel gymTimeRefresh;
	public UILabel gymTimeLabel;

	/// <summary>
	/// The count each training is reset to when a window expires. Update compares the cached counts
	/// with it to tell an untouched window from a partly used one. The initial 1 holds only until
	/// Refresh overwrites it from BoxingPref.
	/// </summary>
	private int coef = 1;
	public static Color available = Color.white;
	public static Color inavailable = Color.grey;

	/// <summary>
	/// Cached copies of BoxingPref values, filled by Refresh. gymTime is the window start in Unix
	/// milliseconds.
	/// </summary>
	private int reflexbagCount;
	private int squatCount;
	private int sandbagCount;
	private long gymTime;

	/// <summary>
	/// Nothing happens when boxerInfo is unassigned. Each widget left null is skipped, so a screen
	/// can wire any subset of them.
	/// </summary>
	public void SetInfo () {
		if (boxerInfo != null) {
			if(power != null)
			{
				power.fillAmount = boxerInfo.Power / GlobalHelper.MaxPower;
			}
			if(powerLabel != null)
			{
				powerLabel.text = boxerInfo.Power.ToString();
			}
			if(resistance != null)
			{
				resistance.fillAmount = boxerInfo.Resistance / GlobalHelper.MaxResistance;
			}
			if(resistanceLabel != null)
			{
				resistanceLabel.text = boxerInfo.Resistance.ToString();
			}
			if(speed != null)
			{
				speed.fillAmount = boxerInfo.Speed / GlobalHelper.MaxSpeed;
			}
			if(speedLabel != null)
			{
				speedLabel.text = boxerInfo.Speed.ToString();
			}
			if(stamina != null)
			{
				stamina.fillAmount = boxerInfo.Stamina / GlobalHelper.MaxStamina;
			}
			if(staminaLabel != null)
			{
				staminaLabel.text = boxerInfo.Stamina.ToString();
			}
			if(health != null)
			{
				// The bar and label use HealthWithoutCoef against MaxHealth. The anchor below uses
				// Health against MaxHealth times HealthCorrectCoef.
				health.fillAmount = boxerInfo.HealthWithoutCoef / GlobalHelper.MaxHealth;
			}
			if(healthLabel != null)
			{
				healthLabel.text = boxerInfo.HealthWithoutCoef.ToString();
			}

			if(powerAnchor != null)
			{
				powerAnchor.relativeOffset.x = boxerInfo.Power / GlobalHelper.MaxPower;
			}
			if(resistanceAnchor != null)
			{
				resistanceAnchor.relativeOffset.x = boxerInfo.Resistance / GlobalHelper.MaxResistance;
			}
			if(speedAnchor != null)
			{
				speedAnchor.relativeOffset.x = boxerInfo.Speed / GlobalHelper.MaxSpeed;
			}
			if(staminaAnchor != null)
			{
				staminaAnchor.relativeOffset.x = boxerInfo.Stamina / GlobalHelper.MaxStamina;
			}

			if(healthAnchor != null)
			{
				healthAnchor.relativeOffset.x = boxerInfo.Health / (GlobalHelper.MaxHealth * GlobalHelper.HealthCorrectCoef);
			}

			if(powerCostLabel != null)
			{
				float count = boxerInfo.GetUpdateCount(BoxerInfo.AttributeType.Power);
				// A count of zero or less shows Max. Otherwise the count and +1 are joined, so a
				// count of 3 reads 3/+1.
				powerCostLabel.text = count <= 0 ? "Max":(count + "/" + "+1");
			}
			if(resistanceCostLabel != null)
			{
				float count = boxerInfo.GetUpdateCount(BoxerInfo.AttributeType.Resistance);
				resistanceCostLabel.text = count <= 0 ? "Max":(count + "/" + "+1");
			}
			if(speedCostLabel != null)
			{
				float count = boxerInfo.GetUpdateCount(BoxerInfo.AttributeType.Speed);
				speedCostLabel.text = count <= 0 ? "Max":(count + "/" + "+1");
			}
			if(staminaCostLabel != null)
			{
				float count = boxerInfo.GetUpdateCount(BoxerInfo.AttributeType.Stamina);
				staminaCostLabel.text = count <= 0 ? "Max":(count + "/" + "+1");
			}
			if(healthCostLabel != null)
			{
				float count = boxerInfo.GetUpdateCount(BoxerInfo.AttributeType.Health);
				healthCostLabel.text = count <= 0 ? "Max":(count + "/" + "+1");
			}

			if(powerCostIcon != null)
			{
				SetIcon(powerCostIcon , boxerInfo.GetUpdateCurrency(BoxerInfo.AttributeType.Power));
			}
			if(resistanceCostIcon != null)
			{
				SetIcon(resistanceCostIcon , boxerInfo.GetUpdateCurrency(BoxerInfo.AttributeType.Resistance));
			}
			if(speedCostIcon != null)
			{
				SetIcon(speedCostIcon , boxerInfo.GetUpdateCurrency(BoxerInfo.AttributeType.Speed));
			}
			if(staminaCostIcon != null)
			{
				SetIcon(staminaCostIcon , boxerInfo.GetUpdateCurrency(BoxerInfo.AttributeType.Stamina));
			}
			if(healthCostIcon != null)
			{
				SetIcon(healthCostIcon , boxerInfo.GetUpdateCurrency(BoxerInfo.AttributeType.Health));
			}
		}
	}

	/// <summary>
	/// Only the Coins and Bucks currencies change anything; any other value leaves the sprite and
	/// button art untouched. Both cases expect a UIImageButton on the sprite's GameObject and use
	/// the pressed art for the hover, pressed and disabled states.
	/// </summary>
	private void SetIcon(UISprite sprite , string currency)
	{
		switch(currency)
		{
		case "Coins":
			sprite.spriteName = "coin_01";
			UIImageButton uiCoinBtn = sprite.gameObject.GetComponent<UIImageButton>();
			uiCoinBtn.normalSprite = "coin_01";
			uiCoinBtn.hoverSprite = "coin_01_pressed";
			uiCoinBtn.pressedSprite = "coin_01_pressed";
			uiCoinBtn.disabledSprite = "coin_01_pressed";
			break;
		case "Bucks":
			sprite.spriteName = "money_01";
			UIImageButton uiDollarBtn = sprite.gameObject.GetComponent<UIImageButton>();
			uiDollarBtn.normalSprite = "money_01";
			uiDollarBtn.hoverSprite = "money_01_pressed";
			uiDollarBtn.pressedSprite = "money_01_pressed";
			uiDollarBtn.disabledSprite = "money_01_pressed";
			break;
		}
	}


	/// <summary>
	/// Loads the cached values before the first Update, so the slots and timer are not drawn from
	/// defaults.
	/// </summary>
	private void Awake()
	{
		Refresh();
	}

	public void Refresh()
	{
		coef = BoxingPref.GetInstance().coefTrainingTimes;
		reflexbagCount = BoxingPref.GetInstance().gymReflexbagCount;
		squatCount = BoxingPref.GetInstance().gymSquatCount;
		sandbagCount = BoxingPref.GetInstance().gymSandbagCount;
		gymTime = BoxingPref.GetInstance().gymTime;
	}

	private void Update()
	{
		// Slot pairings: reflexbag drives training03, squat drives training02 and sandbag drives
		// training01. A zero count blanks the label, stops the scale tween and greys the sprite.
		if (reflexbagLeft != null) {
			if (reflexbagCount == 0) {
				reflexbagLeft.text = string.Empty;
				training03Scale.enabled = false;
				training03.color = inavailable;
			}else {
				reflexbagLeft.text = (reflexbagCount).ToString();
				training03Scale.enabled = true;
				training03.color = available;
			}
		}
		if (squatLeft != null) {
			if (squatCount == 0) {
				squatLeft.text = string.Empty;
				training02Scale.enabled = false;
				training02.color = inavailable;
			}else {
				squatLeft.text = (squatCount).ToString();
				training02Scale.enabled = true;
				training02.color = available;
			}
		}
		if (sandbagLeft != null) {
			if (sandbagCount == 0) {
				sandbagLeft.text = string.Empty;
				training01Scale.enabled = false;
				training01.color = inavailable;
			}else {
				sandbagLeft.text = (sandbagCount).ToString();
				training01Scale.enabled = true;
				training01.color = available;
			}
		}

		long currentTime = UnixTimeNow ();
		long gap = currentTime - gymTime;
		// The window is six hours, which is 21,600,000 ms.
		if (gap < 6 * 3600 * 1000) {
			// If all three counts are still at coef, no training was used this window, so the
			// ready label shows instead of a countdown.
			if(reflexbagCount == coef && squatCount == coef && sandbagCount == coef ) {
				gymDaily0.enabled = true;
				gymDaily.enabled = false;
				gymTimeRefresh.enabled = false;
				gymTimeLabel.enabled = false;
			} else {
				// The remaining time is the window minus the gap. With a gap of 1,000,000 ms,
				// 20,600,000 ms remain. TotalHours gives 5, which is padded to 05, and the
				// DateTime built from the ticks formats its minutes and seconds as 43:20, giving
				// 05:43:20.
				TimeSpan time = TimeSpan.FromMilliseconds((6 * 3600 * 1000) - gap);
				DateTime date = new DateTime(time.Ticks);
				int hour = (int)time.TotalHours;
				string a = (hour >= 10) ? (string.Empty + hour) :  ("0" + hour);
				gymTimeLabel.text = a + ":" + date.ToString("mm:ss");
				gymDaily0.enabled = false;
				gymDaily.enabled = true;
				gymTimeRefresh.enabled = true;
				gymTimeLabel.enabled = true;
			}
		} else {
			// The window has expired: every count is reset in BoxingPref and a new window starts
			// now. Refresh runs last so the cached fields read back the values just written.
			int a = BoxingPref.GetInstance().coefTrainingTimes;
			BoxingPref.GetInstance().gymReflexbagCount = a;
			BoxingPref.GetInstance().gymSandbagCount = a;
			BoxingPref.GetInstance().gymSquatCount = a;
			gymTime = UnixTimeNow ();
			ClearGymTime();
			gymDaily0.enabled = true;
			gymDaily.enabled = false;
			gymTimeRefresh.enabled = false;
			gymTimeLabel.enabled = false;
			Refresh();
		}
	}

	/// <summary>
	/// Milliseconds since the Unix epoch in UTC, the unit gymTime is kept in.
	/// </summary>
	public static long UnixTimeNow() {
		TimeSpan timeSpan = (DateTime.UtcNow - new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));
		return (long) timeSpan.TotalMilliseconds;
	}

	/// <summary>
	/// Restarts the window by storing the current time.
	/// </summary>
	public static void ClearGymTime()
	{
		BoxingPref.GetInstance ().gymTime = UnixTimeNow ();
	}

	/// <summary>
	/// Stores the later of the saved time and now, so the saved window start never moves backwards.
	/// </summary>
	public static void SetGymTime() {
		long storeGymTime = BoxingPref.GetInstance ().gymTime;
		long currentTime = UnixTimeNow ();
		if (currentTime < storeGymTime) {
			BoxingPref.GetInstance ().gymTime = storeGymTime;
		} else {
			BoxingPref.GetInstance ().gymTime = currentTime;
		}
	}
}
