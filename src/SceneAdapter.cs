/*
 * Fills a gallery with scenes loaded from the database and sets up two numeric pickers, one for
 * round length and one for round count. Init runs from Awake with show false. It runs the query
 * through YxThreadHandler and hands the list to a completion callback, which stores it in Items,
 * rebuilds the views and applies a small drag to the gallery. ResetView draws each scene's icon
 * and dims locked scenes. It also points the lock overlay's click at OnLockClick, which posts a
 * LockedSceneEvent carrying that scene.
 */
using System.Collections.Generic;

using Jalrinor.Excel.Json;
using Jalrinor.Res;
using Jalrinor.Events;
using Jalrinor.Cs;
using Jalrinor.Components;
using UnityEngine;

public class SceneAdapter : AbsUIGalleryAdapter<Scene>
{
    public UIIndicator indicator;

    public MinuteChooser roundTime;
    public ArrayChooser roundCount;

    /// <summary>
    /// Equal red, green and blue components, so this is a grey tint used on locked scene sprites;
    /// unlocked ones use white.
    /// </summary>
    Color lockedColor = new Color(0.454901960784314f, 0.454901960784314f, 0.454901960784314f);

    void Awake()
    {
        Init(false);
    }

    public override void Reset()
    {
        base.Reset();
    }

    public void Init(bool show)
    {
        indicator.SetPage(uiGallery);

        YxThreadHandler.GetInstance().Run<List<Scene>>(delegate()
        {
            return BoxingSqlite.GetInstance().SelectAll<Scene>();
        }, delegate(List<Scene> obj)
        {
            // When showing, the gallery is activated before the rebuild; when hiding, it is
            // deactivated only after Reset and the drag have run, so in both cases the rebuild
            // happens before any hiding.
            if (show)
            {
                uiGallery.gameObject.SetActiveRecursively(show);
            }

            Items = obj;
            Reset();
            uiGallery.OnDrag(new Vector2(-1, 0));

            if (!show)
            {
                uiGallery.gameObject.SetActiveRecursively(show);
            }
        });

        // Round time offers 1 to 3 and round count offers 1 to 12; these arrays replace whatever
        // the inspector held.
        roundTime.values = new int[] { 1, 2, 3 };
        roundCount.values = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };

        // Index 0 selects 1 minute and index 2 selects 3 rounds; Update is called because setting
        // CurrentIndex does not refresh the label.
        roundTime.CurrentIndex = 0;
        roundCount.CurrentIndex = 2;
        roundTime.Update();
        roundCount.Update();
    }

    public override void ResetView(int index, GameObject view)
    {
        base.ResetView(index, view);
        SetChildCamera(view, uiCamera);

        view.GetComponent<UISceneItem>().uiGallery = uiGallery;
        view.GetComponent<UIGalleryItem>().uiGallery = uiGallery;

        Scene item = GetItem(index);

        UISprite sprite = view.GetComponent<UISprite>();
        sprite.atlas = NGUIRes.GetAtlas(item.Icon);
        sprite.spriteName = NGUIRes.GetSpriteName(item.Icon);
        sprite.color = item.Locked ? lockedColor : Color.white;

        GameObject locked = ComponentHelper.GetChild(view, "locked");
        locked.SetActiveRecursively(item.Locked);


        NGUIClick click = ComponentHelper.Get<NGUIClick>(locked);
        click.obj = item;
        // Views are reused for other items, so old handlers are cleared first; otherwise one click
        // would post the event for several scenes.
        click.ClearListener();
        click.onClick += OnLockClick;
    }

    private void OnLockClick(GameObject go, object obj)
    {
        Scene scene = (Scene)obj;

        UIHandlerLockedScene.LockedSceneEvent @event = new UIHandlerLockedScene.LockedSceneEvent();
        @event.scene = scene;

        EventManager.GetInstance().Post<UIHandlerLockedScene.LockedSceneEvent>(@event);
    }

    public override GameObject newView()
    {
        GameObject go = ResManager.Instantiate<GameObject>("Prefabs/UI/scene_item");
        go.transform.localScale = Vector3.one;

        return go;
    }

    #region new Item Choose
    /// <summary>
    /// Steps through a fixed int array and shows the current value in a label. Index changes wrap
    /// around either end.
    /// </summary>
    [System.Serializable]
    public class ArrayChooser
    {

        protected int currentIndex;
        public UILabel text;
        public int[] values;

        public virtual int CurrentIndex
        {
            get { return currentIndex; }
            // Any out-of-range value snaps to one end rather than wrapping modulo the length. With
            // 12 values, Next from 11 gives 12, which becomes 0, and Last from 0 gives -1, which
            // becomes 11. With an empty array the index becomes 0 and Update then fails on
            // values[0].
            set
            {
                if (value >= values.Length)
                {
                    currentIndex = 0;
                }
                else if (value < 0)
                {
                    currentIndex = values.Length - 1;
                }
                else
                {
                    currentIndex = value;
                }
            }
        }

        public virtual void Update()
        {
            text.text = values[currentIndex].ToString();
        }

        public virtual void Next()
        {
            CurrentIndex++;
            Update();
        }

        public virtual void Last()
        {
            CurrentIndex--;
            Update();
        }

        public virtual int Current()
        {
            return values[CurrentIndex];
        }
    }

    /// <summary>
    /// Same stepping as ArrayChooser, but the label gets " Min" appended, so value 2 shows as "2
    /// Min".
    /// </summary>
    [System.Serializable]
    public class MinuteChooser : ArrayChooser
    {
        public override void Update()
        {
            text.text = values[currentIndex].ToString() + " Min";
        }
    }
    #endregion
}
