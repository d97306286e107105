using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A scene's screen flow: full screens (dominators) replace each other with Usurp and come back
/// with Suppress; popups (ministers) come and go with Assist and Retire.
/// </summary>
public abstract class AbsUIEpic : MonoBehaviour {

	public AbsUIDominator potentate;

	private Dictionary<string, AbsUIDominator> oppositions = new Dictionary<string, AbsUIDominator>();

	private Dictionary<string, AbsUIMinister> ministers = new Dictionary<string, AbsUIMinister>();

	public abstract AbsUIDominator GenOriginator();

	public abstract Dictionary<string, AbsUIDominator> GenOppositions();

	public abstract Dictionary<string, AbsUIMinister> GenMinisters();

	/// <summary>
	/// Builds the registries and shows the first screen. In Start, as subclasses hide Awake.
	/// </summary>
	protected virtual void Start() {
		oppositions = GenOppositions();
		ministers = GenMinisters();
		AbsUIDominator originator = GenOriginator();
		if(originator != null) {
			originator.Usurp(this, null, null);
			potentate = originator;
		}
	}

	public AbsUIDominator FindDominator(string name) {
		AbsUIDominator dominator;
		oppositions.TryGetValue(name, out dominator);
		return dominator;
	}

	private AbsUIMinister FindMinister(string name) {
		AbsUIMinister m;
		ministers.TryGetValue(name, out m);
		return m;
	}

	public void Usurp(string name) {
		AbsUIDominator usurper = FindDominator(name);
		AbsUIDominator usurped = potentate;
		if(usurper == null || usurper == usurped) {
			return;
		}
		if(usurped != null) {
			usurper.Predecessor = usurped;
			usurped.Usurped(this, usurper, null);
		}
		usurper.Usurp(this, usurped, null);
		potentate = usurper;
	}

	/// <summary>
	/// Back to the current screen's predecessor; nothing happens on a first screen.
	/// </summary>
	public void Suppress() {
		AbsUIDominator suppressed = potentate;
		AbsUIDominator suppresser = suppressed == null ? null : suppressed.Predecessor;
		if(suppresser == null) {
			return;
		}
		suppressed.Suppressed(this, suppresser, null);
		suppresser.Suppress(this, suppressed, null);
		potentate = suppresser;
	}

	/// <summary>
	/// Back through the predecessors until the named screen is the current one.
	/// </summary>
	public void Suppress(string name) {
		// Bounded, as predecessors may form a loop.
		for(int i = 0; i < oppositions.Count && potentate != null && potentate.Name != name && potentate.Predecessor != null; i++) {
			Suppress();
		}
	}

	public void Assist(string name) {
		Assist(name, null);
	}

	public void Assist(string name, object info) {
		AbsUIMinister m = FindMinister(name);
		if(m == null) {
			return;
		}
		m.Assist(this, potentate, info);
		if(potentate != null) {
			potentate.Assist(this, m, info);
			potentate.minister = m;
		}
	}

	public void Retire(string name) {
		Retire(name, null);
	}

	/// <summary>
	/// Retires the named popup even when it is not the latest one or not shown.
	/// </summary>
	public void Retire(string name, object info) {
		AbsUIMinister m = FindMinister(name);
		if(m == null) {
			return;
		}
		m.Retire(this, potentate, info);
		if(potentate != null) {
			potentate.Retire(this, m, info);
			if(potentate.minister == m) {
				potentate.minister = null;
			}
		}
	}
}
