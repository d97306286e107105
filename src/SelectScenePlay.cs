/*
 * Commits the ring setup once the playing scene's parameters arrive. It stores the gallery's
 * current scene in them, saves round count and round length to preferences, and runs the quick
 * play boxer selection.
 */
using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.Cs;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

public class SelectScenePlay : BoxingCommand
{
    public SelectScenePlay() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        SceneAdapter sceneAdapter = goPool.FindComponent<SceneAdapter>("Scene");
        UIGallery sceneGallery = goPool.FindComponent<UIGallery>("scene_uigallery");

        SceneAdapter.MinuteChooser roundTime = goPool.FindComponent<SceneAdapter>("Scene").roundTime;
        SceneAdapter.ArrayChooser roundCount = goPool.FindComponent<SceneAdapter>("Scene").roundCount;

        BoxingSceneParam.Get("BoxingPlaying", (sceneParam) => {
          SceneManager sceneManager = SceneManager.GetInstance();

          BoxingPlayingSceneParam bbsceneParam = sceneParam as BoxingPlayingSceneParam;
          bbsceneParam.scene = sceneAdapter.GetItem(sceneGallery.currentIndex);

          BoxingPref.GetInstance().roundCount = roundCount.Current();
          // The chooser value is multiplied by 60, so 3 becomes 180.
          BoxingPref.GetInstance().roundTime = roundTime.Current() * 60f;

          sceneManager.SetSceneParams("BoxingPlaying", bbsceneParam);

          // This is dispatched on the singleton commander; the command reports completion only
          // afterward, inside the same callback.
          SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerQuickPlay());

          OnExecuteEnd(commander, obj);
        });
    }

    private void SceneLocked(Scene scene) {
        UIHandlerLockedScene.LockedSceneEvent e = new UIHandlerLockedScene.LockedSceneEvent();
        e.scene = scene;
        EventManager.GetInstance().Post<UIHandlerLockedScene.LockedSceneEvent>(e);
    }
}
