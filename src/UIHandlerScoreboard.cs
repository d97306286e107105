/*
 * Runs the post-fight scoreboard. A GameOverResult event fills the referee score tables, decides
 * win, loss or draw, shows the matching banner, pays coins, logs analytics and shows an ad every
 * second play. Button events then advance through Next, which accepts a call once per 10 seconds
 * and, depending on the playing scene's type, hands either the final stats or the updated career
 * to the BoxingSelectBoxer scene. The result field is shared state: GameOver writes it and
 * CareerNext reads it, so a Next before any game-over event uses the default, a loss. Both
 * transitions store scene parameters, fade to black and then load asynchronously through
 * BoxingLoading.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Boxing.Achievements;
using static Jalrinor.Boxing.Utils.Res;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.UI;

public class UIHandlerScoreboard : UIHandler
{

    public UILabel winDecision;
    public UILabel winnerName;
    public UILabel rewardCoins;
    /// <summary>
    /// Referee label lists are indexed by each referee's position in RoundManager's list, so every
    /// list needs at least as many entries as there are referees.
    /// </summary>
    public List<UILabel> refereeNames;
    public List<UILabel> refereePlayer1Names;
    public List<UILabel> refereePlayer2Names;
    public List<UILabel> refereePlayer1Total;
    public List<UILabel> refereePlayer2Total;
    /// <summary>
    /// Per-round score labels. GetScoreLabel picks one of these six lists by referee and player and
    /// indexes it by round, so each needs Referee.ROUND_COUNT entries.
    /// </summary>
    public List<UILabel> referee1Player1Score;
    public List<UILabel> referee1Player2Score;
    public List<UILabel> referee2Player1Score;
    public List<UILabel> referee2Player2Score;
    public List<UILabel> referee3Player1Score;
    public List<UILabel> referee3Player2Score;
    /// <summary>
    /// Coins paid for the last fight after both coefficients are applied; FlurryOver also reads it.
    /// </summary>
    private int rewardCount;

    private int result = 2; // 1-win; 2-lost; 3-draw
    /// <summary>
    /// Time.time of the last accepted Next. Because it starts at 0, Next is ignored until Time.time
    /// reaches 10.
    /// </summary>
    private float lastNextTime;

    /// <summary>
    /// Score colours used by SetScore.
    /// </summary>
    private Color red = Color.red;
    private Color green = Color.green;
    private Color grey = Color.grey;

    /// <summary>
    /// Registers for game events and issues a RateShow(false) command when the scoreboard is
    /// created; OnDestroy removes the same handler.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
        Commander.GetInstance().Execute(new RateShow(false));
    }
    private void OnDestroy()
    {
        EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
    }

    /// <summary>
    /// Dispatches on the UI event's name only. It returns true for the three names handled here and
    /// false for any other.
    /// </summary>
    protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
    {
        bool isHandled = false;

        string eventName = uiEvent.name;
        switch (eventName)
        {
            case "btn100":
                // When tutorialRate is unset and playedCount is exactly 2, the Rate character is
                // shown instead of moving on, and the flag is set so this happens once. Both rate
                // buttons retire the character and call Next; btn_rate also runs the Rate command.
                if (!BoxingPref.GetInstance().tutorialRate && BoxingPref.GetInstance().playedCount == 2)
                {
                    BoxingPref.GetInstance().tutorialRate = true;

                    BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.Rate);
                }
                else
                {
                    Next();
                }

                isHandled = true;
                break;
            case "btn_rate":
                BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.Rate);
                Commander.GetInstance().Execute(new Rate());
                Next();

                isHandled = true;
                break;
            case "close_rate":
                BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.Rate);
                Next();

                isHandled = true;
                break;
            default:
                break;
        }

        return isHandled;
    }

    /// <summary>
    /// A call within 10 seconds of the last accepted one only hides the feature view. Scene types
    /// other than QuickPlay and Career do nothing here.
    /// </summary>
    private void Next()
    {
        if (UnityEngine.Time.time - lastNextTime >= 10f)
        {
            lastNextTime = UnityEngine.Time.time;

            // Uses the synchronous form of BoxingSceneParam.Get; FinalStats and CareerNext use the
            // callback form.
            BoxingPlayingSceneParam playingParam = BoxingSceneParam.Get("BoxingPlaying") as BoxingPlayingSceneParam;
            SceneType sceneType = playingParam.sceneType;
            switch (sceneType)
            {
                case SceneType.QuickPlay:
                    FinalStats();
                    break;
                case SceneType.Career:
                    CareerNext();
                    break;
            }
        }

        Platform.HideFeatureview();
    }

    /// <summary>
    /// Copies both players' info, the round manager's final stats and its referees into the
    /// BoxingSelectBoxer parameters with the FinalStats type and stores them. The level is loaded
    /// only once the blackIn UI command reports OVER. The lookups are nested callbacks, so the
    /// selection parameters are filled after the playing parameters arrive.
    /// </summary>
    private void FinalStats()
    {
        var sceneManager = SceneManager.GetInstance();

        BoxingSceneParam.Get("BoxingPlaying", (SceneParam sceneParam) =>
        {
            var playingParam = sceneParam as BoxingPlayingSceneParam;

            BoxingSceneParam.Get("BoxingSelectBoxer", (SceneParam asceneParam) =>
            {
                var selectParam = asceneParam as BoxingSelectBoxerParam;

                selectParam.player1Info = playingParam.player1Info;
                selectParam.player2Info = playingParam.player2Info;

                selectParam.sceneType = SceneType.FinalStats;

                selectParam.roundStats = RoundManager.GetInstance().FinalStats;
                selectParam.referees = RoundManager.GetInstance().Referees;

                sceneManager.SetSceneParams("BoxingSelectBoxer", selectParam);

                BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) =>
                {
                    switch (state)
                    {
                        case UICommandState.OVER:
                            sceneManager.LoadLevelAsync("BoxingLoading", "BoxingSelectBoxer", this);
                            break;
                    }
                });
            });
        });
    }

    /// <summary>
    /// Advances the career held in the playing parameters and hands it to BoxingSelectBoxer as a
    /// CareerLoop. Exceptions thrown while this method runs are logged.
    /// </summary>
    private void CareerNext()
    {
        try
        {
            var sceneManager = SceneManager.GetInstance();

            BoxingSceneParam.Get("BoxingPlaying", (SceneParam sceneParam) =>
            {
                var playingParam = sceneParam as BoxingPlayingSceneParam;

                BoxingSceneParam.Get("BoxingSelectBoxer", (SceneParam asceneParam) =>
                {
                    var selectParam = asceneParam as BoxingSelectBoxerParam;

                    // Only the career is passed on; player infos are not copied, unlike in
                    // FinalStats.
                    selectParam.career = playingParam.career;

                    selectParam.sceneType = SceneType.CareerLoop;

                    var careerManager = new CareerManager(playingParam.career);

                    int playerIndex = careerManager.PlayerIndex();
                    int opponentIndex = careerManager.NextOpponentIndex(playingParam.player2Info);
                    // The win and lost counts are 1 only for a knockout: PLAYER1_KO gives win 1,
                    // PLAYER2_KO gives lost 1, and any other final result leaves both at 0. The
                    // result field separately carries win, loss or draw.
                    int win = RoundManager.GetInstance().finalResult == RoundStats.Result.PLAYER1_KO ? 1 : 0;
                    int lost = RoundManager.GetInstance().finalResult == RoundStats.Result.PLAYER2_KO ? 1 : 0;
                    // A fight counts as a regular match until IsMatchDone, then as a final with a
                    // won flag until IsFinalDone; after both, no fight is recorded.
                    if (!careerManager.IsMatchDone())
                    {
                        careerManager.Fight(playerIndex, opponentIndex, result, win, lost);

                    }
                    else if (!careerManager.IsFinalDone())
                    {
                        careerManager.FightFinals(playerIndex, opponentIndex, result == 1, win, lost);

                    }

                    // Runs after every fight with whether it was won, whichever stage was
                    // recorded.
                    careerManager.LoopForPlayer(result == 1);

                    // The career is saved before CheckCareer, which may change its state and save
                    // it again.
                    BoxingSqlite.GetInstance().Update(careerManager);

                    CheckCareer(careerManager, result);

                    sceneManager.SetSceneParams("BoxingSelectBoxer", selectParam);

                    BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) =>
                    {
                        switch (state)
                        {
                            case UICommandState.OVER:
                                sceneManager.LoadLevelAsync("BoxingLoading", "BoxingSelectBoxer", this);
                                break;
                        }
                    });
                });
            });
        }
        catch (System.Exception ex)
        {
            Dev.Log.E(ex);
        }
    }

    /// <summary>
    /// Decides what the finished fight changes in the career. Only first place once everything is
    /// done marks the career Win, opens the next career if it was Unavailable, and unlocks its scene and
    /// first listed boxer. A completed career also pays its bucks reward whatever the result.
    /// </summary>
    private void CheckCareer(CareerManager career, int result)
    {
        // The flags are read once, so every branch below sees the career as it stood after this
        // fight.
        bool isAllDone = career.IsAllDone();
        bool isMatchDone = career.IsMatchDone();
        bool isFinalDone = career.IsFinalDone();
        int playerRank = career.PlayerRank();
        if (isAllDone && playerRank == 1)
        {
            // The state is stored as the enum member's name.
            career.career.State = CareerManager.CareerState.Win.ToString();
            // Career 5 is the last one: there is no next career to open or unlock.
            Career nextCareer = null;
            // Career No n reads element n of GetCareers() as the next career and increments the
            // matching achievement counter; any other number gets neither.
            switch (career.career.No)
            {
                case 1:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[1];
                    BoxingAchievement.GetInstance().career1++;
                    break;
                case 2:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[2];
                    BoxingAchievement.GetInstance().career2++;
                    break;
                case 3:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[3];
                    BoxingAchievement.GetInstance().career3++;
                    break;
                case 4:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[4];
                    BoxingAchievement.GetInstance().career4++;
                    break;
                case 5:
                    BoxingAchievement.GetInstance().career5++;
                    break;

            }

            // A next career that is already in any state other than Unavailable keeps that state.
            if (nextCareer != null && nextCareer.State.Equals(CareerManager.CareerState.Unavailable.ToString()))
            {
                nextCareer.State = CareerManager.CareerState.Available.ToString();
                BoxingSqlite.GetInstance().Update(nextCareer);
            }

            BoxingSqlite.GetInstance().Update(career);

            // Runs only when a next career exists. It unlocks the scene named by its Scene field
            // and the boxer looked up by the first comma-separated entry of Boxers; each is
            // skipped when its lookup returns null.
            if (nextCareer != null)
            YxThreadHandler.GetInstance().Run(() =>
            {
                // Try to unlock some scene.
                Jalrinor.Excel.Json.Scene scene = BoxingSqlite.GetInstance().GetScene(nextCareer.Scene);
                if (scene != null)
                {
                    scene.Locked = false;
                    BoxingSqlite.GetInstance().Update(scene);
                }

                // Try to unlock some boxer.
                Jalrinor.Excel.Json.Boxer boxer = BoxingSqlite.GetInstance().GetBoxer(nextCareer.Boxers.Split(',')[0]);
                if (boxer != null)
                {
                    boxer.Locked = false;
                    BoxingSqlite.GetInstance().Update(boxer);
                }

                return (object)null;
            });
        }
        else if (isMatchDone && playerRank > 4)
        {
            // A player ranked below fourth once the match stage is done is saved without a state
            // change from this method.
            BoxingSqlite.GetInstance().Update(career);
        }
        else if (isAllDone)
        {
            // A completed career not finished in first place is also saved without a state change.
            BoxingSqlite.GetInstance().Update(career);
        }

        // All done
        try
        {
            // Paid whenever the career is all done, whatever the rank. A failure in the reward
            // lookup or payment is logged and skipped.
            if (isAllDone)
            {
                int reward = UIRankListAdapter.GetCareerReward(career);
                BoxingSqlite.GetInstance().IncreaseBucks(reward);
            }

        }
        catch (System.Exception ex)
        {
            Dev.Log.E(ex);
        }
    }

    /// <summary>
    /// Only GameOverResult is handled; its playerIndex goes to GameOver.
    /// </summary>
    private void OnGameEvent(GameEvent gameEvent)
    {
        switch (gameEvent.eventType)
        {
            case GameEvent.GameEventType.GameOverResult:
                GameOver(gameEvent.playerIndex);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Builds the scoreboard in order: referee tables, result, banner, coins, analytics, then ads.
    /// </summary>
    private void GameOver(int playerIndex)
    {
        SingletonScript<Commander>.GetInstance().Execute(new PlayingFight(false, true));
        SingletonScript<Commander>.GetInstance().Execute(new PlayingScoreBoard(true, true));

        var referees = RoundManager.GetInstance().Referees;

        // 添加裁判的分数信息
        int player1Total = 0;
        int player2Total = 0;
        // Totals add up every referee's card rather than counting cards won. Cards of 29-28, 28-29
        // and 30-27 give 87 to 84, which is a WinScore.
        for (int i = 0; i < referees.Count; i++)
        {
            var referee = referees[i];

            int player1RefereeTotal = referee.GetTotal(0);
            int player2RefereeTotal = referee.GetTotal(1);

            player1Total += player1RefereeTotal;
            player2Total += player2RefereeTotal;

            refereeNames[i].text = referee.GetName();
            refereePlayer1Names[i].text = referee.GetPlayerName(0);
            refereePlayer2Names[i].text = referee.GetPlayerName(1);
            SetScore(player1RefereeTotal, player2RefereeTotal, refereePlayer1Total[i], refereePlayer2Total[i]);

            for (int roundIndex = 0; roundIndex < Referee.ROUND_COUNT; roundIndex++)
            {
                var scorePlayer1 = referee.GetScore(0, roundIndex);
                var scorePlayer2 = referee.GetScore(1, roundIndex);

                var scoreLabelPlayer1 = GetScoreLabel(i, 0, roundIndex);
                var scoreLabelPlayer2 = GetScoreLabel(i, 1, roundIndex);

                SetScore(scorePlayer1, scorePlayer2, scoreLabelPlayer1, scoreLabelPlayer2);
            }
        }

        // Show game result.
        string resultType = string.Empty;
        // A knockout outranks the scores. An event index equal to the opponent's index is a KO
        // win, and one equal to the player's own index is a KO loss. Only otherwise are the totals
        // compared, with equal totals giving a draw.
        if (BoxingGameInfo.GetInstance().opponentIndex == playerIndex)
        {
            result = 1;
            resultType = "WinKO";
        }
        else if (BoxingGameInfo.GetInstance().playerIndex == playerIndex)
        {
            result = 2;
            resultType = "LoseKO";
        }
        else if (player1Total > player2Total)
        {
            result = 1;
            resultType = "WinScore";
        }
        else if (player1Total < player2Total)
        {
            result = 2;
            resultType = "LoseScore";
        }
        else
        {
            result = 3;
            resultType = "Draw";
        }
        // The labels are filled in a callback that reads the result field, and a win also unlocks
        // the opponent's boxer. For a knockout the decision text is then replaced with WINNER_KO,
        // naming player 1 or player 2. A draw leaves winnerName as it was.
        BoxingSceneParam.Get("BoxingPlaying", (SceneParam sceneParam) =>
        {
            var tempParam = sceneParam as BoxingPlayingSceneParam;
            var opponentInfo = tempParam.player2Info;

            switch (result)
            {
                case 1:
                    winDecision.text = Str.WINNER;
                    winnerName.text = BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.Name;
                    GameObjectPool.GetInstance().Find("youwin_title").SetActiveRecursively(true);
                    BoxingUIEpic.RunUICommand("youwin_title", "pl_fightIn");

                    // make Player 2 unlocked............
                    YxThreadHandler.GetInstance().Run(() =>
                    {
                        // Try to unlock some boxer.
                        opponentInfo.boxer.Locked = false;
                        BoxingSqlite.GetInstance().Update(opponentInfo.boxer);

                        return (object)null;
                    });
                    break;
                case 2:
                    winDecision.text = Str.WINNER;
                    winnerName.text = BoxingGameInfo.GetInstance().player2BoxerController.BoxerInfo.Name;
                    GameObjectPool.GetInstance().Find("youlose_title").SetActiveRecursively(true);
                    BoxingUIEpic.RunUICommand("youlose_title", "pl_fightIn");
                    break;
                case 3:
                    winDecision.text = Str.DRAW;
                    GameObjectPool.GetInstance().Find("youlose_title").SetActiveRecursively(true);
                    BoxingUIEpic.RunUICommand("youlose_title", "pl_fightIn");
                    break;

            }

            if (BoxingGameInfo.GetInstance().opponentIndex == playerIndex)
            {
                winDecision.text = Str.WINNER_KO;
                winnerName.text = BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.Name;
            }
            else if (BoxingGameInfo.GetInstance().playerIndex == playerIndex)
            {
                winDecision.text = Str.WINNER_KO;
                winnerName.text = BoxingGameInfo.GetInstance().player2BoxerController.BoxerInfo.Name;
            }
        });

        // Shows the feature view at the landscape top-right position; Next hides it again.
        Platform.ShowFeatureviewRect(Platform.LAND_TOP_RIGHT);

        // Reward coins.
        switch (result)
        {
            // The base reward is player 2's AwardCoins: in full for a win, and multiplied by
            // PrizeCoefLose and truncated for a loss or a draw.
            case 1:
                rewardCount = BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo.boxer.AwardCoins;
                break;
            case 2:
                rewardCount = (int)(BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo.boxer.AwardCoins * GlobalHelper.PrizeCoefLose);
                break;
            case 3:
                rewardCount = (int)(BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo.boxer.AwardCoins * GlobalHelper.PrizeCoefLose);
                break;
        }
        // coefPlayReward is truncated to an int before multiplying. For example, 100 coins times a
        // PrizeCoefLose of 0.3 gives 30, and a coefficient of 1.5 keeps it at 30.
        rewardCount *= (int)BoxingPref.GetInstance().coefPlayReward;
        rewardCoins.text = string.Empty + rewardCount;
        BoxingSqlite.GetInstance().IncreaseCoins(rewardCount);
        BoxingAchievement.GetInstance().freeCoins += rewardCount;

        FlurryOver(result, resultType, rewardCount);

        // Ads
        BoxingMem.GetInstance().playTimes++;
        // By this counter, ads show after plays 2, 4, 6 and so on.
        if ((BoxingMem.GetInstance().playTimes % 2) == 0)
        {
            Platform.ShowAds();
        }
    }

    /// <summary>
    /// Career and CareerLoop fights are logged under "Career"; every other scene type is logged
    /// under "QuickFight" for coins and "QuickPlay" for outcomes. Losses and draws are both logged
    /// as failures. A career's first win is logged once per career index, tracked through
    /// SetCareerWin.
    /// </summary>
    private void FlurryOver(int result, string resultType, int rewardCounbt)
    {
        var playingParam = GameManager.GetInstance().SceneParam;
        switch (playingParam.sceneType)
        {
            case SceneType.Career:
            case SceneType.CareerLoop:
                int careerIndex = FlurryLoggerUtils.GetInstance().CareerIndex();
                switch (result)
                {
                    case 1:
                        if (!FlurryLoggerUtils.GetInstance().GetCareerWin(careerIndex))
                        {
                            FlurryLogger.Career_Win_First(careerIndex);
                            FlurryLoggerUtils.GetInstance().SetCareerWin(careerIndex);
                        }
                        break;
                    case 2:
                        FlurryLogger.Career_Fight_Failed(careerIndex);
                        break;
                    case 3:
                        FlurryLogger.Career_Fight_Failed(careerIndex);
                        break;
                }
                FlurryLoggerUtils.GetInstance().Out("Coins", rewardCount, "Career");

                switch (result)
                {
                    case 1:
                        FlurryLogger.All_Fight_Win("Career", playingParam.player2Info.boxer.UID, resultType);
                        break;
                    case 2:
                        FlurryLogger.All_Fight_Failed("Career", playingParam.player2Info.boxer.UID, resultType);
                        break;
                    case 3:
                        FlurryLogger.All_Fight_Failed("Career", playingParam.player2Info.boxer.UID, resultType);
                        break;
                }
                break;
            default:
                FlurryLoggerUtils.GetInstance().Out("Coins", rewardCount, "QuickFight");
                switch (result)
                {
                    case 1:
                        FlurryLogger.All_Fight_Win("QuickPlay", playingParam.player2Info.boxer.UID, resultType);
                        break;
                    case 2:
                        FlurryLogger.All_Fight_Failed("QuickPlay", playingParam.player2Info.boxer.UID, resultType);
                        break;
                    case 3:
                        FlurryLogger.All_Fight_Failed("QuickPlay", playingParam.player2Info.boxer.UID, resultType);
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Maps referee 0, 1 or 2 and player 0 or 1 to one of six label lists and returns the label for
    /// the round. Only those three referee indices have lists.
    /// </summary>
    private UILabel GetScoreLabel(int refereeIndex, int playerIndex, int roundIndex)
    {
        List<UILabel> scoreLabels = null;
        UILabel scoreLabel = null;
        switch (refereeIndex)
        {
            case 0:
                if (playerIndex == 0)
                {
                    scoreLabels = referee1Player1Score;
                }
                else
                {
                    scoreLabels = referee1Player2Score;
                }
                break;
            case 1:
                if (playerIndex == 0)
                {
                    scoreLabels = referee2Player1Score;
                }
                else
                {
                    scoreLabels = referee2Player2Score;
                }
                break;
            case 2:
                if (playerIndex == 0)
                {
                    scoreLabels = referee3Player1Score;
                }
                else
                {
                    scoreLabels = referee3Player2Score;
                }
                break;
            default:
                break;
        }
        scoreLabel = scoreLabels[roundIndex];

        return scoreLabel;
    }

    /// <summary>
    /// Writes both scores, colouring the higher green and the lower red. A 0-0 tie is grey, and any
    /// other tie turns both labels red.
    /// </summary>
    private void SetScore(int player1Score, int player2Score, UILabel player1Label, UILabel player2Label)
    {
        player1Label.text = player1Score.ToString();
        player2Label.text = player2Score.ToString();

        if (player1Score > player2Score)
        {
            player1Label.color = green;
            player2Label.color = red;
        }
        else if (player1Score < player2Score)
        {
            player2Label.color = green;
            player1Label.color = red;
        }
        else if ((player1Score == 0) && (player2Score == 0))
        {
            player2Label.color = grey;
            player1Label.color = grey;
        }
        else
        {
            player1Label.color = red;
            player2Label.color = red;
        }
    }
}
