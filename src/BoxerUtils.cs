/*
 * Classifies boxer strategies and holds shared combat constants. GetStrategyType maps each listed
 * Strategy to a StrategyType, and most Is predicates just compare its result, so a member added to
 * a family also needs a case there. IsGym, IsDizzness, IsLeft and IsRight test members directly.
 * GetAttackCoef picks a coefficient by punch kind, and the string constants give bone paths under
 * a Bip001 rig.
 */
using UnityEngine;

public class BoxerUtils {

    /// <summary>
    /// Members are numbered in blocks of a hundred by family, but classification lists each member
    /// by name, so the numbers decide nothing here. Members missing from GetStrategyType's switch,
    /// such as walk_welcome, win, clinch_dizziness, clinch_recover or the speedball ones, classify
    /// as NONE.
    /// </summary>
    public enum Strategy {
        idle_stand      = 0,
        idle_exciting   = 1,
        idle_normal     = 2,
        idle_ready      = 3,

        attack_jab_left             = 101,
        attack_jab_right            = 102,
        attack_hook_left            = 103,
        attack_hook_right           = 104,
        attack_uppercut_left        = 105,
        attack_uppercut_right       = 106,
        back_attack_hook_left       = 107,
        back_attack_hook_right      = 108,
        back_attack_uppercut_left   = 109,
        back_attack_uppercut_right  = 110,

        attack_jab_left_down        = 121,
        attack_jab_right_down       = 122,
        attack_hook_left_down       = 123,
        attack_hook_right_down      = 124,
        attack_uppercut_left_down   = 125,
        attack_uppercut_right_down  = 126,

        block_left      = 201,
        block_right     = 202,
        block_normal    = 203,
        block_broken    = 204,
        block_broken_left = 205,
        block_broken_right = 206,
        head_back       = 207,
        head_left       = 208,
        head_right      = 209,
        block_broken_back_0 = 211,
        block_broken_left_0 = 212,
        block_broken_right_0 = 213,

        dodge_left_01   = 301,
        dodge_left_02   = 302,
        dodge_left_03   = 303,
        dodge_right_01  = 304,
        dodge_right_02  = 305,
        dodge_right_03  = 306,

        knockdown_back  = 401,
        knockdown_left  = 402,
        knockdown_right = 403,

        walk_back       = 501,
        walk_front      = 502,
        walk_left       = 503,
        walk_right      = 504,
        walk_welcome    = 505,
        walk_back_steps  = 506,
        walk_front_steps = 507,
        walk_left_steps  = 508,
        walk_right_steps = 509,

        relax           = 601,
        t_pose          = 602,
        showtime_goout  = 603,
        win             = 604,
        failed          = 605,

        clinch_dizziness        = 701,
        clinch_hug              = 702,
        clinch_hugged           = 703,
        clinch_hold             = 704,
        clinch_hold_02          = 705,
        clinch_pinioned         = 706,
        clinch_pinioned_02      = 707,
        clinch_push             = 708,
        clinch_pushedback       = 709,
        clinch_win              = 710,

		/// <summary>
		/// Only the _00 to _04 variants are RECOVER; clinch_recover itself classifies as NONE.
		/// </summary>
		clinch_recover			= 717,
		clinch_recover_00		= 718,
		clinch_recover_01		= 719,
		clinch_recover_02		= 720,
		clinch_recover_03		= 721,
		clinch_recover_04		= 722,

		position_clinch_pushedback = 801,
		position_walk_welcome 	= 802,

		weighttraining_01		= 811,
		weighttraining_02		= 812,

		speedball_left_01		= 821,
		speedball_left_02		= 822,
		speedball_right_01		= 823,
		speedball_right_02		= 824,

		/// <summary>
		/// Both the hitting and the hit rage punch members classify as HITTED, not RAGE.
		/// </summary>
		ragepunch01_hit = 825,
		ragepunch01_hited = 826,
		ragepunch02_hit = 827,
		ragepunch02_hited = 828,
		ragepunch03_hit = 829,
		ragepunch03_hited = 830,
		ragepunch04_hit = 831,
		ragepunch04_hited = 832,

		hitted_hook_left = 833,
		hitted_hook_right = 834,
		hitted_hook_left_01 = 835,
		hitted_hook_right_01 = 836,
		hitted_jab_left = 837,
		hitted_jab_right = 838,
		hitted_uppercut_left = 839,
		hitted_uppercut_right = 840,
    }

