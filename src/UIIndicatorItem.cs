/*
 * One dot of a UIIndicator, placed and sized by its UIAnchor and UIStretch relative to the
 * indicator object.
 */
using UnityEngine;

public class UIIndicatorItem : MonoBehaviour {
  

  public UIIndicator indicator ; 
  
  UIAnchor anchor ;
  UIStretch stretch ; 


  public void Refresh () {
    // The components are looked up and bound once; indicator must be set before the first call.
    if(anchor == null || stretch == null ){
      anchor = GetComponent<UIAnchor>();
      stretch = GetComponent<UIStretch>();
      
      anchor.uiCamera = indicator.uiCamera;
      stretch.uiCamera = indicator.uiCamera;
      
      anchor.container = indicator.gameObject ;
      stretch.container = indicator.gameObject ;
    }
  }
  

	public void Offset(float offsetIndex) {
		// An offset of 0 puts the dot at the container centre (0.5), and each unit moves it one
		// container width. The normal size is 0.8, and Current raises it to 1.2.
		anchor.relativeOffset = new Vector2(0.5f + offsetIndex , 0.5f);
		stretch.relativeSize = new Vector2(0.8f,0.8f);
	}
	
	public void Current() {
		stretch.relativeSize = new Vector2(1.2f,1.2f);
	}
}
