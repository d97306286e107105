/*
 * Lists achievements in a grid. Each row shows the name, description and reward in one of three
 * states: claimed, done but unclaimed, or not done. Start runs AchievementInit(false) and
 * registers for achievement events, and each event recounts the claimable rows. Clicking claim on
 * a done, unclaimed row rewards it, redraws, recounts and posts a currency animation. The
 * per-frame Update shows a badge with the claimable count while achieveIcon is active.
 */
using Jalrinor.Res;
using Jalrinor.Components;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.Cs;
using Jalrinor.Boxing;

using Jalrinor.Boxing.Achievements;

using UnityEngine;

using Jalrinor.Achievements;

public class UIAchieveItemListAdapter : UIGridAdapter<BoxingAchievementEvent>
{
    public GameObject achieveIcon;
    public GameObject achieveCountGo;
    public UILabel achieveCountLabel;
    /// <summary>
    /// Number of rows that are done but not yet rewarded, as of the last SetAchieveCount call.
    /// </summary>
    public int achieveCount;

    void Start()
    {
        Commander.GetInstance().Execute(new AchievementInit(false));

        EventManager.GetInstance().Register<AbsAchievementEvent>(OnAchievementEvent);
    }

    void OnDestroy()
    {
        EventManager.GetInstance().Unregister<AbsAchievementEvent>(OnAchievementEvent);
    }

    private void OnAchievementEvent(AbsAchievementEvent achievement)
    {
        SetAchieveCount();
    }

    /// <summary>
    /// Each row is built or reused inside its own try, so a failing row is logged and the rest are
    /// still drawn.
    /// </summary>
    public override void Reset()
    {

        for (int i = 0; i < GetItemCount(); i++)
        {
            try
            {
                ResetView(i, GetOrNewView(i));
            }
            catch (System.Exception e)
            {
                Dev.Log.E(e);
            }
        }

        // Surplus views are removed from the end. With 10 views and 7 items, indexes 9, 8 and 7
        // go, in that order.
        while (GetViewCount() > GetItemCount())
        {
            RemoveView(GetViewCount() - 1);
        }

        StartCoroutine(ResetContainer());
    }

    public override void ResetView(int index, GameObject view)
    {
        SetChildCamera(view, uiCamera);

        BoxingAchievementEvent item = GetItem(index);

        UIStretch stretch = view.GetComponent<UIStretch>();
        stretch.uiCamera = uiCamera;

        UILabel nameLabel = this.GetChild<UILabel>(view, "txt02");
        UILabel descLabel = this.GetChild<UILabel>(view, "txt03");

        nameLabel.text = item.achievements.Name;
        descLabel.text = item.achievements.Description;

        nameLabel.enabled = true;
        descLabel.enabled = true;

        UILabel rewardLabel = this.GetChild<UILabel>(view, "txt04");
        UISprite classSprite = this.GetChild<UISprite>(view, "btn_reward");


        rewardLabel.text = item.achievements.nReward.ToString();
        rewardLabel.enabled = true;

        UILabel claimLabel = this.GetChild<UILabel>(view, "txt01");
        UISprite claimSprite = this.GetChild<UISprite>(view, "btn_claim");
        UISprite completedSprite = this.GetChild<UISprite>(view, "completed");

        string achieveIconSpritePath = item.achievements.Icon;
        // Only the not-done branch changes the icon path and shows the reward class sprite; both
        // done branches hide it.
        if (item.IsDone() && item.IsRewarded())
        {
            completedSprite.enabled = true;

            claimLabel.enabled = false;
            claimSprite.enabled = false;

            this.GetChild<UISprite>(view, "coin01").enabled = false;
            this.GetChild<UISprite>(view, "money01").enabled = false;
            this.GetChild<UILabel>(view, "txt04").enabled = false;

            classSprite.enabled = false;
            classSprite.gameObject.SetActiveRecursively(false);
        }
        else if (item.IsDone() && !item.IsRewarded())
        {
            completedSprite.enabled = false;

            claimLabel.enabled = true;
            claimSprite.enabled = true;

            // A "Coins" reward turns on the coin icon; any other reward string turns on the money
            // icon.
            if (item.achievements.Reward.Equals("Coins"))
            {
                this.GetChild<UISprite>(view, "coin01").enabled = true;
            }
            else
            {
                this.GetChild<UISprite>(view, "money01").enabled = true;
            }
            this.GetChild<UILabel>(view, "txt04").enabled = true;

            classSprite.enabled = false;
            classSprite.gameObject.SetActiveRecursively(false);
        }
        else if (!item.IsDone())
        {
            completedSprite.enabled = false;

            claimLabel.enabled = false;
            claimSprite.enabled = false;

            if (item.achievements.Reward.Equals("Coins"))
            {
                this.GetChild<UISprite>(view, "coin01").enabled = true;
            }
            else
            {
                this.GetChild<UISprite>(view, "money01").enabled = true;
            }
            this.GetChild<UILabel>(view, "txt04").enabled = true;

            // The not-done icon uses the same path with "_not" appended, so X becomes X_not.
            achieveIconSpritePath += "_not";

            classSprite.enabled = true;
            classSprite.gameObject.SetActiveRecursively(true);
        }

        // The background strip shows on even rows only (0, 2, 4, …), so rows alternate.
        this.GetChild<UISprite>(view, "pixel01").enabled = index % 2 == 0;

        UISprite achieveIconSprite = this.GetChild<UISprite>(view, "frame01/achievements01");
        achieveIconSprite.atlas = NGUIRes.GetAtlas(achieveIconSpritePath);
        achieveIconSprite.spriteName = NGUIRes.GetSpriteName(achieveIconSpritePath);
        achieveIconSprite.enabled = true;

        this.GetChild<UISprite>(view, "frame01").enabled = true;

        NGUIClick click = this.GetChild<NGUIClick>(view, "btn_claim");
        // Cleared before the new handler is added, since views are reused across items.
        click.ClearListener();

        click.obj = item;
        click.onClick += OnClick;
    }

