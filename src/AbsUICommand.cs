using UnityEngine;

/// <summary>
/// A UI effect applied to the object go; it reports BEGIN and END through onState.
/// </summary>
public abstract class AbsUICommand : MonoBehaviour {

	public GameObject go;

	public UICommander.OnState onState;

	public abstract void Execute(UICommander uiCommander);

	protected void OnState(UICommander.OnState onState, UICommandState state) {
		if(onState != null) {
			onState(state);
		}
	}

	/// <summary>
	/// Called by effects when they have ended; the commander learns the end from END already.
	/// </summary>
	protected void OnExecuteEnd(UICommander uiCommander) {
	}
}