    /// <summary>
    /// NONE is the result for every unlisted member; RAGE is declared, but GetStrategyType returns
    /// it for no member.
    /// </summary>
    public enum StrategyType
    {
        NONE = -1,          //无策略类型
        IDLE = 0,           //静止类型
        ATTACK = 1,         //攻击类型
        BLOCK = 2,          //防守类型
        BLOCK_BROKEN = 3,   //防守被破类型
        DODGE = 4,          //躲闪类型
        KNOCKDOWN = 5,      //击倒类型
        WALK = 6,           //行走类型
		RAGE = 7,			//拳击场景的类型
		HITTED = 8,			//被击中的
		RECOVER = 9,
		Clinch = 10,
    }

    /// <summary>
    /// With no explicit values, members number from 0 in start/end pairs: each start is even and
    /// its end is the next odd value, so hook_left_start is 4 and hook_left_end is 5.
    /// </summary>
    public enum AttackEvent {
        jab_left_start,
        jab_left_end,
        jab_right_start,
        jab_right_end,
        hook_left_start,
        hook_left_end,
        hook_right_start,
        hook_right_end,
        uppercut_left_start,
        uppercut_left_end,
        uppercut_right_start,
        uppercut_right_end
    }

    static public float COEF_LOW_HEALTH = 0.8f;
    /// <summary>
    /// Holds the same 16 members that GetStrategyType maps to ATTACK: six straight punches, four
    /// back attacks and six _down variants. Nothing links the two lists, so both need the same
    /// edit.
    /// </summary>
    static public Strategy[] sSpeedUpStrategies = {
        Strategy.attack_jab_left,
        Strategy.attack_jab_right,
        Strategy.attack_hook_left,
        Strategy.attack_hook_right,
        Strategy.attack_uppercut_left,
        Strategy.attack_uppercut_right,
        Strategy.back_attack_hook_left,
        Strategy.back_attack_hook_right,
        Strategy.back_attack_uppercut_left,
        Strategy.back_attack_uppercut_right,
        Strategy.attack_jab_left_down,
        Strategy.attack_jab_right_down,
        Strategy.attack_hook_left_down,
        Strategy.attack_hook_right_down,
        Strategy.attack_uppercut_left_down,
        Strategy.attack_uppercut_right_down,
    };

