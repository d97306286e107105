using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A league: Boxers is a comma list of Boxer UIDs, Icon three comma-separated sprites, State
	/// Available, Unavailable or Win; MatchState, Finals and Competitor hold its progress.
	/// </summary>
	[Serializable]
	public class Career
	{
		[Column(IsPrimaryKey = true)]
		public string UID;
		[Column(Upgrade = true)]
		public int No;
		public string State;
		[Column(Upgrade = true)]
		public string Scene;
		[Column(Upgrade = true)]
		public string Boxers;
		[Column(Upgrade = true)]
		public string Currency;
		[Column(Upgrade = true)]
		public int NumCurrency;
		[Column(Upgrade = true)]
		public string Icon;
		[Column(Upgrade = true)]
		public int orderCol;
		public string MatchState;
		public string Finals;
		public string Competitor;
	}
}
