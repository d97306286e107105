// Stand-in for the OS bridge component that passes the device's messages (quit, pause, resume, ad closed) and
// purchase results to the game. Nothing here raises them by itself: the app going to the background and back (the
// engine's OnApplicationPause) arrives as Pause and Resume; only the host or a test calls Send/RaisePurchaseSuccess.
using System;
using UnityEngine;

public class UnityHandler : MonoBehaviour {
	public enum Message {
		Quit, Pause, Resume, FullScreenClosed
	}

	public event Action<Message> onHandle;
	public event Action<int> onPurchaseSuccess;

	public void Clear() {
		onHandle = null;
		onPurchaseSuccess = null;
	}

	// Stand-in only: delivers a device message as the OS bridge would.
	public void Send(Message message) {
		if (onHandle != null) onHandle(message);
	}

	void OnApplicationPause(bool paused) {
		Send(paused ? Message.Pause : Message.Resume);
	}

	// Stand-in only, for tests: reports a completed purchase. Platform.Purchase never calls it.
	public void RaisePurchaseSuccess(int id) {
		if (onPurchaseSuccess != null) onPurchaseSuccess(id);
	}
}