    /// <summary>
    /// A member with no case, or a value cast from an unlisted number, falls to default and returns
    /// NONE.
    /// </summary>
    public static StrategyType GetStrategyType(Strategy strategy)
    {
        switch (strategy)
        {
            case Strategy.idle_ready:
            case Strategy.idle_normal:
            case Strategy.idle_exciting:
            case Strategy.idle_stand:
				return StrategyType.IDLE;

			// All 16 attack members, the same set as sSpeedUpStrategies.
			case Strategy.attack_jab_left:
			case Strategy.attack_jab_left_down:
			case Strategy.attack_jab_right:
			case Strategy.attack_jab_right_down:
			case Strategy.attack_hook_left:
			case Strategy.attack_hook_left_down:
			case Strategy.attack_hook_right:
			case Strategy.attack_hook_right_down:
			case Strategy.attack_uppercut_left:
			case Strategy.attack_uppercut_left_down:
			case Strategy.attack_uppercut_right:
			case Strategy.attack_uppercut_right_down:
			case Strategy.back_attack_hook_left:
			case Strategy.back_attack_hook_right:
			case Strategy.back_attack_uppercut_left:
			case Strategy.back_attack_uppercut_right:
				return StrategyType.ATTACK;

			// The broken and head_ reaction members are not BLOCK, so IsBlock is false for them;
			// they return BLOCK_BROKEN below.
			case Strategy.block_left:
			case Strategy.block_right:
			case Strategy.block_normal:
				return StrategyType.BLOCK;
			case Strategy.block_broken:
			case Strategy.block_broken_left:
			case Strategy.block_broken_right:
			case Strategy.head_back:
			case Strategy.head_left:
			case Strategy.head_right:
			case Strategy.block_broken_back_0:
			case Strategy.block_broken_left_0:
			case Strategy.block_broken_right_0:
				return StrategyType.BLOCK_BROKEN;
			case Strategy.dodge_left_01:
			case Strategy.dodge_left_02:
			case Strategy.dodge_left_03:
			case Strategy.dodge_right_01:
			case Strategy.dodge_right_02:
			case Strategy.dodge_right_03:
				return StrategyType.DODGE;
            case Strategy.knockdown_back:
            case Strategy.knockdown_right:
            case Strategy.knockdown_left:
                return StrategyType.KNOCKDOWN;

			// walk_welcome is not listed, so IsWalk is false for it and BoxerMovement.Idle does
			// not end it.
			case Strategy.walk_back:
			case Strategy.walk_back_steps:
			case Strategy.walk_front:
			case Strategy.walk_front_steps:
			case Strategy.walk_left:
			case Strategy.walk_left_steps:
			case Strategy.walk_right:
			case Strategy.walk_right_steps:
				return StrategyType.WALK;

			// Two separate case groups return HITTED: these rage punch members and the hitted_
			// members below.
			case Strategy.ragepunch01_hit:
			case Strategy.ragepunch01_hited:
			case Strategy.ragepunch02_hit:
			case Strategy.ragepunch02_hited:
			case Strategy.ragepunch03_hit:
			case Strategy.ragepunch03_hited:
			case Strategy.ragepunch04_hit:
			case Strategy.ragepunch04_hited:
				return StrategyType.HITTED;

			case Strategy.hitted_hook_left:
			case Strategy.hitted_hook_right:
			case Strategy.hitted_hook_left_01:
			case Strategy.hitted_hook_right_01:
			case Strategy.hitted_jab_left:
			case Strategy.hitted_jab_right:
			case Strategy.hitted_uppercut_left:
			case Strategy.hitted_uppercut_right:
				return StrategyType.HITTED;

			case Strategy.clinch_recover_00:
			case Strategy.clinch_recover_01:
			case Strategy.clinch_recover_02:
			case Strategy.clinch_recover_03:
			case Strategy.clinch_recover_04:
				return StrategyType.RECOVER;

			//Clinch
			case Strategy.clinch_push:		//主动推
			case Strategy.clinch_hug:		//主动拥抱
			case Strategy.clinch_hugged:	//被慢动作的
			case Strategy.clinch_pushedback://被动推
				// Only push, hug, hugged and pushedback reach here; clinch_hold, clinch_pinioned,
				// clinch_win and clinch_dizziness return NONE.
				return StrategyType.Clinch;
			default:
                return StrategyType.NONE;
        }
    }

    public static bool IsRecover(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.RECOVER;
    }

    /// <summary>
    /// Tests the four speedball members directly because GetStrategyType returns NONE for them; the
    /// weighttraining members give false.
    /// </summary>
    public static bool IsGym(Strategy strategy)
    {
        bool result = false;
        switch (strategy)
        {
            case Strategy.speedball_left_01:
            case Strategy.speedball_left_02:
            case Strategy.speedball_right_01:
            case Strategy.speedball_right_02:
                result = true;
                break;
        }
        return result;
    }

    /// <summary>
    /// idle_ready counts as idle; BoxerMovement.Move falls back to it for zero motion.
    /// </summary>
    public static bool IsIdle(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.IDLE;
    }

    public static bool IsAttack(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.ATTACK;
    }

    public static bool IsBlock(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.BLOCK;
    }

    /// <summary>
    /// True for both sides of the rage punches and for the hitted_ members.
    /// </summary>
    public static bool IsHitted(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.HITTED;
    }

    public static bool IsBlockBroken(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.BLOCK_BROKEN;
    }

    public static bool IsDodge(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.DODGE;
    }

    /// <summary>
    /// No case in GetStrategyType yields RAGE, so this returns false for every current member.
    /// </summary>
    public static bool IsRage(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.RAGE;
    }

    public static bool IsKnockDown(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.KNOCKDOWN;
    }

    /// <summary>
    /// Covers both full and _steps walks, the set BoxerMovement.Move chooses from, so Idle ends
    /// either kind.
    /// </summary>
    public static bool IsWalk(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.WALK;
    }

    /// <summary>
    /// Compares directly because clinch_dizziness has no case in GetStrategyType and classifies as
    /// NONE.
    /// </summary>
    public static bool IsDizzness(Strategy strategy)
    {
        return strategy == Strategy.clinch_dizziness;
    }

    public static bool IsClinch(Strategy strategy)
    {
        return GetStrategyType(strategy) == StrategyType.Clinch;
    }

