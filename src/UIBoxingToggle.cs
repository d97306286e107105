/*
 * Two-state toggle: it shows state1 when state is true and state2 otherwise, colors the matching
 * labels, and raises onStateChange on each set.
 */
using UnityEngine;

public class UIBoxingToggle : MonoBehaviour {
	
    public delegate void OnStateChange(UIBoxingToggle toggle);
    
    public event OnStateChange onStateChange;

    public GameObject state1;
	public GameObject state2;
	
	public UILabel state1Text;
	public UILabel state2Text;
	
	protected Color activeColor = Color.white;
	protected Color inactiveColor = Color.black;
	
	public bool state = true;
	
	/// <summary>
	/// Refreshes and notifies even when the new state equals the old one.
	/// </summary>
	public void SetState(bool state) {
		this.state = state;
		
		Refresh();
		if(onStateChange != null) {
			onStateChange(this);
		}
	}
	
	public void Toggle() {
		SetState(!state);
	}
	
	public virtual void Refresh() {
		if(state1Text != null) state1Text.color = state ? activeColor : inactiveColor;
		if(state2Text != null) state2Text.color = !state ? activeColor : inactiveColor;
		
		// state1 and state2 must be assigned, while the labels are optional.
		state1.SetActiveRecursively(state);
		state2.SetActiveRecursively(!state);
	}
}
