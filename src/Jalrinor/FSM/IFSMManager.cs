namespace Jalrinor.FSM {

	/// <summary>
	/// What a state knows of the machine that runs it.
	/// </summary>
	public interface IFSMManager {
	}
}