    /// <summary>
    /// True only for the six left-hand straight and _down attacks. The back attacks and every
    /// non-attack return false, so IsLeft and IsRight can both be false; back_attack_hook_left is
    /// one example.
    /// </summary>
    public static bool IsLeft(Strategy strategy)
	{
        switch (strategy)
        {
            case Strategy.attack_jab_left:
            case Strategy.attack_hook_left:
            case Strategy.attack_uppercut_left:
            case Strategy.attack_jab_left_down:
            case Strategy.attack_hook_left_down:
            case Strategy.attack_uppercut_left_down:
                return true;
            case Strategy.attack_jab_right:
            case Strategy.attack_hook_right:
            case Strategy.attack_uppercut_right:
            case Strategy.attack_jab_right_down:
            case Strategy.attack_hook_right_down:
            case Strategy.attack_uppercut_right_down:
                return false;
            default:
                return false;
        }
    }

	/// <summary>
	/// Mirror of IsLeft for the six right-hand attacks; no member is true for both.
	/// </summary>
	public static bool IsRight(Strategy strategy)
	{
        switch (strategy)
        {
            case Strategy.attack_jab_left:
            case Strategy.attack_hook_left:
            case Strategy.attack_uppercut_left:
            case Strategy.attack_jab_left_down:
            case Strategy.attack_hook_left_down:
            case Strategy.attack_uppercut_left_down:
                return false;
            case Strategy.attack_jab_right:
            case Strategy.attack_hook_right:
            case Strategy.attack_uppercut_right:
            case Strategy.attack_jab_right_down:
            case Strategy.attack_hook_right_down:
            case Strategy.attack_uppercut_right_down:
                return true;
            default:
                return false;
        }
	}

    /// <summary>
    /// Jab, hook and uppercut, each with its _down variants, get their own GlobalHelper
    /// coefficient. Every other member, including the four back attacks and non-attacks, falls to
    /// the power punch coefficient.
    /// </summary>
    public static float GetAttackCoef(Strategy strategy) {
        switch (strategy) {
            case Strategy.attack_jab_left:
            case Strategy.attack_jab_right:
            case Strategy.attack_jab_left_down:
            case Strategy.attack_jab_right_down:
                return GlobalHelper.AttackCoef_Jab;
            case Strategy.attack_hook_left:
            case Strategy.attack_hook_right:
            case Strategy.attack_hook_left_down:
            case Strategy.attack_hook_right_down:
                return GlobalHelper.AttackCoef_Hook;
            case Strategy.attack_uppercut_left:
            case Strategy.attack_uppercut_right:
            case Strategy.attack_uppercut_left_down:
            case Strategy.attack_uppercut_right_down:
                return GlobalHelper.AttackCoef_Uppercut;
            default:
                return GlobalHelper.AttackCoef_PowerPunch;
        }
    }

    /// <summary>
    /// Bone paths in the slash-separated child form that Transform.Find takes. Each path extends
    /// its parent's path, so renaming a bone means editing every path below it.
    /// </summary>
    public const string Bip001 = "Bip001";
    public const string Pelvis = "Bip001/Bip001 Pelvis";
    public const string Spine = "Bip001/Bip001 Pelvis/Bip001 Spine";
    /// <summary>
    /// In these paths the thighs sit under Spine rather than directly under Pelvis.
    /// </summary>
    public const string LThigh = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 L Thigh";
    public const string LCalf = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 L Thigh/Bip001 L Calf";
    public const string RThigh = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 R Thigh";
    public const string RCalf = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 R Thigh/Bip001 R Calf";
    public const string Spine1 = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1";
    public const string Neck = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck";
    public const string Head = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head";
	/// <summary>
	/// Both clavicle chains hang under Neck, and each arm path runs clavicle, upper arm, forearm,
	/// hand.
	/// </summary>
	public const string LClavicle = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 L Clavicle";
	public const string LUpperArm = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 L Clavicle/Bip001 L UpperArm";
	public const string LForeArm = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 L Clavicle/Bip001 L UpperArm/Bip001 L Forearm";
	public const string LHand = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 L Clavicle/Bip001 L UpperArm/Bip001 L Forearm/Bip001 L Hand";
	public const string RClavicle = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle";
	public const string RUpperArm = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm";
	public const string RForeArm = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm";
	public const string RHand = "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand";

    /// <summary>
    /// 角色系统的100级时，对应的最大等级
    /// </summary>
    public const float MAX_POWER = 150;
    public const float MAX_RESISTANCE = 200;
    public const float MAX_SPEED = 250;
    public const float MAX_STAMINA = 300;
    public const float MAX_HEALTH = 350;

}
