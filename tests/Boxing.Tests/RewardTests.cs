/*
 * Tests for the reward features run the game in a small test scene. Each fact clears stored data
 * with TestScene.NewData, builds or loads a scene, then taps buttons or sends OnClick and checks
 * the results. Those results are coins, bucks, ownership, timers and the states of named objects,
 * read through BoxingSqlite, the preference singletons and GameObjectPool. The builders create
 * objects by name, and the facts and helpers find them again by the same names. Much of the state
 * lives in singletons and saved preferences, so the order inside a fact matters: flags and the
 * daily bonus's last check are set before the load or tap that reads them.
 */
using System;
using System.Collections.Generic;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using UnityEngine;
using Xunit;

// Rewards: achievements, the daily bonus, the limited-time offer and the tutorial gift.
public class RewardTests
{
	/// <summary>
	/// Looks objects up by name in the shared pool, so no fact keeps references across scene loads.
	/// </summary>
	static GameObject Find(string name)
	{
		return GameObjectPool.GetInstance().Find(name);
	}

	static T Find<T>(string name) where T : Component
	{
		return GameObjectPool.GetInstance().FindComponent<T>(name);
	}

	/// <summary>
	/// The day reward buttons are built with this, so each carries a UISprite as well as the button
	/// TestScene makes.
	/// </summary>
	static GameObject Button<T>(string name, GameObject parent) where T : Component
	{
		GameObject button = TestScene.Button(name, parent);
		button.AddComponent<T>();
		return button;
	}

	// A row of the achievements list, as its prefab holds it.
	static void AchieveItem(GameObject item)
	{
		item.AddComponent<UIStretch>();
		foreach(string label in new[] { "txt01", "txt02", "txt03", "txt04" })
		{
			TestScene.Make<UILabel>(label, item);
		}
		foreach(string sprite in new[] { "btn_reward", "completed", "coin01", "money01", "pixel01" })
		{
			TestScene.Make<UISprite>(sprite, item);
		}
		// The first fact reads this sprite's enabled state as "claimable" and sends this object
		// OnClick to claim.
		GameObject claim = TestScene.Make("btn_claim", item);
		claim.AddComponent<UISprite>();
		claim.AddComponent<NGUIClick>();
		// achievements01 sits under frame01's object, not directly under the row.
		TestScene.Make<UISprite>("achievements01", TestScene.Make<UISprite>("frame01", item).gameObject);
	}

