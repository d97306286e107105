/*
 * Runs the opening camera animation, then a chained reveal of the title logo and the main menu.
 * Start picks one of two clips from the firstOpen flag. Logo runs when the intro clip ends or is
 * tapped through; it clears that flag and cross-fades to the second clip. Each UI command then
 * starts the next one in its completion callback: logo in, flash, then logo out together with both
 * menu panels, and finally the menu buttons, guide markers and the bonus checks. Logo uses the
 * logo and flash objects that Start looks up, so Start must run first.
 */
using UnityEngine;
using Jalrinor.Components;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Screens;

public class CameraBegin : MonoBehaviour
{
	/// <summary>
	/// Passed to the animation start and end handlers; the value names match the clip names played
	/// on the animation component.
	/// </summary>
	public enum CameraAnim
	{
		beginning_01,
		beginning_02,
	}

	public GameObject logo;
	public GameObject flash;

	private void Awake()
	{
		var tapRecognizer = ComponentHelper.Get<TapRecognizer>(gameObject);
	}

	void Start()
	{
		// Both public fields are overwritten with the pooled objects named "title" and "flash01",
		// so anything assigned in the Inspector is replaced.
		logo = GameObjectPool.GetInstance().Find("title");
		flash = GameObjectPool.GetInstance().Find("flash01");
		// Logo sets firstOpen to false, so a later Start plays beginning_02 directly, and nothing
		// here then runs the logo sequence.
		if (BoxingMem.GetInstance().firstOpen)
			animation.Play("beginning_01");
		else
			animation.Play("beginning_02");
	}

	private void OnCameraAnimationStart(CameraAnim cameraAnim)
	{

	}

	private void OnCameraAnimationEnd(CameraAnim cameraAnim)
	{
		// Only the end of beginning_01 starts the logo sequence; the end of any other clip does
		// nothing.
		switch (cameraAnim)
		{
			case CameraAnim.beginning_01:
				Logo();
				break;
		}
	}

	public void OnTap(TapGesture gesture)
	{
		// A tap while the intro clip is still playing skips straight to the logo sequence instead
		// of waiting for the clip to end.
		if (animation.IsPlaying("beginning_01"))
			Logo();
	}

	private void Logo()
	{
        // This check must come before firstOpen is cleared below; the tutorial start is logged
        // only for a player who has never played, on the first open.
        if (!BoxingPref.GetInstance().playedOnce && BoxingMem.GetInstance().firstOpen) 
        {
			FlurryLogger.Tutorial_start(25);
        }
        
		BoxingMem.GetInstance().firstOpen = false;
        // CrossFade blends from the intro clip into beginning_02 instead of cutting to it.
        animation.CrossFade("beginning_02");
        logo.SetActiveRecursively(true);


		BoxingUIEpic.RunUICommand("title", "pub_logoInAlpha");
		// The alpha and movement logo commands run side by side; only the completion of pub_logoIn
		// moves the chain on.
		BoxingUIEpic.RunUICommand("title", "pub_logoIn", delegate(UICommandState state)
				{
					switch (state)
					{
						case UICommandState.EXECUTE:
							break;
						case UICommandState.COMPLETE:
                            BoxingUIEpic.RunUICommand("flash01", "pub_logoFlashIn", delegate(UICommandState astate)
                                    {
                                        switch (astate)
                                        {
                                            case UICommandState.EXECUTE:
                                                // The flash object is visible only while the flash
                                                // effect runs and is hidden again when it completes.
                                                flash.SetActiveRecursively(true);
                                                break;
                                            case UICommandState.COMPLETE:
                                                flash.SetActiveRecursively(false);
                                                // The logo fade-out and both menu panel entrances
                                                // start at the same moment; the logo is deactivated
                                                // only after its own out command completes.
                                                BoxingUIEpic.RunUICommand("title", "pub_logoOutAlpha");
                                                BoxingUIEpic.RunUICommand("title", "pub_logoOut", delegate(UICommandState bstate)
                                                    {
                                                        switch (bstate)
                                                        {
                                                            case UICommandState.COMPLETE:
                                                                logo.SetActiveRecursively(false);
                                                                break;
                                                        }
                                                    });
                                                BoxingUIEpic.RunUICommand("titlepanelmain", "mm_topIn");
                                                
                                                BoxingUIEpic.RunUICommand("mainmenupanel01", "mm_bottomIn", delegate(UICommandState cstate)
                                                    {
                                                        var go = GameObjectPool.GetInstance();
                                                        switch (cstate)
                                                        {
                                                            case UICommandState.COMPLETE:
                                                                // The achievements button is shown to everyone; the
                                                                // daily-bonus button and DailyBonusCheck appear only
                                                                // once playedOnce is set.
                                                                go.Find("btn_mm_achieve").SetActiveRecursively(true);
                                                                SingletonScript<UICommander>.GetInstance().Execute("btn_mm_achieve", UIEffect.GetInstance().Find("mm_btn_achieveIn"));
                                                                SingletonScript<UICommander>.GetInstance().Execute("btn_mm_achieve", UIEffect.GetInstance().Find("mm_btn_achieveInAlpha"));

                                                                if (BoxingPref.GetInstance().playedOnce) 
                                                                {
                                                                    go.Find("btn_mm_dailybonus").SetActiveRecursively(true);
                                                                    SingletonScript<UICommander>.GetInstance().Execute("btn_mm_dailybonus", UIEffect.GetInstance().Find("mm_btn_dailybonusIn"));
                                                                    SingletonScript<UICommander>.GetInstance().Execute("btn_mm_dailybonus", UIEffect.GetInstance().Find("mm_btn_dailybonusInAlpha"));
                                                                    SingletonScript<Commander>.GetInstance().Execute(new DailyBonusCheck());
                                                                }

																// LimitedCheck runs every time the bottom panel's
																// entrance completes, whatever playedOnce holds.
																SingletonScript<Commander>.GetInstance().Execute(new LimitedCheck());


																// The quick-play guide marker is shown only to a
																// player who has never played: playedOnce false
																// shows it, true hides it.
																if (BoxingPref.GetInstance().playedOnce)
																{
																	go.FindComponent<UISprite>("btn_mm_quickplay_guide").enabled = false;
                                                        			go.FindComponent<UILabel>("btn_mm_quickplay_guide_txt").enabled = false;
																}
																else
																{
																	go.FindComponent<UISprite>("btn_mm_quickplay_guide").enabled = true;
	                                                                go.FindComponent<UILabel>("btn_mm_quickplay_guide_txt").enabled = true;
																}
																
																// The gym guide shows only after the first play and
																// until gymOnce is set: playedOnce true with gymOnce
																// false shows it, and every other combination hides
																// it.
																if (BoxingPref.GetInstance().playedOnce && !BoxingPref.GetInstance().gymOnce)
																{
																	go.FindComponent<UISprite>("btn_mm_gym_guide").enabled = true;
	                                                        		go.FindComponent<UILabel>("btn_mm_gym_guide_txt").enabled = true;
																}
																else
																{
																	go.FindComponent<UISprite>("btn_mm_gym_guide").enabled = false;
																	go.FindComponent<UILabel>("btn_mm_gym_guide_txt").enabled = false;
																}
																
                                                                break;
                                                        }
                                                    });
                                                break;
                                        }
                                    });
							break;
					}
				});
    }
}
