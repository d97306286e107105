/// <summary>
/// A popup shown over the current full screen of an AbsUIEpic.
/// </summary>
public abstract class AbsUIMinister {

	public abstract string KeyName();

	public string Name {
		get {
			return KeyName();
		}
	}

	public virtual void Assist(AbsUIEpic epic, AbsUIDominator dominator, object info) {
	}

	public virtual void Retire(AbsUIEpic epic, AbsUIDominator dominator, object info) {
	}
}
