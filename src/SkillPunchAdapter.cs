/*
 * Shows the player's rage punch and two skill slots as icons. Start registers for SkillPunchEvent
 * and loads once, and OnDestroy unregisters. Each load reads the player on a worker through
 * YxThreadHandler. The completion callback caches the player, looks up the punch and both skills,
 * and sets the icons and the add and lock markers. PlayerInfo gives other adapters, such as the
 * skill list, access to the same cached player.
 */
using Jalrinor.Events;

using Jalrinor.Excel.Json;
using Jalrinor.Cs;
using static Dev;

using UnityEngine;

public class SkillPunchAdapter : MonoBehaviour
{

    public UISprite punchIcon;
    public UISprite skill1Icon;
    public UISprite skill2Icon;

    public UISprite skill1Add;
    public UISprite skill2Add;

    public UISprite skill2Lock;

    public BoxerInfo playerInfo;

    /// <summary>
    /// Reads the player synchronously on first access if nothing has been cached yet by an earlier
    /// load or by assignment.
    /// </summary>
    public BoxerInfo PlayerInfo
    {
        get
        {
            if (playerInfo == null)
            {
                playerInfo = BoxingSqlite.GetInstance().GetPlayerInfo();
            }

            return playerInfo;
        }
        set
        {
            playerInfo = value;
        }
    }

    void Start()
    {
        EventManager.GetInstance().Register<SkillPunchEvent>(OnSkillPunchEvent);

        UpdateSkillPunch();
    }

    void OnDestroy()
    {
        EventManager.GetInstance().Unregister<SkillPunchEvent>(OnSkillPunchEvent);
    }

    public void UpdateSkillPunch()
    {
        YxThreadHandler.GetInstance().Run<BoxerInfo>(delegate()
        {
            return BoxingSqlite.GetInstance().GetPlayerInfo();
        }, delegate(BoxerInfo obj)
        {
            playerInfo = obj;

            // These lookups run in the completion callback rather than in the worker delegate.
            RagePunch punch = BoxingSqlite.GetInstance().GetRagePunch(playerInfo.boxer);

            Skill skill1 = BoxingSqlite.GetInstance().GetSkill1(playerInfo.boxer);
            Skill skill2 = BoxingSqlite.GetInstance().GetSkill2(playerInfo.boxer);

            // When no rage punch is found, a fixed fallback icon path is used.
            SetIcon(punchIcon, punch == null ? "UI/Public_01.nb_002" : punch.Icon);
            if (skill1 == null)
            {
                SetIcon(skill1Icon, "UI/Public_05.Nothing");
                skill1Add.enabled = true;
            }
            else
            {
                SetIcon(skill1Icon, skill1.Icon);
                skill1Add.enabled = false;
            }

            // The locked preference takes precedence over any equipped second skill: the lock
            // marker shows and the add marker hides.
            if (BoxingPref.GetInstance().skillLocked)
            {
                SetIcon(skill2Icon, "UI/Public_05.Nothing");
                skill2Add.enabled = false;
                skill2Lock.enabled = true;
            }
            else if (skill2 == null)
            {
                SetIcon(skill2Icon, "UI/Public_05.Nothing");
                skill2Add.enabled = true;
                skill2Lock.enabled = false;
            }
            else
            {
                SetIcon(skill2Icon, skill2.Icon);
                skill2Add.enabled = false;
                skill2Lock.enabled = false;
            }
        });


    }

    /// <summary>
    /// A non-empty path sets both the atlas and the sprite name; a null or empty path blanks the
    /// sprite name. A null icon makes the blanking branch throw, and that exception is caught and
    /// logged like any other, so the callback goes on to the remaining icons.
    /// </summary>
    private void SetIcon(UISprite icon, string iconPath)
    {
        try
        {
            if (icon != null
               && !string.IsNullOrEmpty(iconPath))
            {
                icon.atlas = NGUIRes.GetAtlas(iconPath);
                icon.spriteName = NGUIRes.GetSpriteName(iconPath);
            }
            else
            {
                icon.spriteName = string.Empty;
            }
        }
        catch (System.Exception e)
        {
            Log.D(e);
        }
    }

    private void OnSkillPunchEvent(SkillPunchEvent skillPunchEvent)
    {
        UpdateSkillPunch();
    }

}

public class SkillPunchEvent : IEvent
{
}
