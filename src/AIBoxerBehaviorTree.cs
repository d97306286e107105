/*
 * Drives one computer-controlled boxer. Start builds a fixed tree of evaluators (checks) and
 * tickers (actions), and Update ticks that tree every updateTime seconds with the shared
 * AIBoxerInput. Most evaluators look at the input's current strategy and require that it is new
 * and not yet handled. Most tickers issue a strategy on the boxer controller or post a game event,
 * then set handled to true. The evaluators that require an unhandled strategy stay false until
 * something outside this class clears handled again.
 */
using UnityEngine;
using Jalrinor.Ai.BehaviorTree;
using Jalrinor.Ai.BehaviorTree.Nodes;
using Jalrinor.Ai.BehaviorTree.Tickers;
using Jalrinor.Ai.BehaviorTree.Evaluaters;

/// <summary>
/// AI ROOT
/// </summary>
public class AIBoxerBehaviorTree : AbsBehaviorTree {

    /// <summary>
    /// Static, so it is shared by every instance; changing it changes the tick interval of all AI
    /// boxers at once.
    /// </summary>
    public static float updateTime = 0.03f;
    /// <summary>
    /// Seconds gathered since the last tree tick; Update sets it back to 0 after each tick.
    /// </summary>
    float currentTime = 0f;
    AIBoxerInput aiBoxerInput = null;
    /// <summary>
    /// When false, Update neither ticks the tree nor advances currentTime, so the AI is paused
    /// without losing its tree.
    /// </summary>
    public bool on = true;
    /// <summary>
    /// Copied into the ShirkerTicker when the tree is built; changing this field afterwards does
    /// not reach that ticker.
    /// </summary>
    private GameEvent.GameEventType eventType = GameEvent.GameEventType.DistancePlayer2;

    /// <summary>
    /// Creates the input on first read, so callers never get null from this getter.
    /// </summary>
    public AIBoxerInput AiBoxerInput {
        get {
            if (aiBoxerInput == null) {
                aiBoxerInput = new AIBoxerInput();
            }
            return aiBoxerInput;
        }
        // Weights were read from the old input when Start built the tree, so a new input set later
        // does not change them.
        set { aiBoxerInput = value; }
    }

    /// <summary>
    /// Builds the tree once into the inherited rootNode; Update ticks whatever rootNode holds.
    /// </summary>
    void Start() {
        rootNode = newSimpleAI();
    }

