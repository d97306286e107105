using System;
using Jalrinor.Achievements;
using Jalrinor.Aop;
using Jalrinor.Events;

namespace Jalrinor.Cs
{
	/// <summary>
	/// The counters of a subclass (its int properties) persist in PlayerPrefs under their names.
	/// Setting one tagged [Achievement] asks each of its event types not done yet whether it has
	/// happened; those that have are marked done and posted as AbsAchievementEvent.
	/// </summary>
	[AopClass(MessageHandlerTypes = new Type[] { typeof(AchievementMessageHandler) })]
	public abstract class AbsAchievement : ContextBoundObject
	{
		internal void Happen(Type[] eventTypes, object value)
		{
			foreach (Type type in eventTypes) {
				AbsAchievementEvent achievementEvent = (AbsAchievementEvent)Activator.CreateInstance(type);
				if (!achievementEvent.IsDone() && achievementEvent.OnHappen(value)) {
					achievementEvent.SetDone();
					EventManager.GetInstance().Post<AbsAchievementEvent>(achievementEvent);
				}
			}
		}
	}
}
