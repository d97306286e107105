using UnityEngine;
using Jalrinor.Cs;

/// <summary>
/// Plays UI effects on objects. Each call runs its own copy of the effect, since effects keep their
/// target and callback in fields. BEGIN and END are reported even when the effect or the target
/// is missing, so flows waiting on END go on.
/// </summary>
public class UICommander : SingletonScript<UICommander> {

	public delegate void OnState(UICommandState state);

	public void Execute(string goName, AbsUICommand command) {
		Execute(goName, command, null);
	}

	public void Execute(string goName, AbsUICommand command, OnState onState) {
		Execute(GameObjectPool.GetInstance().Find(goName), command, onState);
	}

	public void Execute(GameObject go, AbsUICommand command, OnState onState) {
		if(command == null || go == null) {
			if(onState != null) {
				onState(UICommandState.BEGIN);
				onState(UICommandState.END);
			}
			return;
		}
		AbsUICommand copy = (AbsUICommand)Instantiate(command);
		copy.go = go;
		copy.onState = (state) => {
			if(state == UICommandState.END) {
				Destroy(copy.gameObject);
			}
			if(onState != null) {
				onState(state);
			}
		};
		copy.Execute(this);
	}
}
