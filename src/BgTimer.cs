using System;
using System.Collections.Generic;
using System.Linq;
using Jalrinor.Cs;
using Jalrinor.Events;
using UnityEngine;

/// <summary>
/// Timers that outlive the app: each item (a session id and its due time) persists in
/// PlayerPrefs and is posted once, as a BgTimerItem event, when it falls due.
/// </summary>
public class BgTimer : SingletonScript<BgTimer>
{
	public class BgTimerItem : IEvent
	{
		public string session;
		public DateTime time;
	}

	private const string KEY = "bg_timer";

	private List<BgTimerItem> items;

	/// <summary>
	/// Replaces an item of the same session.
	/// </summary>
	public void Add(string session, DateTime time)
	{
		Remove(session);
		BgTimerItem item = new BgTimerItem();
		item.session = session;
		item.time = time;
		items.Add(item);
		Save();
	}

	/// <summary>
	/// Null when no item has this session.
	/// </summary>
	public BgTimerItem GetItem(string session)
	{
		return Items().Find((item) => item.session == session);
	}

	public void Remove(string session)
	{
		Items().RemoveAll((item) => item.session == session);
		Save();
	}

	void Update()
	{
		List<BgTimerItem> due = Items().Where((item) => item.time <= DateTime.Now).ToList();
		foreach (BgTimerItem item in due) {
			Remove(item.session);
			EventManager.GetInstance().Post<BgTimerItem>(item);
		}
	}

	private List<BgTimerItem> Items()
	{
		if (items == null) {
			items = new List<BgTimerItem>();
			foreach (string saved in PlayerPrefs.GetString(KEY, string.Empty).Split(';')) {
				string[] parts = saved.Split('=');
				if (parts.Length == 2) {
					BgTimerItem item = new BgTimerItem();
					item.session = parts[0];
					item.time = new DateTime(long.Parse(parts[1]));
					items.Add(item);
				}
			}
		}
		return items;
	}

	private void Save()
	{
		PlayerPrefs.SetString(KEY, string.Join(";", Items().Select((item) => item.session + "=" + item.time.Ticks).ToArray()));
		PlayerPrefs.Save();
	}
}
