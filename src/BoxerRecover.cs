using UnityEngine;
using Jalrinor.Events;

/// <summary>
/// The get-up after a knockdown, on "_Game": started runs from RecoverPrepare to the recovery's
/// end, and progress (0..1) is how far the downed boxer has got.
/// </summary>
public class BoxerRecover : MonoBehaviour {

	private static BoxerRecover sInstance;

	public bool started;
	public float progress;

	public static BoxerRecover GetInstance() {
		if (sInstance == null) {
			GameObject go = GameObjectPool.GetInstance().Find("_Game");
			if (go == null) {
				go = new GameObject("_Game");
			}
			sInstance = go.GetComponent<BoxerRecover>();
			if (sInstance == null) {
				sInstance = go.AddComponent<BoxerRecover>();
			}
		}
		return sInstance;
	}

	void Awake() {
		sInstance = this;
		EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
	}

	void OnDestroy() {
		EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
		if (sInstance == this) {
			sInstance = null;
		}
	}

	private void OnGameEvent(GameEvent gameEvent) {
		switch (gameEvent.eventType) {
		case GameEvent.GameEventType.RecoverPrepare:
			// The screen went black for this; it comes back as the count starts.
			started = true;
			progress = 0f;
			BoxingUIEpic.RunUICommand("black", "blackOut");
			GameEvent.Post(GameEvent.GameEventType.RecoverStart, gameEvent.playerIndex);
			break;
		case GameEvent.GameEventType.RecoverSuccess:
		case GameEvent.GameEventType.RecoverSuccessBefore3:
		case GameEvent.GameEventType.RecoverGuideSuccess:
		case GameEvent.GameEventType.RecoverFailed:
		case GameEvent.GameEventType.RoundStartPrepare:
			started = false;
			break;
		}
	}
}
