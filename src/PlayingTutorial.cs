/*
 * Sets up the two boxers for the tutorial fight when the scene starts. player1 gets the stored
 * player info and player2 a random boxer, both from BoxingSqlite.
 */
using UnityEngine;
using Jalrinor.Boxing.Tutorials;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.UI;

public class PlayingTutorial : MonoBehaviour
{
    public PlayingTutorial()
    {
    }

    private void Start()
    {
        BoxerController player1 = GameObjectPool.GetInstance().FindComponent<BoxerController>("player1");
        BoxerController player2 = GameObjectPool.GetInstance().FindComponent<BoxerController>("player2");
        player1.BoxerInfo = BoxingSqlite.GetInstance().GetPlayerInfo();
        player2.BoxerInfo = BoxingSqlite.GetInstance().RandomBoxer(); 

        player1.gameObject.GetComponent<InitializerBoxer>().boxerInfo = player1.BoxerInfo;
        // For each boxer, the info is handed to its InitializerBoxer and reset, and only then is
        // Init called, so Init sees the reset values.
        player1.gameObject.GetComponent<InitializerBoxer>().boxerInfo.Reset();
        player1.gameObject.GetComponent<InitializerBoxer>().Init();
        player2.gameObject.GetComponent<InitializerBoxer>().boxerInfo = player2.BoxerInfo;
        player2.gameObject.GetComponent<InitializerBoxer>().boxerInfo.Reset();
        player2.gameObject.GetComponent<InitializerBoxer>().Init();

        // The opponents are linked both ways only after both boxers are initialized.
        player1.Opponent = player2;
        player2.Opponent = player1;
    }
}
