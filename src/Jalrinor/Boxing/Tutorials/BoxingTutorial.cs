/*
 * Runs the boxing tutorial as a chain of step classes built on one shared base. The base fetches
 * the UI switcher and object pool singletons, and InitPlaying hides every popup and logo object
 * the steps use, so each step starts from a clean screen. A step's OnStart shows its own labels,
 * finger hints and screen halves, and its OnEnd hides them again. The punch steps count valid taps
 * or swipes up to targetCount and then call EndTutorial after a 1 s delay. GetStepIndex supplies
 * the number sent to FlurryLogger on start and completion; the two setup steps return -1 and do
 * not log.
 */
using UnityEngine;
using System.Collections;

using Jalrinor.Tutorials;
using static Jalrinor.Boxing.Utils.Res;

namespace Jalrinor.Boxing.Tutorials {

	public abstract class BoxingTutorial : AbsTutorial {

		public UISwitcher uiSwitcher;
		public GameObjectPool goPool;

		public int count;

		/// <summary>
		/// Step number reported to analytics; -1 marks a step that is not logged.
		/// </summary>
		public abstract int GetStepIndex();

		/// <summary>
		/// Number of correct actions needed to finish a punch step.
		/// </summary>
		public int targetCount = 2;

		public BoxingTutorial() : base() {
			uiSwitcher = UISwitcher.GetInstance();
			goPool = GameObjectPool.GetInstance();
		}

		/// <summary>
		/// Shows the tutorial panel and hides every hint popup and logo object used by any step, so
		/// a step only has to show its own items afterwards.
		/// </summary>
		public void InitPlaying() {
			uiSwitcher.ShowPopup("tutorialpanel");

			uiSwitcher.HidePopup("inv_finger01");
			uiSwitcher.HidePopup("finger02");
			
			uiSwitcher.HidePopup("tap01");
			uiSwitcher.HidePopup("tap02");
			
			uiSwitcher.HidePopup("left_screen");
			uiSwitcher.HidePopup("right_screen");
			
			uiSwitcher.HidePopup("dodge01_tutorial");
			uiSwitcher.HidePopup("inv_dodge02_tutorial");

			uiSwitcher.HidePopup("clinch_tutorial");

			uiSwitcher.HidePopup("tutorial_frame");

			goPool.Find("logo_title").SetActiveRecursively(false);
			goPool.Find("logo_flash").SetActiveRecursively(false);
			goPool.Find("logo_continue").SetActiveRecursively(false);
		}

		/// <summary>
		/// Makes the tween end at the target anchor's relative offset and gives the tweened anchor
		/// the same camera and container, so both offsets resolve in the same space. It also copies
		/// only the z coordinate, to match depth.
		/// </summary>
		public void SetTweenAnchor(TweenAnchor tweenAnchor, UIAnchor anchor) {
			UIAnchor uiAnchor = tweenAnchor.GetComponent<UIAnchor>();

			tweenAnchor.to = anchor.relativeOffset;
			uiAnchor.uiCamera = anchor.uiCamera;
			uiAnchor.container = anchor.container;

			Vector3 position = uiAnchor.gameObject.transform.position;
			position.z = anchor.transform.position.z;

			uiAnchor.gameObject.transform.position = position;
		}

		/// <summary>
		/// Does for stretch what SetTweenAnchor does for anchors: the tween ends at the target's
		/// relative size, measured against the same camera and container.
		/// </summary>
		public void SetTweenStretch(TweenStretch tweenStretch, UIStretch stretch) {
			UIStretch uiStretch = tweenStretch.GetComponent<UIStretch>();

			tweenStretch.to = stretch.relativeSize;
			uiStretch.uiCamera = stretch.uiCamera;
			uiStretch.container = stretch.container;
		}

		public void EndTutorialDelay(float delay) {
			StartCoroutine(EndTutorialDelayC(delay));
		}

		/// <summary>
		/// Waits the given number of seconds as a coroutine, then ends the step.
		/// </summary>
		public IEnumerator EndTutorialDelayC(float delay) {
			yield return new WaitForSeconds(delay);
			EndTutorial();
		}

