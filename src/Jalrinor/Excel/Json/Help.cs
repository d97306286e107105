/*
 * One help entry, a Text and Icon keyed by NO, seeded from Resources/Json/Help.json.
 */
using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
	[Serializable]
	public class Help
	{
		[Column(IsPrimaryKey = true)]
		public int NO;
		[Column(Upgrade = true)]
		public string Text;
		[Column(Upgrade = true)]
		public string Icon;
	}
}
