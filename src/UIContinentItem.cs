/*
 * Gallery entry whose icon is placed by a UIAnchor and sized by a UIStretch. Awake records the
 * icon's starting relative size, and Init ties the anchor to the gallery's camera and object.
 * RelativePosition and RelativeSize read and write the anchor offset and the recorded size.
 * Refresh leaves the icon size unchanged as the item moves.
 */
using Jalrinor.Components;
using UnityEngine;

public class UIContinentItem : AbsUIGalleryItem {
 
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
    // This changes only the recorded size; the UIStretch keeps its old size until Scale is called.
    set {
      iconScale.origSize = value;
    }
  }
  

  public class UIStretchScale
  {
    public Vector2 origSize ;
    public UIStretch uiStretch ;
    
    /// <summary>
    /// Scale always multiplies the recorded size, not the current one, so repeated calls do not
    /// compound.
    /// </summary>
    public void Scale (float scale ) {
      uiStretch.relativeSize = origSize * scale ;
    }
  }


}
