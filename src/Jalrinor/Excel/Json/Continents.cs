/*
 * A continent's seed row; a raised DbInfo version rewrites Name and orderCol.
 */
using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
	[Serializable]
	public class Continents
	{
		[Column(IsPrimaryKey = true)]
		public string UID;
		[Column(Upgrade = true)]
		public string Name;
		[Column(Upgrade = true)]
		public int orderCol;
	}
}
