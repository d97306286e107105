/*
 * Keeps header counters for two store currencies and for energy in sync with stored values. Start
 * draws both once and subscribes to store and energy events, and OnDestroy removes the same two
 * subscriptions. Currency balances are read through YxThreadHandler, formatted with commas into
 * the public cash and coin strings, and copied to the labels in the completion callback. Energy is
 * read from BoxingPref, which also decides whether the refill button is shown.
 */
using UnityEngine;
using Jalrinor.Stores;
using Jalrinor.Events;
using Jalrinor.Cs;
using Jalrinor.Boxing.Stores;
using Path = Jalrinor.Boxing.Achievements.Path;
using Requirement = Jalrinor.Boxing.Achievements.Requirement;
using Jalrinor.Achievements;
using Jalrinor.Excel.Json;

public class UICurrencyCountAdapter : MonoBehaviour {

    public UILabel coinsCount;
    public UILabel cashCount;
    public UILabel energyCount;
    public GameObject energyBtn;
    /// <summary>
    /// Formatted balances are written by the first delegate in Refresh and read by UpdateCount in
    /// its callback.
    /// </summary>
    public string coin;
    public string cash;

	// Use this for initialization
	void Start () {
        Refresh();
        UpdateEnergy();
        EventManager.GetInstance().Register<StoreEvent>(OnStoreEvent);
        EventManager.GetInstance().Register<BoxingUIHandler.EnergyEvent>(OnEnergyEvent);
	}

    void OnDestroy()
    {
        EventManager.GetInstance().Unregister<StoreEvent>(OnStoreEvent);
        EventManager.GetInstance().Unregister<BoxingUIHandler.EnergyEvent>(OnEnergyEvent);
    }

    private void UpdateCount()
    {
        cashCount.text = cash;
        coinsCount.text = coin;
    }

    private void UpdateEnergy()
    {
        int cur = BoxingPref.GetInstance().energyCurrent;
        int max = BoxingPref.GetInstance().energyMax;
        // At or above max, both the sprite and the collider of the refill button are disabled, so
        // it can be neither seen nor clicked; 5/5 hides it, while 3/5 shows it.
        if (cur >= max)
        {
            var bSpr = energyBtn.GetComponent<UISprite>();
            var bCol = energyBtn.GetComponent<BoxCollider>();
            bSpr.enabled = false;
            bCol.enabled = false;
        }
        else
        {
            var bSpr = energyBtn.GetComponent<UISprite>();
            var bCol = energyBtn.GetComponent<BoxCollider>();
            bSpr.enabled = true;
            bCol.enabled = true;
        }
        // The count is shown as current over max, for example "3/5".
        energyCount.text = cur + "/" + max;
    }

    private void Refresh()
    {
        BoxingStore store = BoxingStore.GetInstance();
        // The store reads run in the first delegate, and the labels are touched only in the
        // completion callback, once both strings are set.
        SingletonScript<YxThreadHandler>.GetInstance().Run<object>(() =>
        {
            cash = StringUtils.AddComma(
                store.GetCurrency(1));
            coin = StringUtils.AddComma(
                store.GetCurrency(0));
            return null;
        }, obj =>
        {
            UpdateCount();
        });
    }

    private void OnStoreEvent(StoreEvent storeEvent)
    {
        switch (storeEvent.storeEventType)
        {
            // Only coin changes trigger a refresh; other store event types are ignored.
            case StoreEventType.COINS_DID_CHANGE:
                Refresh();
                break;
        }
    }

    private void OnEnergyEvent(BoxingUIHandler.EnergyEvent energyEvent)
    {
        // Only energy events of type "update" redraw the energy counter and button.
        if ("update".Equals(energyEvent.type))
        {
            UpdateEnergy();
        }
    }
}
