using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// One day of the 7-day bonus, in day order. Reward is Coins, Bucks or a PropID; the alternate
	/// is paid when that prop is owned already.
	/// </summary>
	[Serializable]
	public class DailyBonus
	{
		[Column(IsPrimaryKey = true)]
		public int NO;
		[Column(Upgrade = true)]
		public string Reward;
		[Column(Upgrade = true)]
		public int nReward;
		[Column(Upgrade = true)]
		public string RewardIcon;
		[Column(Upgrade = true)]
		public string AlterReward;
		[Column(Upgrade = true)]
		public int nAlterReward;
		[Column(Upgrade = true)]
		public string AlterRewardIcon;
	}
}