		/// <summary>
		/// Shows progress as "(done/target)". The count is clamped because inputs can keep counting
		/// during the end delay, so count 3 with target 2 still reads "(2/2)".
		/// </summary>
		public string GetCountLabel() {
			return "(" + System.Math.Min(count, targetCount) + "/" + targetCount + ")";
		}
	}

	/// <summary>
	/// Hides the fight panel, resets the tutorial UI and finishes at once, which makes it a setup
	/// step with no player input.
	/// </summary>
	public class PlayingPrepare : BoxingTutorial {

		public override void OnStart() {
			uiSwitcher.Hide("fightpanel");
			
			InitPlaying();
			
			EndTutorial();
		}
		
		public override void OnEnd() {}

		public override void SetDone(bool done) {}
		
		/// <summary>
		/// Whether this step counts as done follows the stored tutorialPlaying preference.
		/// </summary>
		public override bool GetDone() {
			return BoxingPref.GetInstance().tutorialPlaying;
		}

		public override bool Equals(object obj) {
			return base.Equals(obj);
		}

		public override int GetStepIndex() {
			return -1;
		}
	}

	public class ShowLogo : BoxingTutorial {

		private TapRecognizer tr;

		/// <summary>
		/// Shows the title logo on its own. InitPlaying shows tutorialpanel, so it is hidden again
		/// here, and all logo objects are switched off before the title is switched back on.
		/// </summary>
		public override void OnStart() {
			InitPlaying();

			uiSwitcher.HidePopup("tutorialpanel");

			goPool.Find("logo_title").SetActiveRecursively(false);
			goPool.Find("logo_flash").SetActiveRecursively(false);
			goPool.Find("logo_continue").SetActiveRecursively(false);

			goPool.Find("logo_title").SetActiveRecursively(true);

			BoxingUIEpic.RunUICommand("logo_title", "tt_logoInAlpha");
			// After the slide-in finishes, the continue object appears. The title's slide-out runs
			// 1.5 s later, and at 2.5 s the continue label is enabled and the tap recognizer is
			// fetched.
			BoxingUIEpic.RunUICommand("logo_title", "tt_logoIn", delegate(UICommandState state) {
					if (state == UICommandState.FINISHED) {
						goPool.Find("logo_continue").SetActiveRecursively(true);

						Handler.GetInstance().HandleDelay(delegate(Handler.Message message) {
							BoxingUIEpic.RunUICommand("logo_title", "tt_logoOut");
						}, 1.5f);

						Handler.GetInstance().HandleDelay(delegate(Handler.Message message) {
							goPool.FindComponent<UILabel>("logo_continue").enabled = true;

							tr = Components.ComponentHelper.Get<TapRecognizer>(gameObject);
						}, 2.5f);
					}
			});
		}

		public override void OnEnd() {
			goPool.Find("logo_title").SetActiveRecursively(false);
			goPool.Find("logo_flash").SetActiveRecursively(false);
			goPool.Find("logo_continue").SetActiveRecursively(false);

			// tr stays null if the step ends before the 2.5 s callback has run.
			if (tr != null) {
				GameObject.Destroy(tr);
			}
		}

		public override void SetDone(bool done) {}

		public override bool GetDone() {
			return BoxingPref.GetInstance().tutorialPlaying;
		}

		public void OnTap(TapGesture gesture) {
			EndTutorial();
		}

		public override int GetStepIndex() {
			return -1;
		}
	}

	public class Welcome : BoxingTutorial {

		private TapRecognizer tr;

		public override void OnStart() {
			// Marks the manager's boxerStep before the first numbered step.
			BoxingTutorialManager.GetInstance().boxerStep = true;

			InitPlaying();

			tr = Components.ComponentHelper.Get<TapRecognizer>(gameObject);

			goPool.FindComponent<UILabel>("tutorial_text").enabled = true;

			goPool.Find("tutorial_continue").SetActiveRecursively(true);

			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.WELCOME;
			goPool.FindComponent<UILabel>("tutorial_continue").text = Str.Tutorials.CONTINUE;

			// Each numbered step sets frame01 to the same vertical position, 0.85.
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;

			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd() {
			goPool.FindComponent<UILabel>("tutorial_text").enabled = false;

			FlurryLogger.Tutorial_Complete(GetStepIndex());

			if (tr != null) {
				GameObject.Destroy(tr);
			}
		}

		public void OnTap(TapGesture gesture) {
			EndTutorial();
		}

		public override int GetStepIndex() {
			return 1;
		}
	}

