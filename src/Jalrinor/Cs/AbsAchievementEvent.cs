using Jalrinor.Events;
using UnityEngine;

namespace Jalrinor.Cs
{
	/// <summary>
	/// One achievement. Its state persists in PlayerPrefs under GetKey() (1 done, 2 rewarded), so
	/// every new instance of the same class shares it.
	/// </summary>
	public abstract class AbsAchievementEvent : IEvent
	{
		private const int DONE = 1;

		private const int REWARDED = 2;

		public abstract bool OnHappen(object value);

		/// <summary>
		/// Pays the reward; called once, by Reward().
		/// </summary>
		public virtual void OnReward()
		{
		}

		public string GetKey()
		{
			return GetType().Name;
		}

		public bool IsDone()
		{
			return PlayerPrefs.GetInt(GetKey(), 0) >= DONE;
		}

		public bool IsRewarded()
		{
			return PlayerPrefs.GetInt(GetKey(), 0) >= REWARDED;
		}

		internal void SetDone()
		{
			if (!IsDone()) {
				Save(DONE);
			}
		}

		/// <summary>
		/// Only a done achievement not rewarded yet pays.
		/// </summary>
		public void Reward()
		{
			if (IsDone() && !IsRewarded()) {
				OnReward();
				Save(REWARDED);
			}
		}

		private void Save(int state)
		{
			PlayerPrefs.SetInt(GetKey(), state);
			PlayerPrefs.Save();
		}
	}
}
