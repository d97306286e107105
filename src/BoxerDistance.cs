using UnityEngine;
using Jalrinor.Events;

/// <summary>
/// Keeps the two boxers at fighting distance, on "_Game". The Distance* events say who steps
/// back (Player1/Player2, until they are far apart) or that both close in again (Draw); Off stops
/// the walking. Null until its Awake has run.
/// </summary>
public class BoxerDistance : MonoBehaviour {

	public enum Situation {
		Draw,
		Player1,
		Player2,
		Off
	}

	// Walking speed, in units a second.
	public const float SHIRK_STEP = 1f;
	// Punches reach up to OK_DISTANCE; a boxer stepping back stops at FAR_DISTANCE.
	public const float OK_DISTANCE = 1.5f;
	public const float FAR_DISTANCE = 2.5f;

	private static BoxerDistance sInstance;

	public bool isEnable = true;
	public Situation situation = Situation.Draw;

	public static BoxerDistance GetInstance() {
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
		case GameEvent.GameEventType.DistancePlayer1:
			situation = Situation.Player1;
			break;
		case GameEvent.GameEventType.DistancePlayer2:
			situation = Situation.Player2;
			break;
		case GameEvent.GameEventType.DistanceDraw:
			situation = Situation.Draw;
			break;
		case GameEvent.GameEventType.DistanceOff:
			situation = Situation.Off;
			break;
		}
	}

	public bool IsDistanceOk() {
		GameObject player1 = GameObjectPool.GetInstance().Find("player1");
		GameObject player2 = GameObjectPool.GetInstance().Find("player2");
		if (player1 == null || player2 == null) {
			return true;
		}
		return Vector3.Distance(player1.transform.position, player2.transform.position) <= OK_DISTANCE;
	}

	void Update() {
		if (!isEnable || situation == Situation.Off) {
			return;
		}
		BoxerMovement movement1 = GameObjectPool.GetInstance().FindComponent<BoxerMovement>("player1");
		BoxerMovement movement2 = GameObjectPool.GetInstance().FindComponent<BoxerMovement>("player2");
		if (movement1 == null || movement2 == null) {
			return;
		}
		Vector3 between = movement2.transform.position - movement1.transform.position;
		between.y = 0f;
		float distance = between.magnitude;
		Vector3 toward2 = distance > 0f ? between / distance : Vector3.zero;
		float step = SHIRK_STEP * Time.deltaTime;
		switch (situation) {
		case Situation.Player1:
			if (distance < FAR_DISTANCE) {
				movement1.Move(-toward2 * step);
			} else {
				movement1.Idle();
				situation = Situation.Draw;
			}
			break;
		case Situation.Player2:
			if (distance < FAR_DISTANCE) {
				movement2.Move(toward2 * step);
			} else {
				movement2.Idle();
				situation = Situation.Draw;
			}
			break;
		case Situation.Draw:
			if (distance > OK_DISTANCE) {
				movement1.Move(toward2 * step * 0.5f);
				movement2.Move(-toward2 * step * 0.5f);
			} else {
				movement1.Idle();
				movement2.Idle();
			}
			break;
		}
	}
}
