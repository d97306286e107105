/*
 * Routes button presses and the Android back key across the boxing game's menus, fights and gym to
 * UI and command calls, and reacts to currency, store and energy events. OnHandleAction switches
 * on the pressed object's name. Each case either runs an AbsCommand through the Commander
 * singleton or calls Assist, Retire, Usurp or Suppress on the BoxingUIEpic singleton through thin
 * private wrappers. Update maps Escape to the first matching branch of a fixed priority chain.
 * Start registers four event handlers and OnDestroy removes them, so an energy or currency event
 * posted here comes back through OnEnergyEvent, OnStoreEvent or OnCurrencyEvent to open the
 * matching screen, while lasting state sits in the BoxingPref, BoxingSqlite and BoxingStore
 * singletons.
 */
using UnityEngine;

using Jalrinor.Achievements;
using Jalrinor.Boxing.Stores;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Scenes;
using Jalrinor.Stores;
using Jalrinor.UI;

/// <summary>
/// Receives UI actions through the OnHandleAction override of UIHandler. A true return marks a
/// press as handled; the method returns false for names it does not list and for every case that
/// ends in break instead of return.
/// </summary>
public class BoxingUIHandler : UIHandler
{
	/// <summary>
	/// Asks for a currency screen. Show turns Bucks into a CurrencyBucks Usurp and Coins into a
	/// CurrencyCoins Usurp, and logs value as the opening source unless value is null or empty.
	/// </summary>
	public class CurrencyEvent : IEvent
	{
		public Currency currency;
		public string value;
	}
	
	/// <summary>
	/// Energy notice whose type holds one of the two string constants. Only NOT makes OnEnergyEvent
	/// open the Energy screen; UPDATE is posted after energy changes and is ignored by this class's
	/// own handler.
	/// </summary>
	public class EnergyEvent : IEvent
	{
		public const string UPDATE = "update";
		public const string NOT = "not";
		public string type;
		public EnergyEvent(string type)
		{
			this.type = type;
		}
	}
	
	/// <summary>
	/// Initialized to false and never assigned in this class, so Buy always takes its
	/// Platform.Purchase branch rather than crediting currency directly.
	/// </summary>
	private bool debugPurchase = false;
		
	/// <summary>
	/// Bucks is the first member and so the default value, which a new CurrencyEvent keeps when
	/// OnStoreEvent sees a store value that is neither "Bucks" nor "Coins".
	/// </summary>
	public enum Currency
	{
		Bucks,
		Coins
	} ;
    