    public override GameObject newView()
    {
        return ResManager.Instantiate<GameObject>("Prefabs/UI/achieve_item");
    }

    /// <summary>
    /// Only a done, unclaimed achievement does anything: it is rewarded, the rows are redrawn, the
    /// badge is recounted and a currency animation is posted, anchored on the clicked button. The
    /// reward currency and amount are also passed to FlurryLoggerUtils with the label
    /// "Achievement".
    /// </summary>
    public void OnClick(GameObject go, object obj)
    {

        BoxingAchievementEvent achievement = (BoxingAchievementEvent)obj;

        if (achievement.IsDone() && achievement.IsRewarded())
        {
            return;
        }
        else if (achievement.IsDone() && !achievement.IsRewarded())
        {
            achievement.Reward();

            Reset();
            SetAchieveCount();

            CurrencyAnim.CurrencyAnimEvent @event = new CurrencyAnim.CurrencyAnimEvent();
            @event.anchor = go.GetComponent<UIAnchor>();
            @event.currency = achievement.achievements.Reward;
            @event.currencyCount = achievement.achievements.nReward;

            EventManager.GetInstance().Post<CurrencyAnim.CurrencyAnimEvent>(@event);

            FlurryLoggerUtils.GetInstance().Out(
                achievement.achievements.Reward,
                achievement.achievements.nReward,
                "Achievement");
        }
        else if (!achievement.IsDone())
        {
            return;
        }
    }

    void Update()
    {
        // The badge is checked every frame and shows only when achieveIcon is active, the label is
        // set, items are loaded and the count is above zero; otherwise it is hidden.
        if (achieveIcon.active && achieveCountLabel != null && Items != null && achieveCount > 0)
        {
            achieveCountGo.SetActiveRecursively(true);
            achieveCountLabel.text = achieveCount.ToString();
        }
        else
        {
            achieveCountGo.SetActiveRecursively(false);
        }
    }

    public void SetAchieveCount()
    {
        // Counts rows that are done but not rewarded. With five items of which two are in that
        // state, the count is 2.
        int tempCount = 0;
        if (Items != null)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (GetItem(i).IsDone() && !GetItem(i).IsRewarded())
                {
                    tempCount++;
                }
            }
        }

        achieveCount = tempCount;
    }

}
