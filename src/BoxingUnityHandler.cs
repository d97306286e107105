/*
 * Routes UnityHandler events on the same GameObject to this script. Start subscribes Handle and
 * PurchaseSuccess, and Handle sends each message type to its own private reaction. PurchaseSuccess
 * credits coins or bucks through BoxingSqlite, using the product id to pick the table row. Pause
 * behaves differently in the BoxingPlaying and BoxingGym scenes, and quitting closes the database
 * connection.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;

// Handle the Unity event
public class BoxingUnityHandler : SingletonScript<BoxingUnityHandler> {

    // Bind events
    private void Start() {
        // GetComponent returns null when no UnityHandler sits on this GameObject, so the next line
        // requires one to be attached alongside this script.
        UnityHandler cs = gameObject.GetComponent<UnityHandler>();
        // Clear runs before the two subscriptions are added.
        cs.Clear();
        cs.onHandle += Handle;
        cs.onPurchaseSuccess += PurchaseSuccess;
    }

    // Handle the event
    public void Handle(UnityHandler.Message message) {
        // Messages other than these four cases fall through and are ignored.
        switch (message) {
            case UnityHandler.Message.Quit:
                OnApplicationQuit();
                break;
            case UnityHandler.Message.Pause:
                Pause();
                break;
            case UnityHandler.Message.Resume:
                Resume();
                break;
            case UnityHandler.Message.FullScreenClosed:
                FullScreenClosed();
                break;
        }
    }

    // Inapp purchase success
    public void PurchaseSuccess(int id) {
        // Only UnityException is caught here; the purchase then ends with no sound, notice or log,
        // and other exception types pass on to the caller.
        try {
            // Ids 0 to 5 index the Coins table directly.
            if (id <= 5) {
                Coins coins = BoxingSqlite.GetInstance().SelectAll<Coins>()[id];
                BoxingSqlite.GetInstance().IncreaseCoins(coins.Count);

                // Sound
                SoundManager.GetInstance().PlayEffect("fx_coins");

                // Notice
                Jalrinor.Stores.StoreEvent.Post(Jalrinor.Stores.StoreEventType.Success);

                // Flurry
                FlurryLoggerUtils.GetInstance().Purchased("Coins", coins.Count, coins.PriceDollars.ToString());

            } else {
                // Ids from 6 upward are shifted down by 6 into the Bucks table, so id 7 reads
                // Bucks row 1.
                Bucks bucks = BoxingSqlite.GetInstance().SelectAll<Bucks>()[id - 6];
                BoxingSqlite.GetInstance().IncreaseBucks(bucks.Count);

                // Sound
                SoundManager.GetInstance().PlayEffect("fx_bucks");

                // Notice
                Jalrinor.Stores.StoreEvent.Post(Jalrinor.Stores.StoreEventType.Success);

                // Flurry
                FlurryLoggerUtils.GetInstance().Purchased("Bucks", bucks.Count, bucks.PriceDollars.ToString());
            }
        } catch (UnityException) {
            // Do Nothing
        }
    }

    // Resume game
    private void Resume() {
        // Posts an EnergyEvent with "update" so its listeners can refresh after the app resumes.
        BoxingUIHandler.EnergyEvent evt = new BoxingUIHandler.EnergyEvent("update");
        Jalrinor.Events.EventManager.GetInstance().Post<BoxingUIHandler.EnergyEvent>(evt);
    }

    // Pause game
    private void Pause() {
        bool BoxingPlaying = Application.loadedLevelName.Equals("BoxingPlaying");
        bool BoxingGym = Application.loadedLevelName.Equals("BoxingGym");

        if (BoxingPlaying) {
            Timer gameTimer = GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame");
            // The game is paused only if all of these hold: the "_TimerGame" timer exists, it is
            // running, timeScale is not already 0, and the tutorialPlaying flag is set.
            if (null != gameTimer && gameTimer.isRunning && Time.timeScale != 0 && BoxingPref.GetInstance().tutorialPlaying) {
                GameEvent.Post(GameEvent.GameEventType.GamePause);
                // Along with the GamePause event, the PlayingPause command goes through the
                // Commander singleton.
                Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new PlayingPause(true, true));
            }
        } else if (BoxingGym) {
            ExerciseAdapter exercise = GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI");
            // In the gym, the pause UI is shown only while an exercise is enabled.
            if (exercise.gymExercise.Enable) {
                BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.GymPause);
                BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.GymPause);
            }
        }
    }
    
    // FullScreen closed
    private void FullScreenClosed() {
        // Takes the QuitGame UI off the screen once the full-screen view closes.
        BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.QuitGame);
    }

    // Close database connection when quitting
    private void OnApplicationQuit() {
        // Handle calls this method for the Quit message, and Unity also calls it when the
        // application quits.
        Dev.Log.D("OnApplicationQuit");
        BoxingSqlite.GetInstance().CloseConnection();
    }
}