    /// <summary>
    /// Builds the whole tree bottom-up: leaf ActionNodes first, then the composites that hold them,
    /// and finally the RootNode. Several numeric weights are copied from AiBoxerInput here, so the
    /// input's move, waiting, block and strike values in effect at build time are the ones the tree
    /// keeps.
    /// </summary>
    RootNode newSimpleAI() {
        Node nodeDodgeLeft01 = new ActionNode(
                new DodgeLeft01Evaluater(),
                new StrategyTicker(BoxerUtils.Strategy.dodge_left_01));
        Node nodeDodgeRight01 = new ActionNode(
                new DodgeRight01Evaluater(),
                new StrategyTicker(BoxerUtils.Strategy.dodge_right_01));
        Node nodeDodgeLeft02 = new ActionNode(
                new DodgeLeft02Evaluater(),
                new StrategyTicker(BoxerUtils.Strategy.dodge_left_02));
        Node nodeDodgeRight02 = new ActionNode(
                new DodgeRight02Evaluater(),
                new StrategyTicker(BoxerUtils.Strategy.dodge_right_02));
        Node nodeDodgeLeft03 = new ActionNode(
                new DodgeLeft03Evaluater(),
                new StrategyTicker(BoxerUtils.Strategy.dodge_left_03));
        Node nodeDodgeRight03 = new ActionNode(
                new DodgeRight03Evaluater(),
                new StrategyTicker(BoxerUtils.Strategy.dodge_right_03));
        // Holds the six dodge checks in a fixed order: 01, then 02, then 03, with left before
        // right inside each pair.
        Node nodeDodge = new SelectorNode(nodeDodgeLeft01, nodeDodgeRight01, nodeDodgeLeft02, nodeDodgeRight02, nodeDodgeLeft03, nodeDodgeRight03);
        
        // The twelve strike-back punches all use NextStrategyTicker and all share weight 0.1, so
        // they weigh the same inside their group.
        Node nodeActionQuickLeft = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_jab_left));
        nodeActionQuickLeft.Weight = 0.1f;
        Node nodeActionQuickRight = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_jab_right));
        nodeActionQuickRight.Weight = 0.1f;
        Node nodeActionHookLeft = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_hook_left));
        nodeActionHookLeft.Weight = 0.1f;
        Node nodeActionHookRight = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_hook_right));
        nodeActionHookRight.Weight = 0.1f;
        Node nodeActionUpstraightLeft = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_uppercut_left));
        nodeActionUpstraightLeft.Weight = 0.1f;
        Node nodeActionUpstraightRight = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_uppercut_right));
        nodeActionUpstraightRight.Weight = 0.1f;
        Node nodeActionQuickLeftD = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_jab_left_down));
        nodeActionQuickLeftD.Weight = 0.1f;
        Node nodeActionQuickRightD = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_jab_right_down));
        nodeActionQuickRightD.Weight = 0.1f;
        Node nodeActionHookLeftD = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_hook_left_down));
        nodeActionHookLeftD.Weight = 0.1f;
        Node nodeActionHookRightD = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_hook_right_down));
        nodeActionHookRightD.Weight = 0.1f;
        Node nodeActionUpstraightLeftD = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_uppercut_left_down));
        nodeActionUpstraightLeftD.Weight = 0.1f;
        Node nodeActionUpstraightRightD = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_uppercut_right_down));
        nodeActionUpstraightRightD.Weight = 0.1f;

        // Built from an evaluator alone, with no ticker, so it acts only as a check inside
        // nodeBackDefence.
        Node nodeStrikeBack = new ActionNode(new NeedStrikeBack());

        Node nodeStrikeBackPunchOne = new RandomSelectorNode(
                nodeActionQuickLeft,
                nodeActionQuickRight,
                nodeActionHookLeft,
                nodeActionHookRight,
                nodeActionUpstraightLeft,
                nodeActionUpstraightRight);
        // The upper group gets 0.65 and the lower group 0.35 inside nodeStrikeBackPunch.
        nodeStrikeBackPunchOne.Weight = 0.65f;
        Node nodeStrikeBackPunchTwo = new RandomSelectorNode(
                nodeActionQuickLeftD,
                nodeActionQuickRightD,
                nodeActionHookLeftD,
                nodeActionHookRightD,
                nodeActionUpstraightLeftD,
                nodeActionUpstraightRightD);
        nodeStrikeBackPunchTwo.Weight = 0.35f;
        Node nodeStrikeBackPunch = new RandomSelectorNode(
                nodeStrikeBackPunchOne,
                nodeStrikeBackPunchTwo);

        // Dodge first, then a NeedStrikeBack roll, then a punch from the weighted groups.
        Node nodeBackDefence = new SequenceNode(
                nodeDodge,
                nodeStrikeBack,
                nodeStrikeBackPunch);
        Node nodeNeedBlock = new ActionNode(new NeedBlockEvaluater());

        Node nodeBlockDefence = new ActionNode(
                new BlockNormalEvaluater(),
                new StrategyTicker(BoxerUtils.Strategy.block_normal));
        Node nodeBlockDefenceLeft = new ActionNode(
                new BlockLeftEvaluater(),
                new StrategyTicker(BoxerUtils.Strategy.block_left));
        Node nodeBlockDefenceRight = new ActionNode(
                new BlockRightEvaluater(),
                new StrategyTicker(BoxerUtils.Strategy.block_right));
        // NeedBlock gates the three block choices. They are listed normal, left, right;
        // BlockNormal covers every attack but the two plain hooks, and those go to the left or
        // right block.
        Node nodeDefence = new SequenceNode(
                nodeNeedBlock,
                new SelectorNode(
                        nodeBlockDefence,
                        nodeBlockDefenceLeft,
                        nodeBlockDefenceRight
                        ));
        // ################################################################################
        Node nodeNeedBlockOrDodge = new ActionNode(new NeedBlockOrDodge());
        // No Weight is set on this node or on nodeBackUp here, though both sit inside a
        // RandomSelectorNode below.
        Node nodeDefenceOrFrontOff = new SelectorNode(
                nodeDefence,
                nodeBackDefence);

        // The six upper attack punches use StrategyTicker, but the six "DA" lower ones use
        // NextStrategyTicker, so only the lower ones set doNextStrategy.
        Node nodeActionQuickLeftA = new ActionNode(
                new EvaluaterTRUE(),
                new StrategyTicker(BoxerUtils.Strategy.attack_jab_left));
        nodeActionQuickLeftA.Weight = 0.1f;
        Node nodeActionQuickRightA = new ActionNode(
                new EvaluaterTRUE(),
                new StrategyTicker(BoxerUtils.Strategy.attack_jab_right));
        nodeActionQuickRightA.Weight = 0.1f;
        Node nodeActionHookLeftA = new ActionNode(
                new EvaluaterTRUE(),
                new StrategyTicker(BoxerUtils.Strategy.attack_hook_left));
        nodeActionHookLeftA.Weight = 0.1f;
        Node nodeActionHookRightA = new ActionNode(
                new EvaluaterTRUE(),
                new StrategyTicker(BoxerUtils.Strategy.attack_hook_right));
        nodeActionHookRightA.Weight = 0.1f;
        Node nodeActionUpstraightLeftA = new ActionNode(
                new EvaluaterTRUE(),
                new StrategyTicker(BoxerUtils.Strategy.attack_uppercut_left));
        nodeActionUpstraightLeftA.Weight = 0.1f;
        Node nodeActionUpstraightRightA = new ActionNode(
                new EvaluaterTRUE(),
                new StrategyTicker(BoxerUtils.Strategy.attack_uppercut_right));
        nodeActionUpstraightRightA.Weight = 0.1f;
        Node nodeActionQuickLeftDA = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_jab_left_down));
        nodeActionQuickLeftDA.Weight = 0.1f;
        Node nodeActionQuickRightDA = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_jab_right_down));
        nodeActionQuickRightDA.Weight = 0.1f;
        Node nodeActionHookLeftDA = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_hook_left_down));
        nodeActionHookLeftDA.Weight = 0.1f;
        Node nodeActionHookRightDA = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_hook_right_down));
        nodeActionHookRightDA.Weight = 0.1f;
        Node nodeActionUpstraightLeftDA = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_uppercut_left_down));
        nodeActionUpstraightLeftDA.Weight = 0.1f;
        Node nodeActionUpstraightRightDA = new ActionNode(
                new EvaluaterTRUE(),
                new NextStrategyTicker(BoxerUtils.Strategy.attack_uppercut_right_down));
        nodeActionUpstraightRightDA.Weight = 0.1f;

        // ################################################################################
        ActionNode nodeMove = new ActionNode(
                new EvaluaterTRUE(),
                new ShirkerTicker(eventType));
        // Reading through the property creates aiBoxerInput if it is still null.
        nodeMove.Weight = AiBoxerInput.move;
        ActionNode nodeWaiting = new ActionNode(
                new EvaluaterTRUE(),
                new WaitingTicker());
        // Reads the field directly; this only works because the property read just above has
        // already created the input.
        nodeWaiting.Weight = aiBoxerInput.waiting;

        Node nodeNeedWaitingOrShirk = new ActionNode(new NeedWaitingOrShirk());
        // Entered only when a new attack comes while the distance is not OK; it then either waits
        // or moves away.
        Node nodeBackUp = new SequenceNode(
                nodeNeedWaitingOrShirk,
                new RandomSelectorNode(nodeWaiting, nodeMove));


        // This instance, and nodeActionPunch, are placed under both nodeDefenceCounter and
        // nodeOnlyPunch, so any change to them affects both branches.
        Node nodeActionNeedStrike = new ActionNode(new NeedStrike());

        Node nodeActionFirry = new RandomSelectorNode(
                nodeActionQuickLeftA,
                nodeActionQuickRightA,
                nodeActionHookLeftA,
                nodeActionHookRightA,
                nodeActionUpstraightLeftA,
                nodeActionUpstraightRightA);
        // Same 0.65 to 0.35 split between upper and lower punches as in the strike-back groups.
        nodeActionFirry.Weight = 0.65f;
        Node nodeActionFirrd = new RandomSelectorNode(
                nodeActionQuickLeftDA,
                nodeActionQuickRightDA,
                nodeActionHookLeftDA,
                nodeActionHookRightDA,
                nodeActionUpstraightLeftDA,
                nodeActionUpstraightRightDA);
        nodeActionFirrd.Weight = 0.35f;
        Node nodeActionPunch = new RandomSelectorNode(
                nodeActionFirry,
                nodeActionFirrd);

        // ################################################################################
        Node nodeRecover = new ActionNode(new RecoverEvaluater(), new RecoverTicker());

        // Clinch, recover and rage punch each pair their own evaluator with their own ticker.
        Node nodeClinch = new ActionNode(new ClinchEvaluater(), new ClinchTicker());

        Node nodeRagePunch = new ActionNode(new RagePunchEvaluater(), new RagePunchTicker());

        // The first branch reacts to a new attack; the second is the same NeedStrike-then-punch
        // sequence as nodeOnlyPunch.
        Node nodeDefenceCounter = new SelectorNode(
                new SequenceNode(
                        nodeNeedBlockOrDodge,
                        new RandomSelectorNode(
                                nodeDefenceOrFrontOff,
                                nodeBackUp)
                        )
                ,
                new SequenceNode(
                        nodeActionNeedStrike,
                        nodeActionPunch));
        // Weighted by the input's block value, against nodeOnlyPunch, which is weighted by strike.
        nodeDefenceCounter.Weight = aiBoxerInput.block;

        Node nodeOnlyPunch = new SequenceNode(
                nodeActionNeedStrike,
                nodeActionPunch);
        nodeOnlyPunch.Weight = aiBoxerInput.strike;

        // The choice between the defensive branch and the punch-only branch comes from the two
        // weights above.
        Node nodeAction = new RandomSelectorNode(
                nodeDefenceCounter,
                nodeOnlyPunch
                );
        
        // nodeAction is listed first, then clinch, recover and rage punch.
        RootNode root = new RootNode(
                new SelectorNode(
                        nodeAction,
                        nodeClinch,
                        nodeRecover,
                        nodeRagePunch
                        )
                );

        return root;
    }

    /// <summary>
    /// Throttles tree ticks to about one per updateTime seconds instead of one per frame.
    /// </summary>
    void Update() {
        if (on) {
            currentTime += Time.deltaTime;
            // The counter is reset rather than reduced, so spare time is lost. With 0.02 s frames
            // it reaches 0.04 on the second frame, ticks, and drops the extra 0.01, so the real
            // interval is 0.04 s.
            if (currentTime >= updateTime) {
                currentTime = 0;
                // No output object is passed; the tickers work only through the input.
                base.Update(AiBoxerInput, null);
            }
        }
    }

    #region Evaluate

    /**
     * Evaluate for node.
     */
    public class NeedBlockEvaluater : Evaluater {
        /// <summary>
        /// Gives a chance to block a fresh, unhandled attack. For the twelve listed attacks it
        /// rolls against block; an attack not in the list leaves the result false.
        /// </summary>
        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            // The input must be an AIBoxerInput; any other type gives null from the as cast, and
            // the next member access throws. Every evaluator and ticker below casts the same way.
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (BoxerUtils.IsAttack(aiBoxerInput.currentStrategy) ) {
                if ( aiBoxerInput.IsNewStrategy() && !aiBoxerInput.handled) {
                    switch (aiBoxerInput.currentStrategy) {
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
                        // With block 0.7 this passes about 70% of the time.
                        evaluated = UnityEngine.Random.value < aiBoxerInput.block;
                        break;
                    }
                    // While the opponent is rage punching, the roll is replaced by its inverse.
                    // With block 0.7 the chance is about 30%, and this also applies to attacks
                    // outside the list above.
                    if (aiBoxerInput.boxerController.Opponent.ragePunching) {
                        evaluated = UnityEngine.Random.value > aiBoxerInput.block;
                    }
                }
            }

            return evaluated;
        }
    }

    /**
     * Evaluate for node.
     */
    public class NeedBlockOrDodge : Evaluater {
        /// <summary>
        /// Rolls against blockOrDodge, but only for a new, unhandled attack at an acceptable
        /// distance; any other case returns false without rolling.
        /// </summary>
        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (BoxerUtils.IsAttack(aiBoxerInput.currentStrategy)) {
                if (aiBoxerInput.IsNewStrategy() && !aiBoxerInput.handled && aiBoxerInput.IsDistanceOk()) {
                    evaluated = UnityEngine.Random.value < aiBoxerInput.blockOrDodge;
                }
            }

            return evaluated;
        }
    }

    public class NeedStrike : Evaluater {
        /// <summary>
        /// Two routes to a strike roll, both needing enough stamina and an acceptable distance. The
        /// first also needs IsLastLong and an unhandled input and uses the full strike chance.
        /// </summary>
        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if ((aiBoxerInput.IsLastLong() && !aiBoxerInput.handled && aiBoxerInput.IsStaminaEnough() && aiBoxerInput.IsDistanceOk())) {
                evaluated = UnityEngine.Random.value < aiBoxerInput.strike;
            } else if (aiBoxerInput.IsStaminaEnough() && aiBoxerInput.IsAnimationFar() && aiBoxerInput.IsDistanceOk()) {
                // This fallback does not check handled and rolls at a third of strike. With strike
                // 0.6 that is 0.2.
                evaluated = UnityEngine.Random.value < aiBoxerInput.strike / 3f;
            }

            return evaluated;
        }
    }

    public class NeedStrikeBack : Evaluater {
        /// <summary>
        /// Unlike the other checks it does not look at the current strategy, only at handled and
        /// stamina.
        /// </summary>
        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (!aiBoxerInput.handled && aiBoxerInput.IsStaminaEnough() ) {
                evaluated = UnityEngine.Random.value < aiBoxerInput.strike;
            }

            return evaluated;
        }
    }

    public class NeedWaitingOrShirk : Evaluater {
        /// <summary>
        /// Passes, with no random roll, exactly when a new, unhandled attack arrives and
        /// IsDistanceOk is false.
        /// </summary>
        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (BoxerUtils.IsAttack(aiBoxerInput.currentStrategy)) {
                if (aiBoxerInput.IsNewStrategy() && !aiBoxerInput.handled && !aiBoxerInput.IsDistanceOk()) {
                    evaluated = true;
                }
            }

            return evaluated;
        }
    }

    /// <summary>
    /// Returns false for every input and never reads it.
    /// </summary>
    public class DodgeLeft01Evaluater : Evaluater {
        public override bool Evaluate(IInput input) {
            bool evaluated = false;
            return evaluated;
        }
    }
    /// <summary>
    /// Returns false for every input and never reads it.
    /// </summary>
    public class DodgeRight01Evaluater : Evaluater {
        public override bool Evaluate(IInput input) {
            bool evaluated = false;
            return evaluated;
        }
    }

    /// <summary>
    /// Passes only for left jabs, high or low, and only when CanDodge is true.
    /// </summary>
    public class DodgeLeft02Evaluater : Evaluater {
        public override bool Evaluate(IInput input) {
            bool evaluated = false;
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;
            if (aiBoxerInput.CanDodge() ) {
                switch (aiBoxerInput.currentStrategy) {
                case BoxerUtils.Strategy.attack_jab_left:
                case BoxerUtils.Strategy.attack_jab_left_down:
                    evaluated = true;
                    break;
                }
            }
            return evaluated;
        }
    }

    public class DodgeRight02Evaluater : Evaluater {
        public override bool Evaluate(IInput input) {
            bool evaluated = false;
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;
            if (aiBoxerInput.CanDodge()) {
                switch (aiBoxerInput.currentStrategy) {
                case BoxerUtils.Strategy.attack_jab_right:
                case BoxerUtils.Strategy.attack_jab_right_down:
                    evaluated = true;
                    break;
                }
            }
            return evaluated;
        }
    }

    /// <summary>
    /// Passes for left hooks and left uppercuts, high or low, when CanDodge is true.
    /// </summary>
    public class DodgeLeft03Evaluater : Evaluater {
        public override bool Evaluate(IInput input) {
            bool evaluated = false;
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;
            if (aiBoxerInput.CanDodge() ) {
                switch (aiBoxerInput.currentStrategy) {
                case BoxerUtils.Strategy.attack_uppercut_left:
                case BoxerUtils.Strategy.attack_uppercut_left_down:
                case BoxerUtils.Strategy.attack_hook_left:
                case BoxerUtils.Strategy.attack_hook_left_down:
                    evaluated = true;
                    break;
                // This case only breaks, so the result stays false, the same as for any unlisted
                // strategy.
                case BoxerUtils.Strategy.attack_hook_right_down:
                    break;
                }
            }
            return evaluated;
        }
    }
    /// <summary>
    /// Passes for right hooks and right uppercuts, high or low, when CanDodge is true.
    /// </summary>
    public class DodgeRight03Evaluater : Evaluater {
        public override bool Evaluate(IInput input) {
            bool evaluated = false;
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;
            if (aiBoxerInput.CanDodge()) {
                switch (aiBoxerInput.currentStrategy) {
                case BoxerUtils.Strategy.attack_hook_right:
                case BoxerUtils.Strategy.attack_uppercut_right:
                case BoxerUtils.Strategy.attack_hook_right_down:
                case BoxerUtils.Strategy.attack_uppercut_right_down:
                    evaluated = true;
                    break;
                // Breaks without setting the result, so it stays false.
                case BoxerUtils.Strategy.attack_uppercut_left_down:
                    break;
                }
            }
            return evaluated;
        }
    }


    /// <summary>
    /// Covers all twelve attacks except the two plain hooks, which BlockLeft and BlockRight take
    /// instead.
    /// </summary>
    public class BlockNormalEvaluater : Evaluater {
        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (BoxerUtils.IsAttack(aiBoxerInput.currentStrategy)) {
                if (aiBoxerInput.IsNewStrategy() && !aiBoxerInput.handled) {
                    switch (aiBoxerInput.currentStrategy) {
                        case BoxerUtils.Strategy.attack_jab_left:
                        case BoxerUtils.Strategy.attack_jab_right:
                        case BoxerUtils.Strategy.attack_uppercut_left:
                        case BoxerUtils.Strategy.attack_uppercut_right:
                        case BoxerUtils.Strategy.attack_jab_left_down:
                        case BoxerUtils.Strategy.attack_jab_right_down:
                        case BoxerUtils.Strategy.attack_hook_left_down:
                        case BoxerUtils.Strategy.attack_hook_right_down:
                        case BoxerUtils.Strategy.attack_uppercut_left_down:
                        case BoxerUtils.Strategy.attack_uppercut_right_down:
                        evaluated = true;
                        break;
                    }
                }
            }

            return evaluated;
        }
    }

    /// <summary>
    /// Passes only for a new, unhandled right hook, which leads to a left block.
    /// </summary>
    public class BlockLeftEvaluater : Evaluater {
        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (BoxerUtils.IsAttack(aiBoxerInput.currentStrategy)) {
                if (aiBoxerInput.IsNewStrategy() && !aiBoxerInput.handled) {
                    switch (aiBoxerInput.currentStrategy) {
                        case BoxerUtils.Strategy.attack_hook_right:
                        evaluated = true;
                        break;
                    }
                }
            }

            return evaluated;
        }
    }

    /// <summary>
    /// Passes only for a new, unhandled left hook, which leads to a right block.
    /// </summary>
    public class BlockRightEvaluater : Evaluater {
        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (BoxerUtils.IsAttack(aiBoxerInput.currentStrategy)) {
                if (aiBoxerInput.IsNewStrategy() && !aiBoxerInput.handled) {
                    switch (aiBoxerInput.currentStrategy) {
                        case BoxerUtils.Strategy.attack_hook_left:
                        evaluated = true;
                        break;
                    }
                }
            }

            return evaluated;
        }
    }

    /// <summary>
    /// Passes for any new, unhandled attack, with no check on its kind.
    /// </summary>
    public class BlockBrokenEvaluater : Evaluater {
        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (BoxerUtils.IsAttack(aiBoxerInput.currentStrategy)) {
                if (aiBoxerInput.IsNewStrategy() && !aiBoxerInput.handled) {
                    evaluated = true;
                }
            }

            return evaluated;
        }
    }

    /// <summary>
    /// True while a recover phase has started and this boxer's controller is the one named to
    /// recover.
    /// </summary>
    public class RecoverEvaluater : Evaluater {
        private bool playing;

        public RecoverEvaluater() {
            // The scene name is read once, when the evaluator is built in Start, not on every
            // tick.
            playing = UnityEngine.Application.loadedLevelName.Equals("BoxingPlaying");
        }

        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (playing) {
                // Looked up on each evaluation; when playing is true, the component must exist or
                // the next line throws.
                BoxerRecover boxerRecover = GameObjectPool.GetInstance().FindComponent<BoxerRecover>("_Game");
                evaluated = boxerRecover.started;
                // Both conditions must hold, because of the &= with the started flag.
                evaluated &= BoxingGameInfo.GetInstance().recover == aiBoxerInput.boxerController;
            }

            return evaluated;
        }
    }

    /// <summary>
    /// Rolls for a rage punch only when both boxers are enabled, the opponent has at least 10
    /// health and is not knocked down, and the distance is OK.
    /// </summary>
    public class RagePunchEvaluater : Evaluater {
        private bool playing;

        public RagePunchEvaluater() {
            playing = UnityEngine.Application.loadedLevelName.Equals("BoxingPlaying");
        }

        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (playing && aiBoxerInput.boxerController.IsEnable && aiBoxerInput.boxerController.Opponent.IsEnable 
                    && aiBoxerInput.boxerController.Opponent.BoxerInfo.CurrentHealth >= 10f && !BoxerUtils.IsKnockDown(aiBoxerInput.boxerController.Opponent.lastStrategy) && aiBoxerInput.IsDistanceOk()) {
                // Also needs full anger (at least 1). With strike 0.6 the chance per evaluation is
                // 0.02.
                evaluated = aiBoxerInput.boxerController.BoxerInfo.Anger >= 1f ? UnityEngine.Random.value < aiBoxerInput.strike / 30f : false;
            }

            return evaluated;
        }
    }

    /// <summary>
    /// Gives one clinch roll each time health first falls to or below ClinchHP. After that no roll
    /// comes until health has risen above the threshold and fallen again.
    /// </summary>
    public class ClinchEvaluater : Evaluater {
        private bool playing;
        /// <summary>
        /// Remembers whether health was already low, so a new roll comes only when health falls
        /// through the threshold.
        /// </summary>
        private bool lowHp;
        public static float lastClinchTime;
        /// <summary>
        /// Starts true, so no roll happens until the first drop. Because lowHp starts false, a
        /// boxer already at low health when first evaluated still gets one roll.
        /// </summary>
        private bool handled = true;

        public ClinchEvaluater() {
            playing = UnityEngine.Application.loadedLevelName.Equals("BoxingPlaying");
        }

        public override bool Evaluate(IInput input) {
            bool evaluated = false;

            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (playing) {
                // Rearms the trigger once health is back above the threshold.
                if (aiBoxerInput.boxerController.BoxerInfo.HealthPercent > GlobalHelper.ClinchHP) {
                    lowHp = false;
                }
                if (aiBoxerInput.boxerController.BoxerInfo.HealthPercent <= GlobalHelper.ClinchHP && !lowHp) {
                    lowHp = true;
                    handled = false;
                }

                // handled is set back to true before the roll, so the roll happens once whether it
                // passes or fails.
                if (!handled) {
                    handled = true;
                    // The chance shrinks with each earlier clinch. With decay 0.5 and two clinches
                    // already, strike times coef is multiplied by 0.25.
                    evaluated = aiBoxerInput.boxerController.BoxerInfo.HealthPercent <= GlobalHelper.ClinchHP && aiBoxerInput.boxerController.IsEnable ? UnityEngine.Random.value < aiBoxerInput.strike * GlobalHelper.ClinchAICoef * Mathf.Pow(GlobalHelper.ClinchAIDecay, aiBoxerInput.boxerController.BoxerInfo.clinchCount) : false;
                }
            }

            return evaluated;
        }
    }
    #endregion

    #region Ticker

    /// <summary>
    /// Calls Clinch only in the playing scene, and reports success either way.
    /// </summary>
    public class ClinchTicker : Ticker {
        private bool playing;

        public ClinchTicker() {
            playing = UnityEngine.Application.loadedLevelName.Equals("BoxingPlaying");
        }

        public override NodeStatus Tick(IInput input, IOutput output) {
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (playing) {
                aiBoxerInput.boxerController.Clinch();
            }

            return NodeStatus.SUCCESS;
        }

        public override void Transition(IInput input, IOutput output) {
        }

    }

    /// <summary>
    /// Starts the rage punch by posting an event with the opponent index from the game info, not
    /// through DoStrategy.
    /// </summary>
    public class RagePunchTicker : Ticker {
        private bool playing;

        public RagePunchTicker() {
            playing = UnityEngine.Application.loadedLevelName.Equals("BoxingPlaying");
        }

        public override NodeStatus Tick(IInput input, IOutput output) {
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (playing) {
                GameEvent.Post(GameEvent.GameEventType.PlayerRagePunchStart, BoxingGameInfo.GetInstance().opponentIndex );
            }
            return NodeStatus.SUCCESS;
        }

        public override void Transition(IInput input, IOutput output) {
        }
    }

    /// <summary>
    /// Pushes recover progress from the tap timer, scaled by this boxer's recoverScale, and reports
    /// full score once the progress reaches 1.
    /// </summary>
    public class RecoverTicker : Ticker {
        private bool playing;

        public RecoverTicker() {
            playing = UnityEngine.Application.loadedLevelName.Equals("BoxingPlaying");
        }

        public override NodeStatus Tick(IInput input, IOutput output) {
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;

            if (playing) {
                BoxerRecover boxerRecover = GameObjectPool.GetInstance().FindComponent<BoxerRecover>("_Game");
                UITapRecover uiTapRecover = GameObjectPool.GetInstance().FindComponent<UITapRecover>("UITapRecover");
                // At a scale of 1 or less, progress is left as it is.
                if (aiBoxerInput.boxerController.recoverScale <= 1) {
                } else {
                    // With totalTime 2 and recoverScale 5 this gives 2 × 5 / 10 = 1.0, which
                    // triggers OnFullScore below.
                    boxerRecover.progress = uiTapRecover.recoverTimer.totalTime * aiBoxerInput.boxerController.recoverScale / 10;
                }
                
                if (boxerRecover.progress >= 1f) {
                    uiTapRecover.OnFullScore();
                }
            }
            return NodeStatus.SUCCESS;
        }

        public override void Transition(IInput input, IOutput output) {
        }
    }

    /// <summary>
    /// Issues a fixed strategy and records what it reacted to, so the handled checks in the
    /// evaluators reject the same event.
    /// </summary>
    public class StrategyTicker : Ticker {
        protected BoxerUtils.Strategy strategy = BoxerUtils.Strategy.idle_normal;

        public StrategyTicker(BoxerUtils.Strategy strategy) {
            this.strategy = strategy;
        }

        public override NodeStatus Tick(IInput input, IOutput output) {
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;
            aiBoxerInput.boxerController.DoStrategy(strategy);
            // Saves the strategy that was current when this ticker ran, together with the time,
            // before marking it handled.
            aiBoxerInput.lastStrategy = aiBoxerInput.currentStrategy;
            aiBoxerInput.lastTime = Time.time;
            aiBoxerInput.handled = true;
            return NodeStatus.SUCCESS;
        }

        public override void Transition(IInput input, IOutput output) {
        }

    }

    /// <summary>
    /// Same as StrategyTicker, but sets doNextStrategy on the controller first.
    /// </summary>
    public class NextStrategyTicker : Ticker {
        protected BoxerUtils.Strategy strategy = BoxerUtils.Strategy.idle_normal;

        public NextStrategyTicker(BoxerUtils.Strategy strategy) {
            this.strategy = strategy;
        }

        public override NodeStatus Tick(IInput input, IOutput output) {
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;
            // Set before DoStrategy is called, so that call already sees the flag.
            aiBoxerInput.boxerController.doNextStrategy = true;
            aiBoxerInput.boxerController.DoStrategy(strategy);
            aiBoxerInput.lastStrategy = aiBoxerInput.currentStrategy;
            aiBoxerInput.lastTime = Time.time;
            aiBoxerInput.handled = true;
            return NodeStatus.SUCCESS;
        }

        public override void Transition(IInput input, IOutput output) {
        }
    }
    /// <summary>
    /// Backs away by posting distance events instead of issuing a strategy; Transition posts
    /// DistanceDraw.
    /// </summary>
    public class ShirkerTicker : Ticker {
        private GameEvent.GameEventType eventType = GameEvent.GameEventType.DistancePlayer2;

        public ShirkerTicker(GameEvent.GameEventType eventType) {
            this.eventType = eventType;
        }

        public override NodeStatus Tick(IInput input, IOutput output) {
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;
            GameEvent.Post(eventType);
            // Posts the same event type a second time, this time with 2f and this boxer's
            // controller.
            GameEvent.Post(eventType, 2f, aiBoxerInput.boxerController);
            aiBoxerInput.handled = true;
            return NodeStatus.SUCCESS;
        }

        public override void Transition(IInput input, IOutput output) {
            GameEvent.Post(GameEvent.GameEventType.DistanceDraw);
        }
    }
    /// <summary>
    /// Does nothing but mark the attack handled, so the AI lets it pass without reacting.
    /// </summary>
    public class WaitingTicker : Ticker {
        public WaitingTicker() {
        }
        
        public override NodeStatus Tick(IInput input, IOutput output) {
            AIBoxerInput aiBoxerInput = input as AIBoxerInput;
            aiBoxerInput.handled = true;
            return NodeStatus.SUCCESS;
        }
        
        public override void Transition(IInput input, IOutput output) {
        }
    }

    #endregion
}
