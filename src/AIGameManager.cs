/*
 * Sets up a match against a computer opponent. It loads player1's boxer info, then a random boxer
 * for player2, gives each to its InitializerBoxer and links the two controllers as each other's
 * opponent.
 */
using UnityEngine;

using Jalrinor.Cs;

public class AIGameManager : MonoBehaviour {
	
	public BoxerController player1;
	
	public BoxerController player2;
	
	void Awake()
	{
        //load player1's boxer info.
        YxThreadHandler.GetInstance().Run(() =>
        {
            return BoxingSqlite.GetInstance().GetPlayerInfo();
        }, (BoxerInfo obj) =>
        {
            player1.BoxerInfo = obj;
            player1.gameObject.GetComponent<InitializerBoxer>().boxerInfo = player1.BoxerInfo;
            player1.gameObject.GetComponent<InitializerBoxer>().Init();
            
            //load player2's boxer info.
            YxThreadHandler.GetInstance().Run(() =>
            {
                return BoxingSqlite.GetInstance().RandomBoxer();
            }, (BoxerInfo player2Info) =>
            {
                player2.BoxerInfo = player2Info;
                player2.gameObject.GetComponent<InitializerBoxer>().boxerInfo = player2.BoxerInfo;
                player2.gameObject.GetComponent<InitializerBoxer>().Init();
            });
        });
		
        // The opponent links are set directly in Awake, not in the callbacks, so they do not wait
        // for either load.
        player1.Opponent = player2;
        player2.Opponent = player1;
	}
	
	void Update()
    {
		
	}
	
}
