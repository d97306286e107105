/*
 * Scores a bout for three judges using the 10-point system. Each Referee fills a table of players
 * by rounds in its constructor by calling Judge, which asks JudgeScore for both players in each of
 * twelve rounds and sums their totals; rounds with no recorded stats score 0. Referee1 keeps the
 * base scores, while Referee2 and Referee3 look up the round's score pair in a fixed table and
 * shift it by a random step. GetReferees builds all three, reverses their order and names them by
 * position.
 */
using UnityEngine;
using System.Collections.Generic;
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Cs;

public abstract class Referee
{
    protected BoxingGameInfo gameInfo;
    protected RoundManager roundManager;
    /// <summary>
    /// Indexed as [player, round]; player 0 is player1 and player 1 is player2.
    /// </summary>
    protected int[,] playerScores;
    protected int[] playerTotal;
    public static int PLAYER_COUNT = 2;
    public static int ROUND_COUNT = 12;

    public string judgeName;
    /// <summary>
    /// Judge runs from this constructor, so a subclass override executes before the subclass's own
    /// constructor body, which is empty in all three subclasses.
    /// </summary>
    public Referee(BoxingGameInfo gameInfo, RoundManager roundManager)
    {
        this.gameInfo = gameInfo;
        this.roundManager = roundManager;
        Judge();
    }

    public virtual string GetName()
    {
        return judgeName;
    }

    public virtual void Judge()
    {
        playerScores = new int[PLAYER_COUNT, ROUND_COUNT];
        playerTotal = new int[PLAYER_COUNT];

        // Rounds past the recorded RoundStats score 0 for both players, so a six-round bout leaves
        // rounds 6–11 at 0 and the totals cover only rounds fought.
        for (int r = 0; r < ROUND_COUNT; r++)
        {
            for (int p = 0; p < PLAYER_COUNT; p++)
            {
                int s = JudgeScore(p, r);
                playerScores[p, r] = s;
                playerTotal[p] += s;
            }
        }
    }

    public int GetScore(int playerIndex, int roundIndex)
    {
        return playerScores[playerIndex, roundIndex];
    }

    public int GetTotal(int playerIndex)
    {
        return playerTotal[playerIndex];
    }

    public string GetPlayerName(int playerIndex)
    {
        if (playerIndex == 0)
        {
            return gameInfo.player1BoxerController.BoxerInfo.Name;
        }
        return gameInfo.player2BoxerController.BoxerInfo.Name;
    }

    public static List<Referee> GetReferees()
    {
        List<Referee> referees = new List<Referee>();
        Referee referee1 = new Referee1(BoxingGameInfo.GetInstance(), RoundManager.GetInstance());
        Referee referee2 = new Referee2(BoxingGameInfo.GetInstance(), RoundManager.GetInstance());
        Referee referee3 = new Referee3(BoxingGameInfo.GetInstance(), RoundManager.GetInstance());
        referees.Add(referee1);
        referees.Add(referee2);
        referees.Add(referee3);

        // After Reverse, Referee3 is named JUDGER_1 and Referee1 is named JUDGER_3.
        referees.Reverse();
        referees[0].judgeName = Str.JUDGER_1;
        referees[1].judgeName = Str.JUDGER_2;
        referees[2].judgeName = Str.JUDGER_3;

        int player1Total = 0;
        int player2Total = 0;
        int player1WinCount = 0;
        int player2WinCount = 0;
        for (int i = 0; i < referees.Count; i++)
        {
            player1Total += referees[i].GetTotal(0);
            player2Total += referees[i].GetTotal(1);
            if (referees[i].GetTotal(0) > referees[i].GetTotal(1))
            {
                player1WinCount++;
            }
            else if (referees[i].GetTotal(0) < referees[i].GetTotal(1))
            {
                player2WinCount++;
            }
        }

        return referees;
    }

    public virtual int JudgeScore(int playerIndex, int roundIndex)
    {
        if (roundIndex >= roundManager.RoundStats.Count)
        {
            return 0;
        }
        int score = Random.Range(7, 10);// randBaseScore

        RoundStats roundStats = roundManager.RoundStats[roundIndex];
        PlayerStats playerStats = roundStats.playerStats[playerIndex];

        PlayerStats p2Statistics = roundStats.playerStats[playerIndex == 0 ? 1 : 0];

        int reason = 0;
        // A player still down (more knockdowns than get-ups) scores 0, and so does the opponent of
        // a downed player; Referee2 and Referee3 leave such rounds unadjusted.
        if (playerStats.knockedDown > playerStats.getUp)
        {
            score = 0;
            reason = 1;
        }
        else if (p2Statistics.knockedDown > p2Statistics.getUp)
        {
            score = 0;
            reason = 2;
        }
        else if (p2Statistics.knockedDown - playerStats.knockedDown >= 3)
        {
            score = 10;
            reason = 3;
        }

        else if (playerStats.knockedDown - p2Statistics.knockedDown >= 3)
        {
            score = 6;
            reason = 4;
        }

        //2次10,7
        else if (p2Statistics.knockedDown - playerStats.knockedDown == 2)
        {
            score = 10;
            reason = 5;
        }
        else if (playerStats.knockedDown - p2Statistics.knockedDown == 2)
        {
            score = 7;
            reason = 6;
        }

        //1次10,8
        else if (p2Statistics.knockedDown - playerStats.knockedDown == 1)
        {
            score = 10;
            reason = 7;
        }
        else if (playerStats.knockedDown - p2Statistics.knockedDown == 1)
        {
            score = 8;
            reason = 8;
        }

        else if (playerStats.knockedDown - p2Statistics.knockedDown == 0)
        {
            float ls = playerStats.LandedScore();
            float p2ls = p2Statistics.LandedScore();
            // The gap is divided by the opponent's landed score, or by 1 when that is 0. E.g. 30
            // vs 20 gives 10/20 = 0.5. Only a gap of at least SuppressionCoef drops the weaker
            // boxer to 9; otherwise both get 10.
            float gageabsValue = Mathf.Abs(ls - p2ls) / (p2ls == 0 ? 1 : p2ls);
            if (gageabsValue >= GlobalHelper.SuppressionCoef)
            {
                // Past the threshold, the boxer with the higher landed score keeps 10 and the
                // other drops to 9.
                if (ls > p2ls)
                {
                    score = 10;
                    reason = 9;
                }
                else if (ls < p2ls)
                {
                    score = 9;
                    reason = 10;
                }
                else
                {
                    score = 10;
                    reason = 11;
                }

            }
            else
            {
                score = 10;
                reason = 12;
            }
        }
        else
        {
            score = 10;
            reason = 13;
        }

        return score;
    }
}

