using System;
using Jalrinor.Data;

namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A coin pack sold for real money; NO 1..6 is platform product NO-1.
	/// </summary>
	[Serializable]
	public class Coins : Currency
	{
	}
}
