/*
 * Only holds two public RoundStatsViewHolder fields, one per player, and has no behavior of its
 * own.
 */
using UnityEngine;

using Jalrinor.UI;
using Jalrinor.Excel.Json;

public class FinalStatsAdapter : MonoBehaviour {
        
    public RoundStatsAdapter.RoundStatsViewHolder player1Stats;
    public RoundStatsAdapter.RoundStatsViewHolder player2Stats;    
}