	public class LeftJab : BoxingTutorial {

		private TapRecognizer tr;

		/// <summary>
		/// Shows the left-screen tap hint with an animated finger and a progress label, and fetches
		/// a tap recognizer that is destroyed in OnEnd.
		/// </summary>
		public override void OnStart() {
			InitPlaying();

			tr = Components.ComponentHelper.Get<TapRecognizer>(gameObject);

			goPool.FindComponent<UILabel>("tutorial_leftjab").enabled = true;
			goPool.FindComponent<UILabel>("tutorial_leftjab").text = Str.Tutorials.LEFT_JAB + GetCountLabel();

			goPool.Find("tutorial_continue").SetActiveRecursively(true);

			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.LEFT_JAB;
			goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;

			goPool.FindComponent<UILabel>("tap01").text = Str.Tutorials.TAP;
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;

			goPool.FindComponent<TweenSprite>("inv_finger01").enabled = true;

			uiSwitcher.ShowPopup("inv_finger01");
			uiSwitcher.ShowPopup("tap01");
			uiSwitcher.ShowPopup("left_screen");

			UISprite uiSprite = goPool.FindComponent<UISprite>("inv_finger01");
			uiSprite.alpha = 1;

			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd() {
			goPool.FindComponent<UILabel>("tutorial_leftjab").enabled = false;

			goPool.FindComponent<TweenSprite>("inv_finger01").enabled = false;

			FlurryLogger.Tutorial_Complete(GetStepIndex());

			if (tr != null) {
				GameObject.Destroy(tr);
			}
		}

		public void OnTap(TapGesture gesture) {
			// Only taps on the left half count, and only while the boxer can currently jab.
			if (ScreenHelper.IsLeft(gesture.Position)
			    && goPool.FindComponent<TutorialBoxerController>("player1").CanDoStrategy(BoxerUtils.Strategy.attack_jab_left)) {

				// The step counts left taps, but the animation played is a left or right jab at
				// even odds.
				if (Random.value >= 0.5f) {
					goPool.FindComponent<TutorialBoxerController>("player1").DoStrategy(BoxerUtils.Strategy.attack_jab_left);
				} else {
					goPool.FindComponent<TutorialBoxerController>("player1").DoStrategy(BoxerUtils.Strategy.attack_jab_right);
				}

				// The feedback sound is picked at random and does not reflect timing.
				SoundManager.GetInstance().PlayEffect(Random.value < 0.5 ? "fx_perfect" : "fx_good");

				count++;

				goPool.FindComponent<UILabel>("tutorial_leftjab").text = Str.Tutorials.LEFT_JAB + GetCountLabel();

				// Once the target is reached the hints are hidden, but the step ends only after 1
				// s so the last punch can play out.
				if (count >= targetCount) {
					uiSwitcher.HidePopup("inv_finger01");
					uiSwitcher.HidePopup("tap01");
					uiSwitcher.HidePopup("left_screen");

					EndTutorialDelay(1f);
				}
			}
		}

		public override int GetStepIndex() {
			return 2;
		}
	}

	public class RightJab : BoxingTutorial {

		private TapRecognizer tr;

