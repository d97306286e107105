/*
 * Implements the store interface on top of BoxingSqlite and PlayerPrefs. Item counts and cost
 * balances live in Remaining rows looked up by an item's Props, coins and bucks are read and
 * written by currency index, and ownership flags sit on the Props, Skill and RagePunch rows
 * themselves. The Buy overloads check the chosen currency, apply the purchase, then notify the
 * listener, post a StoreEvent and log consumption through FlurryLoggerUtils. Continuous items
 * register by class name; the names are saved to PlayerPrefs, and the constructor recreates each
 * saved class by reflection and calls its StartListening. Every method that takes a StoreItem
 * casts it to IProps, so the item must implement that interface.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Jalrinor.Stores;
using Jalrinor.Excel.Json;
using Jalrinor.Excel;
using Flurry;
using Jalrinor.Events;

namespace Jalrinor.Boxing.Stores
{
    public class BoxingStore : IStore
    {
        /// <summary>
        /// Lazily created single instance returned by GetInstance.
        /// </summary>
        private static BoxingStore sBoxingStore;

        /// <summary>
        /// Class names of the registered continuous items, in the same order as the comma-joined
        /// store_names preference.
        /// </summary>
        private List<string> names;

        /// <summary>
        /// Items registered in this session; within this class only Register and Unregister change
        /// it.
        /// </summary>
        private List<IContinuous> continuous;

        public BoxingStore()
        {
            continuous = new List<IContinuous>();
            names = GetNames();

            for (int i = 0; i < names.Count; i++)
            {
                try
                {
                    // Type.GetType needs the full name, so every saved name must be a class in the
                    // Jalrinor.Boxing.Stores namespace of this assembly.
                    IContinuous obj = Activator.CreateInstance(Type.GetType("Jalrinor.Boxing.Stores." + names[i])) as IContinuous;
                    // StartListening receives this store. If a name no longer resolves to an
                    // IContinuous type, CreateInstance or this call throws, and the catch logs the
                    // exception and moves on to the next name.
                    obj.StartListening(this);
                }
                catch(System.Exception e)
                {
                    Dev.Log.E(e);
                }
            }
        }
        public static BoxingStore GetInstance()
        {
            if (sBoxingStore == null)
            {
                sBoxingStore = new BoxingStore();
            }
            return sBoxingStore;
        }
        /// <summary>
        /// Reads the Remaining row for the item's Props and returns its Count; GetUsed, Increase
        /// and Decrease use the same row.
        /// </summary>
        public int GetCurrentCount(StoreItem storeItem)
        {
            Props prop = ((IProps)storeItem).GetProps();
            Remaining remaining = BoxingSqlite.GetInstance().GetRemaining(prop);
            return remaining.Count;
        }
        /// <summary>
        /// Read, adjust and write back: the count moves by count, and no range check is made here
        /// or in Decrease.
        /// </summary>
        public void Increase(StoreItem storeItem, int count)
        {
            Props prop = ((IProps)storeItem).GetProps();
            Remaining remaining = BoxingSqlite.GetInstance().GetRemaining(prop);
            remaining.Count += count;
            BoxingSqlite.GetInstance().Update(remaining);
        }
        public void Decrease(StoreItem storeItem, int count)
        {
            Props prop = ((IProps)storeItem).GetProps();
            Remaining remaining = BoxingSqlite.GetInstance().GetRemaining(prop);
            remaining.Count -= count;
            BoxingSqlite.GetInstance().Update(remaining);
        }
        /// <summary>
        /// The price per unit is the NumCurrency of the Props; the balance it is compared with is a
        /// separate Remaining row from GetCostRemaining.
        /// </summary>
        public int GetOneCostCount(StoreItem storeItem)
        {
            Props prop = ((IProps)storeItem).GetProps();
            return prop.NumCurrency;
        }
        public int GetCostRemaining(StoreItem storeItem)
        {
            Props prop = ((IProps)storeItem).GetProps();
            Remaining remaining = BoxingSqlite.GetInstance().GetCostRemaining(prop);
            return remaining.Count;
        }
        public bool GetBought(StoreItem storeItem)
        {
            Props prop = ((IProps)storeItem).GetProps();
            return prop.Own;
        }
        /// <summary>
        /// Marks the Props owned and saves it; GetBought reads ownership back from the same Props
        /// field.
        /// </summary>
        public void SetBought(StoreItem storeItem, bool bought)
        {
            Props prop = ((IProps)storeItem).GetProps();
            prop.Own = true;
            BoxingSqlite.GetInstance().Update(prop);
        }
        /// <summary>
        /// An item counts as used once its Remaining count reaches 2. SetUsed writes exactly that
        /// value, and Increase can also cross it.
        /// </summary>
        public bool GetUsed(StoreItem storeItem)
        {
            Props prop = ((IProps)storeItem).GetProps();
            Remaining remaining = BoxingSqlite.GetInstance().GetRemaining(prop);
            
            return remaining.Count >= 2;
        }
        public void SetUsed(StoreItem storeItem, bool used)
        {
            Props prop = ((IProps)storeItem).GetProps();
            Remaining remaining = BoxingSqlite.GetInstance().GetRemaining(prop);
            remaining.Count = 2;
            BoxingSqlite.GetInstance().Update(remaining);
        }
        /// <summary>
        /// With a balance of 5 and a unit price of 2 this check passes, while the overload below
        /// with costCount 3 needs 6 and fails.
        /// </summary>
        public bool CostEnough(StoreItem storeItem)
        {
            int remaining = GetCostRemaining(storeItem);
            int nums = GetOneCostCount(storeItem);
            return remaining >= nums;
        }
        /// <summary>
        /// Subtracts one unit price from the cost Remaining row; the balance check is left to
        /// CostEnough.
        /// </summary>
        public void CostDecrease(StoreItem storeItem)
        {
            int nums = GetOneCostCount(storeItem);
            Props prop = ((IProps)storeItem).GetProps();
            Remaining remaining = BoxingSqlite.GetInstance().GetCostRemaining(prop);
            remaining.Count -= nums;
            BoxingSqlite.GetInstance().Update(remaining);
        }
        public bool CostEnough(StoreItem storeItem, int costCount)
        {
            int remaining = GetCostRemaining(storeItem);
            int nums = GetOneCostCount(storeItem);
            return remaining >= nums * costCount;
        }
        public void CostDecrease(StoreItem storeItem, int costCount)
        {
            int nums = GetOneCostCount(storeItem);
            Props prop = ((IProps)storeItem).GetProps();
            Remaining remaining = BoxingSqlite.GetInstance().GetCostRemaining(prop);
            remaining.Count -= (nums * costCount);
            BoxingSqlite.GetInstance().Update(remaining);
        }
        #region interface implement

        /// <summary>
        /// Adds the item and its class name, then rewrites the whole saved list so the next
        /// constructor run restarts it. Registering the same class twice stores its name twice.
        /// </summary>
        public void Register(IContinuous storeItem)
        {
            continuous.Add(storeItem);
            names.Add(storeItem.GetType().Name);
            SaveNames(names);
        }

        /// <summary>
        /// List.Remove drops only the first matching name, so one of two duplicate entries stays
        /// saved.
        /// </summary>
        public void Unregister(IContinuous storeItem)
        {
            continuous.Remove(storeItem);
            names.Remove(storeItem.GetType().Name);
            SaveNames(names);
        }
        /// <summary>
        /// Names are joined with commas, the separator GetNames splits on.
        /// </summary>
        private void SaveNames(List<string> names)
        {
            string ns = string.Join(",", names.ToArray());
            PlayerPrefs.SetString("store_names", ns);
        }
        private List<string> GetNames()
        {
            List<string> ns = new List<string>();
            // An empty or missing preference splits into one empty string, which the filter drops,
            // giving an empty list; "A,,B" gives A and B.
            string[] names = PlayerPrefs.GetString("store_names", string.Empty).Split(',');
            for (int i = 0; i < names.Length; i++)
            {
                if (string.IsNullOrEmpty(names[i]) == false)
                {
                    ns.Add(names[i]);
                }
            }
            return ns;
        }
        /// <summary>
        /// Index 0 is coins and 1 is bucks; any other index falls back to coins, in both
        /// GetCurrency and SetCurrency.
        /// </summary>
        public int GetCurrency(int index)
        {
            int count = 0;
            switch (index)
            {
                case 0:
                    count = BoxingSqlite.GetInstance().GetCoins();
                    break;
                case 1:
                    count = BoxingSqlite.GetInstance().GetBucks();
                    break;
                default:
                    count = BoxingSqlite.GetInstance().GetCoins();
                    break;
            }
            return count;
        }
        public void SetCurrency(int index, int count)
        {
            switch (index)
            {
                case 0:
                    BoxingSqlite.GetInstance().SetCoins(count);
                    break;
                case 1:
                    BoxingSqlite.GetInstance().SetBucks(count);
                    break;
                default:
                    BoxingSqlite.GetInstance().SetCoins(count);
                    break;
            }
        }
        /// <summary>
        /// Read-modify-write through GetCurrency and SetCurrency. No lower bound is enforced here;
        /// the Buy overloads check the balance before calling DecreaseCurrency.
        /// </summary>
        public void IncreaseCurrency(int index, int increaseCount)
        {
            SetCurrency(index, GetCurrency(index) + increaseCount);
        }
        public void DecreaseCurrency(int index, int decreaseCount)
        {
            SetCurrency(index, GetCurrency(index) - decreaseCount);
        }

        #endregion
        /// <summary>
        /// Buys a generic Props item. The currency name maps to an index, with any name other than
        /// Bucks or Coins falling back to coins. The item is built from the Props name, and its own
        /// Buy is given the listener and this store. Unlike the Skill, Scene and RagePunch
        /// overloads, this one makes no DecreaseCurrency call itself.
        /// </summary>
        public void Buy(Props prop, StoreListener storeListener)
        {
            int index = 0;
            switch (prop.Currency)
            {
                case "Bucks": index = 1; break;
                case "Coins": index = 0; break;
            }
            int currency = GetCurrency(index);
            // For example, 150 coins against a price of 200 takes the failure branch, whose event
            // carries the currency name and the item UID.
            if(currency >= prop.NumCurrency)
            {
                StoreItem storeItem = NewStoreItem(prop);
                storeItem.Buy(storeListener, this);
                if (storeListener != null)
                {
                    storeListener.OnBuy(BuyStatus.SUCCESS);
                }
                StoreEvent storeEvent = new StoreEvent();
                storeEvent.storeEventType = StoreEventType.BUY_SUCCESS;
                // Send the event
                EventManager.GetInstance().Post<StoreEvent>(storeEvent);
                // Consumption is logged only after the success notifications, with the currency
                // name, price and UID.
                FlurryLoggerUtils.GetInstance().Consume(prop.Currency, prop.NumCurrency, prop.UID);
            }
            else
            {
                if (storeListener != null)
                {
                    storeListener.OnBuy(BuyStatus.FAILURE);
                }
                StoreEvent storeEvent = new StoreEvent();
                storeEvent.storeEventType = StoreEventType.BUY_FAILURE;
                storeEvent.value = prop.Currency;
                storeEvent.pid = prop.UID;
                // Send the event
                EventManager.GetInstance().Post<StoreEvent>(storeEvent);
            }
        }
        /// <summary>
        /// Same flow as the Props overload, but it deducts the price and sets Own on the Skill row
        /// itself before notifying.
        /// </summary>
        public void Buy(Skill skill, StoreListener storeListener)
        {
            int index = 0;
            switch (skill.Currency)
            {
                case "Bucks": index = 1; break;
                case "Coins": index = 0; break;
            }
            int currency = GetCurrency(index);
            if (currency >= skill.NumCurrency)
            {
                DecreaseCurrency(index, skill.NumCurrency);
                skill.Own = true;
                BoxingSqlite.GetInstance().Update(skill);
                if (storeListener != null)
                {
                    storeListener.OnBuy(BuyStatus.SUCCESS);
                }
                StoreEvent storeEvent = new StoreEvent();
                storeEvent.storeEventType = StoreEventType.BUY_SUCCESS;
                // Send the event
                EventManager.GetInstance().Post<StoreEvent>(storeEvent);
                FlurryLoggerUtils.GetInstance().Consume(skill.Currency, skill.NumCurrency, skill.UID);
            }
            else
            {
                if (storeListener != null)
                {
                    storeListener.OnBuy(BuyStatus.FAILURE);
                }
                StoreEvent storeEvent = new StoreEvent();
                storeEvent.storeEventType = StoreEventType.BUY_FAILURE;
                storeEvent.value = skill.Currency;
                storeEvent.pid = skill.UID;
                // Send the event
                EventManager.GetInstance().Post<StoreEvent>(storeEvent);
            }
        }
        /// <summary>
        /// A scene purchase deducts the price and unlocks the scene by clearing Locked instead of
        /// setting an ownership flag.
        /// </summary>
        public void Buy(Scene scene, StoreListener storeListener)
        {
            int index = 0;
            switch (scene.Currency)
            {
                case "Bucks": index = 1; break;
                case "Coins": index = 0; break;
            }
            int currency = GetCurrency(index);
            if (currency >= scene.NumCurrency)
            {
                DecreaseCurrency(index, scene.NumCurrency);
                scene.Locked = false;
                BoxingSqlite.GetInstance().Update(scene);
                if (storeListener != null)
                {
                    storeListener.OnBuy(BuyStatus.SUCCESS);
                }
                StoreEvent storeEvent = new StoreEvent();
                storeEvent.storeEventType = StoreEventType.BUY_SUCCESS;
                // Send the event
                EventManager.GetInstance().Post<StoreEvent>(storeEvent);
                FlurryLoggerUtils.GetInstance().Consume(scene.Currency, scene.NumCurrency, scene.UID);
            }
            else
            {
                if (storeListener != null)
                {
                    storeListener.OnBuy(BuyStatus.FAILURE);
                }

                StoreEvent storeEvent = new StoreEvent();
                storeEvent.storeEventType = StoreEventType.BUY_FAILURE;
                storeEvent.value = scene.Currency;
                storeEvent.pid = scene.UID;
                // Send the event
                EventManager.GetInstance().Post<StoreEvent>(storeEvent);

            }
        }

        /// <summary>
        /// A RagePunch purchase follows the Skill overload, setting Own on the RagePunch row.
        /// </summary>
        public void Buy(RagePunch ragePunch, StoreListener storeListener)
        {
            int index = 0;
            switch (ragePunch.Currency)
            {
                case "Bucks": index = 1; break;
                case "Coins": index = 0; break;
            }
            int currency = GetCurrency(index);
            if (currency >= ragePunch.NumCurrency)
            {
                DecreaseCurrency(index, ragePunch.NumCurrency);
                ragePunch.Own = true;
                BoxingSqlite.GetInstance().Update(ragePunch);
                if (storeListener != null)
                {
                    storeListener.OnBuy(BuyStatus.SUCCESS);
                }
                StoreEvent storeEvent = new StoreEvent();
                storeEvent.storeEventType = StoreEventType.BUY_SUCCESS;
                // Send the event
                EventManager.GetInstance().Post<StoreEvent>(storeEvent);
                FlurryLoggerUtils.GetInstance().Consume(ragePunch.Currency, ragePunch.NumCurrency, ragePunch.UID);
            }
            else
            {
                if (storeListener != null)
                {
                    storeListener.OnBuy(BuyStatus.FAILURE);
                }
                StoreEvent storeEvent = new StoreEvent();
                storeEvent.storeEventType = StoreEventType.BUY_FAILURE;
                storeEvent.value = ragePunch.Currency;
                storeEvent.pid = ragePunch.UID;
                // Send the event
                EventManager.GetInstance().Post<StoreEvent>(storeEvent);
            }
        }

        /// <summary>
        /// Builds a store item from Props by reflection. The name is trimmed and its inner spaces
        /// removed, so "Double Rewards" resolves to the DoubleRewards class in this namespace.
        /// Type.GetType with a namespace-qualified name searches only the calling assembly and the
        /// core library. The created object must be a StoreItem implementing IProps, otherwise
        /// SetProps fails on a null or non-IProps object.
        /// </summary>
        public static StoreItem NewStoreItem(Props prop)
        {
            string name = prop.Name.Trim().Replace(" ", string.Empty);
            Type type = Type.GetType("Jalrinor.Boxing.Stores." + name);
            StoreItem storeItem = Activator.CreateInstance(type) as StoreItem;
            ((IProps)storeItem).SetProps(prop);
            return storeItem;
        }
    }
}
