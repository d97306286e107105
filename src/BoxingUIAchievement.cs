/*
 * Shows a pop-up for each achievement event. The event is looked up in BoxingSqlite, and its icon
 * and name fill the panel. An in-animation then plays, and a delayed handler hides the panel three
 * seconds later. Start must run first, since it subscribes to AbsAchievementEvent and hides the
 * panel; OnDestroy unsubscribes.
 */
using UnityEngine;
using Jalrinor.Achievements;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

public class BoxingUIAchievement : SingletonScript<BoxingUIAchievement>
{
    public GameObject achievementPanel;

	public UISprite icon;
	public UILabel title;


    void Start()
    {
        EventManager.GetInstance().Register<AbsAchievementEvent>(OnAchievementEvent);

        achievementPanel.SetActiveRecursively(false);
        GameObjectPool.GetInstance().Add(achievementPanel);
    }

    void OnDestroy()
    {
        EventManager.GetInstance().Unregister<AbsAchievementEvent>(OnAchievementEvent);
    }

    private void OnAchievementEvent(AbsAchievementEvent achievement)
    {
        try {
            // The cast and the lookup can throw. Any exception skips the display and the analytics
            // call and only logs the event key.
            Achievements ach = BoxingSqlite.GetInstance().GetAchievement((BoxingAchievementEvent)achievement);


            icon.atlas = NGUIRes.GetAtlas(ach.Icon);
            icon.spriteName = NGUIRes.GetSpriteName(ach.Icon);
            title.text = ach.Name;
            Show();
            Handler.GetInstance().HandleDelay(delegate(Handler.Message message){
                Hide();
            }, 3f);

            FlurryLogger.Achievement_Complete(BoxingPref.InstalledDay(), ach.Name);
        }catch(System.Exception) {
            if( achievement != null )
                Dev.Log.E("achievement error:"+achievement.GetKey());
        }
    }

	private void Show () 
	{
		BoxingUIEpic.RunUICommand(achievementPanel, "pub_achieveIn", delegate(UICommandState state) {
			switch(state) {
			case UICommandState.BEGIN:
				// The panel is activated at BEGIN so it is visible while pub_achieveIn runs; Hide
				// deactivates it only at END so pub_achieveOut can finish.
				achievementPanel.SetActiveRecursively(true);
				SoundManager.GetInstance().PlayEffect("fx_achivement_pop");
				break;
			}
		});
	}

	private void Hide ()
	{
		BoxingUIEpic.RunUICommand(achievementPanel, "pub_achieveOut", delegate(UICommandState state) {
			switch(state) {
			case UICommandState.END:
				achievementPanel.SetActiveRecursively(false);
				break;
			}
		});
	}
}
