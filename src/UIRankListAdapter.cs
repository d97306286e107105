/*
 * Drives the career ranking screen: a grid of CareerManager.StatInfo rows plus optional header
 * labels and reward widgets. Start builds a CareerManager from the BoxingSelectBoxer scene
 * parameter and caches the row count and the player's rank. Refresh then writes the headers, match
 * stage, reward and restart state from that manager. ResetView styles each row by whether it is
 * the player and whether the match is done, and once the whole career is done it adds medals for
 * the top three. The static helpers pick the career icon and reward and can be called without an
 * adapter instance.
 */
using System;
using UnityEngine;
using Res = Jalrinor.Res;

using Str = Jalrinor.Boxing.Utils.Res.Str;

public class UIRankListAdapter : UIGridAdapter<CareerManager.StatInfo>
{
    public UILabel rank1;
    public UILabel rank2;
    public UILabel rankTotal1;
    public UILabel rankTotal2;
    public UILabel yourRank;
    public UILabel next;
    public UILabel match;
    public UISprite restartBtn;
    public UILabel restartLabel;

    public CareerManager careerManager;
    /// <summary>
    /// The player's rank. Refresh re-reads it from careerManager each time, so it stays 0 when no
    /// career is set.
    /// </summary>
    public int rank = 0;
    /// <summary>
    /// Number of stat rows; the progress labels show it plus one as the denominator.
    /// </summary>
    public int total = 0;

    public UISprite careerIcon;
    public UISprite rewardBg;
    public UISprite rewardMoney;
    public UILabel rewardTitle;
    public UILabel rewardCount;




    void Start()
    {
        BoxingSelectBoxerParam param = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
        // Without a career, careerManager stays null and Refresh falls back to defaults; for
        // example, progress shows 1/1 because total is 0.
        if ( param.career != null ) {
            careerManager = new CareerManager(param.career);
            total = careerManager.GetStatInfos().Count;
            rank = careerManager.PlayerRank();
           
        }
        Refresh();
    }
    void Update()
    {
    }

    /// <summary>
    /// Every label and sprite here is optional and is skipped when unassigned. Refresh can be
    /// called again at any time to redisplay the current manager state.
    /// </summary>
    public void Refresh ()
    {
        if ( careerManager != null ) {
            rank =  careerManager.PlayerRank();
        }
        if ( rank1 != null ) {
            rank1.text = rank.ToString();
        }
        if ( rank2 != null ) {
            rank2.text = Str.YOUR_RANK + rank;
        }
        if( rankTotal1 != null && careerManager != null && careerManager.matchState != null ) {
            // Progress is the loop index plus the finals round (when finals exist), shown
            // one-based. Example: loopIndex 3, finals round 1 and 7 stat rows give 5/8.
            int loopIndex = careerManager.matchState.loopIndex;
            loopIndex += ((careerManager.finals == null) ? 0 : careerManager.finals.CurrentRound());
            rankTotal1.text = (loopIndex + 1) + "/" + (total + 1);
        }else if ( rankTotal1 != null ) {
            rankTotal1.text = 1 + "/" + (total + 1);
        }
        if( rankTotal2 != null && careerManager != null && careerManager.matchState != null) {
            int loopIndex = careerManager.matchState.loopIndex;
            loopIndex += ((careerManager.finals == null)? 0 : careerManager.finals.CurrentRound());
            rankTotal2.text = (loopIndex + 1) + "/" + (total + 1);
        }else if ( rankTotal2 != null ) {
            rankTotal2.text = 1 + "/" + (total + 1);
        }

        // Career finished: shows the final-rank heading and the stage label, then fills the reward
        // widgets from the static helpers below.
        if ( careerManager != null && careerManager.IsAllDone() ) {
            if ( yourRank != null ) {
                yourRank.text = Str.FINAL_RANK;
            }
            if ( careerManager.IsSemiFinal() ) {
                if ( match != null ) {
                    match.text = Str.SEMI_FINAL;
                }
            }else if ( careerManager.IsFinal() ) {
                if ( match != null ) {
                    match.text = Str.FINAL;
                }
            } else {
                if ( match != null ) {
                    match.text = Str.QUALIFYING_MATCH;
                }
            }

            if ( rewardBg != null ) {
                rewardBg.enabled = true;
            }
            if ( rewardMoney != null ) {
                rewardMoney.enabled = true;
            }
            if ( rewardTitle != null ) {
                rewardTitle.enabled = true;
            }
            if ( careerIcon != null ) {
                careerIcon.enabled = true;
            }
            if ( rewardCount != null ) {
                rewardCount.enabled = true;
            }


            if( careerIcon != null ) {
                careerIcon.spriteName = GetCareerIcon(careerManager);
            }
            if( rewardCount != null ) {
                rewardCount.text = GetCareerReward(careerManager)+"";
            }

            // A rank of 1 or less keeps NEXT and shows the restart button; any other rank changes
            // the button text to RESET and hides restart. The collider is toggled together with
            // the sprite, so a hidden button also stops receiving clicks.
            if ( careerManager.PlayerRank() <= 1 ) {
                if ( next != null ) {
                    next.text = Str.NEXT;
                }
                // Unity's object bool test also treats a destroyed component as absent.
                if ( restartBtn ) {
                    restartBtn.enabled = true;
                    restartBtn.GetComponent<BoxCollider>().enabled = true;
                }
                if ( restartLabel ) {
                    restartLabel.enabled = true;
                }
            } else {
                if ( next != null ) {
                    next.text = Str.RESET;
                }
                if ( restartBtn ) {
                    restartBtn.enabled = false;
                    restartBtn.GetComponent<BoxCollider>().enabled = false;
                }
                if ( restartLabel ) {
                    restartLabel.enabled = false;
                }
            }
        } else {
            // Career still running: the heading shows the plain rank title, the button says NEXT,
            // and restart stays hidden. careerManager is null-checked here because this branch
            // also covers a missing career.
            if ( yourRank != null ) {
                yourRank.text = Str.YOUR_RANK;
            }
            if ( next != null ) {
                next.text = Str.NEXT;
            }

            if( careerManager != null && careerManager.IsSemiFinal() ) {
                if ( match != null ) {
                    match.text = Str.SEMI_FINAL;
                }
            }else if( careerManager != null && careerManager.IsFinal() ) {
                if ( match != null ) {
                    match.text = Str.FINAL;
                }
            } else {
                if ( match != null ) {
                    match.text = Str.QUALIFYING_MATCH;
                }
            }
            if ( restartBtn ) {
                restartBtn.enabled = false;
                restartBtn.GetComponent<BoxCollider>().enabled = false;
            }
            if ( restartLabel ) {
                restartLabel.enabled = false;
            }
        }
    }

