using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using Jalrinor.Aop;
using Jalrinor.Cs;

namespace Jalrinor.Achievements
{
	/// <summary>
	/// Keeps every int counter of an AbsAchievement in PlayerPrefs under the counter's name
	/// (default 0); when an [Achievement] counter changes, its events are checked.
	/// </summary>
	public class AchievementMessageHandler : PrefMessageHandler
	{
		public AchievementMessageHandler(MarshalByRefObject target, IMessageSink next)
			: base(target, next)
		{
		}

		protected override string GetKey(PropertyInfo property)
		{
			return property.PropertyType == typeof(int) ? property.Name : null;
		}

		protected override object GetDefaultValue(PropertyInfo property)
		{
			return 0;
		}

		protected override void OnChanged(PropertyInfo property, object value)
		{
			AchievementAttribute achievement = (AchievementAttribute)System.Attribute.GetCustomAttribute(property, typeof(AchievementAttribute));
			if (achievement != null) {
				((AbsAchievement)target).Happen(achievement.achievementEventTypes, value);
			}
		}
	}
}
