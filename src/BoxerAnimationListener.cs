/*
 * Turns animation progress into game events and follow-up actions for one boxer. Update polls the
 * clips and calls AnimationEnd for each end it finds. AnimationEnd posts a BoxerAnimationEvent,
 * then picks a follow-up by strategy: the boxer returns to idle, BoxerDistance shifts, or a clinch
 * or showtime clip is chained. AnimationStart posts the matching start event and clears the
 * controller's animationFar and canDodge flags, which AnimationFar and AnimationCanDodge set
 * again. OnRagePunchEvent and OnAttackEvent switch game time between slow and normal and apply
 * rage-punch damage, sound and particles, while InitAnimation sets wrap modes and layers on the
 * legacy Animation clips.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Jalrinor.Events;
using Jalrinor.Cs;

/// <summary>
/// Follow-up actions go through DoStrategy, which prefers the BoxerController on the same object
/// and falls back to BoxerAnimationHelper when none is found.
/// </summary>
public class BoxerAnimationListener : MonoBehaviour
{
	/// <summary>
	/// OnAttackEvent ignores every event while this is false.
	/// </summary>
	public bool needSlowDown ;
	
	/// <summary>
	/// RandomIdle draws from these entries; all eight are idle_ready.
	/// </summary>
	private BoxerUtils.Strategy[] idles = 	{
		BoxerUtils.Strategy.idle_ready,
		BoxerUtils.Strategy.idle_ready,
		BoxerUtils.Strategy.idle_ready,
		BoxerUtils.Strategy.idle_ready,
		BoxerUtils.Strategy.idle_ready,
		BoxerUtils.Strategy.idle_ready,
	    BoxerUtils.Strategy.idle_ready,
		BoxerUtils.Strategy.idle_ready
	};
	
	/// <summary>
	/// Can be set in the Inspector; otherwise the BoxerController property fills it on first read.
	/// OnRagePunchEvent reads this field directly, so it must already be set or resolved before a
	/// rage-punch event arrives.
	/// </summary>
	public BoxerController boxerController;
	
	/// <summary>
	/// Calls GetComponent only while the field is null and caches the result. It stays null when no
	/// BoxerController is attached, which is why AnimationStart, AnimationFar, AnimationCanDodge
	/// and DoStrategy check for null.
	/// </summary>
	private BoxerController BoxerController{
		get{
			if(boxerController == null)
			{
				boxerController = GetComponent<BoxerController>();
			}
			
			return boxerController;
		}
	}
	
	
	/// <summary>
	/// Update enumerates this every frame, so it must be assigned before the first Update runs.
	/// </summary>
	[HideInInspector]
	public Animation selfAnimation;
	
	/// <summary>
	/// The blood particle for a ragePunchHit event plays at this object's position.
	/// </summary>
	public GameObject head;
	
	/// <summary>
	/// EventManager posts it with start true from AnimationStart and false from AnimationEnd.
	/// gameObject tells listeners which boxer the clip belongs to.
	/// </summary>
	public class BoxerAnimationEvent : IEvent{
		public  BoxerUtils.Strategy strategy;
		public  GameObject gameObject;
		public bool start;
	}
	
	/// <summary>
	/// Passed to OnAttackEvent. attackSlow may slow time on a matched dodge, and attackNormal
	/// restores it.
	/// </summary>
	public enum AttackEvent {
		attackSlow,
		attackNormal,
	}
	
	/// <summary>
	/// Passed to OnRagePunchEvent, with one value per step of a rage punch: slow time, normal time,
	/// hit effects and damage.
	/// </summary>
	public enum RagePunchEvent {
		ragePunchSlow,
		ragePunchNormal,
		ragePunchHit,
		ragePunchHealth,
	}
	
		
	
	
	// For each clip, how many of its lengths have been reported as ended since it last started.
	private Dictionary<string, int> endedCycles = new Dictionary<string, int>();

	/// <summary>
	/// Polls every clip each frame and treats one within 0.03 s of its length as finished. For a
	/// 1.0 s clip that is once time reaches 0.97. A held or looping clip's time keeps growing past
	/// its length, so the end is reported once for each length it passes.
	/// </summary>
	void Update() {
		// Enumerating a legacy Animation yields one AnimationState per clip, whether or not that
		// clip is playing.
		foreach(AnimationState state in selfAnimation) {
			try {
				// Counts the lengths passed, 0.03 s early. For a 1.0 s clip at time 1.5, (1.5 +
				// 0.03) / 1.0 = 1.53 casts to 1. At 1.97 it becomes 2, and the second end is
				// reported.
				int cycles = (int)((state.time + 0.03f) / state.length);
				int ended;
				// A clip not yet in the dictionary reads as 0 ended cycles.
				endedCycles.TryGetValue(state.name, out ended);
				// The count is stored before the comparison, so it can also drop. When a clip
				// restarts at time 0 the entry falls back to 0, and its next end is reported
				// again.
				endedCycles[state.name] = cycles;
				if(cycles > ended) {
					// The clip name must match a Strategy member. Enum.Parse throws for any other
					// name, and the catch below then skips AnimationEnd for that clip.
					BoxerUtils.Strategy strategy = (BoxerUtils.Strategy)(int)Enum.Parse(typeof(BoxerUtils.Strategy), state.name);
					AnimationEnd(strategy);
				}
			}catch (Exception e) {
				
			}
		}
	}
	
	
	/// <summary>
	/// Looping clips (idle, walk, blocks, clinch holds, relax, win, failed) repeat. ClampForever
	/// clips hold their last frame while their time keeps running. walk_welcome and the clinch hug
	/// and push clips use Once. Each lookup outside the try needs that clip to exist, or the
	/// exception stops the rest of the setup.
	/// </summary>
	private void InitAnimation() {
		
		animation["idle_stand"].wrapMode = WrapMode.Loop;
		animation["idle_exciting"].wrapMode = WrapMode.Loop;
		animation["idle_normal"].wrapMode = WrapMode.Loop;
		animation["idle_ready"].wrapMode = WrapMode.Loop;
        
		animation["walk_back"].wrapMode = WrapMode.Loop;
		animation["walk_front"].wrapMode = WrapMode.Loop;
		animation["walk_left"].wrapMode = WrapMode.Loop;
		animation["walk_right"].wrapMode = WrapMode.Loop;
		
		animation["walk_back_steps"].wrapMode = WrapMode.Loop;
		animation["walk_front_steps"].wrapMode = WrapMode.Loop;
		animation["walk_left_steps"].wrapMode = WrapMode.Loop;
		animation["walk_right_steps"].wrapMode = WrapMode.Loop;
		
		animation["walk_welcome"].wrapMode = WrapMode.Once;
		
		animation["block_left"].wrapMode = WrapMode.Loop;
		animation["block_right"].wrapMode = WrapMode.Loop;
		animation["block_normal"].wrapMode = WrapMode.Loop;
		
		
		animation["block_broken"].wrapMode = WrapMode.ClampForever;
		animation["block_broken_left"].wrapMode = WrapMode.ClampForever;
		animation["block_broken_right"].wrapMode = WrapMode.ClampForever;
		animation["block_broken_back_0"].wrapMode = WrapMode.ClampForever;
		animation["block_broken_left_0"].wrapMode = WrapMode.ClampForever;
		animation["block_broken_right_0"].wrapMode = WrapMode.ClampForever;
		
		animation["hitted_hook_left"].wrapMode = WrapMode.ClampForever;
		animation["hitted_hook_right"].wrapMode = WrapMode.ClampForever;
		animation["hitted_hook_left_01"].wrapMode = WrapMode.ClampForever;
		animation["hitted_hook_right_01"].wrapMode = WrapMode.ClampForever;
		animation["hitted_jab_left"].wrapMode = WrapMode.ClampForever;
		animation["hitted_jab_right"].wrapMode = WrapMode.ClampForever;
		animation["hitted_uppercut_left"].wrapMode = WrapMode.ClampForever;
		animation["hitted_uppercut_right"].wrapMode = WrapMode.ClampForever;
		
		animation["dodge_left_01"].wrapMode = WrapMode.ClampForever;
		animation["dodge_left_02"].wrapMode = WrapMode.ClampForever;
		animation["dodge_left_03"].wrapMode = WrapMode.ClampForever;
		animation["dodge_right_01"].wrapMode = WrapMode.ClampForever;
		animation["dodge_right_02"].wrapMode = WrapMode.ClampForever;
		animation["dodge_right_03"].wrapMode = WrapMode.ClampForever;
		
		animation["attack_jab_left"].wrapMode = WrapMode.ClampForever;
		animation["attack_hook_left"].wrapMode = WrapMode.ClampForever;
		animation["attack_uppercut_left"].wrapMode = WrapMode.ClampForever;
		animation["attack_jab_right"].wrapMode = WrapMode.ClampForever;
		animation["attack_hook_right"].wrapMode = WrapMode.ClampForever;
		animation["attack_uppercut_right"].wrapMode = WrapMode.ClampForever;
		animation["attack_jab_left_down"].wrapMode = WrapMode.ClampForever;
		animation["attack_hook_left_down"].wrapMode = WrapMode.ClampForever;
		animation["attack_uppercut_left_down"].wrapMode = WrapMode.ClampForever;
		animation["attack_jab_right_down"].wrapMode = WrapMode.ClampForever;
		animation["attack_hook_right_down"].wrapMode = WrapMode.ClampForever;
		animation["attack_uppercut_right_down"].wrapMode = WrapMode.ClampForever;
		
		animation["back_attack_hook_left"].wrapMode = WrapMode.ClampForever;
		animation["back_attack_uppercut_left"].wrapMode = WrapMode.ClampForever;
		animation["back_attack_hook_right"].wrapMode = WrapMode.ClampForever;
		animation["back_attack_uppercut_right"].wrapMode = WrapMode.ClampForever;
		
		animation["clinch_dizziness"].wrapMode = WrapMode.Loop;
		
		animation["clinch_hug"].wrapMode = WrapMode.Once;
		animation["clinch_hugged"].wrapMode = WrapMode.Once;
		
		animation["clinch_hold"].wrapMode = WrapMode.Loop;
		animation["clinch_hold_02"].wrapMode = WrapMode.Loop;
		
		animation["clinch_pinioned"].wrapMode = WrapMode.Loop;
		animation["clinch_pinioned_02"].wrapMode = WrapMode.Loop;
		animation["clinch_push"].wrapMode = WrapMode.Once;
		animation["clinch_pushedback"].wrapMode = WrapMode.Once;
		
		animation["clinch_recover_00"].wrapMode = WrapMode.ClampForever;
		animation["clinch_recover_01"].wrapMode = WrapMode.Loop;
		animation["clinch_recover_02"].wrapMode = WrapMode.Loop;
		animation["clinch_recover_03"].wrapMode = WrapMode.Loop;
		animation["clinch_recover_04"].wrapMode = WrapMode.Loop;
		
		animation["ragepunch01_hit"].wrapMode = WrapMode.ClampForever;
		animation["ragepunch01_hited"].wrapMode = WrapMode.ClampForever;
		animation["ragepunch02_hit"].wrapMode = WrapMode.ClampForever;
		animation["ragepunch02_hited"].wrapMode = WrapMode.ClampForever;
		animation["ragepunch03_hit"].wrapMode = WrapMode.ClampForever;
		animation["ragepunch03_hited"].wrapMode = WrapMode.ClampForever;
		animation["ragepunch04_hit"].wrapMode = WrapMode.ClampForever;
		animation["ragepunch04_hited"].wrapMode = WrapMode.ClampForever;
		
		
		animation["speedball_left_01"].wrapMode = WrapMode.ClampForever;
		animation["speedball_right_01"].wrapMode = WrapMode.ClampForever;
		
		
		animation["knockdown_back"].wrapMode = WrapMode.ClampForever;
		animation["knockdown_left"].wrapMode = WrapMode.ClampForever;
		animation["knockdown_right"].wrapMode = WrapMode.ClampForever;
		
		animation["showtime_goout"].wrapMode = WrapMode.ClampForever;
		
		animation["relax"].wrapMode = WrapMode.Loop;
		
		animation["win"].wrapMode = WrapMode.Loop;
		animation["failed"].wrapMode = WrapMode.Loop;
		
		try{
			// Each head clip is limited to the neck bone and its children, so it can turn the head
			// without moving the body. If this setup throws, the catch skips the remaining head
			// lines, but the layer assignments below still run.
			animation["head_back"].AddMixingTransform(transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck"));
			animation["head_left"].AddMixingTransform(transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck"));
			animation["head_right"].AddMixingTransform(transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck"));
		}catch(Exception e){
			
		}
		
		
		// Body clips all share layer 10, and the head clips sit above them on layer 30.
		animation["idle_stand"].layer = 10;
		animation["idle_exciting"].layer = 10;
		animation["idle_normal"].layer = 10;
		animation["idle_ready"].layer = 10;
        
		animation["walk_back"].layer = 10;
		animation["walk_front"].layer = 10;
		animation["walk_left"].layer = 10;
		animation["walk_right"].layer = 10;
		animation["walk_back_steps"].layer = 10;
		animation["walk_front_steps"].layer = 10;
		animation["walk_left_steps"].layer = 10;
		animation["walk_right_steps"].layer = 10;
		animation["walk_welcome"].layer = 10;
		
		animation["showtime_goout"].layer = 10;
		
		animation["relax"].layer = 10;
		
		animation["win"].layer = 10;
		animation["failed"].layer = 10;
		
		animation["block_left"].layer = 10;
		animation["block_right"].layer = 10;
		animation["block_normal"].layer = 10;
		animation["block_broken"].layer = 10;
		animation["block_broken_left"].layer = 10;
		animation["block_broken_right"].layer = 10;
		animation["block_broken_back_0"].layer = 10;
		animation["block_broken_left_0"].layer = 10;
		animation["block_broken_right_0"].layer = 10;
		
		// In the legacy system higher layers take weight first, so a head clip overrides the body
		// clip on the neck bones it mixes.
		animation["head_back"].layer = 30;
		animation["head_left"].layer = 30;
		animation["head_right"].layer = 30;
		
		
		animation["hitted_hook_left"].layer = 10;
		animation["hitted_hook_right"].layer = 10;
		animation["hitted_hook_left_01"].layer = 10;
		animation["hitted_hook_right_01"].layer = 10;
		animation["hitted_jab_left"].layer = 10;
		animation["hitted_jab_right"].layer = 10;
		animation["hitted_uppercut_left"].layer = 10;
		animation["hitted_uppercut_right"].layer = 10;
		
		animation["dodge_left_01"].layer = 10;
		animation["dodge_left_02"].layer = 10;
		animation["dodge_left_03"].layer = 10;
		animation["dodge_right_01"].layer = 10;
		animation["dodge_right_02"].layer = 10;
		animation["dodge_right_03"].layer = 10;
		
		animation["attack_jab_left"].layer = 10;
		animation["attack_hook_left"].layer = 10;
		animation["attack_uppercut_left"].layer = 10;
		animation["attack_jab_right"].layer = 10;
		animation["attack_hook_right"].layer = 10;
		animation["attack_uppercut_right"].layer = 10;
		animation["attack_jab_left_down"].layer = 10;
		animation["attack_hook_left_down"].layer = 10;
		animation["attack_uppercut_left_down"].layer = 10;
		animation["attack_jab_right_down"].layer = 10;
		animation["attack_hook_right_down"].layer = 10;
		animation["attack_uppercut_right_down"].layer = 10;
		
		animation["back_attack_hook_left"].layer = 10;
		animation["back_attack_uppercut_left"].layer = 10;
		animation["back_attack_hook_right"].layer = 10;
		animation["back_attack_uppercut_right"].layer = 10;
		
		animation["clinch_dizziness"].layer = 10;
		animation["clinch_hug"].layer = 10;
		animation["clinch_hugged"].layer = 10;
		animation["clinch_hold"].layer = 10;
		animation["clinch_pinioned"].layer = 10;
		
		animation["clinch_hold_02"].layer = 10;
		animation["clinch_pinioned_02"].layer = 10;
        
		animation["clinch_push"].layer = 10;
		animation["clinch_pushedback"].layer = 10;
		// clinch_recover and clinch_win get a layer here but no wrap mode above, so they keep the
		// wrap mode they were imported with.
		animation["clinch_recover"].layer = 10;
		animation["clinch_win"].layer = 10;
		
		animation["clinch_recover_00"].layer = 10;
		animation["clinch_recover_01"].layer = 10;
		animation["clinch_recover_02"].layer = 10;
		animation["clinch_recover_03"].layer = 10;
		animation["clinch_recover_04"].layer = 10;
		
		animation["knockdown_back"].layer = 10;
		animation["knockdown_left"].layer = 10;
		animation["knockdown_right"].layer = 10;
		
		animation["ragepunch01_hit"].layer = 10;
		animation["ragepunch01_hited"].layer = 10;
		animation["ragepunch02_hit"].layer = 10;
		animation["ragepunch02_hited"].layer = 10;
		animation["ragepunch03_hit"].layer = 10;
		animation["ragepunch03_hited"].layer = 10;
		animation["ragepunch04_hit"].layer = 10;
		animation["ragepunch04_hited"].layer = 10;
		
		animation["speedball_left_01"].layer = 10;
		animation["speedball_right_01"].layer = 10;
		
	}
	
	
	
	/// <summary>
	/// Posts the start event first, then clears animationFar and canDodge. Every new clip therefore
	/// begins with both flags off until AnimationFar or AnimationCanDodge turns them on.
	/// </summary>
	public void AnimationStart (BoxerUtils.Strategy strategy) {
		BoxerAnimationEvent bae = new BoxerAnimationEvent();
		bae.strategy = strategy;
		bae.gameObject = gameObject;
		bae.start = true;
		EventManager.GetInstance().Post(bae);
		
		if(BoxerController != null){
			BoxerController.animationFar = false;
			BoxerController.canDodge = false;
		}
	}
	
	/// <summary>
	/// Sets animationFar on the controller; only AnimationStart clears it again.
	/// </summary>
	public  void AnimationFar (BoxerUtils.Strategy strategy) {
		if(BoxerController != null){
			BoxerController.animationFar = true;
		}
	}
	
	/// <summary>
	/// Opens the dodge window by setting canDodge, and the next AnimationStart closes it.
	/// </summary>
	public  void AnimationCanDodge (BoxerUtils.Strategy strategy) {
		if(BoxerController != null){
			BoxerController.canDodge = true;
		}
	}
	
	/// <summary>
	/// The end event is posted before the follow-up is chosen. Knockdowns, relax, clinch_recover_01
	/// to 04 and any strategy not listed get no follow-up, so the clip's own wrap mode decides what
	/// stays on screen.
	/// </summary>
	public   void AnimationEnd (BoxerUtils.Strategy strategy) {
		BoxerAnimationEvent bae = new BoxerAnimationEvent();
		bae.strategy = strategy;
		bae.gameObject = gameObject;
		bae.start = false;
		EventManager.GetInstance().Post(bae);

		switch(strategy) {
			case BoxerUtils.Strategy.knockdown_back:
			case BoxerUtils.Strategy.knockdown_left:
			case BoxerUtils.Strategy.knockdown_right:
			break;
			
			case BoxerUtils.Strategy.dodge_left_01:
			case BoxerUtils.Strategy.dodge_left_02:
			case BoxerUtils.Strategy.dodge_left_03:
			case BoxerUtils.Strategy.dodge_right_01:
			case BoxerUtils.Strategy.dodge_right_02:
			case BoxerUtils.Strategy.dodge_right_03:
				RandomIdle();
				// When the time scale is 0 or below it is left alone. Only a running game is
				// switched back to normal time after a dodge.
				if (Time.timeScale > 0) {
					GameEvent.Post(GameEvent.GameEventType.TimeNormal);
				}
			break;
			
			// Both block-broken groups, with and without the _0 suffix, only return to idle.
			case BoxerUtils.Strategy.block_broken:
			case BoxerUtils.Strategy.block_broken_left:
			case BoxerUtils.Strategy.block_broken_right:
				RandomIdle();
				break;
				
			case BoxerUtils.Strategy.block_broken_back_0:
			case BoxerUtils.Strategy.block_broken_left_0:
			case BoxerUtils.Strategy.block_broken_right_0:
				RandomIdle();
			break;
			
			case BoxerUtils.Strategy.hitted_hook_left:
			case BoxerUtils.Strategy.hitted_hook_right:
			case BoxerUtils.Strategy.hitted_hook_left_01:
			case BoxerUtils.Strategy.hitted_hook_right_01:
			case BoxerUtils.Strategy.hitted_jab_left:
			case BoxerUtils.Strategy.hitted_jab_right:
			case BoxerUtils.Strategy.hitted_uppercut_left:
			case BoxerUtils.Strategy.hitted_uppercut_right:
				RandomIdle();
				break;
			
			case BoxerUtils.Strategy.attack_jab_left:
			case BoxerUtils.Strategy.attack_jab_right:
			case BoxerUtils.Strategy.attack_hook_left:
			case BoxerUtils.Strategy.attack_hook_right:
			case BoxerUtils.Strategy.attack_uppercut_left:
			case BoxerUtils.Strategy.attack_uppercut_right:
			case BoxerUtils.Strategy.attack_jab_left_down:
			case BoxerUtils.Strategy.attack_jab_right_down:
			case BoxerUtils.Strategy.attack_hook_left_down:
			case BoxerUtils.Strategy.attack_hook_right_down:
			case BoxerUtils.Strategy.attack_uppercut_left_down:
			case BoxerUtils.Strategy.attack_uppercut_right_down:
				// After an attack the boxer goes back to idle, and BoxerDistance.situation is
				// reassigned at random.
				RandomIdle();
				RandomMove();
				break;
				
			case BoxerUtils.Strategy.back_attack_hook_left:
			case BoxerUtils.Strategy.back_attack_hook_right:
			case BoxerUtils.Strategy.back_attack_uppercut_left:
			case BoxerUtils.Strategy.back_attack_uppercut_right:
				RandomIdle();
				RandomMove();
				break;
				
			case BoxerUtils.Strategy.speedball_left_01:
			case BoxerUtils.Strategy.speedball_left_02:
			case BoxerUtils.Strategy.speedball_right_01:
			case BoxerUtils.Strategy.speedball_right_02:
				RandomIdle();
				break;
				
			// The showtime and clinch cases call BoxerAnimationHelper directly rather than
			// DoStrategy, so the controller takes no part in them.
			case BoxerUtils.Strategy.showtime_goout:
				BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.idle_exciting);
			break;
			
			case BoxerUtils.Strategy.clinch_win:
				BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.idle_stand);
			break;
			
			
			case BoxerUtils.Strategy.relax:
			break;
			
			// A clinch runs as a chain. The hugging side moves to clinch_hold, the hugged side to
			// clinch_pinioned, and either push clip leads to clinch_dizziness with an extra 0.3f
			// argument.
			case BoxerUtils.Strategy.clinch_hug:
				BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.clinch_hold);
			break;
			
			case BoxerUtils.Strategy.clinch_hugged:
				BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.clinch_pinioned);
			break;
			
			case BoxerUtils.Strategy.clinch_push:
			case BoxerUtils.Strategy.clinch_pushedback:
				BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.clinch_dizziness, 0.3f);	
			break;
			
			case BoxerUtils.Strategy.clinch_recover_01:
			case BoxerUtils.Strategy.clinch_recover_02:
			case BoxerUtils.Strategy.clinch_recover_03:
			case BoxerUtils.Strategy.clinch_recover_04:
				
			break;
			
			// walk_welcome plays once while the other walk clips loop. Every walk clip returns to
			// idle when its end is reported.
			case BoxerUtils.Strategy.walk_back:
			case BoxerUtils.Strategy.walk_front:
			case BoxerUtils.Strategy.walk_left:
			case BoxerUtils.Strategy.walk_right:
			case BoxerUtils.Strategy.walk_welcome:
			
			case BoxerUtils.Strategy.walk_back_steps:
			case BoxerUtils.Strategy.walk_front_steps:
			case BoxerUtils.Strategy.walk_left_steps:
			case BoxerUtils.Strategy.walk_right_steps:
			RandomIdle();
			break;
			
			case BoxerUtils.Strategy.ragepunch01_hit:
			
			case BoxerUtils.Strategy.ragepunch01_hited:
		
			case BoxerUtils.Strategy.ragepunch02_hit:
			
			case BoxerUtils.Strategy.ragepunch02_hited:
			
			case BoxerUtils.Strategy.ragepunch03_hit:
			
			case BoxerUtils.Strategy.ragepunch03_hited:
			
			case BoxerUtils.Strategy.ragepunch04_hit:
		
			case BoxerUtils.Strategy.ragepunch04_hited:
				// Every rage-punch clip, for both the hitter and the one hit, starts the camera
				// animation normal_01 before going back to idle.
				CameraAnimtion.GetInstance().StartCameraAnim("normal_01");
				RandomIdle();
				break;
			
			default:
			break;
		}
	}
	

	/// <summary>
	/// Each step arrives as a separate call. Only ragePunchSlow and ragePunchNormal change game
	/// time, and ragePunchNormal posts TimeNormal only while timeScale is above 0.
	/// </summary>
	public void OnRagePunchEvent(RagePunchEvent ragePunchEvent) {
		
		switch (ragePunchEvent) {
		case RagePunchEvent.ragePunchSlow:
			GameEvent.Post(GameEvent.GameEventType.TimeSlow);
			Commander.GetInstance().Execute(new PlayerRagePunch());
			SoundManager.GetInstance().PlayEffect("fx_bullet_time");
			break;
		case RagePunchEvent.ragePunchNormal :
			if (Time.timeScale > 0) {
				GameEvent.Post(GameEvent.GameEventType.TimeNormal);
			}

			Commander.GetInstance().Execute(new PlayerNormal());
			break;

		case RagePunchEvent.ragePunchHit :
			SoundManager.GetInstance().PlayEffect("fx_punch_hit");
			ParticleManager.GetInstance().Play("Particles/blood01", head.transform.position, 0.6f);
			// PlayerBeingAttacked is issued only when this boxer is PLAYER1.
			if (boxerController.playerIndex == PlayerIndex.PLAYER1) {
				Commander.GetInstance().Execute(new PlayerBeingAttacked());
			}
			break;

		case RagePunchEvent.ragePunchHealth :
			BoxerInfo attacterInfo = boxerController.boxerInfo;
			BoxerInfo otherInfo = boxerController.opponent.BoxerInfo;
			float AttackCoef_PowerPunch = GlobalHelper.AttackCoef_PowerPunch ;
			if (attacterInfo != null && otherInfo != null) {
				
				// The opponent's resistance is weighted by DefenceCoef_OK when its last strategy
				// was a block, and by DefenceCoef_Failed otherwise.
				int defenceVal = BoxerUtils.IsBlock(boxerController.opponent.lastStrategy)?GlobalHelper.DefenceCoef_OK :GlobalHelper.DefenceCoef_Failed  ;
				// Damage is clamped at 0, so a strong defence never adds health. With rageCoef 1,
				// powerCoef 1, Power 100, AttackCoef_PowerPunch 2, Resistance 50 and a defence
				// coefficient of 3, the result is 1 × 1 × (200 − 150) = 50. With Resistance 80 it
				// would be 200 − 240, below 0, so 0.
				int attackValue = (int) Mathf.Max(0.0f,
				                                  attacterInfo.rageCoef * attacterInfo.powerCoef * (attacterInfo.Power * AttackCoef_PowerPunch - otherInfo.Resistance * defenceVal));
				
				otherInfo.CurrentHealth -= attackValue;
				// The anger gain is the damage scaled by FullRageValue over the opponent's Health,
				// clamped between MinRage and MaxRage, then divided by FullRageValue again.
				otherInfo.Anger += (Mathf.Min(GlobalHelper.MaxRage, 
				                              Mathf.Max(GlobalHelper.MinRage,
				                                        attackValue * GlobalHelper.FullRageValue / otherInfo.Health))
				                    / GlobalHelper.FullRageValue);

				// The rage effect plays on the RagePunchController entry for whichever player this
				// boxer is.
				if (boxerController.playerIndex == PlayerIndex.PLAYER1) {
					RagePunchController.GetInstance().player1RagePunch.RageEffect();
				}else {
					RagePunchController.GetInstance().player2RagePunch.RageEffect();
				}
			}
			
			// This runs even when either BoxerInfo is null. The two BloodFadeIn commands are
			// queued, true first and then false, only when this boxer is PLAYER2.
			if (boxerController.playerIndex == PlayerIndex.PLAYER2) {
				
				Commander.GetInstance().ExecuteCommandQueue (new BloodFadeIn(true), 
				                                      new BloodFadeIn(false));
				
			}
			break;
		}
	}
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Acts only while needSlowDown is set. attackSlow slows time only if the opponent's
	/// IsMatchDodge accepts this boxer's lastStrategy, and then adds stamina to the opponent: with
	/// Stamina 100 and DodgeRecoverST 0.2, CurrentStamina rises by 20.
	/// </summary>
	public void OnAttackEvent(AttackEvent attackEvent)  {
		if (needSlowDown) {
			switch (attackEvent) {
			case AttackEvent.attackSlow:
				if (BoxerController.Opponent.IsMatchDodge(BoxerController.lastStrategy)) {
					GameEvent.Post(GameEvent.GameEventType.TimeSlow);
					BoxerController.Opponent.BoxerInfo.CurrentStamina += GlobalHelper.DodgeRecoverST * BoxerController.Opponent.BoxerInfo.Stamina;
					SoundManager.GetInstance().PlayEffect("fx_bullet_time");
				}
				break;
			case AttackEvent.attackNormal :
				// attackNormal restores time only while timeScale is above 0, the same guard
				// AnimationEnd uses after a dodge.
				if (Time.timeScale > 0f) {
					GameEvent.Post(GameEvent.GameEventType.TimeNormal);
				}
				
				
				
				break;
			}
		}
	}
	
	/// <summary>
	/// The null check goes through the property, which stores what it finds in the field, so the
	/// field used next holds the same controller.
	/// </summary>
	public void DoStrategy(BoxerUtils.Strategy strategy ) {
		if(BoxerController != null){
			boxerController.DoStrategy(strategy);
		}else{
			BoxerAnimationHelper.DoAction(gameObject, strategy);
		}
	}
	
	/// <summary>
	/// Does nothing when BoxerDistance has no instance. Random.value lies in 0 to 1 inclusive:
	/// below 0.5 picks Player1, from 0.5 to just under 1 picks Player2, and exactly 1.0 leaves
	/// situation unchanged.
	/// </summary>
	private void RandomMove() {
		BoxerDistance bd = BoxerDistance.GetInstance();
		if (bd != null) {
			float random = UnityEngine.Random.value;
			if (random < 0.5f) {
				bd.situation = BoxerDistance.Situation.Player1;
			}else if(random < 1.0f){
				bd.situation = BoxerDistance.Situation.Player2;
			}
		}
	}
	
	/// <summary>
	/// Integer Random.Range excludes its upper bound, so the index runs from 0 to idles.Length − 2,
	/// which is 0 to 6 for eight entries. Because every entry is idle_ready, the request is always
	/// idle_ready.
	/// </summary>
	private void RandomIdle() {
		DoStrategy(idles[UnityEngine.Random.Range(0, idles.Length - 1)]);
	}
}
