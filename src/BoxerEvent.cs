using Jalrinor.Events;

/// <summary>
/// A boxer's move as it goes: launched (also spelled PREPARE and Started by the listeners), then
/// landed before and after the damage is taken.
/// </summary>
public class BoxerEvent : IEvent {

	public enum State {
		Launch,
		PREPARE = Launch,
		Started = Launch,
		LandedPre,
		LandedPost
	}

	public BoxerController aggressor;
	public BoxerController defender;
	public BoxerUtils.Strategy strategy;
	public State state;

	public static void Post(BoxerController aggressor, BoxerController defender, BoxerUtils.Strategy strategy, State state) {
		BoxerEvent boxerEvent = new BoxerEvent();
		boxerEvent.aggressor = aggressor;
		boxerEvent.defender = defender;
		boxerEvent.strategy = strategy;
		boxerEvent.state = state;
		EventManager.GetInstance().Post<BoxerEvent>(boxerEvent);
	}
}
