/*
 * Fills two per-player round-stats panels every frame from RoundManager. Each player's stats are
 * passed with the opponent's, so for each stat the player's value can go to the main label when it
 * is at least the opponent's and to a separate Low label when it is lower.
 */
using UnityEngine;
using System;

public class RoundStatsAdapter : MonoBehaviour {

	/// <summary>
	/// Widgets for one player's stats. Each Low label is optional, and leaving it unassigned turns
	/// off the comparison for that stat.
	/// </summary>
	[Serializable]
	public class RoundStatsViewHolder
	{
		public UILabel name;
		public UILabel thrown;
		public UILabel landed;
		public UILabel percent;
		
		public UILabel thrownLow;
		public UILabel landedLow;
		public UILabel percentLow;

		public UILabel ko;
		public UISprite nation;
	}
	
	public RoundStatsViewHolder player1Stats;
	
	public RoundStatsViewHolder player2Stats;

	public BoxerInfo player1Info;
	public BoxerInfo player2Info;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		SetView (player1Stats, RoundManager.GetInstance ().Player1Stats, RoundManager.GetInstance ().Player2Stats, player1Info);
		SetView (player2Stats, RoundManager.GetInstance ().Player2Stats, RoundManager.GetInstance ().Player1Stats, player2Info);
	}

	public static void SetView(RoundStatsViewHolder viewHolder , PlayerStats stats , PlayerStats opponentStats , BoxerInfo playerInfo)
	{
		// Returns early when the holder, stats or info is missing. opponentStats is read only for
		// stats whose Low label is assigned.
		if (viewHolder == null || stats == null || playerInfo == null) {
			return;
		}
		viewHolder.name.text = playerInfo.Name;
		if (viewHolder.nation != null) {
			viewHolder.nation.spriteName = playerInfo.Nation;
		}
		
		if( viewHolder.thrownLow == null )
		{
			viewHolder.thrown.text = stats.thrown.ToString();
		}
		else{
			// Ties go to the main label. With 12 thrown against the opponent's 15, thrown is
			// blanked and thrownLow reads 12.
			if( stats.thrown >= opponentStats.thrown )
			{
				viewHolder.thrown.text = stats.thrown.ToString();
				viewHolder.thrownLow.text = string.Empty;
			}else{
				viewHolder.thrown.text = string.Empty;
				viewHolder.thrownLow.text = stats.thrown.ToString();
			}
		}
		
		if( viewHolder.landedLow == null )
		{
			viewHolder.landed.text = stats.landed.ToString();
		}else{
			if( stats.landed >= opponentStats.landed )
			{
				viewHolder.landed.text = stats.landed.ToString();
				viewHolder.landedLow.text = string.Empty;
			}else{
				viewHolder.landed.text = string.Empty;
				viewHolder.landedLow.text = stats.landed.ToString();
			}
		}

		if( viewHolder.percentLow == null )
		{
			// Percent text comes from StringUtils.ToPercent on PCT and follows the same
			// higher-or-equal rule when percentLow is assigned.
			viewHolder.percent.text = StringUtils.ToPercent(stats.PCT);
		}
		else{
			if( stats.PCT >= opponentStats.PCT )
			{
				viewHolder.percent.text = StringUtils.ToPercent(stats.PCT);
				viewHolder.percentLow.text = string.Empty;
			}else{

				viewHolder.percent.text = string.Empty;
				viewHolder.percentLow.text = StringUtils.ToPercent(stats.PCT);
			}
		}

		if (viewHolder.ko != null) {
			viewHolder.ko.text = playerInfo.Stat;
		}
	}
}
