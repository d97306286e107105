using System;

namespace Jalrinor.Achievements
{
	/// <summary>
	/// Tags a counter of an AbsAchievement with the achievement events that check it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class AchievementAttribute : System.Attribute
	{
		public Type[] achievementEventTypes { get; set; }
	}
}
