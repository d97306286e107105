/*
 * Lays out a horizontally paged, wrap-around carousel of AbsUIGalleryItem children and animates it
 * in response to drag and press input. Every movement ends in ScrollBy, which applies scrollScale,
 * wraps scrollPosition into the strip length given by EdgeX, derives currentIndex and repositions
 * each item around the visible window. Update calls ScrollBy every frame through a zero-length
 * ScrollTo. Page snapping goes through ScrollTo(int), which restarts the ScrollByC coroutine to
 * ease toward the target and raises onPageChange. uiPanel must be assigned before Awake, and
 * galleryItems must be filled before the first Update, when InitItems runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Components;
using Jalrinor.Maths;
using Jalrinor.UI;

public class AbsUIGallery : MonoBehaviour, IUIPage, IUIScroller
{
    /// <summary>
    /// Refreshed at the end of every ScrollBy call whenever it is set.
    /// </summary>
    public IUIIndicator indicator;
    /// <summary>
    /// Scroll offset in the pixel units of Width() and Height(). It starts at -1 on x, so at the
    /// default scale the first Update's OnDrag(-1, 0) brings it back to 0.
    /// </summary>
    public Vector2 scrollPosition = new Vector2(-1f, 0f);
    /// <summary>
    /// Multiplies every delta in ScrollBy. ScrollTo and Goto divide by it first, so the final move
    /// still equals the requested distance; a zero component is divided as 1 there.
    /// </summary>
    public Vector3 scrollScale = Vector3.one;
    /// <summary>
    /// Per-second rate for ScrollByC's Lerp; higher values close the remaining distance faster.
    /// </summary>
    public Vector3 scrollSpeed = Vector3.one;
    public bool loop = true;
    /// <summary>
    /// Spacing between neighbouring items. Multiplied by Width() or Height() it gives the pixel
    /// distance per page; on its own it spaces items in screen fractions inside ScrollBy.
    /// </summary>
    public Vector3 itemGap = new Vector3(1f, 0f, 0f);
    public UIPanel uiPanel;
    public UIAnchor uiAnchor;
    public UIStretch uiStretch;
    public int currentIndex;
    /// <summary>
    /// Offsets sampled at evenly spaced slots centred on the view; Offset blends between them for
    /// each item's position.
    /// </summary>
    public List<Vector3> displayOffset;
    public List<AbsUIGalleryItem> galleryItems;

    /// <summary>
    /// Scratch value reused for each item inside ScrollBy.
    /// </summary>
    protected Vector3 position;

    /// <summary>
    /// Scaled scroll distance accumulated since the last press. OnPress reads it on release to pick
    /// the swipe direction; it is zeroed on press and when ScrollByC finishes.
    /// </summary>
    public Vector2 pressPosition;
    /// <summary>
    /// currentIndex captured at press time, used as the base for the neighbouring page on release.
    /// </summary>
    public int pressIndex;

    /// <summary>
    /// Makes item setup run once, on the first Update instead of in Awake.
    /// </summary>
    private bool first = true;

    #region Unity

    private void Awake()
    {
        InitPanel();
    }

    private void Update()
    {
        // Items are laid out on the first frame, after every Awake has run. The drag of -1 then
        // runs a first ScrollBy, which positions them.
        if (first)
        {
            first = false;

            InitItems();

            OnDrag(new Vector2(-1, 0));
        }

        // A zero-length ScrollTo every frame re-runs ScrollBy, so items are repositioned and the
        // indicator refreshed even without input.
        ScrollTo(scrollPosition);
    }

    #endregion

    #region initialization

    /// <summary>
    /// Copies camera, container, side, offset, style and size from uiPanel's UIAnchor and UIStretch
    /// onto this object's own pair, so the gallery covers the panel's screen area. Width() and
    /// Height() later read the copied relativeSize. The box collider is reset to a unit cube at the
    /// origin.
    /// </summary>
    private void InitPanel()
    {
        BoxCollider boxCollider = ComponentHelper.Get<BoxCollider>(gameObject);
        boxCollider.size = Vector3.one;
        boxCollider.center = Vector3.zero;

        UIAnchor originUiAnchor = ComponentHelper.Get<UIAnchor>(uiPanel.gameObject);
        UIStretch originUiStretch = ComponentHelper.Get<UIStretch>(uiPanel.gameObject);

        uiAnchor = ComponentHelper.Get<UIAnchor>(gameObject);
        uiStretch = ComponentHelper.Get<UIStretch>(gameObject);

        uiAnchor.uiCamera = originUiAnchor.uiCamera;
        uiStretch.uiCamera = originUiStretch.uiCamera;

        uiAnchor.container = originUiAnchor.container;
        uiStretch.container = originUiStretch.container;

        uiAnchor.side = originUiAnchor.side;
        uiAnchor.relativeOffset = originUiAnchor.relativeOffset;

        uiStretch.style = originUiStretch.style;
        uiStretch.relativeSize = originUiStretch.relativeSize;
    }

    /// <summary>
    /// Places item i at i gaps, except the last item, which goes one gap before the first so the
    /// strip already wraps. For example, 4 items with itemGap.x 1 sit at 0, 1, 2 and -1. uiGallery
    /// is set before Init, and Refresh runs after the position is set.
    /// </summary>
    public void InitItems()
    {
        for (int i = 0; i < galleryItems.Count; i++)
        {
            AbsUIGalleryItem item = galleryItems[i];
            item.uiGallery = this;

            float x = i * itemGap.x;
            float y = i * itemGap.y;
            if (i == (galleryItems.Count - 1))
            {
                x = -1 * itemGap.x;
                y = -1 * itemGap.y;
            }
            item.Init(this);
            item.RelativePosition = new Vector2(x, y);
            item.Refresh();
        }
    }

    /// <summary>
    /// Creates the list on first use and ignores an item already in it; nothing is laid out until
    /// InitItems or ScrollBy runs.
    /// </summary>
    public void Add(AbsUIGalleryItem item)
    {
        if (galleryItems == null)
        {
            galleryItems = new List<AbsUIGalleryItem>();
        }

        if (!galleryItems.Contains(item))
        {
            galleryItems.Add(item);
        }
    }

    #endregion

    #region IUIScroller

    /// <summary>
    /// On press, this clears the accumulated drag, records the current page and stops any easing.
    /// On release, a drag beyond a tenth of one page picks a neighbouring page; otherwise the view
    /// snaps to the nearest page. For example, with Width() 400 and itemGap.x 1 the threshold is
    /// 40.
    /// </summary>
    public void OnPress(bool pressed)
    {
        if (!pressed)
        {
            if (pressPosition.x < -(itemGap.x * Width() * 0.1f))
            {
                // move next
                Vector2 position = scrollPosition;
                // Within the last half page of the strip the position is treated as negative, so
                // round counts from the start.
                position.x = scrollPosition.x > (EdgeX() - (0.5f * itemGap.x * Width())) ? scrollPosition.x - EdgeX() : scrollPosition.x;
                position.y = scrollPosition.y > (EdgeY() - (0.5f * itemGap.y * Height())) ? scrollPosition.y - EdgeY() : scrollPosition.y;
                int round = (int)((position.x / ((itemGap.x * Width()))) + 0.5f);
                int offset = ((pressIndex - 1) >= 0) ? pressIndex - 1 : ((pressIndex - 1) + galleryItems.Count);
                // Takes the lower of the rounded page and the page before pressIndex; when
                // pressIndex is 0 it asks ScrollTo for -1.
                ScrollTo(((pressIndex - 1) >= 0) ? Mathf.Min(round, offset) : (pressIndex - 1));
            }
            else if (pressPosition.x > (itemGap.x * Width() * 0.1f))
            {
                // move last
                Vector2 position = scrollPosition;
                position.x = scrollPosition.x > (EdgeX() - (0.5f * itemGap.x * Width())) ? scrollPosition.x - EdgeX() : scrollPosition.x;
                position.y = scrollPosition.y > (EdgeY() - (0.5f * itemGap.y * Height())) ? scrollPosition.y - EdgeY() : scrollPosition.y;
                int round = (int)((position.x / ((itemGap.x * Width()))) + 0.5f);

                int offset = ((pressIndex + 1) < galleryItems.Count) ? pressIndex + 1 : ((pressIndex + 1) - galleryItems.Count);
                // Takes the higher of the rounded page and the page after pressIndex.
                ScrollTo(Mathf.Max(round, pressIndex + 1));
            }
            else
            {
                // move to nearest
                // speed not changing
                ScrollToNearest();
            }
        }
        else
        {
            pressPosition = Vector2.zero;
            pressIndex = currentIndex;

            // stop on click
            StopCoroutine("ScrollByC");
        }
    }

    /// <summary>
    /// The drag delta is negated, so content dragged one way moves scrollPosition the other way.
    /// </summary>
    public void OnDrag(Vector2 delta)
    {
        ScrollBy(-delta);
    }

    public void ScrollByX(float delta)
    {
        ScrollBy(new Vector2(delta, 0));
    }

    public void ScrollByY(float delta)
    {
        ScrollBy(new Vector2(0, delta));
    }

    /// <summary>
    /// Every scroll path ends here. This applies the scaled delta, wraps the position, recomputes
    /// currentIndex and moves the items.
    /// </summary>
    public void ScrollBy(Vector2 delta)
    {
        delta.Scale(scrollScale);

        // momentum
        pressPosition += delta;
        scrollPosition += delta;

        // Wraps x by one strip length once it passes EdgeX or drops below zero, each with a
        // tenth-of-a-gap margin. The first branch leaves x unwrapped near the end while
        // currentIndex (from the previous call) is 0 and MathHelper.Equal accepts delta.x as 0
        // with argument 0.1.
        if ((scrollPosition.x >= (EdgeX() - Width() * itemGap.x + itemGap.x * 0.1f)) && (currentIndex == 0) && (MathHelper.Equal(delta.x, 0, 0.1f)))
        {
            // 停的自然。
        }
        else if (scrollPosition.x >= (EdgeX() + itemGap.x * 0.1f))
        {
            scrollPosition.x -= EdgeX();
        }
        else if (scrollPosition.x < (0 - itemGap.x * 0.1f))
        {
            scrollPosition.x += EdgeX();
        }
        // With the default itemGap.y of 0, EdgeY() is 1, so a y of 1 or more is reduced by 1 and a
        // negative y is raised by 1.
        if (scrollPosition.y >= (EdgeY() - Height() * itemGap.y - itemGap.y * 0.1f))
        {
            scrollPosition.y -= EdgeY();
        }
        else if (scrollPosition.y < (0 - itemGap.y * 0.1f))
        {
            scrollPosition.y += EdgeY();
        }

        // Rounds the relative position to the nearest gap, adding one full cycle first when it is
        // negative, then folds the result into the page count. With 4 pages and gap 1, p 1.6 gives
        // 2, and p -0.3 gives 3.7 + 0.5 truncated to 4, then 0. With no pages the modulo is
        // skipped, avoiding division by zero.
        float p = RelativeScrollPosition().x;
        currentIndex = (int)((p) >= 0 ? (p) / itemGap.x + 0.5f : (p + itemGap.x * PageCount()) / itemGap.x + 0.5f);
        currentIndex = (PageCount() == 0) ? currentIndex : (currentIndex % PageCount());

        for (int i = 0; i < galleryItems.Count; i++)
        {
            // A failure on one item is logged, and the loop goes on with the rest.
            try
            {
                AbsUIGalleryItem item = galleryItems[i];
                Vector2 rsp = RelativeScrollPosition();
                position.x = i * itemGap.x - rsp.x;
                position.y = i * itemGap.y - rsp.y;

                // An item whose left edge is past 0.5 moves one cycle back; one whose right edge
                // is before -0.5 moves one cycle forward. Items leaving one side reappear on the
                // other. Example: 4 items, gap 1, width 1, rsp.x 0.2. Item 3 sits at 2.8, its left
                // edge 2.3 exceeds 0.5, so it moves to -1.2.
                int newIdx = i;
                if (position.x - item.RelativeSize.x / 2 > 0.5)
                {
                    newIdx = i - galleryItems.Count;
                }
                else if (position.x + item.RelativeSize.x / 2 < -0.5)
                {
                    newIdx = i + galleryItems.Count;
                }

                position.x = newIdx * itemGap.x - rsp.x;
                position.y = newIdx * itemGap.y - rsp.y;

                position = Offset(position, displayOffset);
                item.RelativePosition = position;

                item.Refresh();


            }
            catch (Exception ex)
            {
                Dev.Log.E(ex);
            }
        }

        if (GetIndicator() != null)
        {
            GetIndicator().Refresh();
        }
    }

    /// <summary>
    /// Eases toward scrollPosition plus the scaled delta. Each frame the remaining distance shrinks
    /// by the Lerp fraction scrollSpeed times deltaTime, and ScrollTo places the view at target
    /// minus what remains. The loop ends once MathHelper.Equal accepts both parts as 0 with
    /// argument 2, and then pressPosition is cleared.
    /// </summary>
    public IEnumerator ScrollByC(Vector2 delta)
    {
        Vector2 tempDelta = delta;
        tempDelta.Scale(scrollScale);

        Vector2 target = scrollPosition + tempDelta;

        while ((tempDelta.x != 0) || (tempDelta.y != 0))
        {
            tempDelta.x = Mathf.Lerp(tempDelta.x, 0, scrollSpeed.x * Time.deltaTime);
            tempDelta.y = Mathf.Lerp(tempDelta.y, 0, scrollSpeed.y * Time.deltaTime);
            ScrollTo(target - tempDelta);
            yield return 0;

            if (MathHelper.Equal(tempDelta.x, 0, 2) && MathHelper.Equal(tempDelta.y, 0, 2))
            {
                break;
            }
        }

        pressPosition = Vector2.zero;
    }

    public void ScrollToX(float target)
    {
        ScrollTo(new Vector2(target, 0));
    }

    public void ScrollToY(float target)
    {
        ScrollTo(new Vector2(0, target));
    }

    /// <summary>
    /// Turns the absolute target into an unscaled delta so that ScrollBy's scaling restores it. For
    /// example, with scale 2, moving from 40 to 100 gives a change of 60, passes 30, and ScrollBy
    /// scales it back to 60.
    /// </summary>
    public void ScrollTo(Vector2 target)
    {
        Vector2 change = target - scrollPosition;
        ScrollBy(new Vector2(change.x / (scrollScale.x == 0 ? 1 : scrollScale.x),
            change.y / (scrollScale.y == 0 ? 1 : scrollScale.y)));
    }

    /// <summary>
    /// Rounds by truncating after adding 0.5. For example, 520 with Width() 400 and gap 1 gives 1.3
    /// + 0.5, which is page 1.
    /// </summary>
    public void ScrollToNearest()
    {
        int exactIndex = (int)((scrollPosition.x / (itemGap.x * Width())) + 0.5f);

        ScrollTo(exactIndex);
    }

    /// <summary>
    /// Jumps straight to the page with one ScrollBy: no easing, no choice between candidate
    /// distances and no onPageChange.
    /// </summary>
    public void Goto(int index)
    {
        float x = index * itemGap.x * Width() - scrollPosition.x;
        float y = index * itemGap.y * Height() - scrollPosition.y;

        ScrollBy(new Vector2(x / (scrollScale.x == 0 ? 1 : scrollScale.x), y / (scrollScale.y == 0 ? 1 : scrollScale.y)));
    }

    /// <summary>
    /// Eases to the page at index and raises onPageChange with that index.
    /// </summary>
    public void ScrollTo(int index)
    {
        Vector2 position = scrollPosition;
        // Within the last half page the position is measured back from the strip's start as a
        // negative value before distances are taken.
        position.x = scrollPosition.x > (EdgeX() - (0.5f * itemGap.x * Width())) ? scrollPosition.x - EdgeX() : scrollPosition.x;
        position.y = scrollPosition.y > (EdgeY() - (0.5f * itemGap.y * Height())) ? scrollPosition.y - EdgeY() : scrollPosition.y;
        float x = index * itemGap.x * Width() - position.x;
        float y = index * itemGap.y * Height() - position.y;
        float anotherX = EdgeX() - index * itemGap.x * Width() + position.x;
        float anotherY = EdgeY() - index * itemGap.y * Height() + position.y;
        // Uses whichever candidate has the smaller absolute value. With Width() 400, gap 1 and 3
        // items (EdgeX 1201), going from 0 to page 1 gives x 400 and anotherX 801, so 400 is used.
        float moveX = Mathf.Abs(x) > Mathf.Abs(anotherX) ? anotherX : x;
        float moveY = Mathf.Abs(y) > Mathf.Abs(anotherY) ? anotherY : y;

        // Stop the coroutine and start it again.
        if (enabled && gameObject.active)
        {
            // The coroutine is started by name so that the string form of StopCoroutine, used here
            // and in OnPress, can stop it. While the component is disabled or inactive nothing
            // moves, but the event below still fires.
            StopCoroutine("ScrollByC");
            StartCoroutine("ScrollByC", new Vector2(moveX / (scrollScale.x == 0 ? 1 : scrollScale.x),
                moveY / (scrollScale.y == 0 ? 1 : scrollScale.y)));
        }

        // The index is passed on as requested and may be -1 or the page count, as Next and Last
        // can produce.
        if (onPageChange != null)
        {
            onPageChange(index);
        }
    }

    #endregion

    #region Util

    /// <summary>
    /// Maps x to a fractional slot, with slot (Count - 1) / 2 at x 0, and adds a linear blend of
    /// the two neighbouring offsets. With 3 offsets, gap 1 and x 0.25, slot 1.25 mixes 0.75 of
    /// offset 1 with 0.25 of offset 2. Positions beyond either end get the first or last offset
    /// unchanged, and z is not changed.
    /// </summary>
    public Vector3 Offset(Vector3 position, List<Vector3> displayOffset)
    {
        float index = (position.x + itemGap.x * (displayOffset.Count - 1) / 2) / itemGap.x;

        int floorIdx = Mathf.FloorToInt(index);
        int ceilIdx = Mathf.CeilToInt(index);
        // On an exact slot, ceil is bumped so the floor slot takes full weight. At the last slot
        // this pushes ceil out of range, and the last-offset branch applies.
        if (floorIdx == ceilIdx)
        {
            ++ceilIdx;
        }

        // Both fallback branches index the list, so displayOffset needs at least one entry.
        if (floorIdx >= 0 && floorIdx < displayOffset.Count && ceilIdx >= 0 && ceilIdx < displayOffset.Count)
        {
            Vector3 floorOffset = displayOffset[floorIdx];
            Vector3 ceilOffset = displayOffset[ceilIdx];
            position.x += floorOffset.x * (ceilIdx - index) + ceilOffset.x * (index - floorIdx);
            position.y += floorOffset.y * (ceilIdx - index) + ceilOffset.y * (index - floorIdx);
        }
        else if (floorIdx < 0)
        {
            Vector3 f = displayOffset[0];
            position.x += f.x;
            position.y += f.y;
        }
        else if (ceilIdx >= displayOffset.Count)
        {
            Vector3 c = displayOffset[displayOffset.Count - 1];
            position.x += c.x;
            position.y += c.y;
        }

        return position;
    }
    public Vector2 RelativeScrollPosition()
    {
        // Divides by the full screen size, not Width() or Height(), so item positions come out as
        // screen fractions.
        return new Vector2(scrollPosition.x / Screen.width, scrollPosition.y / Screen.height);
    }

    public float Width()
    {
        return Screen.width * uiStretch.relativeSize.x;
    }

    public float Height()
    {
        return Screen.height * uiStretch.relativeSize.y;
    }

    /// <summary>
    /// Full strip length in pixels plus 1; for example, Width() 400, 3 items and gap 1 give 1201.
    /// Both ScrollBy's wrapping and ScrollTo's choice of distance use it.
    /// </summary>
    public float EdgeX()
    {
        return Width() * galleryItems.Count * itemGap.x + 1f;
    }

    public float EdgeY()
    {
        return Height() * galleryItems.Count * itemGap.y + 1f;
    }

    #endregion

    #region UIPage

    /// <summary>
    /// Next and Last can pass -1 or PageCount() to ScrollTo, and onPageChange receives that value
    /// unchanged.
    /// </summary>
    public void Next()
    {
        ScrollTo(currentIndex + 1);
    }

    public void Last()
    {
        ScrollTo(currentIndex - 1);
    }

    public int PageCount()
    {
        return galleryItems.Count;
    }

    public int CurrentPage()
    {
        return currentIndex;
    }

    public IUIIndicator GetIndicator()
    {
        return indicator;
    }

    public void SetIndicator(IUIIndicator indicator)
    {
        this.indicator = indicator;
    }

    #endregion

    #region Event

    /// <summary>
    /// Raised by ScrollTo(int) with the requested index.
    /// </summary>
    public event OnPageChange onPageChange;

    public delegate void OnPageChange(int newPageIndex);


    #endregion
}
