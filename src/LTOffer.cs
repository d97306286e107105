/*
 * Describes a fixed limited-time bundle of three items priced at 20 Bucks and checks when the set
 * is complete. Get builds a new offer on each call from hard-coded ids and icon paths. Check takes
 * an item id; for one of the three bundle ids it tests ownership of all three, and once they are
 * all owned it removes a BgTimer entry and, on either main menu scene, runs a LimitedCheck
 * command.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalrinor.Cs;

public class LTOffer
{
    public string currencyId;
    public int currencyCount;

    public List<LTOfferItem> ltOfferItems;
    public LTOffer()
    {
        ltOfferItems = new List<LTOfferItem>();
    }
    public static LTOffer Get()
    {
        LTOffer ltOffer = new LTOffer();
        ltOffer.currencyId = "Bucks";
        ltOffer.currencyCount = 20;

        LTOfferItem item1 = new LTOfferItem();
        item1.name = "Gloves_07";
        item1.icon = "UI/Public_05.glove_07";
        item1.id = "Gloves_07";

        LTOfferItem item2 = new LTOfferItem();
        item2.name = "Trunks_07";
        item2.icon = "UI/Public_06.trunk_07";
        item2.id = "Trunks_07";
        
        LTOfferItem item3 = new LTOfferItem();
        item3.name = "Shoes_04";
        item3.icon = "UI/Public_06.shoes_04";
        item3.id = "Shoes_04";

        ltOffer.ltOfferItems.Add(item1);
        ltOffer.ltOfferItems.Add(item2);
        ltOffer.ltOfferItems.Add(item3);

        return ltOffer;
    }

    public static void Check(string propId)
    {
        // Ids outside the bundle return at once, without any database lookups.
        if ("Gloves_07".Equals(propId) || "Trunks_07".Equals(propId) || "Shoes_04".Equals(propId))
        {
            // A partial set leaves the BgTimer entry and the menu untouched.
            if (BoxingSqlite.GetInstance().Own("Gloves_07") && BoxingSqlite.GetInstance().Own("Trunks_07") && BoxingSqlite.GetInstance().Own("Shoes_04"))
            {
                SingletonScript<BgTimer>.GetInstance().Remove("00002");
                // The command runs only when the loaded level is one of the two main menu scenes;
                // elsewhere just the timer entry is removed.
                if(Application.loadedLevelName.Equals(BoxingScene.BoxingMainMenu) || Application.loadedLevelName.Equals(BoxingScene.BoxingMainMenuLow))
                {
                    SingletonScript<Commander>.GetInstance().Execute(new LimitedCheck());
                }
            }
        }
    }

    public class LTOfferItem
    {
        public string name;
        public string icon;
        public string id;
    }
}
