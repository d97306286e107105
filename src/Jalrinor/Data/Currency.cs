using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Data
{
	/// <summary>
	/// A real-money pack of Count coins or bucks.
	/// </summary>
	[Serializable]
	public class Currency
	{
		[Column(IsPrimaryKey = true)]
		public int NO;
		[Column(Upgrade = true)]
		public int Count;
		[Column(Upgrade = true)]
		public float PriceDollars;
		[Column(Upgrade = true)]
		public string Icon;
	}
}
