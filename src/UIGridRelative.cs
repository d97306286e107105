/*
 * Lays out the children of this object in a grid whose cell size is a fraction of the screen, so
 * spacing follows the resolution. Reposition walks the children in sibling order, or by name when
 * sorted is set. While hideInactive is set it skips inactive children. It places each one through
 * SetPosition and wraps to a new line after maxPerLine items. Calls made before Start are deferred
 * through repositionNow, which Update picks up. Each layout ends by refreshing the scroll bars of
 * any UIScrollView above the grid.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[ExecuteInEditMode, AddComponentMenu("NGUI/Interaction/Grid Relative")]
public class UIGridRelative : UIWidgetContainer
{
    public bool hideInactive = true;
    public Arrangement arrangement;
    public int maxPerLine = 0;
    public bool repositionNow = false;
    public bool sorted = false;
    private bool mStarted = false;
    /// <summary>
    /// Cell size as fractions of Screen.width and Screen.height. It is read on every SetPosition,
    /// so a layout uses the screen size at the moment it runs.
    /// </summary>
    public Vector2 relativeCellSize;

    private float cellWidth {
        get {
          return Screen.width * relativeCellSize.x;
        }
    }

    private float cellHeight {
      get {
        return Screen.height * relativeCellSize.y;
      }
    }

    /// <summary>
    /// Horizontal fills along x and steps down one row per line; Vertical swaps the two roles. With
    /// an 800x480 screen and relativeCellSize (0.25, 0.5), cells are 200 by 240, so in Horizontal
    /// the slot x=2, y=1 lands at (400, -240). The existing z is kept.
    /// </summary>
    private void SetPosition (Transform t , int x , int y) {
      float z = t.localPosition.z;
      t.localPosition = (arrangement == Arrangement.Horizontal) ?
          new Vector3(cellWidth * x, -cellHeight * y, z) :
          new Vector3(cellWidth * y, -cellHeight * x, z);
    }

    public void Reposition()
    {
        // Before Start the layout is only flagged; Start then runs it once the component is ready.
        if (!this.mStarted)
        {
            this.repositionNow = true;
        }
        else
        {
            int count;
            int index;
            Transform parent = base.transform;
            int x = 0;
            int y = 0;
            if (this.sorted)
            {
                List<Transform> list = new List<Transform>();
                // The implicit bool of a Unity object drops destroyed children before sorting.
                for (int i = 0; i < parent.childCount; i++)
                {
                    Transform child = parent.GetChild(i);
                    if ((child) && ((!this.hideInactive) || (NGUITools.GetActive(child.gameObject))))
                    {
                        list.Add(child);
                    }
                }
               
                // string.Compare compares names character by character, so "item10" sorts before
                // "item2".
                list.Sort(new Comparison<Transform>(SortByName));
                for (index = 0, count = list.Count; index < count; index++)
                {
                    Transform t = list[index];
                    if ((NGUITools.GetActive(t.gameObject)!= false) || (this.hideInactive == false) )
                    {
                        this.SetPosition(t , x , y);
                        x++;

                        // With maxPerLine at 0 or below, x never wraps and every item stays on one
                        // line.
                        if ((this.maxPerLine > 0) && (x >= this.maxPerLine))
                        {
                            x = 0;
                            y++;
                        }
                    }
                }
            }
            else
            {
                // Unsorted layouts follow sibling order.
                for (index = 0; index < parent.childCount; index++)
                {
                    Transform child = parent.GetChild(index);
                    if (((NGUITools.GetActive(child.gameObject)) != false) || (this.hideInactive == false))
                    {
                        this.SetPosition(child, x, y);
                        x++;

                        if ((this.maxPerLine > 0) && (x >= this.maxPerLine))
                        {
                            x = 0;
                            y++;
                        }
                    }
                }
            }
            // Lets an enclosing scroll view re-measure its content after the children have moved.
            UIScrollView view = NGUITools.FindInParents<UIScrollView>(base.gameObject);
            if (view != null)
            {
                view.UpdateScrollbars(true);
            }
        }
    }

    public static int SortByName(Transform a, Transform b)
    {
        return string.Compare(a.name, b.name);
    }

    private void Start()
    {
        this.mStarted = true;
        this.Reposition();
    }

    private void Update()
    {
        // The flag is cleared before laying out, so one request gives exactly one layout.
        if (this.repositionNow)
        {
            this.repositionNow = false;
            this.Reposition();
        }
    }


    public enum Arrangement
    {
        Horizontal,
        Vertical
    }
}
