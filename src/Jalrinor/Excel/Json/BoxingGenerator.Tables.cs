using System;

namespace Jalrinor.Excel.Json
{
	public partial class BoxingGenerator
	{
		/// <summary>
		/// The tables of boxing.db; each one's seed rows are Resources/Json/&lt;Table&gt;.json.
		/// </summary>
		protected override Type[] GetTypes()
		{
			return new Type[] {
				typeof(Achievements), typeof(Boxer), typeof(Nations), typeof(Props), typeof(PropsType),
				typeof(RagePunch), typeof(Remaining), typeof(Scene), typeof(Skill), typeof(Player),
				typeof(Bucks), typeof(Career), typeof(Coins), typeof(Continents), typeof(DailyBonus),
				typeof(Help), typeof(DbInfo)
			};
		}

		/// <summary>
		/// DbInfo's "version" row: raising it in the seed rewrites the Upgrade columns.
		/// </summary>
		public override Type GetVersionType()
		{
			return typeof(DbInfo);
		}
	}
}
