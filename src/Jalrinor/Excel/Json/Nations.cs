using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// Name is also the flag sprite; a boxer's Nation ("8_China") contains it.
	/// </summary>
	[Serializable]
	public class Nations
	{
		[Column(IsPrimaryKey = true)]
		public string Name;
		[Column(Upgrade = true)]
		public string Icon;
		[Column(Upgrade = true)]
		public string Continent;
		[Column(Upgrade = true)]
		public int orderCol;
	}
}
