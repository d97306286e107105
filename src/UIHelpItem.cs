/*
 * Gallery entry whose icon shrinks as it moves away from the centre. Awake records the icon's
 * starting UIStretch size, and Init binds its UIAnchor to the gallery's camera and object. Refresh
 * turns the current anchor offset into a scale factor applied to the recorded size.
 */
using Jalrinor.Components;
using UnityEngine;

public class UIHelpItem : AbsUIGalleryItem {
 
  protected float scale ;

  public GameObject icon ;
  public UIStretchScale iconScale; 

  public UIAnchor iconAnchor ;

  public virtual void Awake() {

    iconScale = new UIStretchScale();
    iconScale.uiStretch = icon.Get<UIStretch>() ;
    iconScale.origSize = iconScale.uiStretch.relativeSize ;
  }
  
  public override void Init(AbsUIGallery uiGallery)  {
    iconAnchor = icon.Get<UIAnchor>() ;
    iconAnchor.uiCamera = uiGallery.uiAnchor.uiCamera;
    iconAnchor.container = uiGallery.gameObject  ;
  }

  public override void Refresh () {
    // The scale falls linearly with horizontal offset. For example, x = 0.3 gives 0.7, turning a
    // recorded size of (0.5, 0.5) into (0.35, 0.35). At |x| = 1 the size reaches zero.
    scale = 1 - Mathf.Abs(RelativePosition.x);
    iconScale.Scale(scale);
  }

  public override Vector2 RelativePosition {
    get {
      return iconAnchor.relativeOffset ;
    }
    set {
      iconAnchor.relativeOffset = value;
    }
  }
  
  public override Vector2 RelativeSize {
    get {
      return iconScale.origSize ;
    }
    set {
      // This changes only the recorded size; it takes effect at the next Refresh.
      iconScale.origSize = value;
    }
  }
  

  public class UIStretchScale
  {
    public Vector2 origSize ;
    public UIStretch uiStretch ;
    
    public void Scale (float scale ) {
      uiStretch.relativeSize = origSize * scale ;
    }
  }


}
