using UnityEngine;
using Jalrinor.UI;

/// <summary>
/// The human boxer: a tap on the left or right half jabs with that hand, a slide right or left
/// hooks with the other hand, a slide up uppercuts with the hand of the half it started on.
/// The fight panel's arrows dodge, holding the guard button blocks, the clinch button clinches
/// and the lit rage icon throws the rage punch.
/// It also reports the boxer's health, stamina, clinch and block changes as game events.
/// </summary>
public class InputBoxerController : BoxerController {

	public enum DragDirection {
		Left,
		Right,
		Up,
		UpLeft,
		UpRight,
		Down
	}

	/// <summary>
	/// A slide mostly sideways is Left/Right; upward ones are Up within about 30 degrees of
	/// vertical, UpLeft/UpRight otherwise.
	/// </summary>
	public static DragDirection GetDragDirection(Vector2 deltaMove) {
		float x = deltaMove.x;
		float y = deltaMove.y;
		if (y <= 0f || Mathf.Abs(x) > y * 2f) {
			if (Mathf.Abs(x) >= Mathf.Abs(y)) {
				return x < 0f ? DragDirection.Left : DragDirection.Right;
			}
			return DragDirection.Down;
		}
		if (Mathf.Abs(x) < y * 0.58f) {
			return DragDirection.Up;
		}
		return x < 0f ? DragDirection.UpLeft : DragDirection.UpRight;
	}

	public override void Start() {
		base.Start();
		UIActionHandler.GetInstance().onHandleAction += OnHandleAction;
		UIActionHandler.GetInstance().onPressed += OnPressed;
	}

	public override void OnDestroy() {
		base.OnDestroy();
		UIActionHandler.GetInstance().onHandleAction -= OnHandleAction;
		UIActionHandler.GetInstance().onPressed -= OnPressed;
	}

	void Update() {
		UpdateInfo();
	}

	private bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent) {
		switch (uiEvent.name) {
		case "dodge01":
			DodgeLeft();
			return true;
		case "dodge02":
			DodgeRight();
			return true;
		case "clinch":
			Clinch();
			return true;
		case "ragefire01":
			GameEvent.Post(GameEvent.GameEventType.PlayerRagePunchStart, BoxingGameInfo.GetInstance().playerIndex);
			return true;
		}
		return false;
	}

	private void OnPressed(GameObject button, bool pressed) {
		if (button.name == "inv_dodge02") {
			if (pressed) {
				Block();
			} else {
				BlockCancel();
			}
		}
	}

	// As the AI's clinch does for the opponent, the player's starts the tap mini-game.
	public override void Clinch() {
		base.Clinch();
		GameEvent.Post(GameEvent.GameEventType.PlayerClinch);
	}

	public override void OnBoxerEvent(BoxerInfo.BoxerEvent boxerEvent) {
		base.OnBoxerEvent(boxerEvent);
		switch (boxerEvent) {
		case BoxerInfo.BoxerEvent.ClinchReady:
			GameEvent.Post(GameEvent.GameEventType.ClinchReady, playerIndex);
			break;
		case BoxerInfo.BoxerEvent.ClinchUnready:
			GameEvent.Post(GameEvent.GameEventType.ClinchUnready, playerIndex);
			break;
		case BoxerInfo.BoxerEvent.HealthLow:
			GameEvent.Post(GameEvent.GameEventType.PlayerHealthLow, playerIndex);
			break;
		case BoxerInfo.BoxerEvent.HealthNormal:
			GameEvent.Post(GameEvent.GameEventType.PlayerHealthNormal, playerIndex);
			break;
		case BoxerInfo.BoxerEvent.StaminaLow:
			GameEvent.Post(GameEvent.GameEventType.PlayerStaminaLow, playerIndex);
			break;
		case BoxerInfo.BoxerEvent.StaminaNormal:
			GameEvent.Post(GameEvent.GameEventType.PlayerStaminaNormal, playerIndex);
			break;
		}
	}

	public override void Block() {
		base.Block();
		GameEvent.Post(GameEvent.GameEventType.PlayerBlock, playerIndex);
	}

	public override void BlockCancel() {
		base.BlockCancel();
		GameEvent.Post(GameEvent.GameEventType.PlayerNormal, playerIndex);
	}

	void OnTap(TapGesture gesture) {
		if (CameraHelper.GetInstance().HitUi(gesture.Position)) {
			return;
		}
		DoStrategy(ScreenHelper.IsLeft(gesture.Position) ? BoxerUtils.Strategy.attack_jab_left : BoxerUtils.Strategy.attack_jab_right);
	}

	void OnDrag(DragGesture gesture) {
		if (CameraHelper.GetInstance().HitUi(gesture.Position)) {
			return;
		}
		switch (GetDragDirection(gesture.DeltaMove)) {
		case DragDirection.Left:
			DoStrategy(BoxerUtils.Strategy.attack_hook_right);
			break;
		case DragDirection.Right:
			DoStrategy(BoxerUtils.Strategy.attack_hook_left);
			break;
		case DragDirection.Up:
		case DragDirection.UpLeft:
		case DragDirection.UpRight:
			DoStrategy(ScreenHelper.IsLeft(gesture.StartPosition) ? BoxerUtils.Strategy.attack_uppercut_left : BoxerUtils.Strategy.attack_uppercut_right);
			break;
		}
	}
}
