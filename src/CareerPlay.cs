/*
 * Opens the career shown in the career gallery. A locked career posts a locked-career event; any
 * other is passed to the boxer selection scene, which loads after a fade to black.
 */
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.Excel.Json;
using Jalrinor.Sounds;

public class CareerPlay : BoxingCommand
{
    public CareerPlay() { }

    public override void Execute(Commander commander, System.Object obj)
    {
        SceneManager sceneManager = SceneManager.GetInstance();

        BoxingSelectBoxerParam sceneParam = new BoxingSelectBoxerParam();

        AbsUIGallery gallery = goPool.FindComponent<AbsUIGallery>("career_uigallery");
        CareerAdapter careerAdapter = goPool.FindComponent<CareerAdapter>("Career");
        Career career = careerAdapter.GetItem(gallery.currentIndex);

        // State is a string, so it is matched against the enum's name; locked careers return early
        // here.
        if(career.State == CareerManager.CareerState.Unavailable.ToString()) {
            CareerLocked(career);
            return;
        }

        CareerManager manager = new CareerManager(career);
        // A career with all fights done selects CareerLoop, otherwise Career.
        if(manager.IsAllDone()) {
        	sceneParam.sceneType = SceneType.CareerLoop;
        }
        else {
            sceneParam.sceneType = SceneType.Career;
        }
        sceneParam.career = career;
        sceneManager.SetSceneParams("BoxingSelectBoxer", sceneParam);
        // Loading waits for the fade's End state, while completion below is reported at once.
        BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) => {
            switch(state) {
                case UICommandState.End:
                    sceneManager.LoadLevelAsync("BoxingLoading", "BoxingSelectBoxer", commander);
                break;
            }
        });

        OnExecuteEnd(commander, obj);
    }

    private void CareerLocked(Career career) {
      UIHandlerLockedCareer.LockedCareerEvent e = new UIHandlerLockedCareer.LockedCareerEvent();
      e.career = career;
      EventManager.GetInstance().Post<UIHandlerLockedCareer.LockedCareerEvent>(e);
    }
}