	// BoxingMainMenu with its buttons, the achievements, daily bonus, limited offer and bucks popups, and the
	// achievement toast.
	static void BuildMainMenu()
	{
		// Rows the achievement list makes from the achieve_item prefab are built by AchieveItem,
		// so each row has the labels and sprites that AchievementRow and the first fact read.
		Engine.Prefabs["Prefabs/UI/achieve_item"] = AchieveItem;
		TestScene.Make("mainmenupanel");
		foreach(string guide in new[] { "btn_mm_quickplay_guide", "btn_mm_gym_guide" })
		{
			TestScene.Make<UISprite>(guide);
			TestScene.Make<UILabel>(guide + "_txt");
		}
		// The buttons are kept because the achievement and daily bonus count badges, and the
		// offer's countdown label, are parented under them.
		GameObject achieveButton = TestScene.Button("btn_mm_achieve");
		GameObject dailyButton = TestScene.Button("btn_mm_dailybonus");
		GameObject limitedButton = TestScene.Button("btn_mm_limited");

		GameObject achievements = TestScene.Make("achievementspanel");
		// The list adapter gets its table, the menu icon and the badge object with its label; the
		// first fact reads txt_achievecount and achievecount's active state through these.
		UIAchieveItemListAdapter list = TestScene.Make<UIAchieveItemListAdapter>("Achievement");
		list.uiTable = TestScene.Make<UITable>("achievegrid", achievements);
		list.achieveIcon = achieveButton;
		list.achieveCountGo = TestScene.Make("achievecount", achieveButton);
		list.achieveCountLabel = TestScene.Make<UILabel>("txt_achievecount", list.achieveCountGo);

		GameObject toast = TestScene.Make("achievementtoast");
		// The toast panel's active state and title label are what the facts check when an
		// achievement completes.
		BoxingUIAchievement toastAdapter = toast.AddComponent<BoxingUIAchievement>();
		toastAdapter.achievementPanel = TestScene.Make("achievementtoastpanel", toast);
		toastAdapter.icon = TestScene.Make<UISprite>("achievementtoasticon", toastAdapter.achievementPanel);
		toastAdapter.title = TestScene.Make<UILabel>("achievementtoasttitle", toastAdapter.achievementPanel);

		GameObject daily = TestScene.Make("dailybonuspanel");
		UIDailyBonusAdapter days = TestScene.Make<UIDailyBonusAdapter>("DailyBonus", daily);
		days.panel = daily.AddComponent<UIPanel>();
		// One view per day, day1 to day7, added to itemViews in day order. Each reward button gets
		// a BoxCollider, whose enabled flag Claimable reads, and each view gets a sign01 sprite,
		// which Claimed reads.
		for(int i = 1; i <= 7; i++)
		{
			GameObject view = TestScene.Make("day" + i, daily);
			foreach(string label in new[] { "txt01_1", "txt01", "txt02" })
			{
				TestScene.Make<UILabel>(label, view);
			}
			foreach(string sprite in new[] { "sign01", "coin21", "frame31", "frame41", "bg21", "coin01", "flash" })
			{
				TestScene.Make<UISprite>(sprite, view);
			}
			GameObject reward = Button<UISprite>("reward_day" + i, view);
			reward.AddComponent<BoxCollider>();
			TestScene.Make<UILabel>("txt101", reward);
			days.itemViews.Add(view);
		}
		days.guide = TestScene.Make<UILabel>("txt_dailyguide", daily);
		// closeDailyBonus is the claim button (claimGo); the facts tap close_dailybonus separately
		// to close without claiming.
		days.claimGo = TestScene.Button("closeDailyBonus", daily);
		// The badge sprite and label sit under the menu's daily bonus button; the third fact reads
		// them as "1" and then hidden after claiming.
		days.countBg = TestScene.Make<UISprite>("dailybonuscount", dailyButton);
		days.countLabel = TestScene.Make<UILabel>("txt_dailybonuscount", dailyButton);

		GameObject limited = TestScene.Make("limitedtimeofferpanel");
		LimitedAdapter offer = TestScene.Make<LimitedAdapter>("LimitedTimeOffer");
		offer.time = TestScene.Make<UILabel>("limited_time", limited);
		offer.price = TestScene.Make<UILabel>("txt_ltoprice", limited);
		// The time-left label sits under the menu's offer button, not in the offer popup.
		offer.timeLeft = TestScene.Make<UILabel>("txt_timeleft", limitedButton);

		GameObject bucks = TestScene.Make("buckspanel");
		UICurrencyAdapter currency = TestScene.Make<UICurrencyAdapter>("Currency", bucks);
		currency.title = TestScene.Make<UILabel>("txt_currencytitle", bucks);
	}

	// The main menu as it comes in after the opening camera: buttons in, daily bonus and offer checked.
	static void LoadMainMenu()
	{
		// firstOpen is cleared on every load, and the facts call this again to re-enter the menu
		// under the same conditions.
		BoxingMem.GetInstance().firstOpen = false;
		TestScene.Load("BoxingMainMenu", BuildMainMenu);
	}

	// Moves the daily bonus's last check that many days back, as if that much time went by.
	static void LastCheckDaysAgo(int days)
	{
		// Stores midnight of today minus the given number of days as DateTime ticks in a decimal
		// string. For example, 1 means yesterday at 00:00, so the gap to today is always a whole
		// number of days.
		PlayerPrefs.SetString("BoxingDailyBonus_last", DateTime.Today.AddDays(-days).Ticks.ToString());
	}

	static bool Claimable(int day)
	{
		// A day counts as claimable while its reward button's collider is enabled.
		return Find<BoxCollider>("reward_day" + day).enabled;
	}

	static bool Claimed(int day)
	{
		// A day counts as claimed while the sign01 sprite in its view is enabled.
		return Find("day" + day).transform.Find("sign01").GetComponent<UISprite>().enabled;
	}

