using System;

namespace Jalrinor.Datas.Sqlites.Orm.Attributes
{
	/// <summary>
	/// Marks a data field as the table's primary key, or as a column that a newer data version
	/// rewrites on rows already stored (the other columns keep the player's values).
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ColumnAttribute : Attribute
	{
		public bool IsPrimaryKey { get; set; }

		public bool Upgrade { get; set; }
	}
}