		public override void OnStart() {
			InitPlaying();

			tr = Components.ComponentHelper.Get<TapRecognizer>(gameObject);

			goPool.FindComponent<UILabel>("tutorial_rightjab").enabled = true;
			goPool.FindComponent<UILabel>("tutorial_rightjab").text = Str.Tutorials.RIGHT_JAB + GetCountLabel();

			goPool.Find("tutorial_continue").SetActiveRecursively(true);
			
			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.RIGHT_JAB;
			goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;
			
			goPool.FindComponent<UILabel>("tap02").text = Str.Tutorials.TAP;
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;
			
			goPool.FindComponent<TweenSprite>("finger02").enabled = true;

			uiSwitcher.ShowPopup("finger02");
			uiSwitcher.ShowPopup("tap02");
			uiSwitcher.ShowPopup("right_screen");

			UISprite uiSprite = goPool.FindComponent<UISprite>("finger02");
			uiSprite.alpha = 1;

			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd() {
			goPool.FindComponent<UILabel>("tutorial_rightjab").enabled = false;

			goPool.FindComponent<TweenSprite>("finger02").enabled = false;

			FlurryLogger.Tutorial_Complete(GetStepIndex());

			if (tr != null) {
				GameObject.Destroy(tr);
			}
		}

		public void OnTap(TapGesture gesture) {
			// Mirrors LeftJab: any tap not on the left half counts, and the right jab is always
			// played.
			if (!ScreenHelper.IsLeft(gesture.Position)
			    && goPool.FindComponent<TutorialBoxerController>("player1").CanDoStrategy(BoxerUtils.Strategy.attack_jab_right)) {
				goPool.FindComponent<TutorialBoxerController>("player1").DoStrategy(BoxerUtils.Strategy.attack_jab_right);

				SoundManager.GetInstance().PlayEffect(Random.value < 0.5 ? "fx_perfect" : "fx_good");

				count++;

				goPool.FindComponent<UILabel>("tutorial_rightjab").text = Str.Tutorials.RIGHT_JAB + GetCountLabel();

				if (count >= targetCount) {
					uiSwitcher.HidePopup("finger02");
					uiSwitcher.HidePopup("tap02");
					uiSwitcher.HidePopup("right_screen");
				
					EndTutorialDelay(1f);
				}
			}
		}
		
		public override int GetStepIndex() {
			return 3;
		}
	}

	public class LeftHook : BoxingTutorial {

		private TweenAnchor tweenAnchor;

		/// <summary>
		/// Swaps the finger to a static sprite and loops an anchor tween over 1 s toward a fixed
		/// point, so the finger traces the swipe path shown by path01.
		/// </summary>
		public override void OnStart() {
			InitPlaying();

			SwipeRecognizer sr = Components.ComponentHelper.Get<SwipeRecognizer>(gameObject);
			// Swipes slower than 50 are not recognized.
			sr.MinVelocity = 50;
			
			goPool.FindComponent<UILabel>("tutorial_lefthook").enabled = true;
			goPool.FindComponent<UILabel>("tutorial_lefthook").text = Str.Tutorials.LEFT_HOOK + GetCountLabel();
			
			goPool.FindComponent<UISprite>("path01").enabled = true;

			goPool.Find("tutorial_continue").SetActiveRecursively(true);
			
			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.LEFT_HOOK;
			goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;
			
			goPool.FindComponent<UILabel>("tap01").text = Str.Tutorials.SLIDE;
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;
			
			goPool.FindComponent<TweenSprite>("inv_finger01").enabled = false;
			goPool.FindComponent<UISprite>("inv_finger01").spriteName = "finger_102";

			uiSwitcher.ShowPopup("inv_finger01");
			uiSwitcher.ShowPopup("tap01");
			uiSwitcher.ShowPopup("left_screen");

			tweenAnchor = goPool.FindComponent<TweenAnchor>("inv_finger01");
			tweenAnchor.style = UITweener.Style.Loop;
			tweenAnchor.duration = 1f;
			tweenAnchor.to = new Vector2(0.84625f, 0.24375f);
			tweenAnchor.enabled = true;

			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd() {
			tweenAnchor.enabled = false;

			goPool.FindComponent<TweenSprite>("inv_finger01").enabled = false;
			goPool.FindComponent<UILabel>("tutorial_lefthook").enabled = false;
			goPool.FindComponent<UISprite>("path01").enabled = false;

			FlurryLogger.Tutorial_Complete(GetStepIndex());
		}

		public void OnSwipe(SwipeGesture gesture) {
			if (goPool.FindComponent<TutorialBoxerController>("player1").CanDoStrategy(BoxerUtils.Strategy.attack_hook_left)) {
				FingerGestures.SwipeDirection direction = gesture.Direction;
				// A left hook is taught with a rightward swipe, and any other direction is
				// ignored.
				switch (direction) {
					case FingerGestures.SwipeDirection.Right :
						goPool.FindComponent<TutorialBoxerController>("player1").DoStrategy(BoxerUtils.Strategy.attack_hook_left);

						SoundManager.GetInstance().PlayEffect(Random.value < 0.5 ? "fx_perfect" : "fx_good");

						count++;

						goPool.FindComponent<UILabel>("tutorial_lefthook").text = Str.Tutorials.LEFT_HOOK + GetCountLabel();

						// path01 is hidden here as well as the popups, so the path is gone during
						// the 1 s end delay.
						if (count >= targetCount) {
							uiSwitcher.HidePopup("inv_finger01");
							uiSwitcher.HidePopup("tap01");
							uiSwitcher.HidePopup("left_screen");
							goPool.FindComponent<UISprite>("path01").enabled = false;
				
							EndTutorialDelay(1f);
						}

						break;
				}
			}
		}
		
		public override int GetStepIndex() {
			return 4;
		}
	}