	static void SetOwn(string propId, bool own)
	{
		// Reads the stored row, changes only Own and writes it back, so the facts can set
		// ownership before the offer or day 7 logic reads it.
		Props prop = BoxingSqlite.GetInstance().GetProps(propId);
		prop.Own = own;
		BoxingSqlite.GetInstance().Update(prop);
	}

	static GameObject AchievementRow(string name)
	{
		// Scans achievegrid's children for the row whose txt02 label equals the name, and returns
		// null if none matches. The list has to be filled first, which the first fact does by
		// tapping btn_mm_achieve.
		Transform grid = Find("achievegrid").transform;
		for(int i = 0; i < grid.childCount; i++)
		{
			if(grid.GetChild(i).Find("txt02").GetComponent<UILabel>().text == name)
			{
				return grid.GetChild(i).gameObject;
			}
		}
		return null;
	}

	[Fact]
	public void TenKnockdownsCompleteBoxingManiaOnceWithAToastAndItsRewardIsClaimedOnce()
	{
		TestScene.NewData();
		LoadMainMenu();
		BoxingAchievement achievement = BoxingAchievement.GetInstance();
		UILabel toast = Find<UILabel>("achievementtoasttitle");

		// 9 is one short of the threshold, so neither IsDone nor the toast fires. At 10 the toast
		// is expected to show at once, titled "Boxing Mania".
		achievement.knockDownOpponent = 9;
		Assert.False(new BoxingMania().IsDone());
		Assert.False(Find("achievementtoastpanel").active);

		achievement.knockDownOpponent = 10;
		Assert.True(new BoxingMania().IsDone());
		Assert.True(Find("achievementtoastpanel").active);
		Assert.Equal("Boxing Mania", toast.text);
		// The badge count is checked after a short wait, and the toast is expected to be hidden
		// about three seconds later.
		TestScene.Wait(0.1f);
		Assert.Equal("1", Find<UILabel>("txt_achievecount").text);
		TestScene.Wait(3f);
		Assert.False(Find("achievementtoastpanel").active);

		// Done once: a higher count posts nothing more.
		toast.text = "";
		achievement.knockDownOpponent = 11;
		Assert.Equal("", toast.text);

		TestScene.Tap("btn_mm_achieve");
		GameObject row = AchievementRow("Boxing Mania");
		Assert.True(row.transform.Find("btn_claim").GetComponent<UISprite>().enabled);
		int coins = BoxingSqlite.GetInstance().GetCoins();
		// Claiming pays 300 coins and shows the row's completed sprite. A second OnClick leaves
		// the coins unchanged, and once nothing is left to claim the badge hides.
		row.transform.Find("btn_claim").gameObject.SendMessage("OnClick");
		Assert.Equal(coins + 300, BoxingSqlite.GetInstance().GetCoins());
		Assert.True(row.transform.Find("completed").GetComponent<UISprite>().enabled);
		row.transform.Find("btn_claim").gameObject.SendMessage("OnClick");
		Assert.Equal(coins + 300, BoxingSqlite.GetInstance().GetCoins());
		TestScene.Wait(0.1f);
		Assert.False(Find("achievecount").active);
	}

	[Fact]
	public void EachCounterCompletesItsAchievementsAtTheirThresholdsAndAllIsKept()
	{
		TestScene.NewData();
		BoxingAchievement achievement = BoxingAchievement.GetInstance();

		// One counter feeds several thresholds: a jump completes every one it passes.
		achievement.knockDownOpponent = 30;
		Assert.True(new BoxingMania().IsDone());
		Assert.True(new BoxingFever().IsDone());
		Assert.False(new BoxingCraze().IsDone());
		// 299 seconds is one short of JustLoveIt's threshold and 300 meets it. 9999 free coins
		// stays short of FreeCoins.
		achievement.oneGameSec = 299;
		Assert.False(new JustLoveIt().IsDone());
		achievement.oneGameSec = 300;
		Assert.True(new JustLoveIt().IsDone());
		achievement.freeCoins = 9999;
		Assert.False(new FreeCoins().IsDone());

		// Not done, nothing is paid.
		int coins = BoxingSqlite.GetInstance().GetCoins();
		// Immersive is picked out of the stored achievement list by type. Calling Reward while it
		// is not done must change neither the coins nor IsRewarded.
		BoxingAchievementEvent immersive = BoxingSqlite.GetInstance().GetAchievements().Find((a) => a is Immersive);
		immersive.Reward();
		Assert.Equal(coins, BoxingSqlite.GetInstance().GetCoins());
		Assert.False(immersive.IsRewarded());

		// Counters and states outlive the run (the preferences are read again from their file).
		Engine.Reset();
		Assert.Equal(30, BoxingAchievement.GetInstance().knockDownOpponent);
		Assert.Equal(9999, BoxingAchievement.GetInstance().freeCoins);
		Assert.True(new BoxingFever().IsDone());
		Assert.False(new BoxingCraze().IsDone());
	}

