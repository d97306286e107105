/*
 * Keeps one indicator item per page of the attached IUIPage. On Refresh it creates items from a
 * prefab and destroys any extras, then spaces them in a centred row and enlarges the current
 * page's item. SetPage must run before Refresh, since Refresh reads the page count.
 */
using Jalrinor.Components;
using Jalrinor.Res;
using System.Collections.Generic;
using Jalrinor.UI;
using UnityEngine;

public class UIIndicator : MonoBehaviour , IUIIndicator {

  public Camera uiCamera;
  public IUIPage uiPage ;

  public List<UIIndicatorItem> items ;

  public void SetPage(IUIPage page) {
    uiPage = page ;
    uiPage.SetIndicator(this);
  }

  public IUIPage GetPage () {
    return uiPage ;
  }

  public void Refresh() {

    while(items.Count < uiPage.PageCount()) {
      AddItem (NewItem());
    }

    // Walks backwards so that RemoveAt does not shift items still to be visited.
    for(int i=items.Count-1 ; i>= 0 ; i--) {
      if(i< uiPage.PageCount()) {
        // The indicator is set first because the item's Refresh reads its camera and object.
        items[i].indicator = this ;
        items[i].Refresh();
        // Centres the row. With 3 pages the offsets are -1, 0 and 1; with 2 pages they are -0.5
        // and 0.5.
        items[i].Offset(i - (uiPage.PageCount()-1)/2.0f);


        // This runs after Offset, which resets the size that Current then enlarges.
        if(i  == uiPage.CurrentPage()) {
          items[i].Current();
        }
      }else {
        Destroy(items[i].gameObject);
        items.RemoveAt(i);
      }
    }
  }

  private void AddItem(UIIndicatorItem item) {

    items.Add(item);
  }

  UIIndicatorItem NewItem() {
    // The new item is given this layer, parented here and set to unit scale so it renders with the
    // indicator.
    GameObject r = ResManager.Instantiate<GameObject>("Prefabs/UI/indicator_item");
    r.layer = this.gameObject.layer;

    r.transform.parent = this.transform;
    r.transform.localScale = Vector3.one;
    return r.GetComponent<UIIndicatorItem>();
  }

 
}
