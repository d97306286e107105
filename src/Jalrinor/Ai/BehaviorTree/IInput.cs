namespace Jalrinor.Ai.BehaviorTree {

	/// <summary>
	/// What a behaviour tree reads when it is ticked.
	/// </summary>
	public interface IInput {
	}
}