	[Fact]
	public void TheDailyBonusOpensDayOneThenTheNextDayAndStartsAgainAfterAGap()
	{
		TestScene.NewData();
		// playedOnce is set before loading, so the menu shows the daily bonus popup without a tap.
		BoxingPref.GetInstance().playedOnce = true;
		LoadMainMenu();
		UIDailyBonusAdapter adapter = Find<UIDailyBonusAdapter>("DailyBonus");

		// A first day: the popup opens on its own with day 1 to claim, its claim button shown, and the badge counts it.
		Assert.True(Find("dailybonuspanel").active);
		Assert.True(Claimable(1));
		Assert.False(Claimable(2));
		Assert.True(adapter.claimGo.active);
		Assert.True(adapter.countBg.enabled);
		Assert.Equal("1", adapter.countLabel.text);

		int coins = BoxingSqlite.GetInstance().GetCoins();
		// Day 1 pays 100 coins. Tapping it again pays nothing, and both the claim button and the
		// badge go away.
		TestScene.Tap("reward_day1");
		Assert.Equal(coins + 100, BoxingSqlite.GetInstance().GetCoins());
		Assert.True(Claimed(1));
		Assert.False(Claimable(1));
		Assert.False(adapter.claimGo.active);
		Assert.False(adapter.countBg.enabled);
		TestScene.Tap("reward_day1");
		Assert.Equal(coins + 100, BoxingSqlite.GetInstance().GetCoins());

		// The same day again: nothing new opens.
		TestScene.Tap("close_dailybonus");
		LoadMainMenu();
		Assert.False(Find("dailybonuspanel").active);

		// The next day opens day 2.
		LastCheckDaysAgo(1);
		TestScene.Tap("btn_mm_dailybonus");
		Assert.True(Claimed(1));
		Assert.True(Claimable(2));
		TestScene.Tap("reward_day2");
		Assert.Equal(coins + 300, BoxingSqlite.GetInstance().GetCoins());

		// More than a day away: the cycle starts again at day 1, which the claim button pays as it closes.
		LastCheckDaysAgo(2);
		LoadMainMenu();
		Assert.True(Find("dailybonuspanel").active);
		Assert.True(Claimable(1));
		Assert.False(Claimed(1));
		Assert.False(Claimed(2));
		Assert.False(new WelcomeBack().IsDone());
		TestScene.Tap("closeDailyBonus");
		Assert.Equal(coins + 400, BoxingSqlite.GetInstance().GetCoins());
		Assert.False(Find("dailybonuspanel").active);

		// A week away completes WelcomeBack.
		LastCheckDaysAgo(7);
		LoadMainMenu();
		Assert.True(new WelcomeBack().IsDone());
	}

