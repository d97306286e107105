/*
 * Drives the round and result texts of a fight from GameEvent posts. A RoundStartPrepare event
 * starts a timed intro that ends by posting RoundStart. GameOver shows the KO title and a result
 * line, and several recover and clinch outcomes return to the playing panel. Titles are shown and
 * hidden through Commander commands, with sounds queued alongside.
 */
using UnityEngine;

using Jalrinor;
using Jalrinor.Events;
using Jalrinor.Scenes;


public class GameInfoAdapter : MonoBehaviour
{   
    public UILabel uiGameRound;
    public UILabel uiGameResult;
    
    /// <summary>
    /// Subscribing in Awake means events posted between Awake and Start are already received.
    /// </summary>
    private void Awake()
    {
        EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
    }
    
    private void Start()
    {
        SoundManager.GetInstance().StopMusic("m_startmenu");      
    }
    
    private void OnDestroy()
    {
        EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
    }
    
    public void OnGameEvent(GameEvent gameEvent)
    {
        switch (gameEvent.eventType)
        { 
            // Every recover and clinch outcome, plus GameContinue, returns to the playing panel;
            // other event types are ignored.
            case GameEvent.GameEventType.RecoverSuccess: 
            case GameEvent.GameEventType.RecoverSuccessBefore3: 
            case GameEvent.GameEventType.RecoverFailed:
            case GameEvent.GameEventType.ClinchSuccess:
            case GameEvent.GameEventType.ClinchFailed:
            case GameEvent.GameEventType.GameContinue:
                ShowPlayingPanel();
                break;
            case GameEvent.GameEventType.RoundStartPrepare:
                RoundStartPrepare();
                break;
            case GameEvent.GameEventType.GameOver:
                GameOver(gameEvent.playerIndex);
                break;
        }
    }
    
    private void RoundStartPrepare ()
    {
        // The result label first shows the same "Round N" text and is cleared when the intro ends.
        UpdateResult (GetCurrentRound(RoundManager.GetInstance().CurrentRound));
        UpdateRound (RoundManager.GetInstance().CurrentRound);
        
        // Intro timeline from now: round title from 0 to 2 s, fight title from 3 to 4 s, and at 5
        // s the playing panel returns and RoundStart is posted.
        ShowRound (true);
        Handler.GetInstance().HandleDelay((Handler.Message message) => {
            ShowRound (false);
        }, 2f);

        Handler.GetInstance().HandleDelay((Handler.Message message) => {
            ShowFight(true);
        }, 3f);
        Handler.GetInstance().HandleDelay((Handler.Message message) => {
            ShowFight(false);
        }, 4f);

        Handler.GetInstance().HandleDelay((Handler.Message message) => {
            UpdateResult(string.Empty);
            ShowPlayingPanel ();
            GameEvent.Post(GameEvent.GameEventType.RoundStart);
        }, 5f);        
    }        
    
    private void GameOver(int playerIndex)
    {
        BoxingGameInfo boxingGameInfo = BoxingGameInfo.GetInstance();
        // The event's index is matched against both sides: a match with the player gives
        // PLAYER2_KO, a match with the opponent gives PLAYER1_KO, and any other index shows no KO
        // title.
        if(playerIndex == boxingGameInfo.playerIndex)
        {
            RoundManager.GetInstance().finalResult = RoundStats.Result.PLAYER2_KO;
            ShowKo(true);
        }
        else if(playerIndex == boxingGameInfo.opponentIndex)
        {
            RoundManager.GetInstance().finalResult = RoundStats.Result.PLAYER1_KO;
            ShowKo(true);
        }
        Handler.GetInstance().HandleDelay((Handler.Message message) => {  
            if(playerIndex == boxingGameInfo.playerIndex || playerIndex == boxingGameInfo.opponentIndex) {
                ShowKo(false);
            }
            // The text names BoxingGameInfo's aggressor as it is when the 2 s delay ends.
            UpdateResult (BoxingGameInfo.GetInstance().aggressor.BoxerInfo.Name + " LOSE!!!");
        }, 2f);
        // GameResult is posted at once, without waiting for the delayed text.
        GameEvent.Post(GameEvent.GameEventType.GameResult);
    }
    
    private void ShowTimePlayer1 ()
    {
        // Even with zero delay, the clearing is routed through the handler.
        Handler.GetInstance().HandleDelay((Handler.Message messge) => {
            UpdateResult(string.Empty);
        }, 0f);
    }
    
    private void ShowTimePlayer2 ()
    {
    }

    public void ShowPlayingPanel ()
    {
        Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingFight (true, true));
    }
    
    public void UpdateResult (string result)
    {
        uiGameResult.text = result;
    }
    
    public void UpdateRound (int round)
    {
        uiGameRound.text = GetCurrentRound (round);
        // round is zero-based: round 0 shows "Round 1" and queues fx_round and then fx_number_1.
        string roundKey = "fx_number_" + (round + 1);
        SoundManager.GetInstance().PlayEffectQueue(new string[]{"fx_round", roundKey});
    }
    
    public string GetCurrentRound (int round)
    {
        return "Round " + (round + 1);
    }
    
    public void ShowRound (bool show)
    {
        if (show) {
            Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingRoundTitleShow (true));
        } else {
            Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingRoundTitleShow (false));
        }
    }
    
    public void ShowFight(bool show) 
    {
        if(show) { 
            Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingFightTitleShow (true));
            // Both sounds go to the effect queue in this order.
            SoundManager.GetInstance().PlayEffectQueue(new string[]{"fx_fight", "fx_bell_start"});
        } else {
            Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingFightTitleShow (false));
        }
    }
    
    public void ShowKo (bool show)
    {
        if(show) {
            Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingKoTitleShow (true));
            SoundManager.GetInstance().PlayEffect("fx_KO");
        } else {
            Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingKoTitleShow (false));
        }
    }
}
