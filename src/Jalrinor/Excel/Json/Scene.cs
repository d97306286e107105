/*
 * A ring's seed row; the Upgrade columns, including Path and the price, follow a raised DbInfo
 * version.
 */
using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A ring; Path names its prefab under Prefabs/Scene/Auditorium.
	/// </summary>
	[Serializable]
	public class Scene
	{
		[Column(IsPrimaryKey = true)]
		public string UID;
		[Column(Upgrade = true)]
		public string Name;
		[Column(Upgrade = true)]
		public string Icon;
		[Column(Upgrade = true)]
		public string Path;
		[Column(Upgrade = true)]
		public string Currency;
		[Column(Upgrade = true)]
		public int NumCurrency;
		[Column(Upgrade = true)]
		public int orderCol;
		/// <summary>
		/// Locked has no Upgrade flag, so it keeps its stored value through an upgrade.
		/// </summary>
		public bool Locked;
	}
}
