/// <summary>
/// A full screen of an AbsUIEpic. One screen at a time is the potentate; it may have one minister
/// (popup) on top.
/// </summary>
public abstract class AbsUIDominator {

	public AbsUIMinister minister;

	public abstract string KeyName();

	public string Name {
		get {
			return KeyName();
		}
	}

	/// <summary>
	/// The screen that Suppress returns to.
	/// </summary>
	public virtual AbsUIDominator Predecessor { get; set; }

	public virtual void Usurp(AbsUIEpic epic, AbsUIDominator usurped, object info) {
	}

	public virtual void Usurped(AbsUIEpic epic, AbsUIDominator usurper, object info) {
	}

	public virtual void Suppress(AbsUIEpic epic, AbsUIDominator suppressed, object info) {
	}

	public virtual void Suppressed(AbsUIEpic epic, AbsUIDominator suppresser, object info) {
	}

	public virtual void Assist(AbsUIEpic epic, AbsUIMinister minister, object info) {
	}

	public virtual void Retire(AbsUIEpic epic, AbsUIMinister minister, object info) {
	}
}