/// <summary>
/// Uses the base Judge and JudgeScore unchanged.
/// </summary>
public class Referee1 : Referee
{
    public Referee1(BoxingGameInfo gameInfo, RoundManager roundManager) : base(gameInfo, roundManager)
    {
    }
}

public class Referee2 : Referee
{
    /// <summary>
    /// Score pairs (player 0, player 1) ordered from a heavy player 0 loss through 10-10 at index 4
    /// to a heavy player 1 loss, so a lower index favours player 1.
    /// </summary>
    public static List<KeyValuePair<int, int>> sScores;
    static Referee2()
    {
        List<KeyValuePair<int, int>> scores = new List<KeyValuePair<int, int>>();
        scores.Add(new KeyValuePair<int, int>(6, 10));

        scores.Add(new KeyValuePair<int, int>(7, 10));

        scores.Add(new KeyValuePair<int, int>(8, 10));

        scores.Add(new KeyValuePair<int, int>(9, 10));

        scores.Add(new KeyValuePair<int, int>(10, 10));

        scores.Add(new KeyValuePair<int, int>(10, 9));

        scores.Add(new KeyValuePair<int, int>(10, 8));

        scores.Add(new KeyValuePair<int, int>(10, 7));

        scores.Add(new KeyValuePair<int, int>(10, 6));
        sScores = scores;
    }
    public Referee2(BoxingGameInfo gameInfo, RoundManager roundManager) : base(gameInfo, roundManager)
    {
    }

    /// <summary>
    /// Scores both players of a round together so the pair can be shifted as one; a round where
    /// either player scored 0, including unfought rounds, is stored as it is.
    /// </summary>
    public override void Judge()
    {
        playerScores = new int[Referee.PLAYER_COUNT, Referee.ROUND_COUNT];
        playerTotal = new int[Referee.PLAYER_COUNT];

        int index;
        KeyValuePair<int, int> score;
        for (int r = 0; r < ROUND_COUNT; r++)
        {
            int s1 = JudgeScore(0, r);
            int s2 = JudgeScore(1, r);
            if (s1 != 0 && s2 != 0)
            {
                index = sScores.IndexOf(new KeyValuePair<int, int>(s1, s2));

                // Integer Random.Range(-1, 1) returns -1 or 0, so the pair either stays or moves
                // one entry toward player 1; e.g. 10-10 at index 4 may become 9-10 at index 3. The
                // clamp keeps index 0 in range.
                score = sScores[Mathf.Min(sScores.Count - 1, Mathf.Max(0, index + Random.Range(-1, 1)))];
                s1 = score.Key;
                s2 = score.Value;
            }
            playerScores[0, r] = s1;
            playerTotal[0] += s1;

            playerScores[1, r] = s2;
            playerTotal[1] += s2;
        }
    }
}

/// <summary>
/// Shares Referee2's score table but uses a stronger shift.
/// </summary>
public class Referee3 : Referee2
{
    public Referee3(BoxingGameInfo gameInfo, RoundManager roundManager) : base(gameInfo, roundManager)
    {
    }

    public override void Judge()
    {
        playerScores = new int[Referee.PLAYER_COUNT, Referee.ROUND_COUNT];
        playerTotal = new int[Referee.PLAYER_COUNT];


        int index;
        KeyValuePair<int, int> score;
        for (int r = 0; r < Referee.ROUND_COUNT; r++)
        {
            int s1 = JudgeScore(0, r);
            int s2 = JudgeScore(1, r);
            if (s1 != 0 && s2 != 0)
            {
                index = Referee2.sScores.IndexOf(new KeyValuePair<int, int>(s1, s2));

                // Range(-2, 0) returns -2 or -1, so the pair always moves one or two entries
                // toward player 1; e.g. 10-8 at index 6 becomes 10-9 or 10-10. Indexes 0 and 1
                // clamp to entry 0.
                score = Referee2.sScores[Mathf.Min(Referee2.sScores.Count - 1, Mathf.Max(0, index + Random.Range(-2, 0)))];
                s1 = score.Key;
                s2 = score.Value;
            }
            playerScores[0, r] = s1;
            playerTotal[0] += s1;

            playerScores[1, r] = s2;
            playerTotal[1] += s2;
        }
    }
}
