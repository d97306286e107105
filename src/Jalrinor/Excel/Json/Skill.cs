using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// UID is the name of a class in Jalrinor.Boxing.Skills; A and B are its strengths.
	/// </summary>
	[Serializable]
	public class Skill
	{
		[Column(IsPrimaryKey = true)]
		public string UID;
		[Column(Upgrade = true)]
		public string Name;
		[Column(Upgrade = true)]
		public string Description;
		[Column(Upgrade = true)]
		public string Icon;
		[Column(Upgrade = true)]
		public string Currency;
		[Column(Upgrade = true)]
		public int NumCurrency;
		[Column(Upgrade = true)]
		public int orderCol;
		public bool Own;
		[Column(Upgrade = true)]
		public float A;
		[Column(Upgrade = true)]
		public float B;
	}
}
