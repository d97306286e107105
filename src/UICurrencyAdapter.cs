/*
 * Fills a fixed set of pre-placed shop rows with either bucks or coins packages. Assigning the
 * Bucks or Coins property stores the list and immediately runs the matching Set overload. That
 * overload sets the title, then copies the icon, dollar price and amount of the i-th package into
 * the i-th view of itemViews, and puts the package on the row's buy button through a UICurrency
 * component. A row that fails is logged, and the loop moves on to the next row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Components;
using Jalrinor.Excel.Json;
using Jalrinor.Boxing.Achievements;


public class UICurrencyAdapter : MonoBehaviour
{

    /// <summary>
    /// Rows are matched to packages by index. Packages beyond the number of views throw
    /// ArgumentOutOfRangeException, which is logged per row, and views beyond the number of
    /// packages keep whatever they showed before.
    /// </summary>
    public List<GameObject> itemViews;
	public UILabel title;

    private List<Bucks> bucks;
    public List<Bucks> Bucks
    {
        // The property can only be written, and each write repaints at once; a null list throws
        // from the Count check in Set, outside the per-row catch.
        set
        {
            bucks = value;
            Set(bucks);
        }
    }
    private List<Coins> coins;
    public List<Coins> Coins
    {
        set
        {
            coins = value;
            Set(coins);
        }
    }

    private void Set(List<Bucks> currencys)
    {
		title.text = "Bucks";
        for (int i = 0; i < currencys.Count; i++)
        {
            try
            {
                Bucks currency = currencys[i];
                GameObject itemView = itemViews[i];

                UISprite icon = ComponentHelper.GetChild<UISprite>(itemView, "coin21");
                UILabel price = ComponentHelper.GetChild<UILabel>(itemView, "btn_buycurrency/txt12");
                UILabel num = ComponentHelper.GetChild<UILabel>(itemView, "txt11");

                icon.atlas = NGUIRes.GetAtlas(currency.Icon);
                icon.spriteName = NGUIRes.GetSpriteName(currency.Icon);

                // The price is the dollar amount after a "$ " prefix, so a PriceDollars of 4.99
                // shows "$ 4.99".
                price.text = "$ " + currency.PriceDollars;
                num.text = currency.Count.ToString();

                // The package travels with the buy button on its UICurrency component and is
                // overwritten each time the row is repainted.
                UICurrency ucr = ComponentHelper.GetChildOrNew<UICurrency>(itemView, "btn_buycurrency");
                ucr.currency = currency;
                // Both currency sprites on the buy button are hidden, since the price is shown as
                // dollar text instead.
                ComponentHelper.GetChild<UISprite>(itemView, "btn_buycurrency/coin11").enabled = false;
                ComponentHelper.GetChild<UISprite>(itemView, "btn_buycurrency/money11").enabled = false;

            }
            catch (Exception e)
            {
                // Only this row is abandoned; later rows are still filled.
                Dev.Log.E(e);
            }
        }
    }

    /// <summary>
    /// Runs the same steps as the Bucks overload; only the title text and the element type differ.
    /// </summary>
    private void Set(List<Coins> currencys)
	{
		title.text = "Coins";
		for (int i = 0; i < currencys.Count; i++)
		{
			try
			{
				Coins currency = currencys[i];
				GameObject itemView = itemViews[i];
				
				UISprite icon = ComponentHelper.GetChild<UISprite>(itemView, "coin21");
				UILabel price = ComponentHelper.GetChild<UILabel>(itemView, "btn_buycurrency/txt12");
				UILabel num = ComponentHelper.GetChild<UILabel>(itemView, "txt11");
				
				icon.atlas = NGUIRes.GetAtlas(currency.Icon);
				icon.spriteName = NGUIRes.GetSpriteName(currency.Icon);
				
				price.text = "$ " + currency.PriceDollars;
				num.text = currency.Count.ToString();
				
                UICurrency ucr = ComponentHelper.GetChildOrNew<UICurrency>(itemView, "btn_buycurrency");
				ucr.currency = currency;
                ComponentHelper.GetChild<UISprite>(itemView, "btn_buycurrency/coin11").enabled = false;
                ComponentHelper.GetChild<UISprite>(itemView, "btn_buycurrency/money11").enabled = false;
			}
			catch (Exception e)
			{
				Dev.Log.E(e);
			}
		}
	}

}
