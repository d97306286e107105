/*
 * Keeps three gym exercise counts and handles paid training. The count properties read and write
 * straight through to BoxingPref, so they hold no state here. A background timer event with
 * session "00001" resets all three to BoxingPref's coefTrainingTimes. Paid training is
 * PaymentEnough for the balance check, then PayAndTraining to raise a Player attribute, save the
 * player, deduct the price through Pay and log analytics.
 */
using UnityEngine;

public class GymManager : Jalrinor.Cs.SingletonScript<GymManager>
{
	public int gymSandbagCount
	{
		get
		{
			return BoxingPref.GetInstance().gymSandbagCount;
		}
		set
		{
			BoxingPref.GetInstance().gymSandbagCount = value;
		}
	}
	
	public int gymReflexbagCount
	{
		get
		{
			return BoxingPref.GetInstance().gymReflexbagCount;
		}
		set
		{
			BoxingPref.GetInstance().gymReflexbagCount = value;
		}
	}
	
	public int gymSquatCount
	{
		get
		{
			return BoxingPref.GetInstance().gymSquatCount;
		}
		set
		{
			BoxingPref.GetInstance().gymSquatCount = value;
		}
	}
	
	void Start()
	{
		// Registered in Start and removed in OnDestroy, so timer events reach this object only
		// while it exists.
		Jalrinor.Events.EventManager.GetInstance().Register<BgTimer.BgTimerItem>(OnTimerEvent);
	}
	
	void OnDestroy()
	{
		Jalrinor.Events.EventManager.GetInstance().Unregister<BgTimer.BgTimerItem>(OnTimerEvent);
	}
	
	private void OnTimerEvent(BgTimer.BgTimerItem item)
	{
		Dev.Log.D("OnTimerEvent:"+item.session);
		// Only session "00001" acts; any other session is just logged.
		switch(item.session)
		{
		case "00001":
			int oldCount = BoxingPref.GetInstance().coefTrainingTimes;
			gymSandbagCount = oldCount;
			gymReflexbagCount = oldCount;
			gymSquatCount = oldCount;
			break;
		}
	}
	
	public bool PaymentEnough(PaymentTraining paymentTraining)
	{
		bool paymentResult = false;
		// "Coins" maps to store slot 0 and "Bucks" to 1, as in Pay; a balance exactly equal to the
		// price passes, and any other currency string returns false.
		switch (paymentTraining.currency)
		{
		case "Coins":
			paymentResult = paymentTraining.currencyCount <= Jalrinor.Boxing.Stores.BoxingStore.GetInstance().GetCurrency(0);
			break;
		case "Bucks":
			paymentResult = paymentTraining.currencyCount <= Jalrinor.Boxing.Stores.BoxingStore.GetInstance().GetCurrency(1);
			break;
		}
		
		return paymentResult;
	}
	
	public void PayAndTraining(Player player, PaymentTraining paymentTraining)
	{
		int newAttr = 0;
		// An unmatched trainingName changes no attribute and leaves newAttr at 0, yet the player
		// is still saved and charged.
		switch(paymentTraining.trainingName)
		{
		case PaymentTraining.TN_POWER:
			player.Power = player.Power + paymentTraining.trainingIncrease;
			newAttr = (int) player.Power;
			break;
		case PaymentTraining.TN_RESISTANCE:
			player.Resistance = player.Resistance + paymentTraining.trainingIncrease; 
			newAttr = (int) player.Resistance;
			break;
		case PaymentTraining.TN_SPEED:
			player.Speed = player.Speed + paymentTraining.trainingIncrease;
			newAttr = (int) player.Speed;
			break;
		case PaymentTraining.TN_STAMINA:
			player.Stamina = player.Stamina + paymentTraining.trainingIncrease;
			newAttr = (int) player.Stamina;
			break;
		case PaymentTraining.TN_HEALTH:
			player.Health = player.Health + paymentTraining.trainingIncrease;
			newAttr = (int) player.Health;
			break;
		}
		// No balance test happens here; the player is saved before the currency is deducted.
		BoxingSqlite.GetInstance().InsertOrUpdate(player);
		Pay(paymentTraining);
		
		FlurryLogger.GymPaid(paymentTraining.trainingName, paymentTraining.currency, newAttr);
		
		if(FlurryLoggerUtils.GetInstance().NewAvgAttr(player))
		{
			FlurryLogger.AvgAttrUp(FlurryLoggerUtils.GetInstance().AvgAttr(player), "PayTraining");
		}
		
		// Finds the top attribute with strict greater-than in a fixed order, so ties go to the
		// earlier one (Power 10 and Speed 10 gives Power); if all are 0 or below, the name stays
		// TN_POWER.
		string maxAttrName  = "TN_POWER";
		float maxAttr = 0;
		
		if(player.Power > maxAttr)
		{
			maxAttrName = PaymentTraining.TN_POWER;
			maxAttr = player.Power;
		}
		if(player.Resistance > maxAttr)
		{
			maxAttrName = PaymentTraining.TN_RESISTANCE;
			maxAttr = player.Resistance;
		}
		if(player.Speed > maxAttr)
		{
			maxAttrName = PaymentTraining.TN_SPEED;
			maxAttr = player.Speed;
		}
		if(player.Stamina > maxAttr)
		{
			maxAttrName = PaymentTraining.TN_STAMINA;
			maxAttr = player.Stamina;
		}
		if(player.Health > maxAttr)
		{
			maxAttrName = PaymentTraining.TN_HEALTH;
			maxAttr = player.Health;
		}
		
		// MaxAttrUp is logged only when the trained attribute is now the top one.
		if(maxAttrName.Equals(paymentTraining.trainingName))
		{
			FlurryLogger.MaxAttrUp((int)maxAttr, maxAttrName, "PayTraining");
		}
	}
	
	public void Pay(PaymentTraining paymentTraining)
	{
		// An unknown currency string deducts nothing.
		switch (paymentTraining.currency)
		{
		case "Coins":
			Jalrinor.Boxing.Stores.BoxingStore.GetInstance().DecreaseCurrency(0, paymentTraining.currencyCount);
			break;
		case "Bucks":
			Jalrinor.Boxing.Stores.BoxingStore.GetInstance().DecreaseCurrency(1, paymentTraining.currencyCount);
			break;
		}
	}
}

public class PaymentTraining
{
	public const string TN_POWER = "TN_POWER";
	public const string TN_RESISTANCE = "TN_RESISTANCE";
	public const string TN_SPEED = "TN_SPEED";
	public const string TN_STAMINA = "TN_STAMINA";
	public const string TN_HEALTH = "TN_HEALTH";
	
	public string trainingName;
	public float trainingIncrease;
	public string currency;
	public int currencyCount;
}