	[Fact]
	public void DaySevenGivesItsGlovesThenTheAlternateCoinsOnceTheyAreOwned()
	{
		TestScene.NewData();
		BoxingPref.GetInstance().playedOnce = true;
		LoadMainMenu();
		// Gloves_05 is made unowned, so the first day 7 is expected to give the gloves rather than
		// coins.
		SetOwn("Gloves_05", false);
		TestScene.Tap("reward_day1");
		// Each later day moves the last check one day back, reopens the popup from the menu button
		// and claims that day, giving seven claims on seven days in a row.
		for(int day = 2; day <= 6; day++)
		{
			LastCheckDaysAgo(1);
			TestScene.Tap("btn_mm_dailybonus");
			TestScene.Tap("reward_day" + day);
		}
		int coins = BoxingSqlite.GetInstance().GetCoins();
		LastCheckDaysAgo(1);
		TestScene.Tap("btn_mm_dailybonus");
		TestScene.Tap("reward_day7");
		Assert.True(BoxingSqlite.GetInstance().Own("Gloves_05"));
		// Day 7 gives the gloves and no coins, and the unbroken week completes Addictive.
		Assert.Equal(coins, BoxingSqlite.GetInstance().GetCoins());
		Assert.True(new Addictive().IsDone());

		// The next day a new cycle begins; its day 7 pays the alternate coins, the gloves being owned.
		for(int day = 1; day <= 6; day++)
		{
			LastCheckDaysAgo(1);
			TestScene.Tap("btn_mm_dailybonus");
			TestScene.Tap("reward_day" + day);
		}
		coins = BoxingSqlite.GetInstance().GetCoins();
		LastCheckDaysAgo(1);
		TestScene.Tap("btn_mm_dailybonus");
		TestScene.Tap("reward_day7");
		// The second cycle's day 7 pays 2000 coins, because Gloves_05 is now owned.
		Assert.Equal(coins + 2000, BoxingSqlite.GetInstance().GetCoins());
	}

	[Fact]
	public void TheLimitedOfferStartsAfterTheDailyBonusAndOnlyEnoughBucksBuyIt()
	{
		TestScene.NewData();
		BoxingPref.GetInstance().playedOnce = true;
		LoadMainMenu();
		// The offer is only made while at least one of its three items is unowned, so all three
		// are cleared first.
		foreach(string item in new[] { "Gloves_07", "Trunks_07", "Shoes_04" })
		{
			SetOwn(item, false);
		}
		Assert.False(Find("btn_mm_limited").active);

		// Closing the daily bonus starts the offer: its button, its popup and its countdown show.
		TestScene.Tap("close_dailybonus");
		TestScene.Wait(0.1f);
		Assert.True(Find("btn_mm_limited").active);
		Assert.True(Find("limitedtimeofferpanel").active);
		// The countdown is matched only up to the minutes, since the seconds may already have
		// ticked.
		Assert.StartsWith("23:59:", Find<UILabel>("limited_time").text);
		Assert.Equal("20", Find<UILabel>("txt_ltoprice").text);

		// Too few bucks: nothing is bought, the bucks screen opens instead.
		BoxingSqlite.GetInstance().SetBucks(19);
		TestScene.Tap("btn_ltobuy");
		Assert.Equal(19, BoxingSqlite.GetInstance().GetBucks());
		Assert.False(BoxingSqlite.GetInstance().Own("Gloves_07"));
		Assert.NotNull(BgTimer.GetInstance().GetItem(BoxingTimer.Session.limitedTimeOffer));
		Assert.Equal(BoxingUIEpic.CharacterName.CurrencyBucks, BoxingUIEpic.GetInstance().potentate.Name);

		// With 25 bucks the buy takes 20, leaving 5. It grants all three items, removes the timer,
		// and hides the button and popup.
		BoxingSqlite.GetInstance().SetBucks(25);
		TestScene.Tap("btn_ltobuy");
		Assert.Equal(5, BoxingSqlite.GetInstance().GetBucks());
		Assert.True(BoxingSqlite.GetInstance().Own("Gloves_07"));
		Assert.True(BoxingSqlite.GetInstance().Own("Trunks_07"));
		Assert.True(BoxingSqlite.GetInstance().Own("Shoes_04"));
		Assert.Null(BgTimer.GetInstance().GetItem(BoxingTimer.Session.limitedTimeOffer));
		Assert.False(Find("btn_mm_limited").active);
		Assert.False(Find("limitedtimeofferpanel").active);

		// Unbought, it ends when its time is up. A start after that finds its saved timer due before the timer posts it:
		// the check hides its button and the sale is refused,
		foreach(string item in new[] { "Gloves_07", "Trunks_07", "Shoes_04" })
		{
			SetOwn(item, false);
		}
		// A timer that fell due an hour ago, checked through LimitedCheck via the Commander, hides
		// the button. The buy is then refused even with enough bucks.
		BgTimer.GetInstance().Add(BoxingTimer.Session.limitedTimeOffer, DateTime.Now.AddHours(-1));
		Commander.GetInstance().Execute(new LimitedCheck());
		Assert.False(Find("btn_mm_limited").active);
		BoxingSqlite.GetInstance().SetBucks(25);
		TestScene.Tap("btn_ltobuy");
		Assert.Equal(25, BoxingSqlite.GetInstance().GetBucks());
		Assert.False(BoxingSqlite.GetInstance().Own("Gloves_07"));

		// and when it falls due while the menu shows, its button hides then.
		BgTimer.GetInstance().Add(BoxingTimer.Session.limitedTimeOffer, DateTime.Now.AddHours(1));
		Commander.GetInstance().Execute(new LimitedCheck());
		Assert.True(Find("btn_mm_limited").active);
		// Engine.Step runs a frame, in which the timer set one second in the past falls due and
		// the button hides.
		BgTimer.GetInstance().Add(BoxingTimer.Session.limitedTimeOffer, DateTime.Now.AddSeconds(-1));
		Engine.Step();
		Assert.False(Find("btn_mm_limited").active);
	}

