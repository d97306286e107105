using System;
using System.Collections.Generic;
using System.Linq;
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

		public MatchState(string state) {
			int.TryParse(state, out loopIndex);
		}

		public override string ToString() {
			return loopIndex.ToString();
		}
	}

	/// <summary>
	/// The knock-out finals after the league.
	/// </summary>
	public class Finals {
		/// <summary>
		/// Competitor indices: the league's top four (semi-finals 1st v 4th, 2nd v 3rd), the two
		/// semi-final winners, the champion; -1 while not known.
		/// </summary>
		public int[] ladder = { -1, -1, -1, -1, -1, -1, -1 };

		public Finals(string state) {
			if(!string.IsNullOrEmpty(state)) {
				ladder = Array.ConvertAll(state.Split(','), int.Parse);
			}
		}

		/// <summary>
		/// 0 for the semi-finals, 1 once both are decided.
		/// </summary>
		public int CurrentRound() {
			return ladder[4] >= 0 && ladder[5] >= 0 ? 1 : 0;
		}

		public override string ToString() {
			return string.Join(",", ladder);
		}
	}

	/// <summary>
	/// Every boxer's record in this career.
	/// </summary>
	public class Competitor {
		public List<CompetitorInfo> infos = new List<CompetitorInfo>();

		public Competitor(string state, int count) {
			string[] rows = string.IsNullOrEmpty(state) ? new string[0] : state.Split(';');
			for(int i = 0; i < count; i++) {
				CompetitorInfo info = new CompetitorInfo();
				if(i < rows.Length) {
					int[] values = Array.ConvertAll(rows[i].Split(','), int.Parse);
					info.ko = values[0];
					info.win = values[1];
					info.draw = values[2];
					info.lose = values[3];
					info.point = values[4];
				}
				infos.Add(info);
			}
		}

		public override string ToString() {
			return string.Join(";", infos.Select((i) => i.ko + "," + i.win + "," + i.draw + "," + i.lose + "," + i.point));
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

	public const int WIN_POINTS = 3;
	public const int DRAW_POINTS = 1;

	// The two ladder places each finals bout is fought between; the winner takes place 4, 5, 6.
	private static readonly int[] FINALS_RED = { 0, 1, 4 };
	private static readonly int[] FINALS_BLUE = { 3, 2, 5 };

	public Career career;
	public MatchState matchState;
	public Finals finals;
	public Competitor competitor;

	/// <summary>
	/// The career's boxers in their listed order, the player last (as GetBoxers appends it).
	/// </summary>
	private List<BoxerInfo> boxers;

	public CareerManager(Career career) {
		this.career = career;
		boxers = BoxingSqlite.GetInstance().GetBoxers(career.Boxers.Split(','));
		matchState = new MatchState(career.MatchState);
		finals = new Finals(career.Finals);
		competitor = new Competitor(career.Competitor, boxers.Count);
	}

	/// <summary>
	/// The standings: by points, KOs and wins (ties keep the listed order); once the league is
	/// over its top four lead, the one who got furthest in the finals first.
	/// </summary>
	public List<StatInfo> GetStatInfos() {
		return Enumerable.Range(0, boxers.Count)
			.OrderByDescending((i) => finals.ladder.Count((l) => l == i))
			.ThenByDescending((i) => competitor.infos[i].point)
			.ThenByDescending((i) => competitor.infos[i].ko)
			.ThenByDescending((i) => competitor.infos[i].win)
			.Select((i) => new StatInfo { boxerInfo = boxers[i], competitorInfo = competitor.infos[i] })
			.ToList();
	}

	public BoxerInfo Player() {
		return boxers[PlayerIndex()];
	}

	/// <summary>
	/// In the league the player meets the listed boxers in turn; in the finals the other side of
	/// the player's bout. With nothing left to fight, the last league opponent.
	/// </summary>
	public BoxerInfo NextOpponent() {
		if(!IsMatchDone()) {
			return boxers[matchState.loopIndex];
		}
		int bout = NextFinalsBout();
		if(bout >= 0 && finals.ladder[FINALS_RED[bout]] == PlayerIndex()) {
			return boxers[finals.ladder[FINALS_BLUE[bout]]];
		}
		if(bout >= 0 && finals.ladder[FINALS_BLUE[bout]] == PlayerIndex()) {
			return boxers[finals.ladder[FINALS_RED[bout]]];
		}
		return boxers[matchState.loopIndex - 1];
	}

	public int PlayerIndex() {
		return boxers.Count - 1;
	}

	public int NextOpponentIndex(BoxerInfo opponent) {
		return boxers.FindIndex((b) => b.boxer.UID == opponent.boxer.UID);
	}

	/// <summary>
	/// 1-based place in the standings.
	/// </summary>
	public int PlayerRank() {
		return GetStatInfos().FindIndex((s) => s.boxerInfo == Player()) + 1;
	}

	/// <summary>
	/// The league is over once the player has met every other boxer.
	/// </summary>
	public bool IsMatchDone() {
		return matchState.loopIndex >= boxers.Count - 1;
	}

	/// <summary>
	/// The player is (or went out) in the semi-finals.
	/// </summary>
	public bool IsSemiFinal() {
		return IsMatchDone() && finals.ladder.Count((l) => l == PlayerIndex()) == 1;
	}

	/// <summary>
	/// The player reached the final.
	/// </summary>
	public bool IsFinal() {
		return IsMatchDone() && finals.ladder.Count((l) => l == PlayerIndex()) >= 2;
	}

	public bool IsFinalDone() {
		return finals.ladder[6] >= 0;
	}

	public bool IsAllDone() {
		return IsMatchDone() && IsFinalDone();
	}

	/// <summary>
	/// Records a bout for both sides. result is the first boxer's: 1 won, 2 lost, 3 draw; win and
	/// lost are 1 for a KO won or suffered by the first boxer.
	/// </summary>
	public void Fight(int playerIndex, int opponentIndex, int result, int win, int lost) {
		CompetitorInfo player = competitor.infos[playerIndex];
		CompetitorInfo opponent = competitor.infos[opponentIndex];
		player.ko += win;
		opponent.ko += lost;
		switch(result) {
		case 1:
			player.win++;
			player.point += WIN_POINTS;
			opponent.lose++;
			break;
		case 2:
			player.lose++;
			opponent.win++;
			opponent.point += WIN_POINTS;
			break;
		default:
			player.draw++;
			player.point += DRAW_POINTS;
			opponent.draw++;
			opponent.point += DRAW_POINTS;
			break;
		}
	}

	/// <summary>
	/// Records the player's finals bout; a bout that is not won sends the opponent on.
	/// </summary>
	public void FightFinals(int playerIndex, int opponentIndex, bool won, int win, int lost) {
		Fight(playerIndex, opponentIndex, won ? 1 : 2, win, lost);
		finals.ladder[4 + NextFinalsBout()] = won ? playerIndex : opponentIndex;
	}

	/// <summary>
	/// After the player's bout (already recorded): the other boxers' bouts of that league round,
	/// the seeding of the finals when the league ends, then the finals bouts up to the player's
	/// next one (all of them once the player is out).
	/// </summary>
	public void LoopForPlayer(bool won) {
		if(!IsMatchDone()) {
			PlayLoop(matchState.loopIndex);
			matchState.loopIndex++;
			if(IsMatchDone()) {
				List<StatInfo> stats = GetStatInfos();
				for(int i = 0; i < 4; i++) {
					finals.ladder[i] = boxers.IndexOf(stats[i].boxerInfo);
				}
			}
		}
		if(IsMatchDone()) {
			for(int bout = NextFinalsBout(); bout >= 0; bout = NextFinalsBout()) {
				int red = finals.ladder[FINALS_RED[bout]];
				int blue = finals.ladder[FINALS_BLUE[bout]];
				if(red == PlayerIndex() || blue == PlayerIndex()) {
					break;
				}
				// A level finals bout goes to the better seed.
				bool redWon = Strength(red) >= Strength(blue);
				Fight(red, blue, redWon ? 1 : 2, 0, 0);
				finals.ladder[4 + bout] = redWon ? red : blue;
			}
		}
	}

	/// <summary>
	/// Starts the career over, writing the fresh state back to the Career row.
	/// </summary>
	public void Reset() {
		matchState = new MatchState(null);
		finals = new Finals(null);
		competitor = new Competitor(null, boxers.Count);
		BoxingSqlite.GetInstance().Update(this);
	}

	/// <summary>
	/// The first finals bout not decided yet (0, 1 the semi-finals, 2 the final), -1 when none.
	/// </summary>
	private int NextFinalsBout() {
		for(int bout = 0; bout < 3; bout++) {
			if(finals.ladder[4 + bout] < 0) {
				return bout;
			}
		}
		return -1;
	}

	/// <summary>
	/// The other bouts of league round loop, paired round-robin style (each pair meets once), the
	/// stronger boxer winning: the boxers but the player's opponent, with a bye for an odd one.
	/// </summary>
	private void PlayLoop(int loop) {
		int size = boxers.Count % 2 == 0 ? boxers.Count - 1 : boxers.Count;
		for(int i = 1; i <= (size - 1) / 2; i++) {
			int red = (loop + i) % size;
			int blue = (loop - i + size) % size;
			if(red != PlayerIndex() && blue != PlayerIndex()) {
				float diff = Strength(red) - Strength(blue);
				Fight(red, blue, diff > 0 ? 1 : (diff < 0 ? 2 : 3), 0, 0);
			}
		}
	}

	private float Strength(int index) {
		BoxerInfo info = boxers[index];
		return info.Power + info.Resistance + info.Speed + info.Stamina + info.Health;
	}
}