    /// <summary>
    /// Requires careerManager to be set, since the colour and medal checks call it without a null
    /// test. Row numbers are one-based on screen, so index 0 shows 1.
    /// </summary>
    public override void ResetView (int index, GameObject view )
    {
        CareerManager.StatInfo item = GetItem(index);
        UILabel no1 = GetChild<UILabel>(view, "txt501");
        no1.text = "" + (index+1);
        UILabel name2 = GetChild<UILabel>(view, "txt502");
        name2.text = item.boxerInfo.Name;

        // color paints the rank and name, color2 the five stat columns, and color3 the nation
        // flag.
        Color color = Color.white;
        Color color2 = Color.white;
        Color color3 = Color.white;
        // The player's row always has a red name. After a match, the stats turn grey; rows from
        // index 4 on also grey the flag, and non-player rows there grey their name too.
        if ( item.boxerInfo.boxer is Player ) {
            if ( careerManager.IsMatchDone() && index >= 4 ) {
                color = Color.red;
                color2 = Color.grey;
                color3 = Color.grey;
            }else if ( careerManager.IsMatchDone()) {
                color = Color.red;
                color2 = Color.grey;
                color3 = Color.white;
            }else {
                color = Color.red;
                color2 = Color.white;
                color3 = Color.white;
            }
        } else {
            if ( careerManager.IsMatchDone() && index >= 4 ) {
                color = Color.grey;
                color2 = Color.grey;
                color3 = Color.grey;
            }else if ( careerManager.IsMatchDone()) {
                color = Color.white;
                color2 = Color.grey;
                color3 = Color.white;
            }else {
                color = Color.white;
                color2 = Color.white;
                color3 = Color.white;
            }

        }
        // Once the career is done, indices 0 to 2 replace the rank number with a medal sprite, and
        // all other rows hide the medal and show the number again.
        if ( careerManager.IsAllDone() ) {
            switch ( index ) {
            case 0:
                GetChild<UISprite>(view, "metal").spriteName = "metals_01";
                GetChild<UISprite>(view, "metal").enabled = true;
                GetChild<UILabel>(view, "txt501").enabled = false;
                break;
            case 1:
                GetChild<UISprite>(view, "metal").spriteName = "metals_02";
                GetChild<UISprite>(view, "metal").enabled = true;
                GetChild<UILabel>(view, "txt501").enabled = false;
                break;
            case 2:
                GetChild<UISprite>(view, "metal").spriteName = "metals_03";
                GetChild<UISprite>(view, "metal").enabled = true;
                GetChild<UILabel>(view, "txt501").enabled = false;
                break;
            default:
                GetChild<UISprite>(view, "metal").enabled = false;
                GetChild<UILabel>(view, "txt501").enabled = true;
                break;
            }
        }
        GetChild<UILabel>(view, "txt501").color = color;
        GetChild<UILabel>(view, "txt502").color = color;
        GetChild<UILabel>(view, "txt503").color = color2;
        GetChild<UILabel>(view, "txt504").color = color2;
        GetChild<UILabel>(view, "txt505").color = color2;
        GetChild<UILabel>(view, "txt506").color = color2;
        GetChild<UILabel>(view, "txt507").color = color2;
        GetChild<UISprite>(view, "nation").color = color3;
        UILabel ko = GetChild<UILabel>(view, "txt503");
        ko.text = item.competitorInfo.ko.ToString();
        UILabel win = GetChild<UILabel>(view, "txt504");
        win.text = item.competitorInfo.win.ToString();
        UILabel draw = GetChild<UILabel>(view, "txt505");
        draw.text = item.competitorInfo.draw.ToString();
        UILabel lose = GetChild<UILabel>(view, "txt506");
        lose.text = item.competitorInfo.lose.ToString();
        UILabel point = GetChild<UILabel>(view, "txt507");
        point.text = item.competitorInfo.point.ToString();
        // Even indices get the shadow strip, so rows 0, 2 and 4 are shaded and the rows alternate.
        GetChild<UISprite>(view, "shadow01").enabled = index%2 == 0;
        GetChild<UISprite>(view, "nation").spriteName = item.boxerInfo.Nation;
    }

