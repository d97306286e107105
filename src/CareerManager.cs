using System;
using System.Collections.Generic;
using Jalrinor.Excel.Json;

/// <summary>
/// A career's league and finals, read from and written back to its Career row (MatchState,
/// Finals, Competitor).
/// </summary>
public class CareerManager {

	public enum CareerState {
		Unavailable,
		Available,
		Win
	}

	/// <summary>
	/// The league rounds played so far.
	/// </summary>
	public class MatchState {
		public int loopIndex;

		public override string ToString() {
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// The knock-out finals after the league.
	/// </summary>
	public class Finals {
		public int CurrentRound() {
			throw new NotImplementedException();
		}

		public override string ToString() {
			throw new NotImplementedException();
		}
	}

	/// <summary>
	/// Every boxer's record in this career.
	/// </summary>
	public class Competitor {
		public override string ToString() {
			throw new NotImplementedException();
		}
	}

	public class CompetitorInfo {
		public int ko;
		public int win;
		public int draw;
		public int lose;
		public int point;
	}

	/// <summary>
	/// One row of the standings.
	/// </summary>
	public class StatInfo {
		public BoxerInfo boxerInfo;
		public CompetitorInfo competitorInfo;
	}

	public Career career;
	public MatchState matchState;
	public Finals finals;
	public Competitor competitor;

	public CareerManager(Career career) {
		throw new NotImplementedException();
	}

	public List<StatInfo> GetStatInfos() {
		throw new NotImplementedException();
	}

	public BoxerInfo Player() {
		throw new NotImplementedException();
	}

	public BoxerInfo NextOpponent() {
		throw new NotImplementedException();
	}

	public int PlayerIndex() {
		throw new NotImplementedException();
	}

	public int NextOpponentIndex(BoxerInfo opponent) {
		throw new NotImplementedException();
	}

	public int PlayerRank() {
		throw new NotImplementedException();
	}

	public bool IsMatchDone() {
		throw new NotImplementedException();
	}

	public bool IsSemiFinal() {
		throw new NotImplementedException();
	}

	public bool IsFinal() {
		throw new NotImplementedException();
	}

	public bool IsFinalDone() {
		throw new NotImplementedException();
	}

	public bool IsAllDone() {
		throw new NotImplementedException();
	}

	public void Fight(int playerIndex, int opponentIndex, int result, int win, int lost) {
		throw new NotImplementedException();
	}

	public void FightFinals(int playerIndex, int opponentIndex, bool won, int win, int lost) {
		throw new NotImplementedException();
	}

	public void LoopForPlayer(bool won) {
		throw new NotImplementedException();
	}

	/// <summary>
	/// Starts the career over, writing the fresh state back to the Career row.
	/// </summary>
	public void Reset() {
		throw new NotImplementedException();
	}
}