	/// <summary>
	/// Registers the four handlers on the EventManager singleton. OnDestroy unregisters the same
	/// four method groups, so the manager holds no delegate to this component after it is
	/// destroyed.
	/// </summary>
	void Start()
	{		
		EventManager.GetInstance().Register<AbsAchievementEvent>(OnAchievementEvent);
		EventManager.GetInstance().Register<StoreEvent>(OnStoreEvent);
		EventManager.GetInstance().Register<CurrencyEvent>(OnCurrencyEvent);	
		EventManager.GetInstance().Register<EnergyEvent>(OnEnergyEvent);	
	}	
	
	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<AbsAchievementEvent>(OnAchievementEvent);
		EventManager.GetInstance().Unregister<StoreEvent>(OnStoreEvent);
		EventManager.GetInstance().Unregister<CurrencyEvent>(OnCurrencyEvent);	
		EventManager.GetInstance().Unregister<EnergyEvent>(OnEnergyEvent);	
	}
	
	
	/// <summary>
	/// Dispatches on uiEvent.name only; uiAction and actionValue are not read. Many actions have
	/// several hit names, such as an arrow and its background or a button and its frame, stacked as
	/// fall-through cases.
	/// </summary>
	protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		switch (uiEvent.name)
		{
            // achievement minister
            case "btn_mm_achieve":
                Assist(BoxingUIEpic.CharacterName.Achieve);
                return true;
            case "close_achievement":
                Retire(BoxingUIEpic.CharacterName.Achieve);
                return true;
			
			// limited offer minister
			case "btn_mm_limited":
				Assist(BoxingUIEpic.CharacterName.Limited);
				// The remaining limited-offer time is logged with the "Lobby" source after the
				// screen is asked for.
				FlurryLogger.LimitedOffer_Open(FlurryLoggerUtils.GetInstance().LimitedTimeLeft(),"Lobby");
				return true;
			case "close_limited":
				Retire(BoxingUIEpic.CharacterName.Limited);
				return true;
			case "btn_ltobuy":
				// LTOffer.Get() is called at press time, so LimitedBuy receives whatever offer is
				// current at that moment.
				Execute(new LimitedBuy(LTOffer.Get()));
				return true;
	
			// quit game minister
			case "btn_quit_yes":
				// The three quit answers pass a RetireType as the Retire info and end in break, so
				// OnHandleAction returns false after the Retire call.
				Retire(BoxingUIEpic.CharacterName.QuitGame, QuitGameCharc.RetireType.Yes);
				break;
			case "btn_quit_moregames":
				Retire(BoxingUIEpic.CharacterName.QuitGame, QuitGameCharc.RetireType.MoreGames);
				break;
			case "btn_quit_no":
				Retire(BoxingUIEpic.CharacterName.QuitGame, QuitGameCharc.RetireType.No);
				break;
			// play game
			case "btn_mm_career":
				// Career only opens when a potentate exists and its Name equals MainMenu; in any
				// other state the case breaks and returns false without doing anything.
				if(BoxingUIEpic.GetInstance().potentate != null && BoxingUIEpic.CharacterName.MainMenu.Equals(BoxingUIEpic.GetInstance().potentate.Name))
				{
					Usurp(BoxingUIEpic.CharacterName.CareerMap);
					FlurryLogger.Career_Enter();
					return true;
				}
				break;
			case "btn_mm_quickplay":
			case "btn_mm_profile":
			case "btn_mm_gym":
				// Uses the same MainMenu guard as career. The nested switch then re-dispatches on
				// the same name, and each branch stores its scene parameters before starting the
				// blackIn command, so the parameters are set before the load is requested.
				if(BoxingUIEpic.GetInstance().potentate != null && BoxingUIEpic.CharacterName.MainMenu.Equals(BoxingUIEpic.GetInstance().potentate.Name))
				{
					SceneManager sm = SceneManager.GetInstance();
					BoxingSqlite dm = BoxingSqlite.GetInstance();
					switch (uiEvent.name)
					{
						case "btn_mm_quickplay":
							BoxingSelectBoxerParam msg = new BoxingSelectBoxerParam();
							msg.sceneType = SceneType.QuickPlay;
							sm.SetSceneParams("BoxingSelectBoxer", msg);
							// The loading scene is requested only when the command reports
							// UICommandState.End; every other state is ignored. The delegate
							// captures sm, the SceneManager instance read above.
							BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state)
						    {
						        switch (state)
						        {
						            case UICommandState.End:
						            	sm.LoadLevelAsync("BoxingLoading", "BoxingSelectBoxer", Commander.GetInstance());	
						            	break;
						        }
							});  
							// play_first guards a one-time log. It is set right after logging, so
							// later quick plays skip straight to QuickFight_Enter.
							if(!FlurryLoggerUtils.GetInstance().play_first)
							{
								FlurryLogger.MainMenu_Play_First();
								FlurryLoggerUtils.GetInstance().play_first = true;
							}
							FlurryLogger.QuickFight_Enter();
							
							return true;
						case "btn_mm_profile":
							BoxingBoxerSceneParam msg1 = new BoxingBoxerSceneParam();
							msg1.sceneType = SceneType.Profile;
							sm.SetSceneParams("BoxingBoxer", msg1);
							BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state)
						    {
						        switch (state)
						        {
						            case UICommandState.End:
						            	sm.LoadLevelAsync("BoxingLoading", "BoxingBoxer", Commander.GetInstance());
						            	break;
						        }
							});  
							FlurryLogger.Profile_Enter();
							return true;
						case "btn_mm_gym":
							// gymOnce is set on every gym entry, before the scene parameters are
							// stored.
							BoxingPref.GetInstance().gymOnce = true;
							BoxingBoxerSceneParam msg2 = new BoxingBoxerSceneParam();
							msg2.sceneType = SceneType.Gym;
							sm.SetSceneParams("BoxingBoxer", msg2);	
							BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state)
						    {
						        switch (state)
						        {
						            case UICommandState.End:
										sm.LoadLevelAsync("BoxingLoading", "BoxingBoxer", Commander.GetInstance());
						            	break;
						        }
							});  
							FlurryLogger.Gym_Enter();
							return true;
						}
						
				}
				break;

            // career
            case "arrows01_career":
            case "arrows02_career":
                Execute(new CareerNext(next: true));
                return true;
            case "inv_arrows03_career":
            case "inv_arrows04_career":
                Execute(new CareerNext(next: false));
                return true;
            case "career_next":
                Execute(new CareerPlay());
                return true;

            // select ring
            case "btn_ss_next":
                // Reads the scene at the gallery's currentIndex through the SceneAdapter. A locked
                // scene posts a LockedSceneEvent through SceneLocked and stays on this screen. A
                // null scene counts as unlocked and goes on to the QuickPlay boxer selection.
                SceneAdapter sceneAdapter = GameObjectPool.GetInstance().FindComponent<SceneAdapter>("Scene");
                UIGallery gallery = GameObjectPool.GetInstance().FindComponent<UIGallery>("scene_uigallery");
                Jalrinor.Excel.Json.Scene scene = sceneAdapter.GetItem(gallery.currentIndex);
				if(null != scene && scene.Locked)
				{
					SceneLocked(scene);
					return true;
				}
				Usurp(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
                return true;
            case "btn11selectring":
                Execute(new SelectSceneBack());
                return true;
            case "inv_arrows03r":
            case "inv_arrows04r":
                Execute(new SelectSceneNext(next: false));
                return true;
            case "arrows01r":
            case "arrows02r":
                Execute(new SelectSceneNext(next: true));
                return true;
            case "arrows11":
            case "arrows11bg":
                Execute(new RoundCountNext(next: true/*right*/));
                return true;
            case "inv_arrows12":
            case "inv_arrows12bg":
                Execute(new RoundCountNext(next: false));
                return true;
            case "arrows13":
            case "arrows13bg":
                Execute(new RoundTimeNext(next: true));
                return true;
            case "inv_arrows14":
            case "inv_arrows14bg":
                Execute(new RoundTimeNext(next: false));
                return true;
			
			// select boxer	
			case "btn11selectboxer":
				// Needs the stored BoxingSelectBoxer parameters to be a BoxingSelectBoxerParam,
				// because param.sceneType is read directly. QuickPlay goes back with Suppress;
				// every other scene type goes back through SelectSceneBack.
				BoxingSelectBoxerParam param = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
				if (SceneType.QuickPlay == param.sceneType)
				{
					Suppress();
				}
				else
				{
					Execute(new SelectSceneBack());
				}
				return true;
				
			case "fight01":
			
	            UIPlayerSelector player1Select = GameObjectPool.GetInstance().FindComponent<UIPlayerSelector>("UIPlayer1");
	            UIPlayerSelector player2Select = GameObjectPool.GetInstance().FindComponent<UIPlayerSelector>("UIPlayer2");
	           
	            // Both selections are checked for locks before energy is touched. Player 1 is
	            // checked first, so when both are locked only player 1's lock notice is shown and
	            // the press ends there.
	            if (player1Select.Current().boxer.Locked)
	            {
	                SelectBoxerNext.BoxerLocked(player1Select.Current());
	                return true;
	            }
				
				if (player2Select.Current().boxer.Locked)
                {
                    SelectBoxerNext.BoxerLocked(player2Select.Current());
                    return true;
                }
				
				// DecreaseEnergy's result picks the path. On true the fight command runs, an
				// UPDATE is posted, the first fight marks FightWithEnergy complete once, and
				// playedCount rises by one, for example from 4 to 5. On false a NOT event is
				// posted, which OnEnergyEvent turns into the Energy screen.
				if (BoxingPref.DecreaseEnergy())
				{
					Execute(new SelectBoxerNext());
					EventManager.GetInstance().Post<EnergyEvent>(new EnergyEvent(EnergyEvent.UPDATE));
					if (!BoxingPref.GetInstance().playedOnce)
					{
						BoxingPref.GetInstance().playedOnce = true;
						FlurryLogger.Tutorial_Complete((int)TutorialType.FightWithEnergy);
					}
					BoxingPref.GetInstance().playedCount = BoxingPref.GetInstance().playedCount+1;
				}
				else
				{
					EventManager.GetInstance().Post<EnergyEvent>(new EnergyEvent(EnergyEvent.NOT));
				}
				
				return true;
			case "inv_arrows03":
			case "inv_arrows04":
				Execute(new Player1Left());
				return true;
			case "arrows01":
			case "arrows02":
				Execute(new Player1Right());
				return true;
			case "inv_arrows07":
			case "inv_arrows08":
				Execute(new Player2Left());
				return true;
			case "arrows05":
			case "arrows06":
			    Execute(new Player2Right());
				return true;
			case "lock01":
			    // The number passed is the player slot, 1 for lock01 and 2 for lock02.
			    Execute(new BoxerLocked(1));
				return true;
            case "lock02":
			    Execute(new BoxerLocked(2));
				return true;
			case "showRank":
				Usurp(BoxingUIEpic.CharacterName.SelectBoxerRank);
				return true;
				
			case "btn11rank":
				Suppress();
				return true;
			
			// btn11ranknext and btn_rn_next end in break, so they return false after their command
			// runs.
			case "btn11ranknext":
				Execute(new SelectBoxerRankBack());
				break;
				
			case "btn_rn_next":
				Execute(new SelectBoxerRankNext(uiEvent));
				break;
			
			case "btn_rn_restart":
				// Rebuilds a CareerManager from the stored career, resets it, and writes
				// manager.career back into the same parameter object. It then stores the object
				// again under BoxingSelectBoxer before Usurp switches to SelectBoxerCareer.
				BoxingSelectBoxerParam p = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
				CareerManager manager = new CareerManager(p.career);
				manager.Reset();
				p.career = manager.career;
				SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer",p);
				Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
				break;
			
			case "btn_careerdone":
				// Both names retire CareerDone and return false.
				case "close_careerdone":
				Retire(BoxingUIEpic.CharacterName.CareerDone);
				break;
				
			case "btn11finalstats":
				Execute(new FinalStatsBack());
				return true;
				
			case "fight02":
				// Follows the same energy path as fight01, but runs FinalStatsFightAgain and skips
				// the lock checks.
				if (BoxingPref.DecreaseEnergy())
				{
					Execute(new FinalStatsFightAgain());
					EventManager.GetInstance().Post<EnergyEvent>(new EnergyEvent(EnergyEvent.UPDATE));
					if (!BoxingPref.GetInstance().playedOnce)
					{
						BoxingPref.GetInstance().playedOnce = true;
						FlurryLogger.Tutorial_Complete((int)TutorialType.FightWithEnergy);
					}
					BoxingPref.GetInstance().playedCount = BoxingPref.GetInstance().playedCount+1;
				}
				else
				{
					EventManager.GetInstance().Post<EnergyEvent>(new EnergyEvent(EnergyEvent.NOT));
				}
				return true;
			
			//main menu
			case "btn_newmatch":
				Usurp(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
				return true;

			case "btn_options":
				Usurp(BoxingUIEpic.CharacterName.Options);
				return true;
				
			// options
			case "btn11options":
				Suppress();
				return true;
			// OptionsShow saves and applies the toggles' changes.
			case "bg101":
			case "bg102":
				// Each toggle has two hit names, and its component is looked up by name in the
				// GameObjectPool on every press.
				GameObjectPool.GetInstance().FindComponent<UIBoxingToggle>("SoundToggle").Toggle();
				return true;
			case "bg103":
			case "bg104":
				GameObjectPool.GetInstance().FindComponent<UIBoxingToggle>("MusicToggle").Toggle();
				return true;
				
			// credits
			case "btn_credits":
				Assist(BoxingUIEpic.CharacterName.Credits);
				return true;
			
			case "close_credits":
				Retire(BoxingUIEpic.CharacterName.Credits);
				return true;
			//currency
			case "btn21":		// bucks
			case "frame01":		// bucks
			case "money01":		// bucks
				BuyCurrency(Currency.Bucks);
				return true;
			case "btn22":		// coins
			case "frame02":		// coins
			case "coin01":		// coins
				BuyCurrency(Currency.Coins);
				return true;
			case "btn_buycurrency":
				// The pressed object must carry a UICurrency component, which Buy reads to pick
				// the item.
				Buy(uiEvent);
				return true;
			//train
			case "training03":
			case "frame63":
				// Each exercise has two hit names, and each passes its own fixed label to
				// GymGame_Play.
				Execute(new BoxerTraining(GymExercise.ExerciseType.ReflexBag));
				FlurryLogger.GymGame_Play("SpeedBa");
				return true;
			case "training01":
			case "frame61":
				Execute(new BoxerTraining(GymExercise.ExerciseType.Sandbag));
				FlurryLogger.GymGame_Play("HeavyBag");
				return true;
				
			case "training02":
			case "frame62":
				Execute(new BoxerTraining(GymExercise.ExerciseType.Squat));
				FlurryLogger.GymGame_Play("DeepSquat");
				return true;
				
			//back
			case "btn11gym":
			case "btn11profile":
				Execute(new BoxerBack());
				return true;
				
			//next
			case "pr_next":
				// Runs the same BoxerBack as the back buttons, then marks the UpgradingStats
				// tutorial complete.
				Execute(new BoxerBack());
				FlurryLogger.Tutorial_Complete((int)TutorialType.UpgradingStats);
				return true;
			//profile
			case "arrows2":
				Execute(new ProfileLast());
				return true;
			case "inv_arrows3":
				Execute(new ProfileNext());
				return true;
			case "beltframe01": // belt
				Execute(new ProfileChoose((int)PageType.Belt));
				return true;
			//profile-->currency
			case "addexp01":
			case "addexp02":
			case "addexp03":
			case "addexp04":
			case "addexp05":
				// The raw name, one of addexp01 to addexp05, is handed to BoxerPaymentTraining
				// unchanged, so all five hits share one case.
				Execute(new BoxerPaymentTraining(uiEvent.name));
				return true;

            // boxing skill
            case "skill01":
            case "frame50":
                // Skill and RagePunch swap: each opening press retires one before assisting the
                // other. Skill is assisted with int info 1 or 2, depending on the punch pressed.
                Retire(BoxingUIEpic.CharacterName.Skill);
                Assist(BoxingUIEpic.CharacterName.RagePunch);
                return true;
            case "ragepunch01":
            case "frame51":
            case "ragepunch01_add":
                Retire(BoxingUIEpic.CharacterName.RagePunch);
                Assist(BoxingUIEpic.CharacterName.Skill, 1);
                return true;
            case "ragepunch02":
            case "frame52":
            case "ragepunch02_add":
            case "ragepunch02_lock":
                // skillLocked gates the second slot. While it is set, SkillLocked is assisted and
                // RagePunch stays open. Otherwise the screen swaps to Skill with info 2.
                if (BoxingPref.GetInstance().skillLocked)
                {
                    Assist(BoxingUIEpic.CharacterName.SkillLocked);
                }
                else
                {
                    Retire(BoxingUIEpic.CharacterName.RagePunch);
                    Assist(BoxingUIEpic.CharacterName.Skill, 2);
                }
                return true;
            case "close_skill":
                Retire(BoxingUIEpic.CharacterName.Skill);
                return true;
            case "close_punch":
                Retire(BoxingUIEpic.CharacterName.RagePunch);
                return true;
            // boxing skill locked
            case "btn_skilllocked":
                // Compares currency slot 1 of BoxingStore with the unlock price. When the balance
                // is at least the price, the dialog closes, the price is deducted, the flag clears
                // so ragepunch02 opens directly from then on, and the same RagePunch-to-Skill swap
                // runs with info 2.
                if (BoxingStore.GetInstance().GetCurrency(1) >= GlobalHelper.UnlockSkillSlotBucks)
                {
                    Retire(BoxingUIEpic.CharacterName.SkillLocked);
                    BoxingStore.GetInstance().DecreaseCurrency(1, (int)GlobalHelper.UnlockSkillSlotBucks);
                    BoxingPref.GetInstance().skillLocked = false;
                    Retire(BoxingUIEpic.CharacterName.RagePunch);
                    Assist(BoxingUIEpic.CharacterName.Skill, 2);
					SoundManager.GetInstance().PlayEffect("fx_purchased");
					FlurryLoggerUtils.GetInstance().Consume("Bucks",(int)GlobalHelper.UnlockSkillSlotBucks,"SkillLocked");
                }
                else
                {
                    // When the balance is too low, a Startting StoreEvent with value "Bucks" and
                    // pid "SkillLocked" is posted. OnStoreEvent turns it into a Bucks
                    // CurrencyEvent with value "SkillLocked", and Show then opens CurrencyBucks
                    // and logs that source.
                    StoreEvent storeEvent = new StoreEvent();
                    storeEvent.storeEventType = StoreEventType.Startting;
                    storeEvent.value = "Bucks";
                    storeEvent.pid = "SkillLocked";
                    EventManager.GetInstance().Post<StoreEvent>(storeEvent);
                }
                return true;
            case "close_skilllocked":
                Retire(BoxingUIEpic.CharacterName.SkillLocked);
                return true;

            // gym
            case "btn_gym_pp_continue":
                Suppress();
                // Hides the feature view that the gym pause screen may have shown, after the
                // Suppress or GymHome call.
                Platform.HideFeatureview();
                return true;
            case "btn_gym_pp_home":
                Execute(new GymHome());
                Platform.HideFeatureview();
                return true;
            case "pause_gym":
            case "pause_bg_gym":
                Usurp(BoxingUIEpic.CharacterName.GymPause);
                return true;
            case "btn_gym_next":
                // On the first press the NotificationGuide is assisted and the flag is stored, so
                // every later press runs GymNext instead.
                if (!BoxingPref.GetInstance().tutorialNotification)
                {
                    BoxingPref.GetInstance().tutorialNotification = true;
                    Assist(BoxingUIEpic.CharacterName.NotificationGuide);
                }
                else
                {
                    Execute(new GymNext());
                }
                return true;
            case "bg103gym":
            case "bg104gym":
                Execute(new GymPauseMusic());
                return true;
            case "bg101gym":
            case "bg102gym":
                Execute(new GymPauseSound());
                return true;
            case "help_gym":
                Assist(BoxingUIEpic.CharacterName.GymPauseGuide);
                break;
            case "close_notificationguide":
                Retire(BoxingUIEpic.CharacterName.NotificationGuide);
                FlurryLogger.Notification("Gym_Off");
                return true;
            case "btn_notificationguide":
                Execute(new NotificationShow(true));
                Retire(BoxingUIEpic.CharacterName.NotificationGuide);
                FlurryLogger.Notification("Gym_On");
                return true;

            // playing
            case "pause_playing":
            case "pause_bg":
                // All four conditions must hold, checked left to right, and the timer is looked up
                // twice. A timeScale of zero means the game is already paused, so a second press
                // does nothing. The case returns true whether or not it paused.
                if (GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame") != null &&			//Cheat protect
                    GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame").isRunning &&	//game end controller
                    Time.timeScale != 0.0f &&														// pausing shouldn't executed twice
					BoxingPref.GetInstance().tutorialPlaying)										// no pausing if tutorial is playing
                {

                    // Posts GamePause first, then the pause and fight commands, then shows the
                    // bottom feature view. Update's back-key branch repeats this exact sequence.
                    GameEvent.Post(GameEvent.GameEventType.GamePause);
                    Execute(new PlayingPause(true, true));
					Execute(new PlayingFight(false, true));
                    Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
                }
                return true;
            case "btn_continue_playing":
                Execute(new PlayingContinue());
                // Continue, home and restart each hide the feature view that the pause showed.
                Platform.HideFeatureview();
                return true;
            case "btn_home_playing":
                Execute(new PlayingHome());
                Platform.HideFeatureview();
                return true;
            case "btn_restart_playing":
                Execute(new PlayingRestart());
                Platform.HideFeatureview();
                return true;
            case "bg103playing":
            case "bg104playing":
                Execute(new PlayingPauseMusic());
                return true;
            case "bg101playing":
            case "bg102playing":
                Execute(new PlayingPauseSound());
                return true;

            // name minister
            case "arrows2continent":
                Execute(new ContinentLast());
                return true;
            case "inv_arrows3continent":
                Execute(new ContinentNext());
                return true;
            case "flag01":
                Execute(new ChooseNation());
                return true;
            case "nameframe100":
				FlurryLogger.Tutorial_start((int)TutorialType.ChooseNickname);
                Execute(new ChooseName());
                return true;
            case "next02":
                // Continues only when the name10 label has text. An empty name leaves the screen
                // as it is, and the press still returns true.
                if (!string.IsNullOrEmpty(GameObjectPool.GetInstance().FindComponent<UILabel>("name10").text))
                {
                    Execute(new InitPlayerInfoDone());
					FlurryLogger.Tutorial_Complete((int)TutorialType.ChooseNickname);
                }
                return true;
            case "nation_next":
                // NewNation is given null, and the ChooseCountry tutorial is then marked complete.
                Execute(new NewNation(null));
				FlurryLogger.Tutorial_Complete((int)TutorialType.ChooseCountry);
                return true;

            // boxer choose
            case "rate01":
            case "rateframe01":
                // Rating runs only when a potentate exists and its Name is MainMenu or
                // BoxerChoose; in every other state the press is swallowed and returns true.
                if(BoxingUIEpic.GetInstance().potentate != null)
                {
				    if(BoxingUIEpic.GetInstance().potentate.Name.Equals(BoxingUIEpic.CharacterName.MainMenu) ||
				       BoxingUIEpic.GetInstance().potentate.Name.Equals(BoxingUIEpic.CharacterName.BoxerChoose))
					{
                    	Execute(new Rate());
					}
                }
                return true;

            // mainmenu
            case "btn_moregames":
                Execute(new MoreGames());
                return true;
            case "btn_help":
                Assist(BoxingUIEpic.CharacterName.Help);
                return true;
            case "close_help":
                Retire(BoxingUIEpic.CharacterName.Help);
                return true;
            case "arrows01_help":
            case "arrows02_help":
                Execute(new HelpNext(next: true));
                return true;
            case "inv_arrows03_help":
            case "inv_arrows04_help":
                Execute(new HelpNext(next: false));
                return true;

            // tutorial gift
            case "close_tutorialgift":
                // Both gift buttons hide the gift first. Only btn_tutorialgift then runs
                // TutorialReward with the pressed event and logs StarterPack.
                Execute(new TutorialGiftShow(false));
                return true;
            case "btn_tutorialgift":
                Execute(new TutorialGiftShow(false));
                Execute(new TutorialReward(uiEvent));
				FlurryLogger.Tutorial_Complete((int)TutorialType.StarterPack);
                return true;
			// careermap
			case "btn11careermap":
				Suppress();
				return true;
			// daily bonus
			case "btn_mm_dailybonus":
				Assist(BoxingUIEpic.CharacterName.DailyBonus);
				return true;		
			case "closeDailyBonus":
				// closeDailyBonus runs the parameterless DailyBonusReward, while close_dailybonus
				// further down only retires the screen.
				Execute(new DailyBonusReward());
				return true;
			
			case "close_dailybonus":
				Retire(BoxingUIEpic.CharacterName.DailyBonus);
				return true;
			
			case "reward_day1":
				// Day names map to zero-based indexes: reward_day1 passes 0 and reward_day7 passes
				// 6.
				Execute(new DailyBonusReward(uiEvent,0));
				return true;
			
			case "reward_day2":
				Execute(new DailyBonusReward(uiEvent,1));
				return true;
			
			case "reward_day3":
				Execute(new DailyBonusReward(uiEvent,2));
				return true;
			
			case "reward_day4":
				Execute(new DailyBonusReward(uiEvent,3));
				return true;
			
			case "reward_day5":
				Execute(new DailyBonusReward(uiEvent,4));
				return true;
			
			case "reward_day6":
				Execute(new DailyBonusReward(uiEvent,5));
				return true;
			
			case "reward_day7":
				Execute(new DailyBonusReward(uiEvent,6));
				return true;
			
			// shop currency
			case "btn11bucks":
				Suppress();
				return true;
			case "btn12":
				Usurp(BoxingUIEpic.CharacterName.Shop);
				return true;
			// shop minister
			case "btn11ss":
				Suppress();
				return true;
			
			case "btn_rings":
				Execute(new ShopRings());
				return true;
			
			case "btn_special":
				Execute(new ShopSpecials());
				return true;
			
			//energy
			case "btn_energy":
			case "energy01":
			case "frame03":
				// The Energy screen opens only below the cap. With 3 of 5 it opens and logs
				// "PlusButton"; with 5 of 5 nothing happens. Either way the case returns false.
				int energyCurrentNumber = BoxingPref.GetInstance().energyCurrent;
				int energyMaxNumber = BoxingPref.GetInstance().energyMax;
				if(energyCurrentNumber < energyMaxNumber)
				{
					Assist(BoxingUIEpic.CharacterName.Energy);
					FlurryLogger.Energy_Open("PlusButton");
				}
				break;
			case "close_energy":
				Retire(BoxingUIEpic.CharacterName.Energy);
				// After closing, the EnergyGuide is assisted only when energyOn is unset,
				// energyOpened is unset and energy is exactly 0. energyOpened is set before the
				// guide appears, so it shows at most once.
				if(!BoxingPref.GetInstance().energyOn
					&& !BoxingPref.GetInstance().energyOpened
					&& BoxingPref.GetInstance().energyCurrent == 0)
				{
					BoxingPref.GetInstance().energyOpened = true;
					Assist(BoxingUIEpic.CharacterName.EnergyGuide);
				}
				break;
			case "btn_energybuy":
				// A refill checks BoxingSqlite bucks against the price. When affordable it deducts
				// the price, sets energy to energyMax, plays the purchase sound, posts UPDATE,
				// closes the screen and logs the spend. Otherwise it closes the screen and posts a
				// Bucks CurrencyEvent tagged "Energy", which opens CurrencyBucks through
				// OnCurrencyEvent.
				if (BoxingSqlite.GetInstance().GetBucks() >= (int)GlobalHelper.RefillEnergyBucks)
				{
					BoxingSqlite.GetInstance().DecreaseBucks((int)GlobalHelper.RefillEnergyBucks);
					BoxingPref.GetInstance().energyCurrent = BoxingPref.GetInstance().energyMax;
					SoundManager.GetInstance().PlayEffect("fx_purchased");
					EventManager.GetInstance().Post<EnergyEvent>(new EnergyEvent(EnergyEvent.UPDATE));
					Retire(BoxingUIEpic.CharacterName.Energy);
					FlurryLoggerUtils.GetInstance().Consume("Bucks",(int)GlobalHelper.RefillEnergyBucks,"Energy");
				}
				else
				{
					Retire(BoxingUIEpic.CharacterName.Energy);
					CurrencyEvent ce = new CurrencyEvent();
					ce.currency = Currency.Bucks;
					ce.value = "Energy";
					EventManager.GetInstance().Post<CurrencyEvent>(ce);
				}
				break;
			case "btn_energynotificationguide":
				// Accepting sets energyOn, which also keeps close_energy from showing the guide
				// again; declining only retires it.
				Retire(BoxingUIEpic.CharacterName.EnergyGuide);
				BoxingPref.GetInstance().energyOn = true;
				break;
			case "close_energynotificationguide":
				Retire(BoxingUIEpic.CharacterName.EnergyGuide);
				break;
        }

        return false;
    }

    /// <summary>
    /// Each frame, an Escape press runs the first matching branch of the chain below and no other,
    /// so branch order sets priority.
    /// </summary>
    void Update()
    {
    	// the Android back key!
    	if (Input.GetKeyDown(KeyCode.Escape))
		{
			// A full-screen ad takes priority over everything else: Escape then only hides ads and
			// touches no game state.
			if (Platform.IsFullScreenSmallIsShowing())
			{
				Platform.HideAds();
				Platform.HideExitAds();
			}
			else if (Application.loadedLevelName.Equals("BoxingPlaying") 
				&& GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame") != null 			//Cheat protect
	    		&& GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame").isRunning 		// game end controller
			    && Time.timeScale != 0.0f															// pausing shouldn't executed twice
				&& BoxingPref.GetInstance().tutorialPlaying)										// no pausing if tutorial is playing
			{
				GameEvent.Post(GameEvent.GameEventType.GamePause);
				Execute(new PlayingPause(true, true));
				Execute(new PlayingFight(false, true));
				Platform.ShowFeatureviewRect(Platform.LAND_BOTTOM);
			}
			else if (Application.loadedLevelName.Equals("BoxingGym")
				&& GameObjectPool.GetInstance().Find("gymtutorialpanel").active)
			{
				Retire(BoxingUIEpic.CharacterName.GymPauseGuide);
			}
			else if (Application.loadedLevelName.Equals("BoxingGym")
				&& GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI").gymExercise.Enable)
			{
				GameEvent.Post(GameEvent.GameEventType.GamePause);
				Usurp(BoxingUIEpic.CharacterName.GymPause);
			}
			else if (BoxingUIEpic.GetInstance().potentate != null && BoxingUIEpic.GetInstance().potentate.minister != null)
			{
				Retire(BoxingUIEpic.GetInstance().potentate.minister.Name);
			}
			else if((Application.loadedLevelName.Equals("BoxingMainMenu")
					|| Application.loadedLevelName.Equals("BoxingMainMenuLow"))
					&& BoxingUIEpic.GetInstance().potentate != null 
					&& BoxingUIEpic.CharacterName.MainMenu.Equals(BoxingUIEpic.GetInstance().potentate.Name)
					&& GameObjectPool.GetInstance().Find("btn_mm_achieve").active)
			{
				Assist(BoxingUIEpic.CharacterName.QuitGame);
			}	
			else if(BoxingUIEpic.GetInstance().potentate != null 
					&& BoxingUIEpic.CharacterName.SelectScene.Equals(BoxingUIEpic.GetInstance().potentate.Name))
			{
				Execute(new SelectSceneBack());
			}
			else if(BoxingUIEpic.GetInstance().potentate != null 
					&& BoxingUIEpic.CharacterName.BoxerProfile.Equals(BoxingUIEpic.GetInstance().potentate.Name))
			{
				Execute(new BoxerBack());
			}
			else if(BoxingUIEpic.GetInstance().potentate != null 
					&& BoxingUIEpic.CharacterName.BoxerGym.Equals(BoxingUIEpic.GetInstance().potentate.Name))
			{
				Execute(new BoxerBack());
			}
			else if(BoxingUIEpic.GetInstance().potentate != null
					&& BoxingUIEpic.CharacterName.SelectBoxerCareer.Equals(BoxingUIEpic.GetInstance().potentate.Name))
			{
				Execute(new SelectSceneBack());
			}
			else if(BoxingUIEpic.GetInstance().potentate != null
					&& BoxingUIEpic.CharacterName.SelectBoxerCareerLoop.Equals(BoxingUIEpic.GetInstance().potentate.Name))
			{
				Execute(new SelectBoxerRankBack());
			}
			else if(BoxingUIEpic.GetInstance().potentate != null
					&& BoxingUIEpic.CharacterName.SelectBoxerFinalStats.Equals(BoxingUIEpic.GetInstance().potentate.Name))
			{
				Execute(new FinalStatsBack());
			}
			else
			{
				// When no branch matches, Escape falls back to the parameterless Suppress.
				Suppress();
			}			
		}  
    }

    //----------------------COMMAND--------------------------//
    private void Execute(AbsCommand command)
    {
        // Every command in this class goes through the Commander singleton.
        Commander.GetInstance().Execute(command);
    }

    private void Execute(System.Type command)
    {
        // Overload taking a command type, forwarded unchanged to Commander.
        Commander.GetInstance().Execute(command);
    }


    //----------------------AUDIENCE-------------------------//
    private void Assist(string ministerName)
    {
        // This wrapper and the Retire, Usurp and Suppress wrappers below forward to the
        // BoxingUIEpic singleton with the same arguments; any info object is passed through
        // unchanged.
        BoxingUIEpic.GetInstance().Assist(ministerName);
    }

    private void Assist(string ministerName, object info)
    {
        BoxingUIEpic.GetInstance().Assist(ministerName, info);
    }

    private void Retire(string ministerName)
    {
        BoxingUIEpic.GetInstance().Retire(ministerName);
    }

    private void Retire(string ministerName, object info)
    {
        BoxingUIEpic.GetInstance().Retire(ministerName, info);
    }


    //------------------EMPEROR-----------
    private void Usurp(string usurpName)
    {
        BoxingUIEpic.GetInstance().Usurp(usurpName);
    }

    private void Suppress()
    {
        BoxingUIEpic.GetInstance().Suppress();
    }

    private void Suppress(string suppresserName)
    {
        // Named overload forwarding a suppresser name; OnHandleAction and Update call only the
        // parameterless Suppress.
        BoxingUIEpic.GetInstance().Suppress(suppresserName);
    }

    //-------------EVENT--------------//
    private void OnAchievementEvent(AbsAchievementEvent achievement)
    {
    }

    private void OnStoreEvent(StoreEvent storeEvent)
    {
		// Only Startting is acted on; other store event types are ignored.
		switch(storeEvent.storeEventType)
		{
			case StoreEventType.Startting:
				CurrencyEvent ce = new CurrencyEvent();
				// A value other than "Bucks" or "Coins" leaves ce.currency at its default, Bucks,
				// so the bucks screen opens.
				switch (storeEvent.value)
				{
					case "Bucks":
						ce.currency = Currency.Bucks;
						break;
					case "Coins":
						ce.currency = Currency.Coins;
						break;
				}
				ce.value = storeEvent.pid;
				// The pid is stored in the static buyType of FlurryLoggerUtils before the
				// CurrencyEvent is posted, and it is also copied into ce.value as the source
				// logged by Show.
				FlurryLoggerUtils.buyType = storeEvent.pid;
				EventManager.GetInstance().Post<CurrencyEvent> (ce);
				break;
		}
    }
    
	private void BuyCurrency(Currency currency)
	{
		CurrencyEvent ce = new CurrencyEvent();
		ce.currency = currency;
		ce.value = "PlusButton";
		EventManager.GetInstance().Post<CurrencyEvent>(ce);
	}
	
    private void OnCurrencyEvent(CurrencyEvent currencyEvent)
    {
        Show(currencyEvent);
    }
    
    private void OnEnergyEvent(EnergyEvent energyEvent)
    {
		// UPDATE events are ignored here. NOT opens the Energy screen and logs "Auto" as its
		// source.
		if(EnergyEvent.NOT.Equals(energyEvent.type))
		{
			Assist(BoxingUIEpic.CharacterName.Energy);
			FlurryLogger.Energy_Open("Auto");
		}
    }

    private void Show(CurrencyEvent currencyEvent)
    {
        // The currency screen opens through Usurp before the source is logged, and logging is
        // skipped for an empty or null value.
        switch (currencyEvent.currency)
        {
            case Currency.Bucks:
                BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.CurrencyBucks);
				if(!string.IsNullOrEmpty(currencyEvent.value))
				{
					FlurryLogger.Bucks_Open(currencyEvent.value);
				}
                break;
            case Currency.Coins:
                BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.CurrencyCoins);
				if(!string.IsNullOrEmpty(currencyEvent.value))
				{
				    FlurryLogger.Coins_Open(currencyEvent.value);
				}
                break;
        }
    }

    private void Buy(UIEvent uiEvent)
    {
        // The currency object decides the branch by type test; an object that is neither Bucks nor
        // Coins buys nothing.
        object currency = uiEvent.GetComponent<UICurrency>().currency;

        if (currency is Jalrinor.Excel.Json.Bucks)
        {
            Jalrinor.Excel.Json.Bucks bucks = (Jalrinor.Excel.Json.Bucks) currency;

            // In the direct-credit branch the Count is added to the bucks in BoxingSqlite, and a
            // CurrencyAnimEvent anchored on the pressed object is posted with the same count.
            if (debugPurchase)		// debug debug
            {
                BoxingSqlite.GetInstance().IncreaseBucks(bucks.Count);

                CurrencyAnim.CurrencyAnimEvent ca = new CurrencyAnim.CurrencyAnimEvent();
                ca.anchor = uiEvent.gameObject.GetComponent<UIAnchor>();
                ca.currency = "Bucks";
                ca.currencyCount = bucks.Count;
                EventManager.GetInstance().Post<CurrencyAnim.CurrencyAnimEvent>(ca);
            }
            else
            {
                // The index given to Platform.Purchase is bucks.NO plus 5 here and coins.NO minus
                // 1 in the coins branch; the offsets are passed as they stand.
                Platform.Purchase(bucks.NO + 5);
            }
        }
        else if (currency is Jalrinor.Excel.Json.Coins)
        {
            Jalrinor.Excel.Json.Coins coins = (Jalrinor.Excel.Json.Coins) currency;

            if (debugPurchase)		// debug debug
            {
                BoxingSqlite.GetInstance().IncreaseCoins(coins.Count);

                CurrencyAnim.CurrencyAnimEvent ca = new CurrencyAnim.CurrencyAnimEvent();
                ca.anchor = uiEvent.gameObject.GetComponent<UIAnchor>();
                ca.currency = "Coins";
                ca.currencyCount = coins.Count;
                EventManager.GetInstance().Post<CurrencyAnim.CurrencyAnimEvent>(ca);
            }
            else
            {
                Platform.Purchase(coins.NO - 1);
            }
        }
		// An Init StoreEvent is posted after either branch, and also when the currency matched
		// neither type.
		StoreEvent.Post (StoreEventType.Init);
    }
	
	private void SceneLocked(Jalrinor.Excel.Json.Scene scene)
	{
		// Wraps the locked scene in a LockedSceneEvent and posts it through the EventManager; this
		// handler does not change screens itself.
		UIHandlerLockedScene.LockedSceneEvent se = new UIHandlerLockedScene.LockedSceneEvent();
		se.scene = scene;
		EventManager.GetInstance().Post<UIHandlerLockedScene.LockedSceneEvent>(se);
	}
}