    public override GameObject newView () 
    {
        return Res.ResManager.Instantiate<GameObject>("Prefabs/UI/ranks_item");
    }

    /// <summary>
    /// Icon holds comma-separated, dot-split entries. Entry 2 is used for a career finished at rank
    /// 1 and entry 1 otherwise, and only the part after the first dot is returned. Example:
    /// "x.a,y.b,z.c" gives "c" for a winner and "b" otherwise.
    /// </summary>
    public static string GetCareerIcon(CareerManager career)
    {
        if ( career.IsAllDone() && career.PlayerRank() == 1 ) {
            return career.career.Icon.Split(',')[2].Split('.')[1];
        }
        return career.career.Icon.Split(',')[1].Split('.')[1];
    }

    /// <summary>
    /// Gives win bucks only for a finished career at rank 1 and lose bucks in every other case;
    /// career numbers outside 1 to 5 give 0. The cast truncates the float, so 99.7 becomes 99.
    /// </summary>
    public static int GetCareerReward(CareerManager career) 
    {
        float reward = 0;
        if ( career.IsAllDone() && career.PlayerRank() == 1 ) {
            switch( career.career.No ) {
            case 1:
                reward = GlobalHelper.Career1_WinBucks;
                break;
            case 2:
                reward = GlobalHelper.Career2_WinBucks;
                break;
            case 3:
                reward = GlobalHelper.Career3_WinBucks;
                break;
            case 4:
                reward = GlobalHelper.Career4_WinBucks;
                break;
            case 5:
                reward = GlobalHelper.Career5_WinBucks;
                break;
            }
        }else {
            switch( career.career.No ) {
            case 1:
                reward = GlobalHelper.Career1_LoseBucks;
                break;
            case 2:
                reward = GlobalHelper.Career2_LoseBucks;
                break;
            case 3:
                reward = GlobalHelper.Career3_LoseBucks;
                break;
            case 4:
                reward = GlobalHelper.Career4_LoseBucks;
                break;
            case 5:
                reward = GlobalHelper.Career5_LoseBucks;
                break;
            }
        }
        return (int)reward;
    }
    /// <summary>
    /// Uses the same table as above, but the caller decides win or lose, so the career does not
    /// need to be finished.
    /// </summary>
    public static int GetCareerReward(CareerManager career, bool win) 
    {

        float reward = 0;
        if ( win ) {
            switch( career.career.No ) {
            case 1:
                reward = GlobalHelper.Career1_WinBucks;
                break;
            case 2:
                reward = GlobalHelper.Career2_WinBucks;
                break;
            case 3:
                reward = GlobalHelper.Career3_WinBucks;
                break;
            case 4:
                reward = GlobalHelper.Career4_WinBucks;
                break;
            case 5:
                reward = GlobalHelper.Career5_WinBucks;
                break;
            }
        }else {
            switch( career.career.No ) {
            case 1:
                reward = GlobalHelper.Career1_LoseBucks;
                break;
            case 2:
                reward = GlobalHelper.Career2_LoseBucks;
                break;
            case 3:
                reward = GlobalHelper.Career3_LoseBucks;
                break;
            case 4:
                reward = GlobalHelper.Career4_LoseBucks;
                break;
            case 5:
                reward = GlobalHelper.Career5_LoseBucks;
                break;
            }
        }
        return (int)reward;
    }
}
