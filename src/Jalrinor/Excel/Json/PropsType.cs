using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A profile page; Type is the SubPropType of its props.
	/// </summary>
	[Serializable]
	public class PropsType
	{
		[Column(IsPrimaryKey = true)]
		public string Type;
		[Column(Upgrade = true)]
		public string Name;
		[Column(Upgrade = true)]
		public string Icon;
	}
}