	[Fact]
	public void TheOfferIsMadeOnceAndNotToAnOwnerOfItsItemsAndItsTimerIsPostedWhenDue()
	{
		TestScene.NewData();
		LoadMainMenu();
		foreach(string item in new[] { "Gloves_07", "Trunks_07", "Shoes_04" })
		{
			SetOwn(item, true);
		}
		// With all three items owned, LimitedInit starts no timer. With one unowned it does.
		Commander.GetInstance().Execute(new LimitedInit());
		Assert.Null(BgTimer.GetInstance().GetItem(BoxingTimer.Session.limitedTimeOffer));

		SetOwn("Shoes_04", false);
		Commander.GetInstance().Execute(new LimitedInit());
		Assert.NotNull(BgTimer.GetInstance().GetItem(BoxingTimer.Session.limitedTimeOffer));

		// Once its time is up the timer posts its item and the offer is over for good.
		List<string> posted = new List<string>();
		// The listener records the session of each posted timer item. The finally block
		// unregisters it, so it does not stay registered on the shared EventManager after this
		// fact.
		Action<BgTimer.BgTimerItem> onTimer = (item) => posted.Add(item.session);
		EventManager.GetInstance().Register<BgTimer.BgTimerItem>(onTimer);
		try
		{
			BgTimer.GetInstance().Add(BoxingTimer.Session.limitedTimeOffer, DateTime.Now.AddSeconds(-1));
			// A single step posts the due item exactly once and removes it from BgTimer.
			Engine.Step();
			Assert.Equal(new[] { BoxingTimer.Session.limitedTimeOffer }, posted);
			Assert.Null(BgTimer.GetInstance().GetItem(BoxingTimer.Session.limitedTimeOffer));
		}
		finally
		{
			EventManager.GetInstance().Unregister<BgTimer.BgTimerItem>(onTimer);
		}
		// Shoes_04 is still unowned, yet LimitedInit starts no new timer once the offer has run
		// out.
		Commander.GetInstance().Execute(new LimitedInit());
		Assert.Null(BgTimer.GetInstance().GetItem(BoxingTimer.Session.limitedTimeOffer));
	}

	[Fact]
	public void TheTutorialGiftPaysItsCoinsOnce()
	{
		TestScene.NewData();
		// The BoxingBoxer scene is built with only the gift panel, and the same builder is used
		// for both loads.
		Action build = () => TestScene.Make("tutorialgiftpanel");
		TestScene.Load("BoxingBoxer", build);
		Assert.True(Find("tutorialgiftpanel").active);

		int coins = BoxingSqlite.GetInstance().GetCoins();
		TestScene.Tap("btn_tutorialgift");
		// The gift pays 500 coins, sets tutorialReward and hides the panel; the second load keeps
		// it hidden.
		Assert.Equal(coins + 500, BoxingSqlite.GetInstance().GetCoins());
		Assert.True(BoxingPref.GetInstance().tutorialReward);
		Assert.False(Find("tutorialgiftpanel").active);

		// Not offered again.
		TestScene.Load("BoxingBoxer", build);
		Assert.False(Find("tutorialgiftpanel").active);
	}
}
