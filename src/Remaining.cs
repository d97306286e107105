using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

/// <summary>
/// A count kept per UID: the balance of "Coins" and "Bucks", or a prop's count by PropID.
/// </summary>
[Serializable]
public class Remaining
{
	[Column(IsPrimaryKey = true)]
	public string UID;
	public int Count;
}
