/*
 * Renders a daily-bonus calendar with one prebuilt view per day, each marked claimed, claimable or
 * locked and showing either a currency reward or a prop reward. Set reads the day states from a
 * new BoxingDailyBonus, loads all Props rows through YxThreadHandler, and in the completion
 * callback fills each view from the list passed in, through the private Set overload. That
 * overload raises the shared canClaim flag for a claimable day, and the callback then uses the
 * flag to show or hide the claim button before enabling the panel. SetCount separately drives a
 * badge with the number of claimable days.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Components;
using Jalrinor.Excel.Json;
using Jalrinor.Achievements;
using Jalrinor.Cs;
using Jalrinor.Res;
using Jalrinor.Boxing.Utils;
using Jalrinor.Events;
using Str = Jalrinor.Boxing.Utils.Res.Str;

public class UIDailyBonusAdapter : MonoBehaviour
{
    public List<GameObject> itemViews;
	public UILabel guide;
	public GameObject claimGo;
    public UISprite countBg;
    public UILabel countLabel;
	public UIPanel panel;
    private List<DailyBonus> dailyBonus;

    private Color available = Color.white;
    /// <summary>
    /// Locked days tint the icon dark grey, at 0x37/255 (about 0.216) in each channel.
    /// </summary>
    private Color unavailable = new Color(0x37 / 255f, 0x37 / 255f, 0x37 / 255f);
    /// <summary>
    /// Raised by the per-day overload for any AVAILABLE day, then read and cleared in the callback
    /// of Set.
    /// </summary>
    private bool canClaim;

    public List<DailyBonus> DailyBonus
    {
        set { dailyBonus = value; }
    }

    public void Set(List<DailyBonus> dailyBonus)
	{
		BoxingDailyBonus boxingDailyBonus = new BoxingDailyBonus();
		int newDay = boxingDailyBonus.GetNewDay();
		// Holds one state per day, indexed the same way as the bonus list and itemViews; a shorter
		// state list makes the later days throw, and those days are logged and skipped.
		List<AbsDailyBonusEvent.DailyState> dailyStates = boxingDailyBonus.GetDailyStates(true);
    	// The Props table is loaded once in the first delegate and handed to the callback, so
    	// every ownership check in the loop uses the same snapshot.
    	SingletonScript<YxThreadHandler>.GetInstance().Run(() => 
    	{
    	    return BoxingSqlite.GetInstance().SelectAll<Props>();
    	}, (List<Props> props) => 
    	{
			// Cleared before the loop, so only the days painted in this pass decide the claim
			// button.
			canClaim = false;
			for (int i = 0; i < dailyBonus.Count; i++)
    	    {
    	        try
    	        {
					AbsDailyBonusEvent.DailyState dailyState = dailyStates[i];
    	            DailyBonus db = dailyBonus[i];
    	            GameObject itemView = itemViews[i];

					Set(boxingDailyBonus, newDay, i, db, dailyState, itemView, props);
    	        }
    	        catch (Exception e)
    	        {
    	            Dev.Log.E(e);
    	        }
    	    }
			// The claim button is shown only when some day is claimable, and canClaim is then
			// reset to false.
			claimGo.SetActiveRecursively(canClaim);
			canClaim = false;

            // The panel is enabled only after every row has been painted.
            panel.enabled = true;
        });
    }

    private void Set(BoxingDailyBonus boxingDailyBonus, int newDay, int i, DailyBonus db, AbsDailyBonusEvent.DailyState dailyState, GameObject view, List<Props> props)
    {
        UILabel text0 = ComponentHelper.GetChild<UILabel>(view, "txt01_1");
		UILabel num = ComponentHelper.GetChild<UILabel>(view, "txt01");
        UILabel day = ComponentHelper.GetChild<UILabel>(view, "txt02");
        UISprite done = ComponentHelper.GetChild<UISprite>(view, "sign01");
		UISprite icon = ComponentHelper.GetChild<UISprite>(view, "coin21");
		UISprite frame31 = ComponentHelper.GetChild<UISprite>(view, "frame31");
		UISprite frame41 = ComponentHelper.GetChild<UISprite>(view, "frame41");
		UISprite bg21 = ComponentHelper.GetChild<UISprite>(view, "bg21");
		frame31.enabled = true;
		frame41.enabled = true;
		bg21.enabled = true;

		// Transform.Find returns null when the child is missing, so reading .gameObject then
		// throws, and the row is logged by the caller's catch.
		GameObject flash = view.transform.Find("flash").gameObject;

        // Day
        day.text = "Day " + (i + 1);
        day.enabled = true;
        // Glove
        string gloveName = "reward_day" + (i + 1);
        UISprite gloveIcon = ComponentHelper.GetChild<UISprite>(view, gloveName);
        BoxCollider gloveCollider = ComponentHelper.GetChild<BoxCollider>(view, gloveName);
        UILabel gloveLabel = ComponentHelper.GetChild<UILabel>(view, gloveName + "/txt101");

        // done
        if (dailyState == AbsDailyBonusEvent.DailyState.FINISH)
        {
            done.enabled = true;
            icon.color = available;
            icon.enabled = true;
			flash.SetActiveRecursively(false);
			gloveIcon.enabled = false;
			gloveCollider.enabled = false;
			gloveLabel.enabled = false;

        }
        // available
        else if (dailyState == AbsDailyBonusEvent.DailyState.AVAILABLE)
        {
            done.enabled = false;
            flash.SetActiveRecursively(true);
			flash.GetComponent<UISprite>().enabled = true;
            icon.color = available;
            icon.enabled = true;
			// A single available day is enough to show the claim button after the loop.
			canClaim = true;
			
			gloveIcon.enabled = true;
			gloveCollider.enabled = true;
			gloveLabel.enabled = true;
        }
        // not available
        else
        {
            done.enabled = false;
            icon.color = unavailable;
            icon.enabled = true;
            flash.SetActiveRecursively(false);
			
			gloveIcon.enabled = false;
			gloveCollider.enabled = false;
			gloveLabel.enabled = false;
        }
        
		// Days 1 to 6 (i from 0 to 5) always show the alternate currency reward, with its amount
		// and the coin sprite.
		if (i < 6)
        {
            icon.atlas = NGUIRes.GetAtlas(db.AlterRewardIcon);
            icon.spriteName = NGUIRes.GetSpriteName(db.AlterRewardIcon);
            num.text = db.nAlterReward.ToString();
            num.enabled = true;
            text0.text = string.Empty;
            ComponentHelper.GetChild<UISprite>(view, "coin01").enabled = true;
        }
		else if (BoxingSqlite.GetInstance().Own(db.Reward, props) && !BoxingDailyBonus.IsDailyBonusDay(db))
		{
			icon.atlas = NGUIRes.GetAtlas(db.AlterRewardIcon);
			icon.spriteName = NGUIRes.GetSpriteName(db.AlterRewardIcon);
			num.text = db.nAlterReward.ToString();
			num.enabled = true;
			text0.text = string.Empty;
			ComponentHelper.GetChild<UISprite>(view, "coin01").enabled = true;

			// Only the seventh day (i == 6) changes the guide text.
			if (i == 6)
			{
				guide.text = Str.DailyBonus.Coins;
			}
		}
        else
        {
            icon.atlas = NGUIRes.GetAtlas(db.RewardIcon);
            icon.spriteName = NGUIRes.GetSpriteName(db.RewardIcon);

			Props p = BoxingSqlite.GetInstance().GetProps(db.Reward, props);
            num.text = string.Empty;
            text0.text = p == null ? string.Empty : p.Name;
            text0.enabled = true;
            ComponentHelper.GetChild<UISprite>(view, "coin01").enabled = false;

			if (i == 6)
			{
				guide.text = Str.DailyBonus.Glove;
			}
        }
    }

	/// <summary>
	/// A null argument hides the badge; otherwise the badge shows the number of AVAILABLE states.
	/// For example, two AVAILABLE days show "2", and none hides the badge.
	/// </summary>
	public void SetCount(BoxingDailyBonus boxingDailyBonus)
    {
        if (boxingDailyBonus == null)
        {
            countBg.enabled = false;
            countLabel.enabled = false;
        }
        else
        {
            int count = 0;
            List<AbsDailyBonusEvent.DailyState> dailyStates = boxingDailyBonus.GetDailyStates(true);
            for (int i = 0; i < dailyStates.Count; i++)
            {
                if (dailyStates[i] == AbsDailyBonusEvent.DailyState.AVAILABLE)
                {
                    count++;
                }
            }
            if (count > 0)
            {
                // Concatenating with string.Empty turns the count into text.
                countLabel.text = string.Empty + count;
                countBg.enabled = true;
                countLabel.enabled = true;
            }
            else
            {
                countBg.enabled = false;
                countLabel.enabled = false;
            }
        }
    }
}
