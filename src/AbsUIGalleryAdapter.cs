/*
 * List adapter that hands views to an AbsUIGallery: each reset view's AbsUIGalleryItem is added to
 * the gallery, and Next and Last move CurrentIndex by one, scroll the gallery there and return
 * that item. A full Reset also enables the panel half a second later through a coroutine.
 */
using UnityEngine;
using System.Collections;
using Jalrinor.UI;

public abstract class AbsUIGalleryAdapter<T> : AbsListAdapter<T> {

	public Camera uiCamera;
	public AbsUIGallery uiGallery;
	public UIPanel panel;
	
	/// <summary>
	/// true takes the overridden Reset below, which schedules the panel enable; false runs only the
	/// base reset and leaves the panel as it is.
	/// </summary>
	public virtual void Reset(bool show) {
		if(show) {
			this.Reset();
		} else {
			base.Reset();
		}
	}
	
	public override void Reset() {
		base.Reset();
		StartCoroutine(this.EnablePanel());
	}
	
	IEnumerator EnablePanel() {
		yield return new WaitForSeconds(0.5f);
		if(panel) {
			panel.enabled = true;
		}
	}
	
	/// <summary>
	/// The index is ignored; the gallery item is read from the view itself.
	/// </summary>
	public override void ResetView(int index, GameObject view) {
		uiGallery.Add(view.GetComponent<AbsUIGalleryItem>());
	}
	
	public override Transform GetTransform() {
		return uiGallery.transform;
	}
	
	public override T Next() {
		CurrentIndex ++;
		uiGallery.ScrollTo(CurrentIndex);
		return GetItem(CurrentIndex);
	}
	
	public override T Last() {
		CurrentIndex --;
		uiGallery.ScrollTo(CurrentIndex);
		return GetItem(CurrentIndex);
	}
	
	/// <summary>
	/// Each helper uses GetComponentsInChildren, which includes the view itself but by default
	/// skips inactive objects.
	/// </summary>
	public void SetChildCamera(GameObject view, Camera uiCamera) {
		SetChildAnchor(view, uiCamera);
		SetChildStretch(view, uiCamera);
		SetChildStretcher(view, uiCamera);
	}
	
	public void SetChildAnchor(GameObject view, Camera uiCamera) {
		UIAnchor[] components = view.GetComponentsInChildren<UIAnchor>();
		foreach(UIAnchor component in components) {
			component.uiCamera = uiCamera;
		}
	}
	
	public void SetChildStretch(GameObject view, Camera uiCamera) {
		UIStretch[] components = view.GetComponentsInChildren<UIStretch>();
		foreach(UIStretch component in components) {
			component.uiCamera = uiCamera;
		}
	}
	
	public void SetChildStretcher(GameObject view, Camera uiCamera) {
		UIStretcher[] components = view.GetComponentsInChildren<UIStretcher>();
		foreach(UIStretcher component in components) {
			component.uiCamera = uiCamera;
		}
	}
}
