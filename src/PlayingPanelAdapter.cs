/*
 * Keeps two fighters' name, anger, health and stamina widgets in step with their BoxerInfo every
 * frame. At start it issues BloodShow and PlayingFight commands with false flags.
 */
using UnityEngine;
using System;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;

public class PlayingPanelAdapter : MonoBehaviour
{
	/// <summary>
	/// The widget set for one fighter, filled in the inspector.
	/// </summary>
	[Serializable]
	public class BoxerInfoUI
	{
		public UILabel uiPlayerName;
		public UISprite uiPlayerHealth;
		public UISprite uiPlayerHealthNotify;
		public UISprite uiPlayerStamina;	
		public UISprite uiPlayerStaminaNotify;
		public UISprite uiPlayerAnger;
	}

	[SerializeField]
	public BoxerInfoUI player1UI;

	[SerializeField]
	public BoxerInfoUI player2UI;


	public BoxerInfo player1Info;
	public BoxerInfo player2Info;


	// Use this for initialization
	void Start () {
		SingletonScript<Commander>.GetInstance().Execute(new BloodShow(false));
		SingletonScript<Commander>.GetInstance().Execute(new PlayingFight(false , false));
	}
	
	// Update is called once per frame
	void Update () {
		UpdateBoxer (player1Info, player1UI);
		UpdateBoxer (player2Info, player2UI);
	}

	/// <summary>
	/// A null BoxerInfo leaves that fighter's widgets as they are. Bars ease toward their targets
	/// with Lerp at t = deltaTime * 3. At 60 frames per second t is 0.05, so each frame closes 5%
	/// of the remaining gap.
	/// </summary>
	public void UpdateBoxer(BoxerInfo boxerInfo, BoxerInfoUI boxerInfoUI)
	{
		if (boxerInfo != null) {
			boxerInfoUI.uiPlayerName.text = boxerInfo.Name;
			
			boxerInfoUI.uiPlayerAnger.fillAmount = Mathf.Lerp (boxerInfoUI.uiPlayerAnger.fillAmount,  boxerInfo.Anger, Time.deltaTime * 3);

			// A health fraction from 0.01 to 0.03 targets 0.03, which keeps a nearly empty bar at
			// a visible minimum.
			if(boxerInfo.HealthPercent >= 0.01f && boxerInfo.HealthPercent <= 0.03f)
			{
				boxerInfoUI.uiPlayerHealth.fillAmount = Mathf.Lerp (boxerInfoUI.uiPlayerHealth.fillAmount, 0.03f, Time.deltaTime * 3);
			}
			else
			{
				boxerInfoUI.uiPlayerHealth.fillAmount = Mathf.Lerp (boxerInfoUI.uiPlayerHealth.fillAmount,  boxerInfo.HealthPercent, Time.deltaTime * 3);
			}
			boxerInfoUI.uiPlayerStamina.fillAmount = Mathf.Lerp (boxerInfoUI.uiPlayerStamina.fillAmount,  boxerInfo.StaminaPercent, Time.deltaTime * 3);
		}
	}
}
