/*
 * Gives the boxing game one shared store over the SQLite database "boxing.db", with typed lookups
 * for boxers, scenes, careers, skills, nations, props and achievements, plus a small currency
 * ledger held as Remaining rows keyed by id. Every lookup starts from a fresh SelectAll of its
 * table and filters in memory, usually by UID, and many return null instead of throwing when
 * nothing matches. The Buy overloads share one shape: read the balance for the item's currency,
 * deduct and persist the balance and the unlocked item, then notify the optional listener, post a
 * StoreEvent and log the spend. When funds are short they post a NotEnough event naming the
 * currency and item instead. Currency totals go through GetCoins/GetBucks and SetCoins/SetBucks,
 * and Reward and the Increase/Decrease helpers build on these.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Jalrinor;
using Jalrinor.Boxing;
using Jalrinor.Boxing.Achievements;
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Datas.Sqlites.Orm;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.Stores;

/// <summary>
/// Process-wide singleton reached through GetInstance. It overrides the ORM hooks for the database
/// name, the generator and table setup.
/// </summary>
public class BoxingSqlite : SqliteOrmModel
{
    /// <summary>
    /// File name handed to the ORM base through GetDbName.
    /// </summary>
    public const string DB_NAME = "boxing.db";

    /// <summary>
    /// Lazily created single instance. It is created only inside GetInstance, under sLock.
    /// </summary>
    private static BoxingSqlite sBoxingSqlite;

    /// <summary>
    /// Generator shared by WorkaroundNewGenerator and NewGenerator, so whichever runs first decides
    /// whether GetGenerateInfos was called on it.
    /// </summary>
    private static Generator sGenerator;

    /// <summary>
    /// Remaining row ids for the two currencies. Reward and the Buy overloads compare item Currency
    /// strings against these values.
    /// </summary>
    public const string CURRENCY_COINS = "Coins";
    public const string CURRENCY_BUCKS = "Bucks";

    /// <summary>
    /// Creation is guarded by sLock so two threads cannot each build an instance. The final read of
    /// the field happens outside the lock.
    /// </summary>
    public static BoxingSqlite GetInstance()
    {
        lock (sLock)
        {
            if (sBoxingSqlite == null)
            {
                sBoxingSqlite = new BoxingSqlite();
            }
        }
        return sBoxingSqlite;
    }

    protected override string GetDbName()
    {
        return DB_NAME;
    }

    /// <summary>
    /// Calls GetGenerateInfos only when this method is the one that creates the shared generator.
    /// If NewGenerator created it first, the instance is returned without that call.
    /// </summary>
    public static Generator WorkaroundNewGenerator()
    {
        if (sGenerator == null)
        {
            sGenerator = new BoxingGenerator();
            sGenerator.GetGenerateInfos();
        }
        return sGenerator;
    }

    /// <summary>
    /// ORM hook that reuses the shared generator without calling GetGenerateInfos.
    /// </summary>
    protected override Generator NewGenerator()
    {
        if (sGenerator == null)
        {
            sGenerator = new BoxingGenerator();
        }
        return sGenerator;
    }

    /// <summary>
    /// Runs the base setup first, then creates the Player table only if it is absent, so existing
    /// player rows are kept.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        if (!IsTableExist<Player>())
        {
            CreateTable<Player>();
        }
    }


    private static object sLock = new object();
    /// <summary>
    /// Public and static, so one run of Prepare covers every caller. Setting it back to false lets
    /// Prepare run again.
    /// </summary>
    public static bool sPrepared = false;

    /// <summary>
    /// Calls SelectAll once on each listed table. The OrderBy calls build sequences that are never
    /// enumerated or stored.
    /// </summary>
    public void Prepare()
    {
        if (!sPrepared)
        {
            SelectAll<Achievements>().OrderBy((item) => item.orderCol);
            SelectAll<Boxer>().OrderBy((item) => item.orderCol);
            SelectAll<Nations>().OrderBy((item) => item.orderCol);
            SelectAll<Props>().OrderBy((item) => item.orderCol);
            SelectAll<PropsType>();
            SelectAll<RagePunch>().OrderBy((item) => item.orderCol);
            SelectAll<Remaining>();
            SelectAll<Scene>().OrderBy((item) => item.orderCol);
            SelectAll<Skill>().OrderBy((item) => item.orderCol);
            SelectAll<Player>();
            SelectAll<Bucks>();
            SelectAll<Career>().OrderBy((item) => item.orderCol);
            SelectAll<Coins>();
            SelectAll<Continents>().OrderBy((item) => item.orderCol);
            SelectAll<DailyBonus>();
            SelectAll<Help>();

            // Set only after every SelectAll call has returned, so an exception part way through
            // leaves the flag false and a later call repeats the whole list.
            sPrepared = true;
        }
    }

    /// <summary>
    /// Returns the first boxer whose UID equals id. Returns null when none matches, because First
    /// throws and the empty catch swallows the exception.
    /// </summary>
    public Boxer GetBoxer(string id)
    {
        try
        {
            List<Boxer> boxers = GetBoxers();
            return boxers.Where((scene) => scene.UID.Equals(id)).First();
        }
        catch (Exception _)
        {
        }
        return null;
    }

    public List<Boxer> GetBoxers()
    {
        return SelectAll<Boxer>();
    }

    /// <summary>
    /// get not locked random boxer
    /// </summary>
    public BoxerInfo RandomBoxer()
    {
        System.Random ran = new System.Random();
        List<BoxerInfo> boxerInfos = GetBoxerInfos();
        BoxerInfo boxerInfo = boxerInfos[ran.Next(0, boxerInfos.Count)];
        while (boxerInfo.boxer.Locked)
        {
            boxerInfo = boxerInfos[ran.Next(0, boxerInfos.Count)];
        }
        return boxerInfo;
    }

    /// <summary>
    /// Builds one BoxerInfo per Boxer row, in table order, passing the whole Props list to each so
    /// the constructor can resolve that boxer's props.
    /// </summary>
    public List<BoxerInfo> GetBoxerInfos()
    {
        List<Boxer> boxers = GetBoxers();
        List<Props> propses = SelectAll<Props>();

        List<BoxerInfo> boxerInfos = new List<BoxerInfo>();
        for (int i = 0; i < boxers.Count; i++)
        {
            BoxerInfo boxerInfo = new BoxerInfo(boxers[i], propses);
            boxerInfos.Add(boxerInfo);
        }
        return boxerInfos;
    }

    /// <summary>
    /// Same as GetBoxerInfos, but index 0 holds the player from GetPlayer, so the boxer rows start
    /// at index 1.
    /// </summary>
    public List<BoxerInfo> GetBoxerInfosWithPlayer()
    {
        List<Boxer> boxers = GetBoxers();
        List<Props> propses = SelectAll<Props>();

        List<BoxerInfo> boxerInfos = new List<BoxerInfo>();
        boxerInfos.Add(new BoxerInfo(GetPlayer(), propses));
        for (int i = 0; i < boxers.Count; i++)
        {
            BoxerInfo boxerInfo = new BoxerInfo(boxers[i], propses);
            boxerInfos.Add(boxerInfo);
        }
        return boxerInfos;
    }

    public List<Scene> GetScenes()
    {
        return SelectAll<Scene>();
    }

    /// <summary>
    /// Returns the first scene whose UID equals id, or null when none matches.
    /// </summary>
    public Scene GetScene(string id)
    {
        try
        {
            List<Scene> scenes = GetScenes();
            return scenes.Where((scene) => scene.UID.Equals(id)).First();
        }
        catch (Exception _)
        {
        }
        return null;
    }

    public List<Career> GetCareers()
    {
        return SelectAll<Career>();
    }

    public List<RagePunch> GetRagePunchs()
    {
        return SelectAll<RagePunch>();
    }

    public List<Skill> GetSkills()
    {
        return SelectAll<Skill>();
    }

    /// <summary>
    /// Starts from the debug player and replaces it with the first Player row whenever the table
    /// has any rows.
    /// </summary>
    public BoxerInfo GetPlayerInfo()
    {
        BoxerInfo player = BoxingSceneParam.GetDebugPlayer();
        List<Player> playerTable = SelectAll<Player>();
        if (playerTable.Count >= 1)
        {
            player = new BoxerInfo(playerTable[0], SelectAll<Props>());
        }
        return player;
    }

    /// <summary>
    /// Returns the first Player row. With an empty table it falls back to the debug player's boxer
    /// cast with as, which yields null if that boxer is not a Player.
    /// </summary>
    public Player GetPlayer()
    {
        List<Player> autoIncrements = SelectAll<Player>();
        if (autoIncrements.Count >= 1)
        {
            return autoIncrements[0];
        }
        return BoxingSceneParam.GetDebugPlayer().boxer as Player;
    }

    /// <summary>
    /// Matches the boxer's PowerPunch against RagePunch UIDs. A missing match, or a null boxer, is
    /// logged and returns null.
    /// </summary>
    public RagePunch GetRagePunch(Boxer boxer)
    {
        try
        {
            List<RagePunch> ragePunches = GetRagePunchs();
            RagePunch ragePunch = ragePunches.Where((r) => r.UID == boxer.PowerPunch).First();
            return ragePunch;
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
        return null;
    }


    /// <summary>
    /// Looks up the Skill whose UID equals boxer.Skill1. Any failure is logged and returns null.
    /// </summary>
    public Skill GetSkill1(Boxer boxer)
    {
        try
        {
            List<Skill> skills = GetSkills();
            Skill skill = skills.Where((s) => s.UID == boxer.Skill1).First();
            return skill;
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
        return null;
    }

    /// <summary>
    /// Same lookup as GetSkill1, keyed on boxer.Skill2.
    /// </summary>
    public Skill GetSkill2(Boxer boxer)
    {
        try
        {
            List<Skill> skills = GetSkills();
            Skill skill = skills.Where((s) => s.UID == boxer.Skill2).First();
            return skill;
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
        return null;
    }

    /// <summary>
    /// Uses a substring test: the result is the first nation, in table order, whose Name appears
    /// anywhere inside boxer.Nation. If one name is contained in another, the table order decides
    /// which one wins.
    /// </summary>
    public Nations GetNation(Boxer boxer)
    {
        try
        {
            List<Nations> nations = GetNations();
            Nations nation = nations.Where((n) => boxer.Nation.Contains(n.Name) ).First();
            return nation;
        }
        catch (Exception e)
        {
            Dev.Log.D(e);
        }
        return null;
    }

    /// <summary>
    /// The result holds the matched boxers in the order of ids, then the player. For example, ids
    /// {"a", "x"} where only "a" exists gives [info(a), player], so the count is always matches
    /// plus one.
    /// </summary>
    public List<BoxerInfo> GetBoxers(string[] ids)
    {
        List<Props> propss = SelectAll<Props>();
        List<Boxer> boxers = GetBoxers();
        List<BoxerInfo> boxerInfos = new List<BoxerInfo>();
        for (int i = 0; i < ids.Length; i++)
        {
            try
            {
                // If several rows share the UID, only the first is used. A missing id is skipped
                // silently, and only an exception is logged.
                var boxer = boxers.Where((b) => b.UID == ids[i]);
                if (boxer.Count() > 0)
                {
                    Boxer boxerr = boxer.First();
                    BoxerInfo info = new BoxerInfo(boxerr, propss);
                    boxerInfos.Add(info);
                }
            }
            catch (Exception e)
            {
                Dev.Log.E(e);
            }
        }
        // GetPlayerInfo falls back to the debug player, so an entry is appended even when the
        // Player table is empty.
        boxerInfos.Add(GetPlayerInfo());
        return boxerInfos;
    }

    /// <summary>
    /// Compares each prop's SubPropType with propsType.Type, not its main type, and sorts the
    /// matches by orderCol.
    /// </summary>
    public List<Props> GetProps(PropsType propsType)
    {
        List<Props> propss = SelectAll<Props>();
        return propss.Where((p) => p.SubPropType == propsType.Type).OrderBy((item) => item.orderCol).ToList();
    }

    /// <summary>
    /// Builds a temporary PropsType only to carry the sub-type string into the GetProps filter. It
    /// is never saved.
    /// </summary>
    public List<Props> GetShopSpectials()
    {
        PropsType propsType = new PropsType();
        propsType.Type = "5_Shop-Special";
        return GetProps(propsType);
    }

    /// <summary>
    /// Sorts by orderCol before filtering, so the nations come back in display order for the
    /// continent whose UID matches.
    /// </summary>
    public List<Nations> GetNations(Continents continent)
    {
        List<Nations> nations = SelectAll<Nations>().OrderBy((item) => item.orderCol).ToList();
        return nations.Where((n) => n.Continent == continent.UID).ToList();
    }

    public List<Nations> GetNations()
    {
        List<Nations> nations = SelectAll<Nations>();
        return nations;
    }

    /// <summary>
    /// Converts each Achievements row, in orderCol order, into its event through BoxingAchievement.
    /// Rows that yield no event are left out.
    /// </summary>
    public List<BoxingAchievementEvent> GetAchievements()
    {
        List<BoxingAchievementEvent> list = new List<BoxingAchievementEvent>();
        List<Achievements> achievements = SelectAll<Achievements>().OrderBy((item) => item.orderCol).ToList();
        for (int i = 0; i < achievements.Count; i++)
        {
            Achievements achievement = achievements[i];
            BoxingAchievementEvent boxingAchievementEvent = BoxingAchievement.GetAchievementEvent(achievement);
            if (boxingAchievementEvent != null)
            {
                list.Add(boxingAchievementEvent);
            }
        }
        return list;
    }

    /// <summary>
    /// Linear search for the row whose Achieve equals the event's key. Returns null when none
    /// matches.
    /// </summary>
    public Achievements GetAchievement(BoxingAchievementEvent boxingAchievementEvent)
    {
        List<Achievements> achievements = SelectAll<Achievements>();
        for (int i = 0; i < achievements.Count; i++)
        {
            Achievements achievement = achievements[i];
            if (achievement.Achieve.Equals(boxingAchievementEvent.GetKey()))
            {
                return achievement;
            }
        }
        return null;
    }

    /// <summary>
    /// add coin when buy coins
    /// </summary>
    public bool Buy(Coins coins, PropsListener propsListener = null)
    {
        Remaining bucksR = GetCurrencyRemaining(BoxingSqlite.CURRENCY_BUCKS);
        Remaining remaining = GetCurrencyRemaining(BoxingSqlite.CURRENCY_COINS);
        // A missing Bucks row is created at 0 by GetCurrencyRemaining, so a first purchase with no
        // row fails here.
        if (bucksR.Count >= coins.PriceDollars)
        {
            bucksR.Count -= Mathf.CeilToInt(coins.PriceDollars);
            remaining.Count += coins.Count;
            // Both rows are persisted before the listener and the StoreEvent fire, so handlers
            // read the new balances.
            Update(bucksR);
            Update(remaining);

            if (propsListener != null)
            {
                propsListener.OnBuySuccess();
            }
            StoreEvent.Post(StoreEventType.BuySuccess);
            // The logged amount casts PriceDollars with (int), which truncates toward zero.
            FlurryLoggerUtils.GetInstance().Consume(BoxingSqlite.CURRENCY_BUCKS, (int)coins.PriceDollars, BoxingSqlite.CURRENCY_COINS);
            return true;
        }
        if (propsListener != null)
        {
            propsListener.OnBuyFail();
        }
        StoreEvent storeEvent = new StoreEvent();
        storeEvent.storeEventType = StoreEventType.NotEnough;
        storeEvent.value = BoxingSqlite.CURRENCY_BUCKS;
        storeEvent.pid = BoxingSqlite.CURRENCY_COINS;
        EventManager.GetInstance().Post<StoreEvent>(storeEvent);
        return false;
    }

    /// <summary>
    /// Spends from the prop's own Currency row. On success it marks the prop owned and persists
    /// both the balance and the prop.
    /// </summary>
    public bool Buy(Props prop, PropsListener propsListener = null)
    {
        Remaining remaining = GetCurrencyRemaining(prop);
        if (remaining.Count >= prop.NumCurrency)
        {
            remaining.Count -= prop.NumCurrency;
            prop.Own = true;
            Update(remaining);
            Update(prop);
            if (propsListener != null)
            {
                propsListener.OnBuySuccess();
            }
            StoreEvent.Post(StoreEventType.BuySuccess);
            // Purchases of the prop with PropID "Body_02" skip the spend log. Everything else in
            // the success path still runs.
            if (!prop.PropID.Equals("Body_02"))
            {
                FlurryLoggerUtils.GetInstance().Consume(prop.Currency, prop.NumCurrency, prop.PropID);
            }
            return true;
        }
        if (propsListener != null)
        {
            propsListener.OnBuyFail();
        }

        // The failure event carries the currency in value and the item id in pid, so listeners can
        // tell which balance was short.
        StoreEvent storeEvent = new StoreEvent();
        storeEvent.storeEventType = StoreEventType.NotEnough;
        storeEvent.value = prop.Currency;
        storeEvent.pid = prop.PropID;
        EventManager.GetInstance().Post<StoreEvent>(storeEvent);
        return false;
    }

    /// <summary>
    /// Unlocks the scene by clearing Locked after deducting NumCurrency from the scene's currency.
    /// </summary>
    public bool Buy(Scene scene, PropsListener propsListener = null)
    {
        Remaining remaining = GetCurrencyRemaining(scene.Currency);
        if (remaining.Count >= scene.NumCurrency)
        {
            remaining.Count -= scene.NumCurrency;
            scene.Locked = false;
            Update(remaining);
            Update(scene);
            if (propsListener != null)
            {
                propsListener.OnBuySuccess();
            }
            StoreEvent.Post(StoreEventType.BuySuccess);
            FlurryLoggerUtils.GetInstance().Consume(scene.Currency, scene.NumCurrency, scene.UID);
            return true;
        }
        if (propsListener != null)
        {
            propsListener.OnBuyFail();
        }

        StoreEvent storeEvent = new StoreEvent();
        storeEvent.storeEventType = StoreEventType.NotEnough;
        storeEvent.value = scene.Currency;
        storeEvent.pid = scene.UID;
        EventManager.GetInstance().Post<StoreEvent>(storeEvent);
        return false;
    }

    /// <summary>
    /// Unlocks the boxer the same way the scene overload does, then logs the spend against the
    /// boxer's UID.
    /// </summary>
    public bool Buy(Boxer boxer, PropsListener propsListener = null)
    {
        Remaining remaining = GetCurrencyRemaining(boxer.Currency);
        if (remaining.Count >= boxer.NumCurrency)
        {
            remaining.Count -= boxer.NumCurrency;
            boxer.Locked = false;
            Update(remaining);
            Update(boxer);
            if (propsListener != null)
            {
                propsListener.OnBuySuccess();
            }
            StoreEvent.Post(StoreEventType.BuySuccess);
            FlurryLoggerUtils.GetInstance().Consume(boxer.Currency, boxer.NumCurrency, boxer.UID);
            return true;
        }
        if (propsListener != null)
        {
            propsListener.OnBuyFail();
        }

        StoreEvent storeEvent = new StoreEvent();
        storeEvent.storeEventType = StoreEventType.NotEnough;
        storeEvent.value = boxer.Currency;
        storeEvent.pid = boxer.UID;
        EventManager.GetInstance().Post<StoreEvent>(storeEvent);
        return false;
    }

    /// <summary>
    /// On success the career's State becomes the Available name, and careers 2 to 5 also unlock one
    /// boxer and one scene chosen by list position.
    /// </summary>
    public bool Buy(Career career, PropsListener propsListener = null)
    {
        Remaining remaining = GetCurrencyRemaining(career.Currency);
        if (remaining.Count >= career.NumCurrency)
        {
            remaining.Count -= career.NumCurrency;
            career.State = CareerManager.CareerState.Available.ToString();
            Update(remaining);
            Update(career);
            if (propsListener != null)
            {
                propsListener.OnBuySuccess();
            }
            StoreEvent.Post(StoreEventType.BuySuccess);

            // Career_N unlocks the boxer at index 10×(N−1) and the scene at index N−1, in
            // SelectAll order. For example, Career_3 unlocks GetBoxers()[20] and GetScenes()[2].
            // These positions depend on the row order of the Boxer and Scene tables, and any other
            // UID unlocks nothing extra.
            switch (career.UID)
            {
                case "Career_2":
                    Boxer boxer2 = GetBoxers()[10];
                    boxer2.Locked = false;
                    Update(boxer2);
                    Scene scene2 = GetScenes()[1];
                    scene2.Locked = false;
                    Update(scene2);
                    break;
                case "Career_3":
                    Boxer boxer3 = GetBoxers()[20];
                    boxer3.Locked = false;
                    Update(boxer3);
                    Scene scene3 = GetScenes()[2];
                    scene3.Locked = false;
                    Update(scene3);
                    break;
                case "Career_4":
                    Boxer boxer4 = GetBoxers()[30];
                    boxer4.Locked = false;
                    Update(boxer4);
                    Scene scene4 = GetScenes()[3];
                    scene4.Locked = false;
                    Update(scene4);
                    break;
                case "Career_5":
                    Boxer boxer5 = GetBoxers()[40];
                    boxer5.Locked = false;
                    Update(boxer5);
                    Scene scene5 = GetScenes()[4];
                    scene5.Locked = false;
                    Update(scene5);
                    break;
            }

            FlurryLoggerUtils.GetInstance().Consume(career.Currency, career.NumCurrency, career.UID);
            return true;
        }
        if (propsListener != null)
        {
            propsListener.OnBuyFail();
        }

        StoreEvent storeEvent = new StoreEvent();
        storeEvent.storeEventType = StoreEventType.NotEnough;
        storeEvent.value = career.Currency;
        storeEvent.pid = career.UID;
        EventManager.GetInstance().Post<StoreEvent>(storeEvent);
        Dev.Log.D("NotEnough");
        return false;
    }

    /// <summary>
    /// The balance is deducted and saved before the offer items are looked up. The offer must list
    /// at least three items, each of whose id is a PropID in the Props table.
    /// </summary>
    public bool Buy(LTOffer ltOffer, PropsListener propsListener = null)
    {
        Remaining remaining = GetCurrencyRemaining(ltOffer.currencyId);
        if (remaining.Count >= ltOffer.currencyCount)
        {
            remaining.Count -= ltOffer.currencyCount;
            Update(remaining);
            // Loads the Props table once and reuses the list for all three lookups.
            List<Props> propss = SelectAll<Props>();
            Props attribute1Apinos = GetProps(ltOffer.ltOfferItems[0].id, propss);
            Props attribute2Apinos = GetProps(ltOffer.ltOfferItems[1].id, propss);
            Props attribute3Apinos = GetProps(ltOffer.ltOfferItems[2].id, propss);

            attribute1Apinos.Own = true;
            Update(attribute1Apinos);

            attribute2Apinos.Own = true;
            Update(attribute2Apinos);

            attribute3Apinos.Own = true;
            Update(attribute3Apinos);
            if (propsListener != null)
            {
                propsListener.OnBuySuccess();
            }
            StoreEvent.Post(StoreEventType.BuySuccess);

            FlurryLoggerUtils.GetInstance().Consume(ltOffer.currencyId, ltOffer.currencyCount, "LTOffer");

            // Logs a second, offer-specific event that reads the career index, average attribute
            // and time left from the logger utility.
            FlurryLogger.LimitedOffer_Purchased(FlurryLoggerUtils.GetInstance().CareerIndex(), FlurryLoggerUtils.GetInstance().AvgAttr(), FlurryLoggerUtils.GetInstance().LimitedTimeLeft());
            return true;
        }
        if (propsListener != null)
        {
            propsListener.OnBuyFail();
        }

        StoreEvent storeEvent = new StoreEvent();
        storeEvent.storeEventType = StoreEventType.NotEnough;
        storeEvent.value = ltOffer.currencyId;
        storeEvent.pid = "LTOffer";
        EventManager.GetInstance().Post<StoreEvent>(storeEvent);
        return false;
    }

    /// <summary>
    /// eg: judge can use
    /// </summary>
    public bool Enough(Props prop, int count)
    {
        Remaining remaining = GetRemaining(prop);
        if (remaining == null)
        {
            return false;
        }
        return remaining.Count >= count;
    }

    /// <summary>
    /// eg: buy
    /// </summary>
    public void Increase(Props prop, int count)
    {
        Remaining remaining = GetRemaining(prop);
        remaining.Count += count;
        Update(remaining);
    }

    /// <summary>
    /// eg: use
    /// </summary>
    public void Decrease(Props prop, int count)
    {
        Remaining remaining = GetRemaining(prop);
        remaining.Count -= count;
        Update(remaining);
    }

    /// <summary>
    /// Looks up the balance for the currency named on the prop.
    /// </summary>
    public Remaining GetCurrencyRemaining(Props props)
    {
        return GetCurrencyRemaining(props.Currency);
    }

    /// <summary>
    /// First throws when no row has this UID. The exception is logged and a new zero row is
    /// inserted, so callers always get an object back. For example, a new currency id returns Count
    /// 0 and leaves a stored row.
    /// </summary>
    public Remaining GetCurrencyRemaining(string currencyId)
    {
        List<Remaining> remainings = SelectAll<Remaining>();
        Remaining remaining = null;
        try
        {
            remaining = remainings.Where((r) => r.UID.Equals(currencyId)).First();
        }
        catch (Exception e)
        {
            Dev.Log.E(e);
        }
        if (remaining == null)
        {
            remaining = new Remaining();
            remaining.UID = currencyId;
            remaining.Count = 0;
            Insert(remaining);
        }
        return remaining;
    }

    /// <summary>
    /// Stock row keyed by the prop's PropID. A missing row is created at 0 with InsertOrUpdate,
    /// unlike GetCurrencyRemaining, which uses Insert.
    /// </summary>
    public Remaining GetRemaining(Props props)
    {
        List<Remaining> remainings = SelectAll<Remaining>();
        Remaining remaining = null;
        try
        {
            remaining = remainings.Where((r) => r.UID.Equals(props.PropID)).First();
        }
        catch (Exception e)
        {
            Dev.Log.E(e);
        }
        if (remaining == null)
        {
            remaining = new Remaining();
            remaining.UID = props.PropID;
            remaining.Count = 0;
            InsertOrUpdate(remaining);
        }
        return remaining;
    }

    /// <summary>
    /// Same result as GetCurrencyRemaining(props) but stores a missing row with InsertOrUpdate.
    /// </summary>
    public Remaining GetCostRemaining(Props props)
    {
        List<Remaining> remainings = SelectAll<Remaining>();
        Remaining remaining = null;
        try
        {
            remaining = remainings.Where((r) => r.UID.Equals(props.Currency)).First();
        }
        catch (Exception e)
        {
            Dev.Log.E(e);
        }
        if (remaining == null)
        {
            remaining = new Remaining();
            remaining.UID = props.Currency;
            remaining.Count = 0;
            InsertOrUpdate(remaining);
        }
        return remaining;
    }

    /// <summary>
    /// Reads the whole Props table. Callers checking many ids can pass one loaded list to the
    /// overload instead.
    /// </summary>
    public bool Own(string propId)
    {
        List<Props> propss = SelectAll<Props>();
        return Own(propId, propss);
    }

    /// <summary>
    /// An unknown propId is logged and reported as not owned.
    /// </summary>
    public bool Own(string propId, List<Props> props)
    {
        Props prop = null;
        try
        {
            prop = props.Where((p) => p.PropID.Equals(propId)).First();
        }
        catch (Exception e)
        {
            Dev.Log.E(e);
        }
        if (prop != null)
        {
            return prop.Own;
        }
        return false;
    }

    /// <summary>
    /// Picks the first positive attribute in the order Power, Resistance, Speed, Stamina, Health,
    /// and appends its value to that attribute's label. For example, Power 0 and Speed 3.5 give the
    /// SPEED label followed by "3.5". With no positive attribute, the result is the POWER label
    /// followed by "0".
    /// </summary>
    public string GetPropsAttrPlus(Props prop)
    {
        string attr = Str.Attrs.POWER;
        float attrValue = 0;
        if (prop.Power > 0)
        {
            attr = Str.Attrs.POWER;
            attrValue = prop.Power;
        }
        else if (prop.Resistance > 0)
        {
            attr = Str.Attrs.RESISTANCE;
            attrValue = prop.Resistance;
        }
        else if (prop.Speed > 0)
        {
            attr = Str.Attrs.SPEED;
            attrValue = prop.Speed;
        }
        else if (prop.Stamina > 0)
        {
            attr = Str.Attrs.STAMINA;
            attrValue = prop.Stamina;
        }
        else if (prop.Health > 0)
        {
            attr = Str.Attrs.HEALTH;
            attrValue = prop.Health;
        }

        return attr + attrValue;
    }


    public Props GetProps(string propId)
    {
        List<Props> propss = SelectAll<Props>();
        return GetProps(propId, propss);
    }

    /// <summary>
    /// Returns null for an unknown id. The exception from First is swallowed without logging.
    /// </summary>
    public Props GetProps(string propId, List<Props> props)
    {
        Props prop = null;
        try
        {
            prop = props.Where((p) => p.PropID.Equals(propId)).First();
        }
        catch (Exception e)
        {
        }
        return prop;
    }

    /// <summary>
    /// Currency rewards go straight to the balance and are logged as daily income. Any other Reward
    /// value is treated as a PropID.
    /// </summary>
    public void Reward(DailyBonus dailyBonus)
    {
        Dev.Log.D("Reward:" + dailyBonus.Reward);
        switch (dailyBonus.Reward)
        {
            case CURRENCY_COINS:
                IncreaseCoins(dailyBonus.nReward);
                // Only coin rewards add to the achievement tracker's freeCoins. Bucks do not.
                BoxingAchievement.GetInstance().freeCoins += dailyBonus.nReward;
                FlurryLoggerUtils.GetInstance().Out(BoxingSqlite.CURRENCY_COINS, dailyBonus.nReward, "Daily");
                break;
            case CURRENCY_BUCKS:
                IncreaseBucks(dailyBonus.nReward);
                FlurryLoggerUtils.GetInstance().Out(BoxingSqlite.CURRENCY_BUCKS, dailyBonus.nReward, "Daily");
                break;
            default:
                // If the prop is already owned, the alternate reward is paid instead. An
                // AlterReward that is neither currency pays nothing.
                bool own = Own(dailyBonus.Reward);
                if (own)
                {
                    switch (dailyBonus.AlterReward)
                    {
                        case CURRENCY_COINS:
                            IncreaseCoins(dailyBonus.nAlterReward);
                            BoxingAchievement.GetInstance().freeCoins += dailyBonus.nAlterReward;
                            FlurryLoggerUtils.GetInstance().Out(BoxingSqlite.CURRENCY_COINS, dailyBonus.nAlterReward, "Daily");
                            break;
                        case CURRENCY_BUCKS:
                            IncreaseBucks(dailyBonus.nAlterReward);
                            FlurryLoggerUtils.GetInstance().Out(BoxingSqlite.CURRENCY_BUCKS, dailyBonus.nAlterReward, "Daily");
                            break;
                    }
                }
                else
                {
                    Dev.Log.D("prop");
                    // Grants the prop and records the daily bonus day only on this path. The
                    // currency and already-owned paths do not call SetDailyBonusDay.
                    Props prop = GetProps(dailyBonus.Reward);
                    prop.Own = true;
                    Update(prop);
					BoxingDailyBonus.SetDailyBonusDay(dailyBonus);
                }
                break;
        }
    }

    /// <summary>
    /// Pays only Coins or Bucks rewards. Any other Reward value does nothing.
    /// </summary>
    public void Reward(Achievements achievement)
    {
        switch (achievement.Reward)
        {
            case CURRENCY_COINS:
                IncreaseCoins(achievement.nReward);
                BoxingAchievement.GetInstance().freeCoins += achievement.nReward;
                break;
            case CURRENCY_BUCKS:
                IncreaseBucks(achievement.nReward);
                break;
        }
    }

    /// <summary>
    /// Returns 0 when Remaining has no Coins row.
    /// </summary>
    public int GetCoins()
    {
        List<Remaining> remainings = SelectAll<Remaining>();
        Remaining remaining = remainings.Where((r) => r.UID.Equals(BoxingSqlite.CURRENCY_COINS)).FirstOrDefault();
        return remaining == null ? 0 : remaining.Count;
    }

    /// <summary>
    /// Returns 0 when Remaining has no Bucks row.
    /// </summary>
    public int GetBucks()
    {
        List<Remaining> remainings = SelectAll<Remaining>();
        Remaining remaining = remainings.Where((r) => r.UID.Equals(BoxingSqlite.CURRENCY_BUCKS)).FirstOrDefault();
        return remaining == null ? 0 : remaining.Count;
    }


    /// <summary>
    /// Overwrites the stored Coins total rather than adding to it. A missing row is inserted and
    /// then also passed to Update. Every call posts a BuySuccess StoreEvent, so listeners refresh
    /// even when nothing was bought.
    /// </summary>
    public void SetCoins(int count)
    {
        List<Remaining> remainings = SelectAll<Remaining>();
        Remaining remaining = remainings.Where((r) => r.UID.Equals(BoxingSqlite.CURRENCY_COINS)).FirstOrDefault();
        if (remaining == null)
        {
            remaining = new Remaining();
            remaining.UID = BoxingSqlite.CURRENCY_COINS;
            remaining.Count = count;
            Insert(remaining);
        }
        else
        {
            remaining.Count = count;
        }
        Update(remaining);
        StoreEvent.Post(StoreEventType.BuySuccess);
    }


    /// <summary>
    /// Bucks version of SetCoins, with the same insert-then-update order and BuySuccess post.
    /// </summary>
    public void SetBucks(int count)
    {
        List<Remaining> remainings = SelectAll<Remaining>();
        Remaining remaining = remainings.Where((r) => r.UID.Equals(BoxingSqlite.CURRENCY_BUCKS)).FirstOrDefault();
        if (remaining == null)
        {
            remaining = new Remaining();
            remaining.UID = BoxingSqlite.CURRENCY_BUCKS;
            remaining.Count = count;
            Insert(remaining);
        }
        else
        {
            remaining.Count = count;
        }
        Update(remaining);
        StoreEvent.Post(StoreEventType.BuySuccess);
    }

    /// <summary>
    /// Read-modify-write through GetCoins and SetCoins. Two calls that interleave can overwrite
    /// each other's change.
    /// </summary>
    public void IncreaseCoins(int increase)
    {
        SetCoins(GetCoins() + increase);
    }

    public void IncreaseBucks(int increase)
    {
        SetBucks(GetBucks() + increase);
    }

    /// <summary>
    /// Subtracts without a floor check, so callers must confirm the balance with GetCoins first or
    /// the total can go negative.
    /// </summary>
    public void DecreaseCoins(int decrease)
    {
        SetCoins(GetCoins() - decrease);
    }

    /// <summary>
    /// Same as DecreaseCoins for Bucks, also without a floor check.
    /// </summary>
    public void DecreaseBucks(int decrease)
    {
        SetBucks(GetBucks() - decrease);
    }

    /// <summary>
    /// Copies the manager's match state, finals and competitor into the career row as strings, then
    /// persists the row. Changes made only on the manager are not saved until this runs.
    /// </summary>
    public void Update(CareerManager careerManager)
    {
        careerManager.career.MatchState = careerManager.matchState.ToString();
        careerManager.career.Finals = careerManager.finals.ToString();
        careerManager.career.Competitor = careerManager.competitor.ToString();
        Update(careerManager.career);
    }
}
