// Stand-in for NGUI's EventDelegate: a callback kept in a list (a tween's onFinished), optionally fired once.
using System.Collections.Generic;

public class EventDelegate {
	public delegate void Callback();

	public Callback callback;
	public bool oneShot;

	public EventDelegate(Callback callback) {
		this.callback = callback;
	}

	public void Execute() {
		if (callback != null) callback();
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot) {
		foreach (EventDelegate d in list) {
			if (d.callback == callback) {
				d.oneShot = oneShot;
				return d;
			}
		}
		var ed = new EventDelegate(callback) { oneShot = oneShot };
		list.Add(ed);
		return ed;
	}

	// Calls each delegate in order and drops the one-shot ones.
	public static void Execute(List<EventDelegate> list) {
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray()) {
			if (d.oneShot) list.Remove(d);
			d.Execute();
		}
	}
}
