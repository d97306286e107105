using System;
using Jalrinor.Data;

namespace Jalrinor.Excel.Json
{
	/// <summary>
	/// A buck pack sold for real money; NO 1.. is platform product NO+5.
	/// </summary>
	[Serializable]
	public class Bucks : Currency
	{
	}
}
