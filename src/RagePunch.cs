using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

/// <summary>
/// Data row of a rage punch; UID names a class in Jalrinor.Boxing.RagePunchs. Global so that it
/// is not ambiguous with the achievement Jalrinor.Boxing.Achievements.RagePunch.
/// </summary>
[Serializable]
public class RagePunch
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
}