	public class RightHook : BoxingTutorial {

		private TweenAnchor tweenAnchor;

		/// <summary>
		/// Mirror of LeftHook using finger02, tap02, path02 and the right-screen popup, with its
		/// own fixed tween end point.
		/// </summary>
		public override void OnStart() {
			InitPlaying();

			SwipeRecognizer sr = Components.ComponentHelper.Get<SwipeRecognizer>(gameObject);
			sr.MinVelocity = 50;
			
			goPool.FindComponent<UILabel>("tutorial_righthook").enabled = true;
			goPool.FindComponent<UILabel>("tutorial_righthook").text = Str.Tutorials.RIGHT_HOOK + GetCountLabel();
			
			goPool.FindComponent<UISprite>("path02").enabled = true;

			goPool.Find("tutorial_continue").SetActiveRecursively(true);
			
			goPool.FindComponent<UILabel>("tutorial_text").text = Str.Tutorials.RIGHT_HOOK;
			goPool.FindComponent<UILabel>("tutorial_continue").text = string.Empty;
			
			goPool.FindComponent<UILabel>("tap02").text = Str.Tutorials.SLIDE;
			goPool.FindComponent<UIAnchor>("frame01").relativeOffset.y = 0.85f;
			
			goPool.FindComponent<TweenSprite>("finger02").enabled = false;
			goPool.FindComponent<UISprite>("finger02").spriteName = "finger_102";

			uiSwitcher.ShowPopup("finger02");
			uiSwitcher.ShowPopup("tap02");
			uiSwitcher.ShowPopup("right_screen");

			tweenAnchor = goPool.FindComponent<TweenAnchor>("finger02");
			tweenAnchor.style = UITweener.Style.Loop;
			tweenAnchor.duration = 1f;
			tweenAnchor.to = new Vector2(0.55f, 0.24375f);
			tweenAnchor.enabled = true;

			FlurryLogger.Tutorial_start(GetStepIndex());
		}

		public override void OnEnd() {
			tweenAnchor.enabled = false;

			goPool.FindComponent<TweenSprite>("finger02").enabled = false;			
			goPool.FindComponent<UILabel>("tutorial_righthook").enabled = false;
			goPool.FindComponent<UISprite>("path02").enabled = false;

			FlurryLogger.Tutorial_Complete(GetStepIndex());
		}
		
		public void OnSwipe(SwipeGesture gesture) {
			if (goPool.FindComponent<TutorialBoxerController>("player1").CanDoStrategy(BoxerUtils.Strategy.attack_hook_right)) {
				FingerGestures.SwipeDirection direction = gesture.Direction;
				switch (direction) {
					// A right hook is taught with a leftward swipe, and any other direction is
					// ignored.
					case FingerGestures.SwipeDirection.Left :
						goPool.FindComponent<TutorialBoxerController>("player1").DoStrategy(BoxerUtils.Strategy.attack_hook_right);
				
						SoundManager.GetInstance().PlayEffect(Random.value < 0.5 ? "fx_perfect" : "fx_good");

						count++;

						goPool.FindComponent<UILabel>("tutorial_righthook").text = Str.Tutorials.RIGHT_HOOK + GetCountLabel();

						if (count >= targetCount) {
							uiSwitcher.HidePopup("finger02");
							uiSwitcher.HidePopup("tap02");
							uiSwitcher.HidePopup("right_screen");
							goPool.FindComponent<UISprite>("path02").enabled = false;
				
							EndTutorialDelay(1f);
						}

						break;
				}
			}
		}
		
		/// <summary>
		/// Highest step index among these classes; the indices run 1 to 5 in step order.
		/// </summary>
		public override int GetStepIndex() {
			return 5;
		}
	}
}
