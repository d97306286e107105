/*
 * Generic base for list adapters drawn into an NGUI UITable inside a UIScrollView. Reset rebuilds
 * the items through the AbsListAdapter base and then starts a coroutine. The coroutine waits one
 * frame before repositioning the table and another frame before clamping the scroll view and
 * enabling it. Helper methods find child components by path and point every anchor and stretch
 * component in a row at a given camera.
 */
using System.Collections;
using UnityEngine;
using Jalrinor.Boxing.Achievements;
using Jalrinor.UI;
using Object = UnityEngine.Object;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

public abstract class UIGridAdapter<T> : AbsListAdapter<T>
{
    public UIScrollView uiPanel;
    public UITable uiTable;
    public Camera uiCamera;

    /// <summary>
    /// Reset(false) rebuilds the items through the base only, without the relayout coroutine.
    /// </summary>
    public virtual void Reset(bool show)
    {
        if (show)
        {
            Reset();
        }
        else
        {
            base.Reset();
        }
    }
    
    public override void Reset()
    {
        base.Reset();
        StartCoroutine(ResetContainer());
    }

    protected IEnumerator ResetContainer()
    {
        // Each yield waits one frame. The table is repositioned before the scroll view is clamped,
        // because the clamp works from the bounds of the positioned rows.
        yield return 0;
        if (uiTable != null)
        {
            uiTable.Reposition();
        }

        yield return 0;
        if (uiPanel != null)
        {
            uiPanel.RestrictWithinBounds(true);
            // The panel and the scroll view are enabled only after the clamp, once the layout has
            // settled.
            uiPanel.GetComponent<UIPanel>().enabled = true;
            uiPanel.enabled = true;
        }
    }

    public override Transform GetTransform()
    {
        return uiTable.transform;
    }

    public U GetChild<U>(GameObject view, string path) where U : Component
    {
        // Transform.Find returns null for a missing path, so GetComponent then throws a
        // NullReferenceException instead of returning null.
        return view.transform.Find(path).GetComponent<U>();
    }

    public void SetChildCamera(GameObject view, Camera uiCamera)
    {
        // All three kinds of layout component in the row, including nested children, are given the
        // same camera.
        SetChildAnchor(view, uiCamera);
        SetChildStretch(view, uiCamera);
        SetChildStretcher(view, uiCamera);
    }

    public void SetChildAnchor(GameObject view, Camera uiCamera)
    {
        foreach (UIAnchor a in view.GetComponentsInChildren<UIAnchor>())
        {
            a.uiCamera = uiCamera;
        }
    }

    public void SetChildStretch(GameObject view, Camera uiCamera)
    {
        foreach (UIStretch a in view.GetComponentsInChildren<UIStretch>())
        {
            a.uiCamera = uiCamera;
        }
    }

    public void SetChildStretcher(GameObject view, Camera uiCamera)
    {
        foreach (UIStretcher a in view.GetComponentsInChildren<UIStretcher>())
        {
            a.uiCamera = uiCamera;
        }
    }
}
