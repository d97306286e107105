/*
 * Drives one boxer in a two-boxer fight: it decides whether a move (attack, dodge, block, hit
 * reaction, knockdown) may start, starts it, and reacts when punches land, recording the current
 * move in lastStrategy for itself and its opponent to read. A request goes DoStrategy, then
 * CanDoStrategy, which weighs it against lastStrategy and the clip still playing, then the
 * two-argument DoStrategy, which spends stamina, posts a BoxerEvent and plays the clip. Collision
 * events go to NotifyOpponentLanded, which picks a hit reaction in NormalReact and applies damage
 * in AcceptOpponentDoStrategy, or to NotifyLanded, which plays a recoil. BoxerInfo events drive
 * knockdowns, rage and health updates, and the EventManager listeners live from Start until
 * OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using Jalrinor.Events;
using Jalrinor.Cs.Delegates;

public abstract class BoxerController : MonoBehaviour
{
    public GameObject head;//the byanped head only for visual effect
    [SerializeField]
    public BoxerController opponent;
    [SerializeField]
    public BoxerInfo boxerInfo;
    /// <summary>
    /// The most recent attack this boxer launched. It is set only in DoStrategy(opponent,
    /// strategy), so it keeps its value while the boxer blocks, dodges or idles, and the opponent's
    /// Block and Dodge methods read it.
    /// </summary>
    public BoxerUtils.Strategy lastAttackStrategy = BoxerUtils.Strategy.idle_normal;
    /// <summary>
    /// The move this boxer is doing now, used by CanDoStrategy and by the opponent's reactions.
    /// Setting IsEnable to false resets it to idle_normal.
    /// </summary>
    public BoxerUtils.Strategy lastStrategy = BoxerUtils.Strategy.idle_normal;
    public float lastStrategyTime = 0.0f;
    /// <summary>
    /// Maps each strategy to the Time.time of its most recent launch, written in
    /// DoStrategy(opponent, strategy).
    /// </summary>
    public Hashtable lastStrategyTimes = new Hashtable();
    public bool isEnable = true;
    public int playerIndex = 0;
    /// <summary>
    /// Set true when an attack is launched with at least 1 stamina. The opponent's
    /// AcceptOpponentDoStrategy sets it back to false, so each launched punch deals damage at most
    /// once.
    /// </summary>
    public bool attackValid = false;
    public bool canDodge = false;
    /// <summary>
    /// Set true by NotifyLanded and never cleared in this class. While true, CanDoStrategy lets a
    /// new attack start even when earlier rules would refuse it.
    /// </summary>
    public bool animationFar = false;
    /// <summary>
    /// Set on each knockdown in OnBoxerEvent: about 1.11 to 3.33 when the recovery roll succeeds,
    /// otherwise a value between 0.5 and about 0.91.
    /// </summary>
    public float recoverScale = 2;
    /// <summary>
    /// When true, the next opponent hit that lands runs the knockdown path in NotifyOpponentLanded
    /// instead of a normal reaction, and the flag is then cleared.
    /// </summary>
    public bool nextRecover = false;
    /// <summary>
    /// Fraction of full damage the current punch deals. It is below 1 only when the punch used up
    /// the last of the stamina, and the opponent resets it to 1 after applying damage.
    /// </summary>
    public float attackPercent = 1;

    /// <summary>
    /// Set when an attack is launched. While it stays true, a request refused during a playing
    /// attack, block-break or dodge clip is queued in NextStrategy. A dodge or block that
    /// interrupts a clip clears it.
    /// </summary>
    protected bool _doNextStrategy = false;

    protected BoxerUtils.Strategy nextStrategy;

    /// <summary>
    /// True for the length of the rage-punch clip started by RagePunchC. While set, CanDoStrategy
    /// refuses every move except knockdown and dizziness.
    /// </summary>
    public bool ragePunching = false;
    /// <summary>
    /// True while the rage-punch-hit clip from RagePunchHitedC plays. NotifyOpponentLanded returns
    /// early while it is set, unless the opponent is rage punching this boxer and this boxer is not
    /// blocking.
    /// </summary>
    public bool ragePunchingHited = false;
    /// <summary>
    /// True between Dizzness starting and its timer ending. CanDoStrategy refuses every move except
    /// knockdown and dizziness meanwhile.
    /// </summary>
    public bool dizzing = false;

    public virtual bool doNextStrategy
    {
        get
        {            
            return _doNextStrategy;
        }
        set
        {
            _doNextStrategy = value;
        }
    }

    // Use this for initialization
    public virtual void Start()
    {
        // The registrations go to a shared EventManager, so each event reaches both boxers'
        // controllers. OnDestroy must remove these same three handlers.
        EventManager.GetInstance().Register<BoxerEvent>(OnBoxerEvent);
        EventManager.GetInstance().Register<BoxerAnimationListener.BoxerAnimationEvent>(OnBoxerAnimationEvent);
        EventManager.GetInstance().Register<CollisionTrigger.CollisionEvent>(OnCollisionEvent);
        // Finds the head bone by its full hierarchy path. If that path is missing from the model,
        // Find returns null and reading .gameObject throws here.
        head = transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head").gameObject;        
    }    

    //The super class will not update this
    protected void UpdateInfo()
    {        
        // Not called from this class. Each call runs one health step and one stamina step and does
        // nothing while boxerInfo is unset.
        if (boxerInfo != null)
        {
            boxerInfo.RecoverHealth();
            boxerInfo.RecoverStamina();
        }        
    }

    public virtual void OnDestroy()
    {
        EventManager.GetInstance().Unregister<BoxerEvent>(OnBoxerEvent);
        EventManager.GetInstance().Unregister<BoxerAnimationListener.BoxerAnimationEvent>(OnBoxerAnimationEvent);
        EventManager.GetInstance().Unregister<CollisionTrigger.CollisionEvent>(OnCollisionEvent);
    }

    public void Init()
    {
        if (boxerInfo != null)
        {
            // Clears onBoxerEvent by name through DelegateHelper before subscribing, then refills
            // health to the maximum, so Init can run again on the same BoxerInfo at the start of a
            // bout.
            DelegateHelper.RemoveEvent<BoxerInfo>(boxerInfo, "onBoxerEvent");
            boxerInfo.CurrentHealth = boxerInfo.Health;
            boxerInfo.onBoxerEvent += OnBoxerEvent;
        }        
    }

    private void OnCollisionEvent(CollisionTrigger.CollisionEvent collisionEvent)
    {
        // A disabled (knocked-down) boxer ignores all collisions.
        if (!IsEnable) return;
        // Every controller sees every collision event, so the layer test picks the role. A hit
        // object on this boxer's own layer is treated as the opponent's punch landing on this
        // boxer. Any other layer counts as this boxer's own punch landing.
        if (LayerHelper.SameLayer(collisionEvent.gameObject, gameObject))
        {    
            NotifyOpponentLanded();
        }
        else
        {            
            NotifyLanded();
        }
    }

    public BoxerController Opponent
    {
        get
        {
            return opponent;
        }
        set
        {
            opponent = value;
        }
    }

    public bool IsEnable
    {
        get { return isEnable; }
        set
        {
            isEnable = value;
            // Disabling also makes CanDoStrategy and DoStrategy refuse every move until something
            // sets IsEnable back to true.
            if (!value)
            {
                lastStrategy = BoxerUtils.Strategy.idle_normal;
            }
        }
    }

    public BoxerInfo BoxerInfo
    {
        get
        {
            return boxerInfo;
        }
        set
        {
            boxerInfo = value;
        }
    }

    /// <summary>
    /// Handles BoxerInfo's own events. Dead knocks the boxer down, Musth starts the rage-punch
    /// state for the HUD, and HealthChange is forwarded, both tagged with playerIndex.
    /// </summary>
    public virtual void OnBoxerEvent(BoxerInfo.BoxerEvent boxerEvent)
    {
        switch (boxerEvent)
        {
            case BoxerInfo.BoxerEvent.Dead:
                //hit the head
                if (UnityEngine.Random.value < 0.5)
                {
                    ParticleManager.GetInstance().Play("Particles/blood02", head.transform.position, 0.3f);
                }
                // Picks the fall direction from the punch that landed last. A left-hand hook or
                // uppercut sends the boxer down to the right, a right-hand one to the left. The
                // rage punches alternate right and back, and anything else falls back.
                switch (opponent.lastStrategy)
                {
                    case BoxerUtils.Strategy.attack_hook_left:
                    case BoxerUtils.Strategy.attack_uppercut_left:
                    case BoxerUtils.Strategy.attack_hook_left_down:
                    case BoxerUtils.Strategy.attack_uppercut_left_down:
                        DoStrategy(BoxerUtils.Strategy.knockdown_right);                        
                        break;
                    case BoxerUtils.Strategy.attack_hook_right:
                    case BoxerUtils.Strategy.attack_uppercut_right:
                    case BoxerUtils.Strategy.attack_hook_right_down:
                    case BoxerUtils.Strategy.attack_uppercut_right_down:
                        DoStrategy(BoxerUtils.Strategy.knockdown_left);                        
                        break;
                    case BoxerUtils.Strategy.ragepunch01_hit:
                        DoStrategy(BoxerUtils.Strategy.knockdown_right);                        
                        break;
                    case BoxerUtils.Strategy.ragepunch02_hit:
                        DoStrategy(BoxerUtils.Strategy.knockdown_back);                        
                        break;
                    case BoxerUtils.Strategy.ragepunch03_hit:
                        DoStrategy(BoxerUtils.Strategy.knockdown_right);                        
                        break;
                    case BoxerUtils.Strategy.ragepunch04_hit:
                        DoStrategy(BoxerUtils.Strategy.knockdown_back);                        
                        break;
                    default://normal/jab/block
                        DoStrategy(BoxerUtils.Strategy.knockdown_back);                        
                        break;
                }
                // Chance the knocked-down boxer gets up well: min(1, DEF_AI * KDRecoverAICoef)
                // shrunk by KDRecoverDecay for each earlier knockdown. knockDownCount only counts
                // this one later (GameManager.Recover), so on the first knockdown it is 0 and the
                // decay factor is 1. For example, with a base of 0.8 and a decay of 0.5, the third
                // knockdown gives 0.8 * 0.25 = 0.2.
                float randomCoef = Mathf.Min(1f, boxerInfo.boxer.DEF_AI * GlobalHelper.KDRecoverAICoef) * Mathf.Pow(GlobalHelper.KDRecoverDecay, boxerInfo.knockDownCount);
                // The roll only sets recoverScale. Which knockdown animation runs does not depend
                // on it.
                bool success = UnityEngine.Random.value <= randomCoef;                
                recoverScale = success ? UnityEngine.Random.Range(1.1111112f, 3.3333333f) : UnityEngine.Random.Range(0.90909094f, 0.5f);		
                // Must come after the knockdown DoStrategy, because DoStrategy does nothing once
                // the boxer is disabled. Disabling also resets lastStrategy to idle_normal.
                IsEnable = false;
                GameEvent.Post(GameEvent.GameEventType.ClinchUnready);
                break;
			case BoxerInfo.BoxerEvent.Musth:
				GameEvent.Post (GameEvent.GameEventType.PlayerRagePunchOn, playerIndex);
				break;
			case BoxerInfo.BoxerEvent.HealthChange:
				GameEvent.Post (GameEvent.GameEventType.PlayerHealthChange, playerIndex);
				break;
            default:
                break;
        }
    }

    /// <summary>
    /// Receives the shared BoxerEvent registered in Start. The base class does nothing with it.
    /// </summary>
    public virtual void OnBoxerEvent(BoxerEvent boxerEvent)
    {
    }

    public virtual void OnBoxerAnimationEvent(BoxerAnimationListener.BoxerAnimationEvent boxerAnimationEvent)
    {       
        // Fires on the end (start false) of any attack animation event while this boxer is in a
        // dodge, with no check of which boxer's animation it was, and returns the boxer to idle.
        if (!boxerAnimationEvent.start && BoxerUtils.IsAttack(boxerAnimationEvent.strategy) && BoxerUtils.IsDodge(lastStrategy))
        {
            DodgeRevoke();
        }
    }

    public virtual bool IsBlock()
    {
        return BoxerUtils.IsBlock(lastStrategy);
    }

    public virtual bool IsDodge()
    {
        return BoxerUtils.IsDodge(lastStrategy);
    }

    public virtual bool IsDizzness()
    {
        return BoxerUtils.IsDizzness(lastStrategy);
    }

    /// <summary>
    /// True only when the dodge in progress is the one paired with the given attack, using the same
    /// pairing as Dodge: a left hook or uppercut needs dodge_left_03, a left jab needs
    /// dodge_left_02, and likewise on the right. Any other strategy gives false.
    /// </summary>
    public virtual bool IsMatchDodge(BoxerUtils.Strategy strategy)
    {
        bool result = false;
        switch (strategy)
        {
            case BoxerUtils.Strategy.attack_hook_left:
            case BoxerUtils.Strategy.attack_uppercut_left:
            case BoxerUtils.Strategy.attack_hook_left_down:
            case BoxerUtils.Strategy.attack_uppercut_left_down:
                result = (BoxerUtils.Strategy.dodge_left_03 == lastStrategy);
                break;
            case BoxerUtils.Strategy.attack_hook_right:
            case BoxerUtils.Strategy.attack_uppercut_right:
            case BoxerUtils.Strategy.attack_hook_right_down:
            case BoxerUtils.Strategy.attack_uppercut_right_down:
                result = (BoxerUtils.Strategy.dodge_right_03 == lastStrategy);
                break;
            case BoxerUtils.Strategy.attack_jab_left:
            case BoxerUtils.Strategy.attack_jab_left_down:
                result = (BoxerUtils.Strategy.dodge_left_02 == lastStrategy);
                break;
            case BoxerUtils.Strategy.attack_jab_right:
            case BoxerUtils.Strategy.attack_jab_right_down:
                result = (BoxerUtils.Strategy.dodge_right_02 == lastStrategy);
                break;
        }
        return result;
    }

    public virtual void RagePunch(System.Action rageEffect, BoxerUtils.Strategy rageStrategy)
    {        
        StartCoroutine(RagePunchC(rageEffect, rageStrategy));        
    }

    /// <summary>
    /// Marks ragePunching for exactly the clip's length. rageEffect is not called on this path.
    /// </summary>
    public IEnumerator RagePunchC(System.Action rageEffect, BoxerUtils.Strategy rageStrategy)
    {
        lastStrategy = rageStrategy;
        BoxerAnimationHelper.DoAction(gameObject, rageStrategy);        
        ragePunching = true;        
        yield return new WaitForSeconds(BoxerAnimationHelper.GetClipLength(gameObject, rageStrategy));
        ragePunching = false;        
    }

    public virtual void RagePunchHited(System.Action rageEffect, BoxerUtils.Strategy rageStrategy)
    {
        StartCoroutine(RagePunchHitedC(rageEffect, rageStrategy));
    }

    public IEnumerator RagePunchHitedC(System.Action rageEffect, BoxerUtils.Strategy rageStrategy)
    {
        // Sets lastStrategy directly, so CanDoStrategy is bypassed and the hit clip starts even
        // mid-move.
        lastStrategy = rageStrategy;
        BoxerAnimationHelper.DoAction(gameObject, rageStrategy);
        ragePunchingHited = true;
        yield return new WaitForSeconds(BoxerAnimationHelper.GetClipLength(gameObject, rageStrategy));
        // rageEffect runs only if the flag is still set after the clip, and clearing the flag
        // afterwards keeps it from running twice.
        if(ragePunchingHited)
        {
            if (rageEffect != null)
                rageEffect();
            ragePunchingHited = false;
        }
    }



    //doStrategy-->notifyOpponentStrategy-->resolveStrategy-->effectCharacter
    //notifyStrategy-->notifyCharacter-->assessDamage-->updateHUD
    //This Controller check the given strategy is vaild or not first then notify the Resolver
    //The Resolver will notify the opponent's controller that'll updateHUD after assessing it
    public virtual void DoStrategy(BoxerUtils.Strategy strategy)
    {
        if (CanDoStrategy(strategy))
        {
            // Uses this boxer's own opponent field as the target of the launch.
            DoStrategy(opponent, strategy);      
        }              
    }

    /// <summary>
    /// Rules are checked in a fixed order and the first match decides. Disabled means no. Knockdown
    /// means yes. Dizziness means yes even while dizzy. Otherwise dizzy means no, and rage punching
    /// means no. Hits, block breaks, knockdowns, dodges, or anything after a walk mean yes. Idle
    /// transitions and, when animationFar is set, attacks mean yes. A move asked for while an
    /// attack, block-break or dodge clip plays is refused and possibly queued. Walking is refused
    /// during a playing attack, out of a block or dodge, or while the opponent blocks. A dodge or
    /// block may cut into a playing attack, walk or idle. Anything left over means yes. level
    /// records which rule matched.
    /// </summary>
    public virtual bool CanDoStrategy(BoxerUtils.Strategy strategy)
    {
        int level = -1;
        bool result = false;
        if (isEnable)
        {
            // Knockdowns pass every rule below, so a falling boxer is never blocked by a rage,
            // dizzy or mid-clip state.
            if(BoxerUtils.IsKnockDown(strategy))
            {
                return true;
            }            
            if (BoxerUtils.IsDizzness(strategy)) {
                result = true;
                level = 0;
            } else {
                if (dizzing) {
                    return false;
                }

                if ((ragePunching || ragePunchingHited)) {               
                    result = false;
                    level = 1;
                } else if (BoxerUtils.IsBlockBroken(strategy)
                    || BoxerUtils.IsKnockDown(strategy)
                    || BoxerUtils.IsHitted(strategy)
                    || BoxerUtils.IsDodge(strategy)
                    || BoxerUtils.IsWalk(lastStrategy)) {
                    result = true;
                    level = 2;
                } else if ((!IsPlaying(lastStrategy) && !BoxerUtils.IsIdle(lastStrategy) && BoxerUtils.IsIdle(strategy))
                    || (IsPlaying(lastStrategy) && BoxerUtils.IsIdle(lastStrategy))) {
                    result = true;
                    level = 3;
                } else if (animationFar && BoxerUtils.IsAttack(strategy)) {
                    result = true;
                    level = 4;
                } else {
                    if (IsPlaying(lastStrategy)) {
                        if ((BoxerUtils.IsAttack(lastStrategy)
                            || BoxerUtils.IsBlockBroken(lastStrategy)
                            || BoxerUtils.IsDodge(lastStrategy))) {
                            // Queues the request to run 0.05 s after the current clip ends. For
                            // example, with 0.3 s of the jab left, it retries after 0.35 s, and
                            // only if doNextStrategy has not been cleared by then.
                            if (doNextStrategy) {
                                StartCoroutine(NextStrategy(strategy, LastLeft() + 0.05f));
                                // Skipped while time is stopped (timeScale 0).
                                if (Time.timeScale > 0) {
                                    GameEvent.Post(GameEvent.GameEventType.TimeNormal);
                                }
                            }
                            result = false;
                            level = 5;
                            return result;
                        }
                    }
                    if (BoxerUtils.IsWalk(strategy) && BoxerUtils.IsAttack(lastStrategy) && IsPlaying(lastStrategy)) {
                        result = false;
                        level = 6;
                    } else {
                        if (BoxerUtils.IsWalk(strategy)) {
                            if (BoxerUtils.IsBlock(lastStrategy) || BoxerUtils.IsDodge(lastStrategy)) {
                                result = false;
                                level = 7;
                                return result;
                            }
                        }
                        // A boxer may not walk while the opponent is blocking.
                        if (BoxerUtils.IsWalk(strategy) && opponent != null && BoxerUtils.IsBlock(opponent.lastStrategy)) {
                            result = false;
                            level = 8;
                        } else if (BoxerUtils.IsDodge(strategy) && BoxerUtils.IsDodge(lastStrategy) && IsPlaying(lastStrategy)) {
                            result = true;
                            level = 9;
                        } else {
                            if (BoxerUtils.IsDodge(strategy)) {
                                if (BoxerUtils.IsAttack(lastStrategy) || BoxerUtils.IsWalk(lastStrategy) || BoxerUtils.IsIdle(lastStrategy)) {
                                    if (IsPlaying(lastStrategy)) {
                                        // Clearing the flag drops any queued follow-up, so a dodge
                                        // or block cancels a combo waiting in NextStrategy.
                                        doNextStrategy = false;
                                        result = true;
                                        level = 10;
                                        return result;
                                    }
                                }
                            }
                            if (BoxerUtils.IsBlock(strategy)) {
                                if (BoxerUtils.IsAttack(lastStrategy) || BoxerUtils.IsWalk(lastStrategy) || BoxerUtils.IsIdle(lastStrategy)) {
                                    if (IsPlaying(lastStrategy)) {
                                        doNextStrategy = false;
                                        result = true;
                                        level = 11;
                                        return result;
                                    }
                                }
                            }
                            result = true;
                            level = 12;
                        } 
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Each refused request during a clip starts its own coroutine. The first to fire clears
    /// doNextStrategy, so the rest do nothing unless the move it performs is an attack, which sets
    /// the flag again.
    /// </summary>
    private IEnumerator NextStrategy(BoxerUtils.Strategy strategy, float delay)
    {
        yield return new WaitForSeconds(delay);
        if (doNextStrategy)
        {
            doNextStrategy = false;
            // Goes back through CanDoStrategy, so the queued move can still be refused.
            DoStrategy(strategy);
        }
    }

    public bool IsPlaying(BoxerUtils.Strategy strategy)
    {
        // Animation clips are named exactly like the Strategy enum values, and "f" gives the plain
        // enum name.
        string clip = strategy.ToString("f");        
        return AnimationUtils.IsPlaying(gameObject, clip);
    }

    public float LastLeft()
    {
        // Seconds left on the clip of the current lastStrategy, used to time queued moves.
        return AnimationUtils.LeftTime(gameObject, lastStrategy.ToString("f"));
    }

    public virtual void DoStrategy(BoxerController opponent, BoxerUtils.Strategy strategy)
    {
        if (isEnable)
        {
            try
            {
                if (BoxerUtils.IsAttack(strategy))
                {
                    float attackCoef = BoxerUtils.GetAttackCoef(strategy);
                    if (boxerInfo != null)
                    {
                        // Cost = staminaCostCoef × Power × attack coefficient × PunchStaminaCoef.
                        // For example, 0.5 × 20 × 1 × 1 = 10.
                        float staminaCost = boxerInfo.staminaCostCoef * boxerInfo.Power * attackCoef * GlobalHelper.PunchStaminaCoef;
                        // Below 1 stamina the punch still plays but deals no damage, because
                        // attackValid stays false.
                        if(boxerInfo.CurrentStamina < 1)
                        {                            
                            attackValid = false;
                            attackPercent = 1;
                        }
                        else if (staminaCost > boxerInfo.CurrentStamina)
                        {
                            // 打了这一下就没耐力了
                            attackValid = true;
                            // Partial punch. With a cost of 10 and 4 stamina left, attackPercent
                            // becomes 0.4 and stamina drops to 0. If boxerInfo is null,
                            // attackValid and attackPercent keep their previous values.
                            attackPercent =  boxerInfo.CurrentStamina / staminaCost;
                            boxerInfo.CurrentStamina = 0;
                        }
                        else
                        {
                            attackValid = true;
                            attackPercent = 1;
                            boxerInfo.CurrentStamina -= staminaCost;
                        }
                    }
                    lastAttackStrategy = strategy;
                    // Allows a move requested during this attack's clip to be queued by
                    // CanDoStrategy.
                    doNextStrategy = true;
                }
                else if(BoxerUtils.IsKnockDown(strategy))
                {
                    // Indexing the Animation component needs a clip named like the strategy. If it
                    // is missing, the null result throws and the catch below skips the event, the
                    // animation and the lastStrategy update.
                    SoundManager.GetInstance().PlayEffect("fx_knock_down", GetComponent<Animation>()[strategy.ToString("f")].length-0.5f);
                }
                // Posted before lastStrategy changes, so listeners still read the previous move on
                // this boxer.
                BoxerEvent.Post(this, opponent, strategy, BoxerEvent.State.Launch);
                BoxerAnimationHelper.DoAction(gameObject, strategy);
                lastStrategy = strategy;
                lastStrategyTime = Time.time;
                lastStrategyTimes[lastStrategy] = lastStrategyTime;
            }
            catch (Exception e)
            {
                Dev.Log.E(e.ToString());
            }
        }
    }

    public virtual void AcceptOpponentDoStrategy(BoxerController opponent, BoxerUtils.Strategy strategy)
    {
        // Damage is applied only while the opponent's punch is still valid. Clearing the flag
        // first means repeated collisions from the same punch deal nothing more.
        if (opponent.attackValid)
        {            
            opponent.attackValid = false;
            
            //Attack the opponent
            BoxerInfo opponentInfo = opponent.BoxerInfo;
            if (BoxerUtils.IsAttack(strategy))
            {
                float attackCoef = BoxerUtils.GetAttackCoef(strategy);
                if (boxerInfo != null && opponentInfo != null)
                {
                    // Raw damage is attacker Power × powerCoef × attack coefficient, minus this
                    // boxer's Resistance × a defence coefficient (DefenceCoef_OK when blocking,
                    // otherwise DefenceCoef_Failed), floored at 0 and truncated to int. For
                    // example, 20 × 1 × 1.5 − 10 × 2 = 10.
                    int health = (int)Mathf.Max(0, opponentInfo.Power * opponentInfo.powerCoef * attackCoef - boxerInfo.Resistance * (BoxerUtils.IsBlock(lastStrategy) ? GlobalHelper.DefenceCoef_OK : GlobalHelper.DefenceCoef_Failed));
                    // A punch thrown on the last stamina scales down. With the 10 above and
                    // attackPercent 0.4, health drops by 4.
                    float damage = opponent.attackPercent * health;
                    boxerInfo.CurrentHealth -= damage;
                    opponent.attackPercent = 1;                    
                    // Rage grows from the unscaled damage relative to maximum health, clamped to
                    // [MinRage, MaxRage], then divided by FullRageValue.
                    boxerInfo.Anger += Mathf.Min(GlobalHelper.MaxRage, Mathf.Max(GlobalHelper.MinRage, health * GlobalHelper.RageCoef / boxerInfo.Health)) / GlobalHelper.FullRageValue;
                    try//is this is a Test of the combat system-->No counting
                    {
                        if(Application.loadedLevelName.Equals("BoxingPlaying"))
                        {
                            // Damage taken by player index 2 is credited as damage dealt by player
                            // 1, and otherwise to player 2. It is counted only in the
                            // BoxingPlaying scene, and any failure here is ignored.
                            if (playerIndex == 2)
                            {
                                RoundManager.GetInstance().Player1Stats.damage += damage;
                            }
                            else
                            {
                                RoundManager.GetInstance().Player2Stats.damage += damage;
                            }
                        }
                    }
                    catch(Exception)
                    {}
                }
            }
        }
    }

    /// <summary>
    /// The base ignores its arguments and reports a broken guard 80% of the time.
    /// </summary>
    public virtual bool BlockBroken(BoxerController opponent, BoxerUtils.Strategy strategy)
    {
        //This is the simple impl w/o knowledge of the opponent's actual power.
        return UnityEngine.Random.value > 0.2f;
    }

    public void NotifyOpponentLanded()
    {
        // The hit sound depends only on whether this boxer is blocking, then on whether the landed
        // punch was a jab.
        if (IsBlock())
        {
            SoundManager.GetInstance().PlayEffect("fx_blocked_hit");
        }
        else if(opponent != null)
        {
            switch (opponent.lastStrategy)
            {
                case BoxerUtils.Strategy.attack_jab_left:
                case BoxerUtils.Strategy.attack_jab_right:
                case BoxerUtils.Strategy.attack_jab_left_down:
                case BoxerUtils.Strategy.attack_jab_right_down:
                    SoundManager.GetInstance().PlayEffect("fx_punch_hit");
                    break;
                default:
                    SoundManager.GetInstance().PlayEffect("fx_punch_hit_2");
                    break;
            }
        }
        // A rage punch from the opponent that this boxer does not block always goes on to the
        // reaction. Otherwise, being in the rage-hit state ends handling here with only the sound
        // played.
        if (opponent.ragePunching && !IsBlock())
        { 
        }
        else if (ragePunchingHited)
        {
            return;
        }
        if (nextRecover)
        {
            nextRecover = false;
            // Records who is getting up and who waits before posting Recover. OnBoxerEvent(Dead)
            // then performs the knockdown and disables this boxer.
            BoxingGameInfo.GetInstance().recover = this;
            BoxingGameInfo.GetInstance().waiter = opponent;
            OnBoxerEvent(BoxerInfo.BoxerEvent.Dead);            
            GameEvent.Post(GameEvent.GameEventType.Recover, playerIndex);
        }
        else
        {
            NormalReact(opponent, opponent.lastStrategy);
        }
    }

    public virtual void NotifyLanded()
    {
        // A blocked rage punch ends the rage state early and plays the recoil. An unblocked one
        // leaves the rage coroutine to finish with no recoil.
        if (ragePunching && opponent.IsBlock())
        {
            ragePunching = false;
        }
        else if (ragePunching)
        {
            return;
        }
        animationFar = true;
        // Only hooks and uppercuts have a recoil clip. Jabs and the down hooks fall back to
        // idle_normal.
        BoxerUtils.Strategy s = BoxerUtils.Strategy.idle_normal;
        switch (lastStrategy)
        {
            case BoxerUtils.Strategy.attack_hook_left:
                s = BoxerUtils.Strategy.back_attack_hook_left;
                break;
            case BoxerUtils.Strategy.attack_hook_right:
                s = BoxerUtils.Strategy.back_attack_hook_right;
                break;
            case BoxerUtils.Strategy.attack_uppercut_left:
            case BoxerUtils.Strategy.attack_uppercut_left_down:
                s = BoxerUtils.Strategy.back_attack_uppercut_left;
                break;
            case BoxerUtils.Strategy.attack_uppercut_right:
            case BoxerUtils.Strategy.attack_uppercut_right_down:
                s = BoxerUtils.Strategy.back_attack_uppercut_right;
                break;
        }
        BoxerAnimationHelper.DoActionRevoke(gameObject, s);
        GameEvent.Post(GameEvent.GameEventType.TimeNormal);
    }

    public virtual void DodgeLeft()
    {
        // A counter-dodge is chosen only if the opponent launched something in the last 0.6 s and
        // is still in an attack. lastStrategyTime 0 means the opponent has launched nothing yet.
        if (Time.time - opponent.lastStrategyTime < 0.6f && opponent.lastStrategyTime != 0 && BoxerUtils.IsAttack(opponent.lastStrategy))
        {
            // Hooks and uppercuts from either side plus left-down variants get dodge_left_03, jabs
            // except jab_right_down get dodge_left_02, and every other attack gets dodge_left_01.
            switch (opponent.lastAttackStrategy)
            {
                case BoxerUtils.Strategy.attack_hook_left:
                case BoxerUtils.Strategy.attack_hook_right:
                case BoxerUtils.Strategy.attack_uppercut_left:
                case BoxerUtils.Strategy.attack_uppercut_right:
                case BoxerUtils.Strategy.attack_hook_left_down:
                case BoxerUtils.Strategy.attack_uppercut_left_down:
                    DoStrategy(BoxerUtils.Strategy.dodge_left_03);
                    break;
                case BoxerUtils.Strategy.attack_jab_left:
                case BoxerUtils.Strategy.attack_jab_right:
                case BoxerUtils.Strategy.attack_jab_left_down:
                    DoStrategy(BoxerUtils.Strategy.dodge_left_02);
                    break;
                default:
                    DoStrategy(BoxerUtils.Strategy.dodge_left_01);
                    break;
            }
        }
        else
        {
            DoStrategy(BoxerUtils.Strategy.dodge_left_01);
        }        
    }

    public virtual void DodgeRight()
    {
        if (Time.time - opponent.lastStrategyTime < 0.6f && opponent.lastStrategyTime != 0 && BoxerUtils.IsAttack(opponent.lastStrategy))
        {
            // Mirror of DodgeLeft. Right-down hooks and uppercuts count as hooks, and
            // jab_left_down falls to dodge_right_01.
            switch (opponent.lastAttackStrategy)
            {
                case BoxerUtils.Strategy.attack_hook_left:
                case BoxerUtils.Strategy.attack_hook_right:
                case BoxerUtils.Strategy.attack_uppercut_left:
                case BoxerUtils.Strategy.attack_uppercut_right:                
                case BoxerUtils.Strategy.attack_hook_right_down:
                case BoxerUtils.Strategy.attack_uppercut_right_down:
                    DoStrategy(BoxerUtils.Strategy.dodge_right_03);
                    break;
                case BoxerUtils.Strategy.attack_jab_left:
                case BoxerUtils.Strategy.attack_jab_right:                
                case BoxerUtils.Strategy.attack_jab_right_down:
                    DoStrategy(BoxerUtils.Strategy.dodge_right_02);
                    break;
                default:
                    DoStrategy(BoxerUtils.Strategy.dodge_right_01);
                    break;
            }
        }
        else
        {
            DoStrategy(BoxerUtils.Strategy.dodge_right_01);
        }        
    }

    public virtual void Dodge()
    {
        if (Time.time - opponent.lastStrategyTime < 0.6f && opponent.lastStrategyTime != 0 && BoxerUtils.IsAttack(opponent.lastStrategy))
        {
            // Dodges to the side the punch comes from, giving the pairs IsMatchDodge checks. Any
            // other attack, or no recent attack, picks a side at random.
            switch (opponent.lastAttackStrategy)
            {
                case BoxerUtils.Strategy.attack_hook_left:
                case BoxerUtils.Strategy.attack_uppercut_left:
                case BoxerUtils.Strategy.attack_hook_left_down:
                case BoxerUtils.Strategy.attack_uppercut_left_down:
                    DoStrategy(BoxerUtils.Strategy.dodge_left_03);
                    break;
                case BoxerUtils.Strategy.attack_hook_right:
                case BoxerUtils.Strategy.attack_uppercut_right:
                case BoxerUtils.Strategy.attack_hook_right_down:
                case BoxerUtils.Strategy.attack_uppercut_right_down:
                    DoStrategy(BoxerUtils.Strategy.dodge_right_03);
                    break;
                case BoxerUtils.Strategy.attack_jab_left:
                case BoxerUtils.Strategy.attack_jab_left_down:
                    DoStrategy(BoxerUtils.Strategy.dodge_left_02);
                    break;
                case BoxerUtils.Strategy.attack_jab_right:
                case BoxerUtils.Strategy.attack_jab_right_down:
                    DoStrategy(BoxerUtils.Strategy.dodge_right_02);
                    break;
                default:
                    if (UnityEngine.Random.value > 0.5f)
                    {
                        DoStrategy(BoxerUtils.Strategy.dodge_right_01);
                    }
                    else
                    {
                        DoStrategy(BoxerUtils.Strategy.dodge_left_01);
                    }
                    break;
            }
        }
        else if (UnityEngine.Random.value > 0.5f)
        {
            DoStrategy(BoxerUtils.Strategy.dodge_right_01);
        }
        else
        {
            DoStrategy(BoxerUtils.Strategy.dodge_left_01);
        }
    }

    /// <summary>
    /// Ends a dodge by asking for idle, which CanDoStrategy accepts after a finished clip or during
    /// a playing idle.
    /// </summary>
    public virtual void DodgeRevoke()
    {
        BoxerUtils.Strategy target = lastStrategy;
        DoStrategy(BoxerUtils.Strategy.idle_normal);
    }

    public virtual void Block()
    {
        // A hook is blocked on the opposite side, and every other last attack, including none,
        // gets block_normal.
        switch(opponent.lastAttackStrategy)
        {
            case BoxerUtils.Strategy.attack_hook_left: 
                DoStrategy(BoxerUtils.Strategy.block_right);
                break;
            case BoxerUtils.Strategy.attack_hook_right: 
                DoStrategy(BoxerUtils.Strategy.block_left);
                break;
            case BoxerUtils.Strategy.attack_jab_left:
            case BoxerUtils.Strategy.attack_jab_right:
            case BoxerUtils.Strategy.attack_uppercut_left:
            case BoxerUtils.Strategy.attack_uppercut_right:                
                DoStrategy(BoxerUtils.Strategy.block_normal);
                break;
            default://normal/jab/block
                DoStrategy(BoxerUtils.Strategy.block_normal);
                break;
        }
    }

    public virtual void BlockCancel()
    {
        // Only leaves a block. Any other move is left alone.
        if (BoxerUtils.IsBlock(lastStrategy))
        {
            DoStrategy(BoxerUtils.Strategy.idle_normal);
        }
    }

    public virtual void Clinch()
    {
        // A clinch starts only while the "_TimerGame" timer runs, or always in the tutorial
        // controller.
        if (GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame").isRunning || this is TutorialBoxerController)
        {
            BoxerClinch.ClinchEvent.Post(this, opponent, BoxerClinch.ClinchEventType.Start);
            boxerInfo.clinchCount++;
        }
    }

    public virtual void Dizzness(float time)
    {
        // Clinch dizziness is allowed by CanDoStrategy regardless of the dizzy flag, so it can
        // start before dizzing is set.
        DoStrategy(BoxerUtils.Strategy.clinch_dizziness);
        dizzing = true;
        Handler.GetInstance().HandleDelay(delegate(Handler.Message messge) {
            // dizzing must clear before asking for idle, because CanDoStrategy refuses idle while
            // dizzy.
            dizzing = false;
            DoStrategy(BoxerUtils.Strategy.idle_normal);
        }, time);
    }

    /// <summary>
    /// Plays this boxer's reaction to the punch that landed, then always applies damage between the
    /// LandedPre and LandedPost events, even when the punch was blocked or was not an attack.
    /// </summary>
    public virtual void NormalReact(BoxerController opponent, BoxerUtils.Strategy strategy)
    {
        //set the strategy states according to the result of the attacking.
        switch(strategy)
        {
            case BoxerUtils.Strategy.attack_hook_left:
            case BoxerUtils.Strategy.attack_hook_left_down:
                // Against hooks and jabs, a block means no reaction clip. With no block,
                // BlockBroken chooses a full hit reaction through DoStrategy or just a head turn
                // played directly, which leaves lastStrategy unchanged.
                if (IsBlock())
                {
                }
                else if (BlockBroken(opponent, strategy))
                {
                    // When the guard breaks, one hook hit in five uses the _01 variant.
                    if (UnityEngine.Random.value > 0.8f)
                        DoStrategy(BoxerUtils.Strategy.hitted_hook_left_01);
                    else
                        DoStrategy(BoxerUtils.Strategy.hitted_hook_left);
                }
                else
                {
                    BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.head_left);
                }
                break;
            case BoxerUtils.Strategy.attack_hook_right:
            case BoxerUtils.Strategy.attack_hook_right_down:
                if (IsBlock())
                {
                }
                else if (BlockBroken(opponent, strategy))
                {
                    if (UnityEngine.Random.value > 0.8f)
                        DoStrategy(BoxerUtils.Strategy.hitted_hook_right_01);
                    else
                        DoStrategy(BoxerUtils.Strategy.hitted_hook_right);
                }
                else
                {
                    BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.head_right);
                }
                break;
            case BoxerUtils.Strategy.attack_jab_left:
            case BoxerUtils.Strategy.attack_jab_left_down:            
                if (IsBlock())
                {
                }
                else if (BlockBroken(opponent, strategy))
                {
                    DoStrategy(BoxerUtils.Strategy.hitted_jab_left);
                }
                else
                {
                    BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.head_back);
                }
                break;
            case BoxerUtils.Strategy.attack_jab_right:
            case BoxerUtils.Strategy.attack_jab_right_down:            
                if (IsBlock())
                {
                }
                else if (BlockBroken(opponent, strategy))
                {
                    DoStrategy(BoxerUtils.Strategy.hitted_jab_right);
                }
                else
                {
                    BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.head_back);
                }
                break;
            case BoxerUtils.Strategy.attack_uppercut_left:
            case BoxerUtils.Strategy.attack_uppercut_left_down:            
                // Uppercuts skip the block test and always roll BlockBroken, so they can hit even
                // a blocking boxer.
                if (BlockBroken(opponent, strategy))
                {
                    DoStrategy(BoxerUtils.Strategy.hitted_uppercut_left);
                }
                else
                {
                    BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.head_back);
                }
                break;
            case BoxerUtils.Strategy.attack_uppercut_right:
            case BoxerUtils.Strategy.attack_uppercut_right_down:
                if (BlockBroken(opponent, strategy))
                {
                    DoStrategy(BoxerUtils.Strategy.hitted_uppercut_right);
                }
                else
                {
                    BoxerAnimationHelper.DoAction(gameObject, BoxerUtils.Strategy.head_back);
                }
                break;
            default://normal/jab/block
                break;
        }
        BoxerEvent.Post(this, opponent, strategy, BoxerEvent.State.LandedPre);  
        AcceptOpponentDoStrategy(opponent, strategy);
        BoxerEvent.Post(this, opponent, strategy, BoxerEvent.State.LandedPost);
    }

    /// <summary>
    /// True when the full cost of the strategy is affordable, using the same cost formula as
    /// DoStrategy. For example, a cost of 10 needs at least 10 stamina. Always true without
    /// boxerInfo.
    /// </summary>
    public bool IsStaminaEnough(BoxerUtils.Strategy strategy)
    {        
        if (boxerInfo != null)
        {
            float attackCoef = BoxerUtils.GetAttackCoef(strategy);
            float staminaCost = boxerInfo.staminaCostCoef * boxerInfo.Power * attackCoef * GlobalHelper.PunchStaminaCoef;
            if(staminaCost > boxerInfo.CurrentStamina)
            {
                return false;
            }
        }        
        return true;
    }

    /// <summary>
    /// Same as IsStaminaEnough but against half the cost. With a cost of 10 and 6 stamina,
    /// IsStaminaEnough is false and this is true.
    /// </summary>
    public bool IsStaminaLowEnough(BoxerUtils.Strategy strategy)
    {
        if (boxerInfo != null)
        {
            float attackCoef = BoxerUtils.GetAttackCoef(strategy);
            float staminaCost = boxerInfo.staminaCostCoef * boxerInfo.Power * attackCoef * GlobalHelper.PunchStaminaCoef;
            if (staminaCost/2 > boxerInfo.CurrentStamina)
            {
                return false;
            }
        }
        return true;
    }
}
