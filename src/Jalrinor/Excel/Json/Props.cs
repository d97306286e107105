/*
 * A prop's seed row: the price, order, text and stat columns are rewritten when the DbInfo version
 * rises, while PropID, PropType, SubPropType and Own have no Upgrade flag and keep their stored
 * values.
 */
using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// Gear and shop items, looked up by PropID; UID equals PropID.
	/// </summary>
	[Serializable]
	public class Props
	{
		[Column(IsPrimaryKey = true)]
		public string UID;
		public string PropID;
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
		public string PropType;
		/// <summary>
		/// Matches a PropsType.Type, the profile page that lists this prop.
		/// </summary>
		public string SubPropType;
		public bool Own;
		[Column(Upgrade = true)]
		public float Power;
		[Column(Upgrade = true)]
		public float Resistance;
		[Column(Upgrade = true)]
		public float Speed;
		[Column(Upgrade = true)]
		public float Stamina;
		[Column(Upgrade = true)]
		public float Health;
	}
}
