/*
 * Commands that switch or re-apply the boxers shown on a two-player selection screen, plus two
 * commands that reset unlockable lists. Each player command finds the same scene objects by name
 * through goPool and gets a BoxerInfo from a side's UIPlayerSelector through SetCurrent, Last,
 * Next or Current. It feeds that boxer to the side's InitializerBoxer and writes it as that side's
 * adapter info and as the other side's adapter opponent, so each panel knows who it faces. Every
 * Execute here ends by calling OnExecuteEnd with the commander and argument it was given.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.Stores;

/// <summary>
/// Player1当前拳手
/// </summary>
public class Player1Current : PlayerChange
{
    /// <summary>
    /// Boxer the caller asked for; it is only passed to SetCurrent, and what SetCurrent returns is
    /// what gets applied.
    /// </summary>
    private BoxerInfo boxerInfo;

    public Player1Current(BoxerInfo boxerInfo)
    {
        this.boxerInfo = boxerInfo;
    }

    public override void Execute(Commander commander, object obj)
    {
        GameObject player1 = goPool.Find("player1");
        GameObject player2 = goPool.Find("player2");
        UIPlayerSelector cpPlayer1 = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
        UIPlayerSelector cpPlayer2 = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
        SelectBoxerAdapter adapterPlayer1 = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
        SelectBoxerAdapter adapterPlayer2 = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");

        // Everything below uses the selector's return value rather than the constructor argument,
        // so the model, adapters and lock icon follow whatever SetCurrent resolves to.
        BoxerInfo boxerInfo1 = cpPlayer1.SetCurrent(boxerInfo);

        player1.GetComponent<InitializerBoxer>().Init(boxerInfo1);
        adapterPlayer1.info = boxerInfo1;
        // Cross-link: player 1's boxer becomes player 2's opponent. This assignment and the info
        // assignment above must change together so both panels agree on the matchup.
        adapterPlayer2.opponent = boxerInfo1;
        SetLockedIcon(boxerInfo1, "lock01");
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// Player2切换左边拳手
/// </summary>
public class Player2Left : PlayerChange
{
    public override void Execute(Commander commander, object obj)
    {
        GameObject player1 = goPool.Find("player1");
        GameObject player2 = goPool.Find("player2");
        UIPlayerSelector cpPlayer1 = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
        UIPlayerSelector cpPlayer2 = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
        SelectBoxerAdapter adapterPlayer1 = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
        SelectBoxerAdapter adapterPlayer2 = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");

        // Steps player 2's selector backward; the boxer it returns drives the player2 model, both
        // adapters and the "lock02" icon.
        BoxerInfo boxerInfo2 = cpPlayer2.Last();

        player2.GetComponent<InitializerBoxer>().Init(boxerInfo2);
        adapterPlayer2.info = boxerInfo2;
        adapterPlayer1.opponent = boxerInfo2;
        SetLockedIcon(boxerInfo2, "lock02");
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// Player2切换右边拳手
/// </summary>
public class Player2Right : PlayerChange
{
    public override void Execute(Commander commander, object obj)
    {
        GameObject player1 = goPool.Find("player1");
        GameObject player2 = goPool.Find("player2");
        UIPlayerSelector cpPlayer1 = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
        UIPlayerSelector cpPlayer2 = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
        SelectBoxerAdapter adapterPlayer1 = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
        SelectBoxerAdapter adapterPlayer2 = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");

        // Same flow as Player2Left, but the selector steps forward with Next.
        BoxerInfo boxerInfo2 = cpPlayer2.Next();

        player2.GetComponent<InitializerBoxer>().Init(boxerInfo2);
        adapterPlayer2.info = boxerInfo2;
        adapterPlayer1.opponent = boxerInfo2;
        SetLockedIcon(boxerInfo2, "lock02");
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// Player2当前拳手
/// </summary>
public class Player2Current : PlayerChange
{
    private BoxerInfo boxerInfo;

    public Player2Current(BoxerInfo boxerInfo)
    {
        this.boxerInfo = boxerInfo;
    }

    public override void Execute(Commander commander, object obj)
    {
        GameObject player1 = goPool.Find("player1");
        GameObject player2 = goPool.Find("player2");
        UIPlayerSelector cpPlayer1 = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
        UIPlayerSelector cpPlayer2 = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
        SelectBoxerAdapter adapterPlayer1 = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
        SelectBoxerAdapter adapterPlayer2 = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");

        // As in Player1Current, the boxer SetCurrent returns is applied, not the stored field.
        BoxerInfo boxerInfo2 = cpPlayer2.SetCurrent(boxerInfo);

        player2.GetComponent<InitializerBoxer>().Init(boxerInfo2);
        adapterPlayer2.info = boxerInfo2;
        adapterPlayer1.opponent = boxerInfo2;
        SetLockedIcon(boxerInfo2, "lock02");
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 开启拳手
/// </summary>
public class UnlockPlayer : PlayerChange
{
    public override void Execute(Commander commander, object obj)
    {
        GameObject player1 = goPool.Find("player1");
        GameObject player2 = goPool.Find("player2");
        UIPlayerSelector cpPlayer1 = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
        UIPlayerSelector cpPlayer2 = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
        SelectBoxerAdapter adapterPlayer1 = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
        SelectBoxerAdapter adapterPlayer2 = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");

        // Current is used on both selectors, so neither side moves; both sides' boxers and
        // opponent links are simply applied again.
        BoxerInfo boxerInfo1 = cpPlayer1.Current();

        player1.GetComponent<InitializerBoxer>().Init(boxerInfo1);
        adapterPlayer1.info = boxerInfo1;
        adapterPlayer2.opponent = boxerInfo1;

        BoxerInfo boxerinfo2 = cpPlayer2.Current();

        player2.GetComponent<InitializerBoxer>().Init(boxerinfo2);
        adapterPlayer2.info = boxerinfo2;
        adapterPlayer1.opponent = boxerinfo2;

        // The lock icons are set only after both sides have been applied, using the same icon
        // names as the single-side commands, "lock01" for player 1 and "lock02" for player 2.
        SetLockedIcon(boxerInfo1, "lock01");
        SetLockedIcon(boxerinfo2, "lock02");
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 开启训练场
/// </summary>
public class UnlockScene : PlayerChange
{
    public override void Execute(Commander commander, object obj)
    {
        SceneAdapter sceneAdapter = goPool.FindComponent<SceneAdapter>("Scene");
        // Resets only the SceneAdapter found on "Scene"; no selector or player object is touched.
        sceneAdapter.Reset();
        OnExecuteEnd(commander, obj);
    }
}

/// <summary>
/// 开启职业
/// </summary>
public class UnlockCareer : PlayerChange
{
    public override void Execute(Commander commander, object obj)
    {
        CareerAdapter cAdapter = goPool.FindComponent<CareerAdapter>("Career");
        // Same pattern as UnlockScene, for the CareerAdapter on "Career".
        cAdapter.Reset();
        OnExecuteEnd(commander, obj);
    }
}
