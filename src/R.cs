/// <summary>
/// Defines the literal names of scenes, scene objects, layers, on-screen text, resource paths,
/// animation clips and sounds as public string constants in seven nested classes, so that code can
/// write R.Scene.BoxingPlaying or R.Sound.fx_bell_start instead of repeating the text. Nothing here
/// holds state or runs. Every entry is a const, so the compiler copies its value into each place
/// that uses it, and another assembly sees a changed value only after it is rebuilt. Each
/// identifier is its value with the characters a C# name cannot carry removed, such as spaces,
/// hyphens and parentheses; in Resources each slash also becomes three underscores. Several texts
/// are declared in more than one class as separate constants, so editing one copy leaves the others
/// unchanged.
/// </summary>
public class R
{
	/// <summary>
	/// Holds seven scene names, each value spelled exactly like its identifier. Because they are
	/// consts, they can be used as case labels in a switch statement and as attribute arguments,
	/// which a static readonly field could not be. The class has no instance members, so code only
	/// ever reads it as R.Scene.Name.
	/// </summary>
	public class Scene
	{
		public const string BoxingLoading = "BoxingLoading";
		public const string BoxingMainMenu = "BoxingMainMenu";
		/// <summary>
		/// BoxingMainMenuLow is a complete string of its own, not BoxingMainMenu with a suffix
		/// added at run time. String == compares every character, so a test against BoxingMainMenu
		/// returns false for "BoxingMainMenuLow". Code that has to treat either menu scene alike
		/// must check both constants.
		/// </summary>
		public const string BoxingMainMenuLow = "BoxingMainMenuLow";
		public const string BoxingSelectBoxer = "BoxingSelectBoxer";
		public const string BoxingPlaying = "BoxingPlaying";
		public const string BoxingBoxer = "BoxingBoxer";
		public const string BoxingGym = "BoxingGym";
	}

	/// <summary>
	/// Object names, by far the largest group, listed in no sorted order. A new entry can go
	/// anywhere, but the list has to be searched first, because the compiler rejects a second
	/// member with the same identifier. Identifiers are case-sensitive, which is why pairs such as
	/// Player and player, Body and body, or Opponent and opponent can both exist; their values also
	/// differ in case, and == treats them as unequal. Inside this class, simple names resolve to
	/// its own members first, so Scene means the string constant declared here and the scene-name
	/// class must be written R.Scene.
	/// </summary>
	public class GameObject
	{
		/// <summary>
		/// Many pl_ entries form In and Out pairs whose halves sit far apart, as pl_rageOut here
		/// and pl_rageIn further down. Each half is an independent constant, so renaming the object
		/// behind one half means editing only that half's value.
		/// </summary>
		public const string pl_rageOut = "pl_rageOut";
		public const string loadingpanel01 = "loadingpanel01";
		public const string boxer_tattoo = "boxer_tattoo";
		public const string pl_roundStatsIn = "pl_roundStatsIn";
		/// <summary>
		/// Every constant in the Sound class has a constant here with the same identifier and the
		/// same text; fx_reflex_bag is one of them. The two are separate declarations, so a changed
		/// sound name has to be edited in both classes to keep them equal.
		/// </summary>
		public const string fx_reflex_bag = "fx_reflex_bag";
		/// <summary>
		/// fx_number_1 through fx_number_12 are all declared here, twelve entries scattered through
		/// the list. A name built as "fx_number_" plus an unpadded number matches one of them only
		/// for 1 to 12; for example 10 gives "fx_number_10", while "fx_number_010" matches nothing.
		/// </summary>
		public const string fx_number_10 = "fx_number_10";
		/// <summary>
		/// The tt_logo group has four members, spelled with the suffixes In, InAlpha, Out and Up
		/// appended directly to tt_logo.
		/// </summary>
		public const string tt_logoInAlpha = "tt_logoInAlpha";
		/// <summary>
		/// imOut pairs with imIn further down; they are the only entries whose text begins with
		/// "im".
		/// </summary>
		public const string imOut = "imOut";
		/// <summary>
		/// pl_blood01 to pl_blood04 each have an In form and an Out form, eight entries in all. The
		/// plain blood01 to blood04 and blood entries further down are different strings and never
		/// compare equal to these.
		/// </summary>
		public const string pl_blood01In = "pl_blood01In";
		/// <summary>
		/// pl_fightPanel01 to pl_fightPanel03 each have In and Out forms, six entries in all. They
		/// are separate from pl_fightIn and pl_fightOut, whose text has no Panel part;
		/// "pl_fightPanel01In".StartsWith("pl_fight") is true, so a prefix test on pl_fight catches
		/// both groups.
		/// </summary>
		public const string pl_fightPanel02Out = "pl_fightPanel02Out";
		public const string loadingtext = "loadingtext";
		public const string fx_right_hook = "fx_right_hook";
		/// <summary>
		/// The pr_ entries are three In/Out pairs, for top, panel and belt. pr_next further down
		/// has neither suffix and belongs to no pair.
		/// </summary>
		public const string pr_topOut = "pr_topOut";
		public const string fx_menu_popout = "fx_menu_popout";
		public const string pr_topIn = "pr_topIn";
		public const string fx_miss = "fx_miss";
		/// <summary>
		/// oldPanel, newPanel and leftPanel each have an In and an Out constant, with the suffix
		/// appended directly. For example, oldPanelOut is here and oldPanelIn comes later in the
		/// list.
		/// </summary>
		public const string oldPanelOut = "oldPanelOut";
		public const string fx_blocked_hit = "fx_blocked_hit";
		public const string fx_spectators = "fx_spectators";
		public const string fx_number_1 = "fx_number_1";
		public const string tt_logoUp = "tt_logoUp";
		public const string pl_blood04Out = "pl_blood04Out";
		public const string fx_round = "fx_round";
		public const string boxer_body = "boxer_body";
		public const string pr_panelIn = "pr_panelIn";
		public const string fx_uppercut = "fx_uppercut";
		public const string loading01 = "loading01";
		/// <summary>
		/// delayOut pairs with delayIn. shopDelayIn, further down, is a separate text, and no
		/// shopDelayOut is declared.
		/// </summary>
		public const string delayOut = "delayOut";
		/// <summary>
		/// Several black names differ only in case, prefix or suffix: black, blackpanel, blackIn,
		/// blackOut, blackOutSlow, blackfight, _BlackOut and _UI_Black. String == compares
		/// ordinally, so blackOut and _BlackOut, for instance, never match each other.
		/// </summary>
		public const string blackpanel = "blackpanel";
		/// <summary>
		/// ch_top, ch_nation and ch_panel each come as an In and an Out entry, six names in total.
		/// </summary>
		public const string ch_topOut = "ch_topOut";
		/// <summary>
		/// sb_champion entries carry the numbers 02, 03 and 05, each with an In and an Out form.
		/// sb_name has 01 and 02, and sb_fight has only 01, also in In/Out pairs.
		/// </summary>
		public const string sb_champion02Out = "sb_champion02Out";
		public const string pl_moneyFrameIn = "pl_moneyFrameIn";
		public const string txt01 = "txt01";
		public const string pl_blood02In = "pl_blood02In";
		public const string pl_blood02Out = "pl_blood02Out";
		public const string pl_blood03In = "pl_blood03In";
		public const string ch_nationOut = "ch_nationOut";
		public const string pr_beltOut = "pr_beltOut";
		/// <summary>
		/// The pub_ names cover achieve, title and titleStamp as In/Out pairs. The logo part has
		/// five forms: pub_logoIn, pub_logoOut, pub_logoInAlpha, pub_logoOutAlpha and
		/// pub_logoFlashIn.
		/// </summary>
		public const string pub_achieveOut = "pub_achieveOut";
		public const string fx_left_hook = "fx_left_hook";
		public const string pub_titleOut = "pub_titleOut";
		public const string boxer_utils = "boxer_utils";
		/// <summary>
		/// gym_top, gym_bottom, gym_training and gym_attr each have In and Out forms. Other gym_
		/// names further down, such as gym_arena, gym_light or gym_chain, carry neither suffix.
		/// </summary>
		public const string gym_bottomOut = "gym_bottomOut";
		public const string gym_trainingIn = "gym_trainingIn";
		public const string fx_number_4 = "fx_number_4";
		public const string pl_blood01Out = "pl_blood01Out";
		/// <summary>
		/// fx_good has the same text as Sound.fx_good. The plain good, perfect, notgood and miss
		/// entries further down are different strings from fx_good, fx_perfect, fx_notgood and
		/// fx_miss.
		/// </summary>
		public const string fx_good = "fx_good";
		public const string fx_btn_fight = "fx_btn_fight";
		public const string ch_nationIn = "ch_nationIn";
		public const string pl_fightPanel01Out = "pl_fightPanel01Out";
		/// <summary>
		/// m_startmenu is the one Sound entry without the fx_ prefix, and it is repeated here with
		/// the same text.
		/// </summary>
		public const string m_startmenu = "m_startmenu";
		public const string fx_win = "fx_win";
		public const string sb_name02Out = "sb_name02Out";
		public const string fx_rage_full = "fx_rage_full";
		public const string loadingframe01 = "loadingframe01";
		/// <summary>
		/// mm_top and mm_bottom are In/Out pairs. The three mm_btn names, achieve, limited and
		/// dailybonus, instead each have an In form and an InAlpha form.
		/// </summary>
		public const string mm_bottomOut = "mm_bottomOut";
		public const string circle = "circle";
		public const string gym_topOut = "gym_topOut";
		public const string sb_champion05In = "sb_champion05In";
		public const string pl_roundOut = "pl_roundOut";
		public const string imIn = "imIn";
		/// <summary>
		/// pl_round has four forms: In, Out, InAlpha and OutAlpha. pl_roundStats is a separate
		/// In/Out pair. "pl_roundStatsIn".StartsWith("pl_round") is true, so a prefix test on
		/// pl_round matches both groups.
		/// </summary>
		public const string pl_roundInAlpha = "pl_roundInAlpha";
		public const string pub_logoInAlpha = "pub_logoInAlpha";
		public const string pub_titleIn = "pub_titleIn";
		public const string pl_koOut = "pl_koOut";
		public const string loadingdot = "loadingdot";
		public const string pl_clinchOut = "pl_clinchOut";
		public const string fx_bucks = "fx_bucks";
		public const string pl_fightOut = "pl_fightOut";
		/// <summary>
		/// Several names, from _YxThreadHandler to _Scene, begin with an underscore, and the
		/// underscore is part of the value itself, so any text compared against them must keep it.
		/// _Scene is a different string from the Scene constant in this class and from every
		/// R.Scene entry.
		/// </summary>
		public const string _YxThreadHandler = "_YxThreadHandler";
		public const string blackIn = "blackIn";
		public const string fx_number_2 = "fx_number_2";
		public const string fx_perfect = "fx_perfect";
		public const string delayIn = "delayIn";
		/// <summary>
		/// pl_dodge01 and pl_dodge02 each have In and Out forms. dodge01, dodge02, their _tutorial
		/// variants and the inv_dodge02 forms later on are separate strings.
		/// </summary>
		public const string pl_dodge02In = "pl_dodge02In";
		public const string fx_fight = "fx_fight";
		public const string Anchor = "Anchor";
		public const string sb_champion03Out = "sb_champion03Out";
		public const string blackOutSlow = "blackOutSlow";
		/// <summary>
		/// pl_referee1 to pl_referee3 each have three forms, In, Out and InAlpha, nine entries in
		/// all, spread through the list.
		/// </summary>
		public const string pl_referee2Out = "pl_referee2Out";
		public const string fx_number_8 = "fx_number_8";
		/// <summary>
		/// _Shader is a name in this class and differs from R.Resources.Shaders, a folder path that
		/// has no underscore and ends in s.
		/// </summary>
		public const string _Shader = "_Shader";
		public const string pl_blood03Out = "pl_blood03Out";
		public const string leftPanelIn = "leftPanelIn";
		public const string pl_rageIn = "pl_rageIn";
		public const string _SoundManager = "_SoundManager";
		public const string pl_fightPanel03In = "pl_fightPanel03In";
		public const string loadingtitle01 = "loadingtitle01";
		public const string fx_change_clothes = "fx_change_clothes";
		public const string pl_referee2InAlpha = "pl_referee2InAlpha";
		public const string fx_left = "fx_left";
		public const string pl_referee3In = "pl_referee3In";
		public const string pub_logoOutAlpha = "pub_logoOutAlpha";
		public const string gym_attrIn = "gym_attrIn";
		public const string mm_btn_achieveIn = "mm_btn_achieveIn";
		public const string loadingpanel = "loadingpanel";
		public const string pl_referee1Out = "pl_referee1Out";
		public const string pub_titleStampIn = "pub_titleStampIn";
		public const string pl_referee1In = "pl_referee1In";
		public const string fx_button = "fx_button";
		public const string newPanelOut = "newPanelOut";
		public const string fx_timesup = "fx_timesup";
		public const string fx_cheer = "fx_cheer";
		public const string fx_right = "fx_right";
		/// <summary>
		/// MainCamera holds "Main Camera", with a space the identifier drops, so text built from
		/// the identifier, such as nameof(MainCamera), would not match it. It is also distinct from
		/// the bare Camera entry and from every name ending in Camera.
		/// </summary>
		public const string MainCamera = "Main Camera";
		public const string ch_panelOut = "ch_panelOut";
		public const string fx_punch_hit = "fx_punch_hit";
		public const string pl_referee3InAlpha = "pl_referee3InAlpha";
		public const string pub_logoIn = "pub_logoIn";
		public const string sb_fight01Out = "sb_fight01Out";
		public const string pl_dodge02Out = "pl_dodge02Out";
		public const string pl_fightPanel01In = "pl_fightPanel01In";
		public const string tt_logoOut = "tt_logoOut";
		/// <summary>
		/// fx_notgood holds "fx_not good", with a space the identifier cannot carry.
		/// Sound.fx_notgood holds the same text, and both differ from the plain notgood entry
		/// further down.
		/// </summary>
		public const string fx_notgood = "fx_not good";
		public const string pub_logoFlashIn = "pub_logoFlashIn";
		public const string pl_dodge01In = "pl_dodge01In";
		public const string fx_number_6 = "fx_number_6";
		public const string fx_draw = "fx_draw";
		public const string fx_rage_punch = "fx_rage_punch";
		public const string pl_clinchIn = "pl_clinchIn";
		public const string loadingprogress01 = "loadingprogress01";
		public const string pl_roundOutAlpha = "pl_roundOutAlpha";
		public const string pub_achieveIn = "pub_achieveIn";
		public const string ch_topIn = "ch_topIn";
		/// <summary>
		/// Camera is the bare word. It differs from MainCamera's "Main Camera" and from longer
		/// names such as GlobalCamera, PlayerCamera, Player1Camera or the many UI_..._Camera
		/// entries.
		/// </summary>
		public const string Camera = "Camera";
		public const string pub_titleStampOut = "pub_titleStampOut";
		/// <summary>
		/// fadeOut pairs with fadeIn further down. Both are plain camel-case names with no prefix
		/// group.
		/// </summary>
		public const string fadeOut = "fadeOut";
		public const string ch_panelIn = "ch_panelIn";
		public const string mm_btn_limitedInAlpha = "mm_btn_limitedInAlpha";
		public const string fx_number_12 = "fx_number_12";
		public const string fx_bullet_time = "fx_bullet_time";
		public const string pl_fightPanel03Out = "pl_fightPanel03Out";
		public const string blackOut = "blackOut";
		public const string fx_purchased = "fx_purchased";
		public const string fx_bell_start = "fx_bell_start";
		public const string pl_dodge01Out = "pl_dodge01Out";
		public const string fx_achivement_pop = "fx_achivement_pop";
		public const string mm_topIn = "mm_topIn";
		public const string fadeIn = "fadeIn";
		public const string gym_bottomIn = "gym_bottomIn";
		public const string fx_step = "fx_step";
		public const string sb_name02In = "sb_name02In";
		public const string sb_name01Out = "sb_name01Out";
		public const string newPanelIn = "newPanelIn";
		/// <summary>
		/// dialogIn pairs with dialogOut, which is declared later in the list.
		/// </summary>
		public const string dialogIn = "dialogIn";
		public const string mm_btn_achieveInAlpha = "mm_btn_achieveInAlpha";
		public const string _UIEffect = "_UIEffect";
		public const string _GameObjectPool = "_GameObjectPool";
		public const string pr_panelOut = "pr_panelOut";
		public const string fx_coins = "fx_coins";
		public const string fx_punch_hit_2 = "fx_punch_hit_2";
		public const string pl_blood04In = "pl_blood04In";
		public const string fx_sandbag = "fx_sandbag";
		public const string pl_roundIn = "pl_roundIn";
		public const string fx_switch = "fx_switch";
		public const string pl_fightPanel02In = "pl_fightPanel02In";
		public const string pl_roundStatsOut = "pl_roundStatsOut";
		public const string tt_logoIn = "tt_logoIn";
		public const string fx_locked = "fx_locked";
		public const string gym_trainingOut = "gym_trainingOut";
		public const string fx_clinching_time = "fx_clinching_time";
		/// <summary>
		/// pl_pauseIn pairs with pl_pauseOut, as pl_koIn, pl_clinchIn and pl_fightIn pair with
		/// their Out forms. pl_moneyFrameIn has no Out form among these names.
		/// </summary>
		public const string pl_pauseIn = "pl_pauseIn";
		public const string fx_breath = "fx_breath";
		public const string fx_break = "fx_break";
		public const string fx_KO = "fx_KO";
		public const string fx_number_5 = "fx_number_5";
		public const string sb_fight01In = "sb_fight01In";
		public const string pl_referee2In = "pl_referee2In";
		public const string fx_winner_claim = "fx_winner_claim";
		public const string sb_champion03In = "sb_champion03In";
		public const string fx_number_7 = "fx_number_7";
		public const string fx_number_9 = "fx_number_9";
		public const string pl_referee1InAlpha = "pl_referee1InAlpha";
		public const string gym_attrOut = "gym_attrOut";
		public const string sb_name01In = "sb_name01In";
		public const string sb_champion05Out = "sb_champion05Out";
		public const string pl_fightIn = "pl_fightIn";
		public const string fx_knock_down = "fx_knock_down";
		public const string pr_beltIn = "pr_beltIn";
		public const string black = "black";
		public const string gym_topIn = "gym_topIn";
		public const string mm_bottomIn = "mm_bottomIn";
		public const string pub_logoOut = "pub_logoOut";
		public const string dialogOut = "dialogOut";
		public const string mm_btn_limitedIn = "mm_btn_limitedIn";
		public const string fx_number_3 = "fx_number_3";
		public const string oldPanelIn = "oldPanelIn";
		public const string mm_btn_dailybonusInAlpha = "mm_btn_dailybonusInAlpha";
		public const string fx_bell_end = "fx_bell_end";
		public const string leftPanelOut = "leftPanelOut";
		public const string mm_btn_dailybonusIn = "mm_btn_dailybonusIn";
		public const string pl_pauseOut = "pl_pauseOut";
		public const string pl_referee3Out = "pl_referee3Out";
		public const string mm_topOut = "mm_topOut";
		public const string sb_champion02In = "sb_champion02In";
		public const string fx_number_11 = "fx_number_11";
		public const string pl_koIn = "pl_koIn";
		/// <summary>
		/// UIRoot2D holds "UI Root (2D)". The space and the parentheses are dropped from the
		/// identifier, so the value, not the identifier, is the text to match.
		/// </summary>
		public const string UIRoot2D = "UI Root (2D)";
		public const string fx_lose = "fx_lose";
		/// <summary>
		/// Each Bip001 entry keeps its spaces in the value; for example, Bip001LUpperArm is "Bip001
		/// L UpperArm", so a comparison must use the spaced text. The set covers the root Bip001,
		/// plus Pelvis, Spine, Spine1, Neck and Head. For both L and R it also covers Clavicle,
		/// UpperArm, Forearm, Hand, Thigh, Calf, Foot and Toe0.
		/// </summary>
		public const string Bip001Spine = "Bip001 Spine";
		public const string help_item_panel = "help_item_panel";
		public const string btn101 = "btn101";
		public const string frame002 = "frame002";
		public const string txt02 = "txt02";
		/// <summary>
		/// BoxingAchievementEvent000 to BoxingAchievementEvent022 are all declared, 23 entries with
		/// a three-digit, zero-padded number. Appending a number formatted with "D3" gives a
		/// matching text: 7 gives "BoxingAchievementEvent007", while an unpadded 7 gives
		/// "BoxingAchievementEvent7", which matches none of them.
		/// </summary>
		public const string BoxingAchievementEvent003 = "BoxingAchievementEvent003";
		public const string careerItemPanel = "careerItemPanel";
		/// <summary>
		/// The _1 suffix belongs to the stored text, so txt01_1 and txt01 are separate entries, as
		/// are txt202_1 and txt202. "txt01_1".StartsWith("txt01") is true, so a prefix test on
		/// txt01 catches both.
		/// </summary>
		public const string txt01_1 = "txt01_1";
		public const string coin01 = "coin01";
		public const string money101 = "money101";
		public const string btn_energy = "btn_energy";
		public const string help_item_uigallery = "help_item_uigallery";
		public const string close_energy = "close_energy";
		/// <summary>
		/// Bip001LToe0 is "Bip001 L Toe0". The trailing digit 0 is part of the name, and no other
		/// toe number is declared.
		/// </summary>
		public const string Bip001LToe0 = "Bip001 L Toe0";
		public const string specialprice03 = "specialprice03";
		public const string txt04 = "txt04";
		public const string txt03 = "txt03";
		public const string frame01 = "frame01";
		public const string CameraTarget = "CameraTarget";
		public const string nub01 = "nub01";
		public const string Bip001LForearm = "Bip001 L Forearm";
		public const string bg01 = "bg01";
		/// <summary>
		/// The value is "auditorium_2_light_warm-mesh", with a hyphen the identifier omits. The
		/// related names auditorium_2, auditorium_2_light, auditorium_2_light_warm,
		/// auditorium_2_light_cold, auditorium_2_viewerfar and auditorium_2_high are all separate
		/// entries.
		/// </summary>
		public const string auditorium_2_light_warmmesh = "auditorium_2_light_warm-mesh";
		public const string UI_Achieve_Camera = "UI_Achieve_Camera";
		public const string btn_reward = "btn_reward";
		public const string LimitedTimeOffer = "LimitedTimeOffer";
		public const string BoxingAchievementEvent011 = "BoxingAchievementEvent011";
		public const string frame11 = "frame11";
		public const string check = "check";
		public const string money11 = "money11";
		/// <summary>
		/// Player and player are both declared, as are Player1 and player1, Player2 and player2,
		/// Opponent and opponent, and Body and body. C# allows identifiers that differ only in
		/// case, and == treats the values as unequal, so each spelling has to be picked
		/// deliberately.
		/// </summary>
		public const string Player = "Player";
		public const string Bip001Head = "Bip001 Head";
		public const string flash = "flash";
		public const string arrows01_help = "arrows01_help";
		/// <summary>
		/// The Currency names are the bare Currency plus one entry per suffix, such as Bucks,
		/// Career, Shop, Main, Options, Final, SelectBoxer, SelectRing, Rank, Profile, Gym and
		/// Choose. A prefix test on "Currency" matches every one of them.
		/// </summary>
		public const string CurrencyBucks = "CurrencyBucks";
		/// <summary>
		/// Career000 to Career002 are three separate entries. The bare Career, careerIcon,
		/// career_icon, careerTitle and career_label are distinct texts that differ in case and
		/// underscore.
		/// </summary>
		public const string Career002 = "Career002";
		public const string creditspanel01 = "creditspanel01";
		public const string pixel01 = "pixel01";
		public const string achievements01 = "achievements01";
		/// <summary>
		/// FingerGestures, ending in s, and FingerGesture, declared near the end, are two different
		/// strings.
		/// </summary>
		public const string FingerGestures = "FingerGestures";
		public const string frame41 = "frame41";
		public const string achievegrid = "achievegrid";
		public const string coin101 = "coin101";
		public const string bg100 = "bg100";
		public const string golves = "golves";
		/// <summary>
		/// reward_day1 to reward_day7 are all declared, seven entries numbered without padding.
		/// "reward_day" + 6 gives "reward_day6".
		/// </summary>
		public const string reward_day6 = "reward_day6";
		public const string bg21 = "bg21";
		public const string plus = "plus";
		public const string btn21 = "btn21";
		public const string light_03 = "light_03";
		public const string reward_day7 = "reward_day7";
		public const string frame31 = "frame31";
		/// <summary>
		/// The dailybonuspanel names are the bare dailybonuspanel plus the suffixes 01, 02 and 11
		/// to 17, ten entries in all, numbered with two digits.
		/// </summary>
		public const string dailybonuspanel13 = "dailybonuspanel13";
		public const string description01 = "description01";
		public const string Career001 = "Career001";
		public const string achievementspanel = "achievementspanel";
		public const string price = "price";
		public const string _UI_Global = "_UI_Global";
		public const string btn_special = "btn_special";
		public const string btn_buycurrency = "btn_buycurrency";
		public const string coin11 = "coin11";
		/// <summary>
		/// close_dailybonus and closeDailyBonus both exist, with texts that differ in underscore
		/// and case. Every other close name here uses the lower-case underscore form.
		/// </summary>
		public const string close_dailybonus = "close_dailybonus";
		public const string _UI_Shop = "_UI_Shop";
		public const string title = "title";
		public const string btn_quit_moregames = "btn_quit_moregames";
		public const string txt2 = "txt2";
		public const string arrows04 = "arrows04";
		public const string scrollbar01 = "scrollbar01";
		public const string leather = "leather";
		public const string titlepanelcareermap = "titlepanelcareermap";
		public const string txt14 = "txt14";
		/// <summary>
		/// Scene000 to Scene003 are four object names. They differ from the R.Scene scene names,
		/// from the Scene constant in this class and from _Scene.
		/// </summary>
		public const string Scene003 = "Scene003";
		public const string title03 = "title03";
		public const string layer = "layer";
		public const string special01 = "special01";
		public const string Scene002 = "Scene002";
		public const string txt1 = "txt1";
		public const string adfree01 = "adfree01";
		public const string btn_mm_achieve = "btn_mm_achieve";
		public const string txt11 = "txt11";
		public const string trunks = "trunks";
		public const string Bip001LFoot = "Bip001 L Foot";
		public const string bg03 = "bg03";
		/// <summary>
		/// Bip001 is the root name. Every other Bip001 entry starts with "Bip001 " including the
		/// space, so a prefix test on "Bip001" without the space also matches the root, while one
		/// with the space does not.
		/// </summary>
		public const string Bip001 = "Bip001";
		public const string limitedtimeofferpanel = "limitedtimeofferpanel";
		public const string title01 = "title01";
		public const string sign01 = "sign01";
		public const string CurrencyCareer = "CurrencyCareer";
		public const string coin21 = "coin21";
		public const string BoxingAchievementEvent006 = "BoxingAchievementEvent006";
		public const string Bip001RFoot = "Bip001 R Foot";
		public const string BoxingAchievementEvent017 = "BoxingAchievementEvent017";
		public const string dailybonuspanel = "dailybonuspanel";
		public const string Bip001RToe0 = "Bip001 R Toe0";
		public const string completed = "completed";
		public const string bg106 = "bg106";
		public const string rings = "rings";
		public const string btn_energynotificationguide = "btn_energynotificationguide";
		public const string Bip001LUpperArm = "Bip001 L UpperArm";
		public const string btn22 = "btn22";
		public const string txt101 = "txt101";
		public const string btn_claim = "btn_claim";
		public const string Bip001LClavicle = "Bip001 L Clavicle";
		public const string price03 = "price03";
		public const string dailybonuspanel01 = "dailybonuspanel01";
		public const string Bip001LThigh = "Bip001 L Thigh";
		public const string bigpanel01 = "bigpanel01";
		public const string specialgrid = "specialgrid";
		public const string price02 = "price02";
		public const string icon01 = "icon01";
		public const string txt21 = "txt21";
		public const string arrows04_help = "arrows04_help";
		public const string BoxingAchievementEvent007 = "BoxingAchievementEvent007";
		public const string BoxingAchievementEvent015 = "BoxingAchievementEvent015";
		public const string viewers = "viewers";
		/// <summary>
		/// The value is "MeshBaker0-mesh"; the hyphen is dropped from the identifier.
		/// </summary>
		public const string MeshBaker0mesh = "MeshBaker0-mesh";
		public const string arrows02_help = "arrows02_help";
		public const string btn_quit_yes = "btn_quit_yes";
		public const string btn_mm_quickplay_guide = "btn_mm_quickplay_guide";
		public const string bg11 = "bg11";
		public const string btn_quit_no = "btn_quit_no";
		public const string txt16 = "txt16";
		public const string Achievement = "Achievement";
		public const string txt13 = "txt13";
		public const string Bip001LHand = "Bip001 L Hand";
		public const string Bip001Pelvis = "Bip001 Pelvis";
		public const string BoxingAchievementEvent004 = "BoxingAchievementEvent004";
		public const string Bip001RUpperArm = "Bip001 R UpperArm";
		public const string special = "special";
		public const string careerIcon = "careerIcon";
		public const string buckpanel05 = "buckpanel05";
		public const string BoxingAchievementEvent016 = "BoxingAchievementEvent016";
		public const string frame03 = "frame03";
		public const string title02 = "title02";
		/// <summary>
		/// Directionallight holds "Directional light", with a space and a lower-case l.
		/// </summary>
		public const string Directionallight = "Directional light";
		public const string txt3 = "txt3";
		public const string AutoFight = "AutoFight";
		public const string _BlackOut = "_BlackOut";
		public const string txt102 = "txt102";
		public const string platform_collider = "platform_collider";
		public const string txt12 = "txt12";
		public const string frame01icon = "frame01icon";
		public const string TattooHand = "TattooHand";
		public const string bg103 = "bg103";
		public const string BoxingAchievementEvent000 = "BoxingAchievementEvent000";
		public const string btn_mm_dailybonus = "btn_mm_dailybonus";
		public const string btnpanel01 = "btnpanel01";
		public const string PlayerLookCenter = "PlayerLookCenter";
		public const string MusicToggle = "MusicToggle";
		public const string btn_sound = "btn_sound";
		public const string btn_mm_limited = "btn_mm_limited";
		public const string BoxingAchievementEvent010 = "BoxingAchievementEvent010";
		public const string CameraCenter = "CameraCenter";
		public const string strip03 = "strip03";
		public const string btn_credits = "btn_credits";
		public const string bg107 = "bg107";
		public const string Opponent = "Opponent";
		public const string edge_collider = "edge_collider";
		public const string BoxingAchievementEvent001 = "BoxingAchievementEvent001";
		public const string achievementspanel01 = "achievementspanel01";
		public const string achievementspanel02 = "achievementspanel02";
		public const string BoxingAchievementEvent002 = "BoxingAchievementEvent002";
		public const string TattooChest = "TattooChest";
		public const string TattooBack = "TattooBack";
		public const string buckpanel03 = "buckpanel03";
		public const string frame03bg = "frame03bg";
		public const string GlobalCamera = "GlobalCamera";
		public const string career_uigallery = "career_uigallery";
		public const string bg105 = "bg105";
		public const string btn_options = "btn_options";
		public const string EnergyToggle = "EnergyToggle";
		public const string BoxingAchievementEvent014 = "BoxingAchievementEvent014";
		public const string UI_Energy_Camera = "UI_Energy_Camera";
		public const string specialdrag = "specialdrag";
		public const string auditorium_2_light_cold = "auditorium_2_light_cold";
		public const string txt103 = "txt103";
		public const string Bip001Spine1 = "Bip001 Spine1";
		public const string BoxingAchievementEvent008 = "BoxingAchievementEvent008";
		public const string buckpanel01 = "buckpanel01";
		public const string titlepanelmain = "titlepanelmain";
		public const string btn12 = "btn12";
		public const string careerlockedpanel = "careerlockedpanel";
		public const string titlepanel01 = "titlepanel01";
		public const string BoxingAchievementEvent018 = "BoxingAchievementEvent018";
		public const string money01 = "money01";
		public const string energypanel = "energypanel";
		/// <summary>
		/// Props000 to Props015 are all declared, sixteen entries with three-digit numbers
		/// scattered through the list.
		/// </summary>
		public const string Props001 = "Props001";
		public const string BoxingAchievementEvent013 = "BoxingAchievementEvent013";
		public const string Career000 = "Career000";
		public const string close_credits = "close_credits";
		public const string logopanel = "logopanel";
		public const string energy01 = "energy01";
		public const string UIGlobal = "UIGlobal";
		public const string CameraAnimation = "CameraAnimation";
		public const string frame02icon = "frame02icon";
		public const string utilspanelmain = "utilspanelmain";
		public const string dailybonuspanel02 = "dailybonuspanel02";
		/// <summary>
		/// Boxer is the bare name. RenderBoxer, RenderBoxer1, RenderBoxer2 and BoxerIcon are
		/// separate texts that start or end differently.
		/// </summary>
		public const string Boxer = "Boxer";
		public const string Props004 = "Props004";
		public const string frame02 = "frame02";
		public const string txt24 = "txt24";
		public const string UI_Options_Camera = "UI_Options_Camera";
		public const string auditorium_2 = "auditorium_2";
		public const string help_content = "help_content";
		public const string locked = "locked";
		public const string reward_day1 = "reward_day1";
		public const string reward_day3 = "reward_day3";
		public const string Bip001RForearm = "Bip001 R Forearm";
		public const string strip04 = "strip04";
		public const string auditorium_2_light = "auditorium_2_light";
		public const string btn_mm_gym_guide = "btn_mm_gym_guide";
		public const string Props005 = "Props005";
		public const string shoes = "shoes";
		public const string txt22 = "txt22";
		public const string body = "body";
		public const string bg02 = "bg02";
		public const string cash = "cash";
		public const string Currency = "Currency";
		public const string dailybonuspanel14 = "dailybonuspanel14";
		public const string Bip001LCalf = "Bip001 L Calf";
		/// <summary>
		/// The centre names come in several spellings: PlayerCenter, Player1Center, Player2Center,
		/// CPlayer1Center, CPlayer2Center, CameraCenter and PlayerLookCenter. The C-prefixed and
		/// unprefixed ones are different strings.
		/// </summary>
		public const string Player2Center = "Player2Center";
		public const string Body = "Body";
		public const string Bip001RClavicle = "Bip001 R Clavicle";
		public const string arrows02_career = "arrows02_career";
		public const string arrows01_career = "arrows01_career";
		public const string BoxingAchievementEvent021 = "BoxingAchievementEvent021";
		public const string ringdrag = "ringdrag";
		public const string Bip001RThigh = "Bip001 R Thigh";
		public const string RenderBoxer = "RenderBoxer";
		public const string quitgamepanel1 = "quitgamepanel1";
		public const string careerTitle = "careerTitle";
		public const string ringgrid = "ringgrid";
		public const string dailybonuspanel11 = "dailybonuspanel11";
		public const string playing_camera = "playing_camera";
		public const string btn11careermap = "btn11careermap";
		public const string helppanel01 = "helppanel01";
		public const string frame02bg = "frame02bg";
		public const string credits01 = "credits01";
		public const string btn_mm_profile = "btn_mm_profile";
		public const string txt5 = "txt5";
		/// <summary>
		/// Career is the bare word. CurrencyCareer and the Career000 series are separate texts, so
		/// an exact comparison with Career matches only this one.
		/// </summary>
		public const string Career = "Career";
		public const string close_limited = "close_limited";
		public const string SpecialRingToggle = "SpecialRingToggle";
		public const string nubframe01 = "nubframe01";
		public const string CurrencyShop = "CurrencyShop";
		public const string handwrap = "handwrap";
		public const string playing_camera_holder = "playing_camera_holder";
		public const string dailybonuspanel15 = "dailybonuspanel15";
		public const string BoxingAchievementEvent022 = "BoxingAchievementEvent022";
		public const string lockcareer01 = "lockcareer01";
		public const string txt23 = "txt23";
		public const string quitgamepanelAd = "quitgamepanelAd";
		public const string arena_collider = "arena_collider";
		public const string close_energynotificationguide = "close_energynotificationguide";
		public const string Help = "Help";
		public const string CPlayer2Center = "CPlayer2Center";
		public const string arena = "arena";
		public const string BoxingAchievementEvent005 = "BoxingAchievementEvent005";
		public const string close_achievement = "close_achievement";
		public const string achievedrag = "achievedrag";
		public const string Props002 = "Props002";
		public const string frame001 = "frame001";
		public const string equal = "equal";
		public const string limited_time = "limited_time";
		public const string specialprice01 = "specialprice01";
		public const string Scene001 = "Scene001";
		public const string inv_arrows04_career = "inv_arrows04_career";
		public const string DailyBonus = "DailyBonus";
		public const string specialprice02 = "specialprice02";
		public const string optionspanel = "optionspanel";
		public const string btn_notification = "btn_notification";
		public const string icon = "icon";
		public const string btn_rings = "btn_rings";
		public const string dailybonuspanel12 = "dailybonuspanel12";
		public const string close_help = "close_help";
		public const string UIShop = "UIShop";
		public const string btn11ss = "btn11ss";
		public const string dailybonuspanel16 = "dailybonuspanel16";
		public const string price_line = "price_line";
		public const string player = "player";
		public const string close_lockedcareer = "close_lockedcareer";
		public const string reward_day4 = "reward_day4";
		public const string btn_mm_gym = "btn_mm_gym";
		public const string buckpanel06 = "buckpanel06";
		public const string inv_arrows03_career = "inv_arrows03_career";
		public const string txt26 = "txt26";
		public const string txtrate01 = "txtrate01";
		public const string arrows03 = "arrows03";
		public const string Bip001RHand = "Bip001 R Hand";
		public const string mm_main_black = "mm_main_black";
		public const string btn_mm_quickplay = "btn_mm_quickplay";
		public const string txt4 = "txt4";
		public const string help_item_panel_wrapper = "help_item_panel_wrapper";
		public const string buckpanel02 = "buckpanel02";
		public const string _UI = "_UI";
		public const string btn_energybuy = "btn_energybuy";
		public const string reward_day2 = "reward_day2";
		public const string mainmenupanel = "mainmenupanel";
		public const string Player1Center = "Player1Center";
		public const string price01 = "price01";
		public const string opponent = "opponent";
		public const string cash_flash = "cash_flash";
		public const string CPlayer1Center = "CPlayer1Center";
		public const string auditorium_2_light_warm = "auditorium_2_light_warm";
		public const string limitedofferpanel = "limitedofferpanel";
		public const string adfreepanel01 = "adfreepanel01";
		public const string dailybonuspanel17 = "dailybonuspanel17";
		public const string arrows03_help = "arrows03_help";
		public const string inv_arrows03_help = "inv_arrows03_help";
		public const string Scene000 = "Scene000";
		public const string helppanel = "helppanel";
		public const string strip02 = "strip02";
		public const string energynotificationpanel = "energynotificationpanel";
		public const string btn_mm_career = "btn_mm_career";
		public const string closeDailyBonus = "closeDailyBonus";
		public const string Props003 = "Props003";
		public const string btn_music = "btn_music";
		public const string UI_MainMenu_Camera = "UI_MainMenu_Camera";
		/// <summary>
		/// The value equals R.Scene.BoxingMainMenu, but the two are separate constants. Changing
		/// either one leaves the other text as it was.
		/// </summary>
		public const string BoxingMainMenu = "BoxingMainMenu";
		public const string quitgamepanel = "quitgamepanel";
		public const string NotificationToggle = "NotificationToggle";
		public const string Props000 = "Props000";
		public const string Props006 = "Props006";
		public const string rate01 = "rate01";
		public const string buckpanel04 = "buckpanel04";
		public const string creditspanel = "creditspanel";
		public const string BoxingAchievementEvent019 = "BoxingAchievementEvent019";
		public const string btn_mm_gym_guide_txt = "btn_mm_gym_guide_txt";
		public const string SoundToggle = "SoundToggle";
		public const string icon02 = "icon02";
		public const string flash01 = "flash01";
		public const string ShopSpecial = "ShopSpecial";
		public const string inv_arrows04_help = "inv_arrows04_help";
		public const string bg101 = "bg101";
		public const string CurrencyOptions = "CurrencyOptions";
		public const string bg102 = "bg102";
		public const string Bip001Neck = "Bip001 Neck";
		public const string shopDelayIn = "shopDelayIn";
		public const string limited_time_left = "limited_time_left";
		public const string bg108 = "bg108";
		public const string txt15 = "txt15";
		public const string arena_light = "arena_light";
		public const string careermappanel = "careermappanel";
		public const string Bip001RCalf = "Bip001 R Calf";
		public const string light = "light";
		public const string frame03icon = "frame03icon";
		public const string btn_moregames = "btn_moregames";
		public const string BoxingAchievementEvent009 = "BoxingAchievementEvent009";
		public const string auditorium_2_viewerfar = "auditorium_2_viewerfar";
		public const string Alpha = "Alpha";
		public const string titlepanelbucks = "titlepanelbucks";
		public const string PlayerCenter = "PlayerCenter";
		public const string girl = "girl";
		public const string auditorium_2_high = "auditorium_2_high";
		public const string btn_mm_quickplay_guide_txt = "btn_mm_quickplay_guide_txt";
		public const string _Dev = "_Dev";
		public const string bg104 = "bg104";
		public const string buckspanel = "buckspanel";
		public const string btn11bucks = "btn11bucks";
		public const string frame01bg = "frame01bg";
		public const string BoxingAchievementEvent020 = "BoxingAchievementEvent020";
		public const string UI_CareerMap_Camera = "UI_CareerMap_Camera";
		public const string btn_help = "btn_help";
		public const string achievements1panel = "achievements1panel";
		/// <summary>
		/// _DontDestroy keeps its leading underscore in the value, like the other
		/// underscore-prefixed entries.
		/// </summary>
		public const string _DontDestroy = "_DontDestroy";
		public const string titlepaneloptions = "titlepaneloptions";
		public const string _UI_Black = "_UI_Black";
		public const string BoxingAchievementEvent012 = "BoxingAchievementEvent012";
		public const string btn11options = "btn11options";
		public const string rateframe01 = "rateframe01";
		public const string textpanel = "textpanel";
		public const string career_next = "career_next";
		public const string shopspecialpanel = "shopspecialpanel";
		public const string btn_lockedcareer = "btn_lockedcareer";
		public const string mainmenupanel01 = "mainmenupanel01";
		public const string strip01 = "strip01";
		public const string txt25 = "txt25";
		public const string Options = "Options";
		public const string energynotificationpanel01 = "energynotificationpanel01";
		public const string btn_ltobuy = "btn_ltobuy";
		public const string textpanel101 = "textpanel101";
		public const string titlepanelss = "titlepanelss";
		public const string reward_day5 = "reward_day5";
		public const string low_bg = "low_bg";
		public const string CurrencyMain = "CurrencyMain";
		public const string UI_Black_Camera = "UI_Black_Camera";
		/// <summary>
		/// nub501 to nub513 and txt500 to txt507 are complete runs scattered through the list. The
		/// two-digit nub02, nub03, nub11, nub12 and nub13 are separate texts and do not overlap
		/// them.
		/// </summary>
		public const string nub502 = "nub502";
		public const string frame12 = "frame12";
		public const string txt503 = "txt503";
		public const string arrows12 = "arrows12";
		public const string inv_arrows03 = "inv_arrows03";
		public const string shadow01 = "shadow01";
		public const string txt104 = "txt104";
		public const string txt502 = "txt502";
		public const string nation = "nation";
		public const string fight01 = "fight01";
		public const string txt20 = "txt20";
		public const string txt505 = "txt505";
		public const string nation01 = "nation01";
		public const string txt506 = "txt506";
		public const string titlepanelselectring = "titlepanelselectring";
		public const string btn11rank = "btn11rank";
		/// <summary>
		/// StatInfo000 to StatInfo010 are all declared, eleven entries with three-digit numbers.
		/// Formatting 10 with "D3" gives "StatInfo010".
		/// </summary>
		public const string StatInfo010 = "StatInfo010";
		public const string StatInfo003 = "StatInfo003";
		public const string txt507 = "txt507";
		public const string txt501 = "txt501";
		public const string btn_rn_restart = "btn_rn_restart";
		public const string nub504 = "nub504";
		public const string sceneItemPanel = "sceneItemPanel";
		public const string close_careerdone = "close_careerdone";
		public const string ranksdragpanelnext = "ranksdragpanelnext";
		public const string nub501 = "nub501";
		public const string arrows02 = "arrows02";
		public const string Player1 = "Player1";
		public const string arrows01 = "arrows01";
		public const string txt504 = "txt504";
		public const string txt105 = "txt105";
		public const string metal = "metal";
		public const string scene_uigallery = "scene_uigallery";
		public const string CurrencyFinal = "CurrencyFinal";
		public const string btn_ss_next = "btn_ss_next";
		public const string txt100 = "txt100";
		public const string selectringpanel = "selectringpanel";
		public const string rankspanel = "rankspanel";
		public const string shadow02 = "shadow02";
		/// <summary>
		/// Bg is appended directly after the closing parenthesis, giving "UI Root (2D)Bg" with no
		/// space; UIRoot2DLayer does the same with Layer. A prefix test on UIRoot2D's text
		/// therefore matches all three.
		/// </summary>
		public const string UIRoot2DBg = "UI Root (2D)Bg";
		public const string UI_SelecScene_Camera = "UI_SelecScene_Camera";
		public const string nubpanel03 = "nubpanel03";
		public const string arrows11bg = "arrows11bg";
		/// <summary>
		/// Inside this class, Scene names this string constant and not the nested R.Scene class,
		/// because the lookup finds this member first. Code here that needs a scene name must
		/// qualify it as R.Scene.
		/// </summary>
		public const string Scene = "Scene";
		public const string nub503 = "nub503";
		public const string txt500 = "txt500";
		public const string vs1 = "vs1";
		public const string arrows04r = "arrows04r";
		public const string txt19 = "txt19";
		public const string StatInfo001 = "StatInfo001";
		public const string newmatch01 = "newmatch01";
		public const string frame13 = "frame13";
		public const string rankspanelnext = "rankspanelnext";
		public const string next01 = "next01";
		/// <summary>
		/// championshippanel01 to championshippanel05 are all declared, five entries with two-digit
		/// numbers.
		/// </summary>
		public const string championshippanel05 = "championshippanel05";
		public const string nub02 = "nub02";
		public const string txt108 = "txt108";
		public const string lock01 = "lock01";
		public const string Player2Camera = "Player2Camera";
		public const string txt18 = "txt18";
		public const string championshippanel02 = "championshippanel02";
		public const string finalstatspanel = "finalstatspanel";
		public const string titlepanelrank = "titlepanelrank";
		public const string nubpanel02 = "nubpanel02";
		public const string inv_arrows14bg = "inv_arrows14bg";
		public const string FinalStats = "FinalStats";
		public const string StatInfo004 = "StatInfo004";
		/// <summary>
		/// UIPlayer1 and UIPlayer2 differ from Player1, player1, Player2 and player2 by the UI
		/// prefix, and all six texts are distinct.
		/// </summary>
		public const string UIPlayer1 = "UIPlayer1";
		public const string txt107 = "txt107";
		public const string inv_arrows04 = "inv_arrows04";
		public const string player1 = "player1";
		public const string titlepanelfinalstats = "titlepanelfinalstats";
		public const string UI_Lock_Camera = "UI_Lock_Camera";
		public const string StatInfo008 = "StatInfo008";
		public const string close_lockedboxer = "close_lockedboxer";
		public const string inv_arrows04r = "inv_arrows04r";
		public const string arrows05 = "arrows05";
		public const string Ranks = "Ranks";
		/// <summary>
		/// The rankspanel names are the bare rankspanel, 01, 02, 03, 101 and rankspanelnext.
		/// Because rankspanel101 starts with rankspanel01's text plus a digit, a prefix test on
		/// rankspanel01 also matches it.
		/// </summary>
		public const string rankspanel01 = "rankspanel01";
		public const string StatInfo009 = "StatInfo009";
		public const string btn11selectring = "btn11selectring";
		public const string arrows13bg = "arrows13bg";
		public const string UIRoot2DLayer = "UI Root (2D)Layer";
		public const string inv_arrows14 = "inv_arrows14";
		public const string inv_arrows07 = "inv_arrows07";
		public const string arrows01r = "arrows01r";
		public const string bgpanel = "bgpanel";
		public const string inv_arrows08 = "inv_arrows08";
		public const string indicator = "indicator";
		public const string UI_SelecBoxer_Camera = "UI_SelecBoxer_Camera";
		public const string btn11finalstats = "btn11finalstats";
		public const string nubpanel05 = "nubpanel05";
		public const string btn_newmatch = "btn_newmatch";
		public const string careerdonepanel = "careerdonepanel";
		public const string arrows03r = "arrows03r";
		public const string fight02 = "fight02";
		public const string StatInfo005 = "StatInfo005";
		public const string inv_arrows12 = "inv_arrows12";
		public const string arrows06 = "arrows06";
		public const string ranksgrid = "ranksgrid";
		public const string rankspanel101 = "rankspanel101";
		public const string titlepanelselectboxer = "titlepanelselectboxer";
		public const string selectringpanel01 = "selectringpanel01";
		/// <summary>
		/// namepanel01 to namepanel04 are all declared, four entries.
		/// </summary>
		public const string namepanel03 = "namepanel03";
		public const string namepanel02 = "namepanel02";
		public const string selectringpanel02 = "selectringpanel02";
		public const string Cube = "Cube";
		public const string btn11ranknext = "btn11ranknext";
		public const string CurrencySelectBoxer = "CurrencySelectBoxer";
		public const string arrows08 = "arrows08";
		public const string youwin02 = "youwin02";
		public const string btn_lockedring = "btn_lockedring";
		public const string RenderBoxer1 = "RenderBoxer1";
		public const string StatInfo000 = "StatInfo000";
		public const string ranks02 = "ranks02";
		public const string txt106 = "txt106";
		public const string namepanel01 = "namepanel01";
		public const string you = "you";
		public const string championshippanel03 = "championshippanel03";
		public const string ringlockedpanel = "ringlockedpanel";
		public const string inv_arrows03r = "inv_arrows03r";
		public const string close_lockedring = "close_lockedring";
		public const string CurrencySelectRing = "CurrencySelectRing";
		public const string arrows02r = "arrows02r";
		public const string ranksdragpanel = "ranksdragpanel";
		public const string StatInfo002 = "StatInfo002";
		public const string StatInfo006 = "StatInfo006";
		public const string championshippanel01 = "championshippanel01";
		public const string arrows11 = "arrows11";
		public const string career_icon = "career_icon";
		public const string arrows07 = "arrows07";
		public const string ranks01 = "ranks01";
		public const string selectboxerpanel = "selectboxerpanel";
		public const string player2 = "player2";
		/// <summary>
		/// The nubpanel names carry 01 to 05 and 11 to 13, plus the three-digit 500, 600 and 700. A
		/// prefix test on "nubpanel5" would match only nubpanel500 among them.
		/// </summary>
		public const string nubpanel11 = "nubpanel11";
		public const string lockedboxerpanel = "lockedboxerpanel";
		public const string StatInfo007 = "StatInfo007";
		public const string titlepanel500 = "titlepanel500";
		public const string championshippanel04 = "championshippanel04";
		public const string nubpanel01 = "nubpanel01";
		public const string totalpunches01 = "totalpunches01";
		public const string arrows13 = "arrows13";
		public const string _Game = "_Game";
		public const string restart01 = "restart01";
		public const string inv_arrows12bg = "inv_arrows12bg";
		public const string arrows14 = "arrows14";
		public const string namepanel04 = "namepanel04";
		public const string utilspanel = "utilspanel";
		public const string career_label = "career_label";
		public const string nation02 = "nation02";
		public const string Player1Camera = "Player1Camera";
		public const string UIPlayer2 = "UIPlayer2";
		public const string showRank = "showRank";
		public const string lockboxer01 = "lockboxer01";
		public const string Player2 = "Player2";
		public const string btn_careerdone = "btn_careerdone";
		public const string nubpanel12 = "nubpanel12";
		public const string CurrencyRank = "CurrencyRank";
		public const string nubpanel04 = "nubpanel04";
		public const string lock02 = "lock02";
		public const string btn11selectboxer = "btn11selectboxer";
		public const string btn_rn_next = "btn_rn_next";
		public const string btn_lockedboxer = "btn_lockedboxer";
		public const string UI_Rank_Camera = "UI_Rank_Camera";
		public const string lockring01 = "lockring01";
		public const string RenderBoxer2 = "RenderBoxer2";
		public const string nubpanel13 = "nubpanel13";
		public const string pause_playing = "pause_playing";
		public const string finger01 = "finger01";
		public const string expprobg01 = "expprobg01";
		public const string inv_rageprogress02 = "inv_rageprogress02";
		public const string name31 = "name31";
		public const string inv_finger02 = "inv_finger02";
		/// <summary>
		/// _TimerGame, _Managers, _BoxingFSMManager and _Handler belong to the underscore-prefixed
		/// set, and each keeps its underscore in the value.
		/// </summary>
		public const string _TimerGame = "_TimerGame";
		public const string dodge02 = "dodge02";
		public const string _Managers = "_Managers";
		public const string nubtitle603 = "nubtitle603";
		public const string nub511 = "nub511";
		/// <summary>
		/// The tutorial_ names cover each punch, dodge, block, clinch and recover step, plus frame,
		/// bg, text and continue entries. tutorial_clinch and tutorial_clinching are two separate
		/// texts, and clinch_tutorial is a third.
		/// </summary>
		public const string tutorial_dodge = "tutorial_dodge";
		public const string nubtitle502 = "nubtitle502";
		public const string nubtitle02 = "nubtitle02";
		public const string showtime1_camera = "showtime1_camera";
		public const string nub509 = "nub509";
		public const string time1 = "time1";
		public const string tutorial_lefthook = "tutorial_lefthook";
		/// <summary>
		/// nubtitle01 to nubtitle13 are all declared, alongside three-digit forms such as
		/// nubtitle502, nubtitle503, nubtitle602, nubtitle603, nubtitle702 and nubtitle703.
		/// </summary>
		public const string nubtitle06 = "nubtitle06";
		public const string roudstatspanel01 = "roudstatspanel01";
		public const string inv_bg011 = "inv_bg011";
		public const string nubtitle703 = "nubtitle703";
		public const string UI_Tutorial = "UI_Tutorial";
		public const string fram01 = "fram\u000101";
		public const string name32 = "name32";
		public const string flame02 = "flame02";
		public const string UI_PlayingPause_Camera = "UI_PlayingPause_Camera";
		public const string tutorial_leftjab = "tutorial_leftjab";
		public const string tappanel01 = "tappanel01";
		public const string scoreboardpanel = "scoreboardpanel";
		public const string round_camera = "round_camera";
		public const string _BoxingFSMManager = "_BoxingFSMManager";
		public const string name01 = "name01";
		public const string beard = "beard";
		public const string tutorial_frame = "tutorial_frame";
		public const string nubtitle08 = "nubtitle08";
		public const string pause_bg = "pause_bg";
		public const string fightpanel = "fightpanel";
		public const string nubtitle01 = "nubtitle01";
		public const string nubttle07 = "nubt\u0001tle07";
		public const string nub505 = "nub505";
		public const string nub11 = "nub11";
		public const string nub513 = "nub513";
		public const string bg033 = "bg033";
		public const string nub12 = "nub12";
		public const string youwin_title = "youwin_title";
		public const string inv_dodge02_tutorial = "inv_dodge02_tutorial";
		public const string path04 = "path04";
		public const string nub507 = "nub507";
		public const string staminaprogress02 = "staminaprogress02";
		public const string txt31 = "txt31";
		public const string bg102playing = "bg102playing";
		public const string bg011 = "bg011";
		public const string rankspanel02 = "rankspanel02";
		public const string nubtitle05 = "nubtitle05";
		public const string name02 = "name02";
		public const string time0 = "time0";
		/// <summary>
		/// blood and blood01 to blood04 are object names distinct from the pl_blood In/Out entries
		/// and from R.Resources.Particles___blood01, which is a path.
		/// </summary>
		public const string blood04 = "blood04";
		public const string nubtitle07 = "nubtitle07";
		public const string path01 = "path01";
		public const string tutorial_clinching = "tutorial_clinching";
		public const string tutorial_bg = "tutorial_bg";
		public const string btn100 = "btn100";
		public const string nubpanel600 = "nubpanel600";
		/// <summary>
		/// Many names also exist with an inv_ prefix, such as inv_finger01 beside finger01 and
		/// inv_healthprogress02 beside healthprogress02. The prefixed and plain texts are separate
		/// and compare unequal.
		/// </summary>
		public const string inv_finger01 = "inv_finger01";
		public const string nub510 = "nub510";
		public const string inv_staminaprogress02 = "inv_staminaprogress02";
		public const string nub512 = "nub512";
		/// <summary>
		/// roundgirl_camera1 to roundgirl_camera3 are all declared, numbered without padding.
		/// </summary>
		public const string roundgirl_camera1 = "roundgirl_camera1";
		public const string nubtitle11 = "nubtitle11";
		public const string path02 = "path02";
		public const string nubtitle12 = "nubtitle12";
		public const string pausedpanel = "pausedpanel";
		public const string fightpanel02 = "fightpanel02";
		public const string tutorial_righthook = "tutorial_righthook";
		public const string nub506 = "nub506";
		public const string tutorial_continue = "tutorial_continue";
		public const string round_num0_title = "round_num0_title";
		/// <summary>
		/// ragefire01 and ragefire02 are separate from rage01, rage02, rage_punch, rageprogress01,
		/// rageprogress02 and inv_ragefire02.
		/// </summary>
		public const string ragefire01 = "ragefire01";
		public const string bg04 = "bg04";
		public const string inv_bg022 = "inv_bg022";
		public const string ratepanel01 = "ratepanel01";
		public const string finger02 = "finger02";
		public const string UITapRecover = "UITapRecover";
		public const string btn_rate = "btn_rate";
		public const string dodge01_tutorial = "dodge01_tutorial";
		public const string nubtitle09 = "nubtitle09";
		public const string close_rate = "close_rate";
		public const string tutorial_block = "tutorial_block";
		public const string ui_recover_time = "ui_recover_time";
		public const string nubtitlepanel701 = "nubtitlepanel701";
		public const string logo_flash = "logo_flash";
		public const string inv_healthprogress02 = "inv_healthprogress02";
		public const string nubtitle03 = "nubtitle03";
		public const string nub508 = "nub508";
		public const string dodge01 = "dodge01";
		public const string tutorial_recover = "tutorial_recover";
		public const string nubtitle602 = "nubtitle602";
		public const string ragefire02 = "ragefire02";
		public const string path03 = "path03";
		public const string nubtitle13 = "nubtitle13";
		public const string blood02 = "blood02";
		public const string guide_text = "guide_text";
		public const string bg = "bg";
		public const string showgirl01 = "showgirl01";
		public const string inv_bg044 = "inv_bg044";
		public const string pausedpanel1 = "pausedpanel1";
		public const string roundgirl_camera3 = "roundgirl_camera3";
		public const string blood03 = "blood03";
		public const string tutorial_leftuppercut = "tutorial_leftuppercut";
		public const string blood01 = "blood01";
		public const string tapprogress01 = "tapprogress01";
		public const string bg101playing = "bg101playing";
		public const string bg104playing = "bg104playing";
		public const string nub03 = "nub03";
		public const string nubpanel500 = "nubpanel500";
		public const string rage02 = "rage02";
		public const string right_screen = "right_screen";
		public const string yes01 = "yes01";
		public const string bg044 = "bg044";
		public const string blood = "blood";
		public const string fight_title = "fight_title";
		public const string blackfight = "blackfight";
		public const string left_screen = "left_screen";
		public const string rankspanel03 = "rankspanel03";
		public const string hair = "hair";
		public const string rageprogress02 = "rageprogress02";
		public const string dodge02_tutorial = "dodge02_tutorial";
		public const string btn_restart_playing = "btn_restart_playing";
		public const string tapframe01 = "tapframe01";
		public const string textpanel01 = "textpanel01";
		public const string inv_bg033 = "inv_bg033";
		public const string youlose_title = "youlose_title";
		public const string staminaprogress01 = "staminaprogress01";
		public const string nubtitle702 = "nubtitle702";
		public const string clinch = "clinch";
		/// <summary>
		/// gameover_win_camera and gameover_lose_camera differ only in the middle word; a test on
		/// the shared "gameover_" prefix catches both.
		/// </summary>
		public const string gameover_win_camera = "gameover_win_camera";
		public const string flame01 = "flame01";
		public const string tutorial_clinch = "tutorial_clinch";
		public const string rageprogress01 = "rageprogress01";
		public const string roundgirl_camera2 = "roundgirl_camera2";
		public const string nubpanel700 = "nubpanel700";
		public const string tap01 = "tap01";
		public const string _Handler = "_Handler";
		public const string tap02 = "tap02";
		public const string btn_home_playing = "btn_home_playing";
		public const string gameover_lose_camera = "gameover_lose_camera";
		public const string nub13 = "nub13";
		public const string tutorial_rightjab = "tutorial_rightjab";
		public const string inv_ragefire02 = "inv_ragefire02";
		public const string bg022 = "bg022";
		public const string rage01 = "rage01";
		public const string icon02bg = "icon02bg";
		public const string nubtitle04 = "nubtitle04";
		public const string face = "face";
		public const string btn_continue_playing = "btn_continue_playing";
		public const string nubtitle10 = "nubtitle10";
		public const string round_title = "round_title";
		public const string UITapClinch = "UITapClinch";
		public const string logo_continue = "logo_continue";
		public const string fightpanel01 = "fightpanel01";
		public const string Environment = "Environment";
		public const string nubtitle503 = "nubtitle503";
		public const string tutorial_text = "tutorial_text";
		public const string rage_punch = "rage_punch";
		/// <summary>
		/// The bar names come numbered: healthprogress, staminaprogress and rageprogress each have
		/// 01 and 02, tapprogress has only 01, and expprogress runs 01 to 05.
		/// </summary>
		public const string healthprogress01 = "healthprogress01";
		public const string moustache = "moustache";
		public const string inv_dodge02 = "inv_dodge02";
		public const string BoxerIcon = "BoxerIcon";
		public const string ratepanel = "ratepanel";
		public const string fightpanel03 = "fightpanel03";
		public const string icon01bg = "icon01bg";
		public const string tutorial_rightuppercut = "tutorial_rightuppercut";
		public const string ko_title = "ko_title";
		public const string logo_title = "logo_title";
		public const string bg103playing = "bg103playing";
		public const string healthprogress02 = "healthprogress02";
		public const string nubtitlepanel501 = "nubtitlepanel501";
		public const string icon02txt = "icon02txt";
		public const string round_num1_title = "round_num1_title";
		public const string nubtitlepanel601 = "nubtitlepanel601";
		public const string showtime2_camera = "showtime2_camera";
		public const string clinch_tutorial = "clinch_tutorial";
		public const string tutorialpanel = "tutorialpanel";
		public const string showgirlpanel = "showgirlpanel";
		public const string tappanel02 = "tappanel02";
		public const string icon01txt = "icon01txt";
		public const string roundstatspanel = "roundstatspanel";
		public const string ProfileCameras = "ProfileCameras";
		public const string close_tutorialgift = "close_tutorialgift";
		public const string continent_gallery = "continent_gallery";
		public const string expprobg02 = "expprobg02";
		public const string skill_right = "skill_right";
		public const string skilllockedpanel = "skilllockedpanel";
		public const string Gym = "Gym";
		public const string txt50 = "txt50";
		public const string flag01 = "flag01";
		/// <summary>
		/// Nations000 to Nations023 are all declared, 24 entries with three-digit numbers.
		/// Formatting 15 with "D3" gives "Nations015". The lower-case nation, nation01, nation02
		/// and nationality names are a separate set.
		/// </summary>
		public const string Nations015 = "Nations015";
		public const string txt203 = "txt203";
		public const string btn10 = "btn10";
		public const string close_skilllocked = "close_skilllocked";
		public const string profiletutorial_try = "profiletutorial_try";
		public const string txt201 = "txt201";
		public const string txt32 = "txt32";
		public const string Nations009 = "Nations009";
		public const string profiletypelist = "profiletypelist";
		public const string gymmaintutorial_paytraining = "gymmaintutorial_paytraining";
		/// <summary>
		/// The tatto cameras are front, back and shoulder. They sit beside bodyCamera, handCamera,
		/// shoesCamera, faceCamera, trunkCamera and beltCamera; all are camel-case with a Camera
		/// suffix and no separator.
		/// </summary>
		public const string tattoFrontCamera = "tattoFrontCamera";
		public const string pic01 = "pic01";
		public const string skill101 = "skill101";
		public const string txt202_1 = "txt202_1";
		/// <summary>
		/// Skill000 to Skill009 are all declared, ten entries with three-digit numbers. The
		/// lower-case skill01, skill101 and skill_ names are separate texts.
		/// </summary>
		public const string Skill006 = "Skill006";
		public const string Nations007 = "Nations007";
		public const string frame71 = "frame71";
		public const string chooseyourfighterpanel = "chooseyourfighterpanel";
		public const string frame10 = "frame10";
		public const string frame100 = "frame100";
		public const string iconF = "iconF";
		public const string Nations014 = "Nations014";
		/// <summary>
		/// addexp01 to addexp05, expprogress01 to expprogress05 and expprobg01 to expprobg05 are
		/// each complete runs of five, declared out of order.
		/// </summary>
		public const string addexp02 = "addexp02";
		/// <summary>
		/// gympanel01 to gympanel05 are all declared, along with the bare gympanel.
		/// </summary>
		public const string gympanel04 = "gympanel04";
		public const string Skill000 = "Skill000";
		public const string txt202 = "txt202";
		public const string Nations003 = "Nations003";
		public const string gym_object = "gym_object";
		public const string txt51 = "txt51";
		public const string txt204 = "txt204";
		public const string btn31 = "btn31";
		public const string flagpanel01 = "flagpanel01";
		public const string gympanel02 = "gympanel02";
		public const string Props007 = "Props007";
		public const string profiletutorial_profile = "profiletutorial_profile";
		public const string gymmainblack = "gymmainblack";
		public const string arrows3 = "arrows3";
		public const string expprobg03 = "expprobg03";
		public const string frame61 = "frame61";
		public const string Belt = "Belt";
		public const string skill_left = "skill_left";
		public const string Skill001 = "Skill001";
		public const string Nations017 = "Nations017";
		public const string beltframe01 = "beltframe01";
		public const string expprogress01 = "expprogress01";
		public const string arrows2 = "arrows2";
		public const string txt05 = "txt05";
		public const string continentlist = "continentlist";
		public const string punch_uigallery = "punch_uigallery";
		/// <summary>
		/// RagePunch000 to RagePunch003 use upper-case R and P and three digits. ragepunch01 and
		/// ragepunch02, with their _add and _lock forms, are lower-case and two-digit, so none of
		/// these texts equals another.
		/// </summary>
		public const string RagePunch003 = "RagePunch003";
		public const string Nations021 = "Nations021";
		public const string wrapper = "wrapper";
		public const string gymmain_gymvipframe = "gymmain_gymvipframe";
		public const string gymmainframe01 = "gymmainframe01";
		public const string frame102 = "frame102";
		public const string Skill002 = "Skill002";
		public const string bg50 = "bg50";
		public const string profileframe01 = "profileframe01";
		public const string Props011 = "Props011";
		public const string prop_type_gallery = "prop_type_gallery";
		public const string tutorialgiftpanel01 = "tutorialgiftpanel01";
		public const string Props009 = "Props009";
		public const string gymmain_payframe = "gymmain_payframe";
		public const string nationlistgrid = "nationlistgrid";
		public const string Nations002 = "Nations002";
		public const string nameframe100 = "nameframe100";
		public const string skill_uigallery = "skill_uigallery";
		public const string profilediy_frame = "profilediy_frame";
		public const string gympanel03 = "gympanel03";
		public const string gymmaintrans = "gymmaintrans";
		public const string Nations013 = "Nations013";
		public const string btn11profile = "btn11profile";
		public const string ragepunch02_add = "ragepunch02_add";
		public const string RagePunch002 = "RagePunch002";
		public const string Props012 = "Props012";
		public const string profiletutorial_bg = "profiletutorial_bg";
		public const string expprogress03 = "expprogress03";
		public const string frame101 = "frame101";
		public const string ProfileT = "ProfileT";
		public const string ragepunch01 = "ragepunch01";
		public const string Nations019 = "Nations019";
		public const string gymmaintutorial_bg = "gymmaintutorial_bg";
		public const string arrows1 = "arrows1";
		public const string close_punch = "close_punch";
		public const string Skill008 = "Skill008";
		public const string inv_arrows3continent = "inv_arrows3continent";
		public const string nation_next = "nation_next";
		public const string txt17 = "txt17";
		public const string gym_arena = "gym_arena";
		public const string profiletypetitle = "profiletypetitle";
		public const string Props013 = "Props013";
		public const string profilecustomizationpanel = "profilecustomizationpanel";
		public const string skill01 = "skill01";
		public const string next02 = "next02";
		public const string nationlistwrapper = "nationlistwrapper";
		public const string gymmaintutorial_dailytraining = "gymmaintutorial_dailytraining";
		public const string ragepunch02 = "ragepunch02";
		public const string Nations010 = "Nations010";
		public const string nationalityframe100 = "nationalityframe100";
		public const string bg301 = "bg301";
		public const string UI_Tutorial_Profile = "UI_Tutorial_Profile";
		public const string CurrencyProfile = "CurrencyProfile";
		public const string GymMainT = "GymMainT";
		public const string profiletutorial_continue = "profiletutorial_continue";
		public const string gymmain_skillframe = "gymmain_skillframe";
		public const string arrows3continent = "arrows3continent";
		public const string ragepunch02_lock = "ragepunch02_lock";
		/// <summary>
		/// The gymmaintutorial_ names cover welcome, skill, ragepunch, gymvip, paytraining,
		/// dailytraining, final, continue and bg. gymmaintutorialpanel, which has no underscore, is
		/// a separate entry.
		/// </summary>
		public const string gymmaintutorial_welcome = "gymmaintutorial_welcome";
		public const string frame52 = "frame52";
		public const string beltCamera = "beltCamera";
		public const string titlepanelchooseyourfighter = "titlepanelchooseyourfighter";
		public const string gymmaintutorial_skill = "gymmaintutorial_skill";
		public const string titlepanelprofile = "titlepanelprofile";
		public const string CurrencyGym = "CurrencyGym";
		public const string frame105 = "frame105";
		public const string UI_Skill_Camera = "UI_Skill_Camera";
		public const string expprogress05 = "expprogress05";
		public const string gymmaintutorial_gymvip = "gymmaintutorial_gymvip";
		public const string profilelistgrid = "profilelistgrid";
		public const string Nations001 = "Nations001";
		public const string inv_arrows3i = "inv_arrows3i";
		public const string UI_Tutorial_GymMain = "UI_Tutorial_GymMain";
		public const string profiletrans = "profiletrans";
		public const string gymmaintutorialpanel = "gymmaintutorialpanel";
		public const string Nations000 = "Nations000";
		public const string profilediy4_frame = "profilediy4_frame";
		public const string inv_arrows3 = "inv_arrows3";
		public const string name10 = "name10";
		public const string tattoBackCamera = "tattoBackCamera";
		public const string bodyCamera = "bodyCamera";
		public const string ragepunch01_add = "ragepunch01_add";
		public const string Props008 = "Props008";
		public const string gym_building = "gym_building";
		public const string addexp03 = "addexp03";
		public const string frame51 = "frame51";
		public const string Props010 = "Props010";
		public const string profilediy3_frame = "profilediy3_frame";
		public const string Skill009 = "Skill009";
		public const string UI_RagePunch_Camera = "UI_RagePunch_Camera";
		public const string expprobg05 = "expprobg05";
		public const string nationality = "nationality";
		public const string training03 = "training03";
		public const string SkillPunch = "SkillPunch";
		public const string gymmaintutorial_continue = "gymmaintutorial_continue";
		public const string UI_SkillLocked_Camera = "UI_SkillLocked_Camera";
		public const string arrows2continent = "arrows2continent";
		public const string btn_skilllocked = "btn_skilllocked";
		public const string expprogress04 = "expprogress04";
		public const string Nations005 = "Nations005";
		public const string Skill003 = "Skill003";
		public const string Skill005 = "Skill005";
		public const string gympanel01 = "gympanel01";
		public const string beltframe02 = "beltframe02";
		public const string skillpanel = "skillpanel";
		public const string gymmaintutorial_ragepunch = "gymmaintutorial_ragepunch";
		public const string CurrencyChoose = "CurrencyChoose";
		public const string pr_next = "pr_next";
		public const string punch_indicator = "punch_indicator";
		public const string tutorialgiftpanel = "tutorialgiftpanel";
		public const string arrows2continenti = "arrows2continenti";
		public const string gymmain_ragepunchframe = "gymmain_ragepunchframe";
		public const string Nations004 = "Nations004";
		public const string punchpanel = "punchpanel";
		public const string handCamera = "handCamera";
		public const string Skill004 = "Skill004";
		public const string profiletutorialpanel = "profiletutorialpanel";
		public const string Choose = "Choose";
		public const string training01 = "training01";
		public const string frame62 = "frame62";
		public const string gympanel = "gympanel";
		public const string profileblack = "profileblack";
		public const string inv_arrows3continenti = "inv_arrows3continenti";
		public const string profilepanel01 = "profilepanel01";
		public const string expprobg04 = "expprobg04";
		public const string arrows3continenti = "arrows3continenti";
		public const string Nations008 = "Nations008";
		public const string profilelist = "profilelist";
		public const string arrows2i = "arrows2i";
		public const string Nations016 = "Nations016";
		public const string skill_left_inv = "skill_left_inv";
		public const string close_skill = "close_skill";
		public const string gym_light = "gym_light";
		public const string Nations020 = "Nations020";
		public const string gympanel05 = "gympanel05";
		public const string btn11gym = "btn11gym";
		public const string addexp01 = "addexp01";
		public const string gymmaintutorial_final = "gymmaintutorial_final";
		public const string gymmain_dailyframe = "gymmain_dailyframe";
		public const string titlepanelgym = "titlepanelgym";
		public const string arrows1continent = "arrows1continent";
		public const string profiletutorial_good = "profiletutorial_good";
		public const string tattoShoulderCamera = "tattoShoulderCamera";
		public const string frame104 = "frame104";
		public const string skilllockedpanel01 = "skilllockedpanel01";
		public const string expprogress02 = "expprogress02";
		public const string txt06 = "txt06";
		public const string btn_tutorialgift = "btn_tutorialgift";
		public const string Nations012 = "Nations012";
		public const string training02 = "training02";
		public const string PlayerCamera = "PlayerCamera";
		public const string frame63 = "frame63";
		public const string Props014 = "Props014";
		public const string Props015 = "Props015";
		public const string RagePunch001 = "RagePunch001";
		public const string Nations022 = "Nations022";
		public const string shoesCamera = "shoesCamera";
		public const string nationlist = "nationlist";
		public const string addexp04 = "addexp04";
		public const string faceCamera = "faceCamera";
		public const string trunkCamera = "trunkCamera";
		public const string frame501 = "frame501";
		public const string Nations006 = "Nations006";
		public const string profilediy2_frame = "profilediy2_frame";
		public const string arrows3i = "arrows3i";
		public const string Nations011 = "Nations011";
		public const string skill_indicator = "skill_indicator";
		public const string Nations023 = "Nations023";
		public const string Skill007 = "Skill007";
		public const string RagePunch000 = "RagePunch000";
		public const string profiletutorial_buy = "profiletutorial_buy";
		public const string Nations018 = "Nations018";
		public const string addexp05 = "addexp05";
		public const string continenttitle = "continenttitle";
		public const string bg201 = "bg201";
		public const string frame50 = "frame50";
		public const string tutorial_text3 = "tutorial_text3";
		public const string deeppanel03 = "deeppanel03";
		public const string countdown = "countdown";
		public const string tutorial_jablabel = "tutorial_jablabel";
		public const string tutorial_uppercutlabel = "tutorial_uppercutlabel";
		public const string resultpanel = "resultpanel";
		public const string ex_perfectAlpha = "ex_perfectAlpha";
		public const string tutorial_text1 = "tutorial_text1";
		public const string tutorial_title = "tutorial_title";
		public const string tutorial_path = "tutorial_path";
		public const string playerSandBag = "playerSandBag";
		public const string bg101gym = "bg101gym";
		public const string bg103gym = "bg103gym";
		public const string speedball_02 = "speedball_02";
		public const string good = "good";
		public const string GymSquat = "GymSquat";
		public const string bg104gym = "bg104gym";
		public const string help_gym = "help_gym";
		public const string conveyor_left = "conveyor_left";
		public const string CameraSandBag = "CameraSandBag";
		public const string tutorial_text2 = "tutorial_text2";
		/// <summary>
		/// FingerGesture has no trailing s and differs from FingerGestures, declared earlier.
		/// </summary>
		public const string FingerGesture = "FingerGesture";
		public const string GymNewSandbag = "GymNewSandbag";
		public const string deeppanel01 = "deeppanel01";
		public const string notificationpanel01 = "notificationpanel01";
		public const string CameraReflexBag = "CameraReflexBag";
		public const string deeppanel02 = "deeppanel02";
		public const string miss = "miss";
		public const string tutorial_righgthookpath = "tutorial_righgthookpath";
		public const string flash02 = "flash02";
		public const string tutorial_uppercutpath = "tutorial_uppercutpath";
		public const string CameraSquat = "CameraSquat";
		public const string speedball_01 = "speedball_01";
		public const string sandbagtutorial = "sandbagtutorial";
		public const string UI_GymPause_Camera = "UI_GymPause_Camera";
		public const string perfect = "perfect";
		public const string tutorial_jab = "tutorial_jab";
		public const string btn_gym_next = "btn_gym_next";
		public const string exercisepanel = "exercisepanel";
		public const string GymTutorial = "GymTutorial";
		public const string GymNewReflexbag = "GymNewReflexbag";
		public const string bg102gym = "bg102gym";
		public const string gymtutorialpanel = "gymtutorialpanel";
		public const string arrows50 = "arrows50";
		public const string gym_next = "gym_next";
		public const string _Scene = "_Scene";
		public const string btn_gym_pp_home = "btn_gym_pp_home";
		public const string tutorial_righgthooklabel = "tutorial_righgthooklabel";
		public const string pause_gym = "pause_gym";
		public const string tutorial_jabpath = "tutorial_jabpath";
		public const string reflexbagtutorial = "reflexbagtutorial";
		public const string strikingpointpanel01 = "strikingpointpanel01";
		public const string UI_NotificationGuide_Camera = "UI_NotificationGuide_Camera";
		public const string sandbag_01 = "sandbag_01";
		public const string notgood = "notgood";
		public const string btn_notificationguide = "btn_notificationguide";
		public const string close_notificationguide = "close_notificationguide";
		public const string ok01 = "ok01";
		public const string sqauttutorial = "sqauttutorial";
		public const string conveyor_right = "conveyor_right";
		public const string gym_chain = "gym_chain";
		public const string UI_Gym_Camera = "UI_Gym_Camera";
		public const string GymExercise = "GymExercise";
		public const string dumbbell = "dumbbell";
		public const string tutorial_uppercut = "tutorial_uppercut";
		public const string tutorial_lefthooklabel = "tutorial_lefthooklabel";
		public const string conveyorpanel = "conveyorpanel";
		public const string playerReflexBag = "playerReflexBag";
		public const string tutorial_lefthookpath = "tutorial_lefthookpath";
		public const string tutorial_righgthook = "tutorial_righgthook";
		public const string btn_gym_pp_continue = "btn_gym_pp_continue";
		public const string playerSquat = "playerSquat";
		public const string timeup = "timeup";
		public const string gym_sandbag01 = "gym_sandbag01";
		public const string notificationpanel = "notificationpanel";
		/// <summary>
		/// pause_bg_gym and pause_bg are distinct texts. "pause_bg_gym".StartsWith("pause_bg") is
		/// true, so a prefix test on pause_bg matches both.
		/// </summary>
		public const string pause_bg_gym = "pause_bg_gym";
	}

	/// <summary>
	/// Holds nineteen layer names: eight named ones and UI_21 through UI_31. The values equal the
	/// identifiers except for IgnoreRaycast.
	/// </summary>
	public class Layer
	{
		public const string Default = "Default";
		public const string TransparentFX = "TransparentFX";
		/// <summary>
		/// The value "Ignore Raycast" has a space that the identifier drops.
		/// </summary>
		public const string IgnoreRaycast = "Ignore Raycast";
		public const string Water = "Water";
		public const string UI = "UI";
		/// <summary>
		/// Player1 and Player2 here share their text with R.GameObject.Player1 and
		/// R.GameObject.Player2, but they are separate constants, and editing one does not change
		/// the other.
		/// </summary>
		public const string Player1 = "Player1";
		public const string Player2 = "Player2";
		public const string GenerateTexture = "GenerateTexture";
		/// <summary>
		/// UI_21 to UI_31 are eleven names numbered 21 to 31 with no gap. Text built as "UI_" plus
		/// a number matches one of them only within that range; for example, 25 gives "UI_25".
		/// </summary>
		public const string UI_21 = "UI_21";
		public const string UI_22 = "UI_22";
		public const string UI_23 = "UI_23";
		public const string UI_24 = "UI_24";
		public const string UI_25 = "UI_25";
		public const string UI_26 = "UI_26";
		public const string UI_27 = "UI_27";
		public const string UI_28 = "UI_28";
		public const string UI_29 = "UI_29";
		public const string UI_30 = "UI_30";
		public const string UI_31 = "UI_31";
	}

	/// <summary>
	/// Holds display texts. Inside R, the simple name String refers to this nested class, so code
	/// placed inside R must write string or System.String to reach the framework type; for example,
	/// String.Format would not compile there. The constants themselves use the keyword string,
	/// which always means System.String.
	/// </summary>
	public class String
	{
		/// <summary>
		/// GAME_CONTINUE and GAME_PAUSE are lower-case, "continue" and "pause", while the other
		/// texts here are capitalised.
		/// </summary>
		public const string GAME_CONTINUE = "continue";
		/// <summary>
		/// BOXER_NAME_PLAYER is "You" and BOXER_NAME_AI is "AI". Neither carries surrounding
		/// spaces, so any spacing must come from the text joined to them.
		/// </summary>
		public const string BOXER_NAME_PLAYER = "You";
		/// <summary>
		/// GAME_RESULT_LOSE starts with a space, so appending it to a name yields a spaced phrase:
		/// BOXER_NAME_AI + GAME_RESULT_LOSE is "AI LOSE!!!".
		/// </summary>
		public const string GAME_RESULT_LOSE = " LOSE!!!";
		/// <summary>
		/// GAME_RESULT_DRAW has no leading space, unlike GAME_RESULT_LOSE. Appended directly to
		/// BOXER_NAME_AI it would give "AIDRAW!!!", so it reads correctly only on its own.
		/// </summary>
		public const string GAME_RESULT_DRAW = "DRAW!!!";
		/// <summary>
		/// GAME_ROUND ends with a space, so appending a number needs no separator: GAME_ROUND + 3
		/// gives "Round 3".
		/// </summary>
		public const string GAME_ROUND = "Round ";
		/// <summary>
		/// GAME_KO is "K.O." with periods, and GAME_FIGHT ends in three exclamation marks.
		/// </summary>
		public const string GAME_KO = "K.O.";
		public const string GAME_PAUSE = "pause";
		public const string BOXER_NAME_AI = "AI";
		public const string GAME_FIGHT = "Fight!!!";
	}

	/// <summary>
	/// Holds relative paths with slash separators and no file extensions. Each slash in a value
	/// becomes three underscores in the identifier, and characters such as parentheses are dropped.
	/// Inside R, the simple name Resources refers to this nested class, so code inside R that needs
	/// another type of that name must qualify it. The bare folder entries, such as Textures or
	/// Textures___Gloves, rebuild an item path when joined with a slash: Textures___Gloves + "/" +
	/// "Gloves_01_D" equals Textures___Gloves___Gloves_01_D.
	/// </summary>
	public class Resources
	{
		/// <summary>
		/// Trunks_01_D to Trunks_16_D are all declared, sixteen paths under Textures/Trunks, plus
		/// Trunks_normal.
		/// </summary>
		public const string Textures___Trunks___Trunks_05_D = "Textures/Trunks/Trunks_05_D";
		/// <summary>
		/// Gloves_01_D to Gloves_16_D are all declared, sixteen paths under Textures/Gloves, plus a
		/// separate Golves_normal path spelled the same way in identifier and value.
		/// </summary>
		public const string Textures___Gloves___Gloves_01_D = "Textures/Gloves/Gloves_01_D";
		/// <summary>
		/// Textures/Face/Face_01 and Textures/Face/Face_02 each hold Body_01, Body_02, Body_03 and
		/// Body_Normal. Textures/Skin holds the same four leaf names, so the leaf alone does not
		/// identify which folder a path came from.
		/// </summary>
		public const string Textures___Face___Face_02___Body_Normal = "Textures/Face/Face_02/Body_Normal";
		public const string Prefabs___UI___helppanel = "Prefabs/UI/helppanel";
		public const string Textures___Gloves___Gloves_05_D = "Textures/Gloves/Gloves_05_D";
		public const string Prefabs___UI___boxer_profile_item = "Prefabs/UI/boxer_profile_item";
		public const string Textures___Trunks___Trunks_10_D = "Textures/Trunks/Trunks_10_D";
		public const string Textures___Trunks___Trunks_15_D = "Textures/Trunks/Trunks_15_D";
		/// <summary>
		/// tattofront_02 to tattofront_08 are declared, seven paths under Textures/Tattoo.
		/// tattoback and tattoshoulder cover the same 02 to 08 range.
		/// </summary>
		public const string Textures___Tattoo___tattofront_02 = "Textures/Tattoo/tattofront_02";
		/// <summary>
		/// Prefabs/Boxer/Face_01 and Prefabs/Boxer/Face_02 each have Moustache, Hair and Beard
		/// folders, and each folder has items numbered 01 to 08. This gives 48 item paths plus the
		/// six folder paths.
		/// </summary>
		public const string Prefabs___Boxer___Face_01___Moustache = "Prefabs/Boxer/Face_01/Moustache";
		public const string Textures___Tattoo___tattofront_04 = "Textures/Tattoo/tattofront_04";
		public const string Textures___Tattoo___tattofront_05 = "Textures/Tattoo/tattofront_05";
		public const string Textures___Tattoo___tattofront_06 = "Textures/Tattoo/tattofront_06";
		public const string Textures___Tattoo___tattofront_07 = "Textures/Tattoo/tattofront_07";
		public const string Textures___Tattoo___tattofront_08 = "Textures/Tattoo/tattofront_08";
		/// <summary>
		/// The auditorium prefabs run from auditorium_1 to auditorium_5, each with a _high and a
		/// _low path. A path built as "Prefabs/Scene/Auditorium/auditorium_" + n + "_high" matches
		/// for n from 1 to 5.
		/// </summary>
		public const string Prefabs___Scene___Auditorium___auditorium_5_high = "Prefabs/Scene/Auditorium/auditorium_5_high";
		public const string Prefabs___UI___currencypop = "Prefabs/UI/currencypop";
		/// <summary>
		/// tattoback_02 to tattoback_08 match the number range of tattofront, each under
		/// Textures/Tattoo.
		/// </summary>
		public const string Textures___Tattoo___tattoback_03 = "Textures/Tattoo/tattoback_03";
		public const string Textures___Tattoo___tattoback_04 = "Textures/Tattoo/tattoback_04";
		public const string Textures___Tattoo___tattoback_05 = "Textures/Tattoo/tattoback_05";
		public const string Textures___Tattoo___tattoback_06 = "Textures/Tattoo/tattoback_06";
		public const string Textures___Gloves___Gloves_08_D = "Textures/Gloves/Gloves_08_D";
		public const string Prefabs___Boxer___Face___Face_01 = "Prefabs/Boxer/Face/Face_01";
		public const string Prefabs___Boxer___Face___Face_02 = "Prefabs/Boxer/Face/Face_02";
		public const string Prefabs___Boxer___Face_01___Hair = "Prefabs/Boxer/Face_01/Hair";
		/// <summary>
		/// The Materials paths include boxer_body and boxer_face in _high, _low and _test forms.
		/// boxer_gloves, boxer_trunks and boxer_shoes each have a bare form and a _low form, while
		/// boxer_hair, boxer_tattoo and boxer_locked appear once each.
		/// </summary>
		public const string Materials___boxer_body_low = "Materials/boxer_body_low";
		public const string Materials___boxer_gloves = "Materials/boxer_gloves";
		public const string Materials___boxer_trunks_low = "Materials/boxer_trunks_low";
		/// <summary>
		/// Shader paths keep their text as written. The AlphaClip and SoftClip variants carry
		/// parentheses in the value, "Shaders/yXNGUITransparent(AlphaClip)", which the identifier
		/// drops.
		/// </summary>
		public const string Shaders___yXNGUITransparent = "Shaders/yXNGUITransparent";
		public const string Prefabs___UI___scene_item = "Prefabs/UI/scene_item";
		public const string Textures___Trunks___Trunks_03_D = "Textures/Trunks/Trunks_03_D";
		public const string Textures___Trunks___Trunks_08_D = "Textures/Trunks/Trunks_08_D";
		/// <summary>
		/// Textures is the bare top-level folder. Textures + "/" + "Brand" equals Textures___Brand,
		/// showing how the folder and item entries fit together.
		/// </summary>
		public const string Textures = "Textures";
		public const string Textures___Gloves___Gloves_16_D = "Textures/Gloves/Gloves_16_D";
		public const string Prefabs___Scene___Auditorium___auditorium_2_high = "Prefabs/Scene/Auditorium/auditorium_2_high";
		public const string Prefabs___UI___boxer_continent_item = "Prefabs/UI/boxer_continent_item";
		/// <summary>
		/// Shoes_01_D to Shoes_08_D are all declared, eight paths, plus Shoes_normal.
		/// </summary>
		public const string Textures___Shoes___Shoes_06_D = "Textures/Shoes/Shoes_06_D";
		public const string Materials___boxer_trunks = "Materials/boxer_trunks";
		/// <summary>
		/// Particles is the folder for blood01, blood02, sweat and flame, each declared as its own
		/// full path.
		/// </summary>
		public const string Particles = "Particles";
		public const string Textures___Face___face_specular = "Textures/Face/face_specular";
		public const string Prefabs___UI___shop_item = "Prefabs/UI/shop_item";
		public const string Textures___Gloves___Gloves_04_D = "Textures/Gloves/Gloves_04_D";
		public const string Prefabs___UI = "Prefabs/UI";
		/// <summary>
		/// PhysicMaterials holds five named paths: Bouncy, Wood, Rubber, Metal and Ice.
		/// </summary>
		public const string PhysicMaterials___Bouncy = "PhysicMaterials/Bouncy";
		public const string Textures___Gloves___Golves_normal = "Textures/Gloves/Golves_normal";
		public const string Textures___Tattoo___tattoback_02 = "Textures/Tattoo/tattoback_02";
		public const string Textures___Face___Face_01___Body_Normal = "Textures/Face/Face_01/Body_Normal";
		/// <summary>
		/// Face_Low is a folder with its own Face_01 and Face_02 paths, distinct from
		/// Prefabs/Boxer/Face/Face_01 and Face_02. The two sets share leaf names but not full
		/// paths.
		/// </summary>
		public const string Prefabs___Boxer___Face_Low = "Prefabs/Boxer/Face_Low";
		public const string Textures___Shoes___Shoes_02_D = "Textures/Shoes/Shoes_02_D";
		public const string PhysicMaterials = "PhysicMaterials";
		public const string Textures___Gloves___Gloves_12_D = "Textures/Gloves/Gloves_12_D";
		public const string Textures___Shoes = "Textures/Shoes";
		public const string Prefabs___Scene___Auditorium___auditorium_4_high = "Prefabs/Scene/Auditorium/auditorium_4_high";
		public const string Textures___Shoes___Shoes_01_D = "Textures/Shoes/Shoes_01_D";
		public const string Shaders___TextureSimple = "Shaders/TextureSimple";
		public const string Prefabs___Scene___flame02 = "Prefabs/Scene/flame02";
		public const string Prefabs___Boxer___Face_02___Beard___Beard_02 = "Prefabs/Boxer/Face_02/Beard/Beard_02";
		public const string Textures___Skin___Body_Normal = "Textures/Skin/Body_Normal";
		/// <summary>
		/// The parentheses in "yXNGUITransparent(AlphaClip)" are part of the path. The identifier
		/// ends AlphaClip with nothing between it and the shader name.
		/// </summary>
		public const string Shaders___yXNGUITransparentAlphaClip = "Shaders/yXNGUITransparent(AlphaClip)";
		/// <summary>
		/// Materials/WeaponTrail and Textures/weapon_trail are different paths that differ in case
		/// and underscore as well as folder.
		/// </summary>
		public const string Materials___WeaponTrail = "Materials/WeaponTrail";
		public const string Textures___Trunks___Trunks_06_D = "Textures/Trunks/Trunks_06_D";
		public const string Prefabs___Scene___Auditorium = "Prefabs/Scene/Auditorium";
		public const string Textures___Shoes___Shoes_normal = "Textures/Shoes/Shoes_normal";
		public const string Prefabs___Boxer___Face___injured_face_02 = "Prefabs/Boxer/Face/injured_face_02";
		public const string Textures___Tattoo = "Textures/Tattoo";
		public const string Textures___Trunks = "Textures/Trunks";
		public const string PhysicMaterials___Wood = "PhysicMaterials/Wood";
		public const string Textures___Trunks___Trunks_14_D = "Textures/Trunks/Trunks_14_D";
		public const string Textures___Trunks___Trunks_09_D = "Textures/Trunks/Trunks_09_D";
		public const string Materials___white = "Materials/white";
		public const string Materials___boxer_gloves_low = "Materials/boxer_gloves_low";
		public const string Prefabs___Boxer___Face_02___Moustache___Moustache_01 = "Prefabs/Boxer/Face_02/Moustache/Moustache_01";
		public const string Materials___boxer_face_high = "Materials/boxer_face_high";
		/// <summary>
		/// RoundgirlPath and RoundgirlPath_low are two paths under Prefabs/Scene, matching the _low
		/// naming used for the auditorium prefabs.
		/// </summary>
		public const string Prefabs___Scene___RoundgirlPath = "Prefabs/Scene/RoundgirlPath";
		public const string Textures___Shoes___Shoes_05_D = "Textures/Shoes/Shoes_05_D";
		/// <summary>
		/// Brand_01 to Brand_12 are all declared under Textures/Brand, and their declarations are
		/// split across three places in the list.
		/// </summary>
		public const string Textures___Brand___Brand_01 = "Textures/Brand/Brand_01";
		public const string Textures___Brand___Brand_02 = "Textures/Brand/Brand_02";
		public const string Textures___Brand___Brand_03 = "Textures/Brand/Brand_03";
		public const string Textures___Brand___Brand_04 = "Textures/Brand/Brand_04";
		public const string Textures___Brand___Brand_05 = "Textures/Brand/Brand_05";
		public const string Textures___Brand___Brand_06 = "Textures/Brand/Brand_06";
		public const string Textures___Skin___Body_02 = "Textures/Skin/Body_02";
		public const string Textures___Gloves___Gloves_07_D = "Textures/Gloves/Gloves_07_D";
		public const string Textures___Skin = "Textures/Skin";
		public const string Prefabs___Boxer___Face_01 = "Prefabs/Boxer/Face_01";
		public const string Prefabs___Boxer___Face_02 = "Prefabs/Boxer/Face_02";
		public const string PhysicMaterials___Rubber = "PhysicMaterials/Rubber";
		public const string Prefabs___Boxer = "Prefabs/Boxer";
		public const string Textures___Trunks___Trunks_02_D = "Textures/Trunks/Trunks_02_D";
		public const string Materials___boxer_body_test = "Materials/boxer_body_test";
		public const string Textures___Gloves___Gloves_15_D = "Textures/Gloves/Gloves_15_D";
		/// <summary>
		/// strikingpointpanel01 to strikingpointpanel05 are all declared under Prefabs/UI. The 01
		/// path appears later, apart from the other four.
		/// </summary>
		public const string Prefabs___UI___strikingpointpanel02 = "Prefabs/UI/strikingpointpanel02";
		public const string Prefabs___UI___strikingpointpanel03 = "Prefabs/UI/strikingpointpanel03";
		public const string Prefabs___UI___strikingpointpanel04 = "Prefabs/UI/strikingpointpanel04";
		public const string Prefabs___UI___strikingpointpanel05 = "Prefabs/UI/strikingpointpanel05";
		public const string Prefabs___Scene___Auditorium___auditorium_3_high = "Prefabs/Scene/Auditorium/auditorium_3_high";
		/// <summary>
		/// The UI folder entries are NationFlags and Public_01 to Public_10. Public_10 has two
		/// digits, like the rest, so "UI/Public_" + n.ToString("D2") matches for n from 1 to 10.
		/// </summary>
		public const string UI___NationFlags = "UI/NationFlags";
		public const string Textures___Trunks___Trunks_normal = "Textures/Trunks/Trunks_normal";
		public const string Prefabs___Boxer___Face_Low___Face_01 = "Prefabs/Boxer/Face_Low/Face_01";
		public const string Prefabs___Boxer___Face_Low___Face_02 = "Prefabs/Boxer/Face_Low/Face_02";
		public const string Prefabs___Scene___RoundgirlPath_low = "Prefabs/Scene/RoundgirlPath_low";
		public const string Textures___weapon_trail = "Textures/weapon_trail";
		public const string Materials___boxer_shoes_low = "Materials/boxer_shoes_low";
		public const string Textures___Gloves___Gloves_03_D = "Textures/Gloves/Gloves_03_D";
		public const string Materials___transparent = "Materials/transparent";
		public const string Textures___Face___Face_02___Body_01 = "Textures/Face/Face_02/Body_01";
		public const string Textures___Face___Face_02___Body_02 = "Textures/Face/Face_02/Body_02";
		public const string Textures___Face___Face_02___Body_03 = "Textures/Face/Face_02/Body_03";
		public const string Prefabs___UI___achieve_item = "Prefabs/UI/achieve_item";
		public const string Materials___boxer_shoes = "Materials/boxer_shoes";
		public const string Materials___boxer_face_test = "Materials/boxer_face_test";
		public const string Prefabs___UI___ranks_item = "Prefabs/UI/ranks_item";
		/// <summary>
		/// Hair_01 to Hair_08 exist under both Face_01 and Face_02. Only the face folder in the
		/// middle of the path tells the two sets apart.
		/// </summary>
		public const string Prefabs___Boxer___Face_01___Hair___Hair_01 = "Prefabs/Boxer/Face_01/Hair/Hair_01";
		public const string Textures___Gloves___Gloves_11_D = "Textures/Gloves/Gloves_11_D";
		public const string Prefabs___Boxer___Face___injured_face_01 = "Prefabs/Boxer/Face/injured_face_01";
		/// <summary>
		/// Beard_01 to Beard_08 exist under both Face_01 and Face_02, declared out of order.
		/// </summary>
		public const string Prefabs___Boxer___Face_01___Beard___Beard_02 = "Prefabs/Boxer/Face_01/Beard/Beard_02";
		public const string Prefabs___Boxer___Face_02___Hair = "Prefabs/Boxer/Face_02/Hair";
		public const string Prefabs___Boxer___Face_01___Beard___Beard_07 = "Prefabs/Boxer/Face_01/Beard/Beard_07";
		public const string UI___Public_01 = "UI/Public_01";
		public const string Prefabs___Boxer___boxer_trails = "Prefabs/Boxer/boxer_trails";
		public const string Shaders = "Shaders";
		public const string Prefabs___Scene___Auditorium___auditorium_1_low = "Prefabs/Scene/Auditorium/auditorium_1_low";
		public const string Prefabs___Scene___Gym = "Prefabs/Scene/Gym";
		public const string Prefabs___UI___career_item = "Prefabs/UI/career_item";
		public const string Materials___boxer_locked = "Materials/boxer_locked";
		public const string Shaders___SimpleAlpha = "Shaders/SimpleAlpha";
		public const string Prefabs___UI___skill_item = "Prefabs/UI/skill_item";
		public const string Prefabs___Scene___Auditorium___auditorium_2_low = "Prefabs/Scene/Auditorium/auditorium_2_low";
		public const string Prefabs___Boxer___Face_01___Moustache___Moustache_01 = "Prefabs/Boxer/Face_01/Moustache/Moustache_01";
		public const string Prefabs___Boxer___Face_01___Moustache___Moustache_02 = "Prefabs/Boxer/Face_01/Moustache/Moustache_02";
		public const string Prefabs___Boxer___Face_01___Moustache___Moustache_03 = "Prefabs/Boxer/Face_01/Moustache/Moustache_03";
		public const string Prefabs___Boxer___Face_01___Moustache___Moustache_04 = "Prefabs/Boxer/Face_01/Moustache/Moustache_04";
		public const string Prefabs___Boxer___Face_01___Moustache___Moustache_05 = "Prefabs/Boxer/Face_01/Moustache/Moustache_05";
		public const string Prefabs___Boxer___Face_01___Moustache___Moustache_06 = "Prefabs/Boxer/Face_01/Moustache/Moustache_06";
		public const string Prefabs___Boxer___Face_01___Moustache___Moustache_07 = "Prefabs/Boxer/Face_01/Moustache/Moustache_07";
		public const string Prefabs___Boxer___Face_01___Moustache___Moustache_08 = "Prefabs/Boxer/Face_01/Moustache/Moustache_08";
		public const string Prefabs___Scene___Auditorium___auditorium_3_low = "Prefabs/Scene/Auditorium/auditorium_3_low";
		public const string Prefabs___UI___indicator_item = "Prefabs/UI/indicator_item";
		public const string Textures___Tattoo___tattoback_08 = "Textures/Tattoo/tattoback_08";
		public const string Textures___Face___Face_01___Body_01 = "Textures/Face/Face_01/Body_01";
		public const string Textures___Face___Face_01___Body_02 = "Textures/Face/Face_01/Body_02";
		public const string Textures___Face___Face_01___Body_03 = "Textures/Face/Face_01/Body_03";
		public const string Textures___Trunks___Trunks_13_D = "Textures/Trunks/Trunks_13_D";
		public const string Textures___Skin___Body_01 = "Textures/Skin/Body_01";
		public const string Textures___Face = "Textures/Face";
		public const string Textures___Skin___Body_03 = "Textures/Skin/Body_03";
		public const string Prefabs___Scene___Auditorium___auditorium_4_low = "Prefabs/Scene/Auditorium/auditorium_4_low";
		public const string PhysicMaterials___Metal = "PhysicMaterials/Metal";
		public const string Prefabs___Scene___Auditorium___auditorium_5_low = "Prefabs/Scene/Auditorium/auditorium_5_low";
		public const string Prefabs___Boxer___Face_02___Beard___Beard_01 = "Prefabs/Boxer/Face_02/Beard/Beard_01";
		public const string Textures___Gloves___Gloves_06_D = "Textures/Gloves/Gloves_06_D";
		public const string Prefabs___Boxer___Face_02___Beard___Beard_03 = "Prefabs/Boxer/Face_02/Beard/Beard_03";
		public const string Prefabs___Boxer___Face_02___Beard___Beard_04 = "Prefabs/Boxer/Face_02/Beard/Beard_04";
		public const string Prefabs___Boxer___Face_02___Beard___Beard_05 = "Prefabs/Boxer/Face_02/Beard/Beard_05";
		public const string Prefabs___Boxer___Face_02___Beard___Beard_06 = "Prefabs/Boxer/Face_02/Beard/Beard_06";
		public const string Prefabs___Boxer___Face_02___Beard___Beard_07 = "Prefabs/Boxer/Face_02/Beard/Beard_07";
		public const string Prefabs___Boxer___Face_02___Beard___Beard_08 = "Prefabs/Boxer/Face_02/Beard/Beard_08";
		public const string Textures___Brand___Brand_07 = "Textures/Brand/Brand_07";
		public const string Textures___Brand___Brand_08 = "Textures/Brand/Brand_08";
		public const string Textures___Brand___Brand_09 = "Textures/Brand/Brand_09";
		public const string Textures___Trunks___Trunks_07_D = "Textures/Trunks/Trunks_07_D";
		public const string Textures___Trunks___Trunks_01_D = "Textures/Trunks/Trunks_01_D";
		public const string Textures___Shoes___Shoes_04_D = "Textures/Shoes/Shoes_04_D";
		public const string Textures___Gloves___Gloves_14_D = "Textures/Gloves/Gloves_14_D";
		/// <summary>
		/// Particles/blood01 and Particles/blood02 are resource paths. They are unrelated to
		/// R.GameObject.blood01 and blood02, which are bare names without a folder.
		/// </summary>
		public const string Particles___blood01 = "Particles/blood01";
		public const string Particles___blood02 = "Particles/blood02";
		public const string Textures___Tattoo___tattofront_03 = "Textures/Tattoo/tattofront_03";
		public const string Textures___Brand___Brand_10 = "Textures/Brand/Brand_10";
		public const string Textures___Brand___Brand_11 = "Textures/Brand/Brand_11";
		public const string Textures___Brand___Brand_12 = "Textures/Brand/Brand_12";
		public const string UI___Public_02 = "UI/Public_02";
		public const string UI___Public_03 = "UI/Public_03";
		public const string UI___Public_04 = "UI/Public_04";
		public const string UI___Public_05 = "UI/Public_05";
		public const string UI___Public_06 = "UI/Public_06";
		public const string UI___Public_07 = "UI/Public_07";
		public const string UI___Public_08 = "UI/Public_08";
		public const string UI___Public_09 = "UI/Public_09";
		public const string Textures___Trunks___Trunks_16_D = "Textures/Trunks/Trunks_16_D";
		public const string Prefabs___Scene = "Prefabs/Scene";
		public const string Prefabs___UI___gym_sandbag_item = "Prefabs/UI/gym_sandbag_item";
		public const string Textures___Gloves___Gloves_02_D = "Textures/Gloves/Gloves_02_D";
		public const string Prefabs___Scene___Auditorium___auditorium_1_high = "Prefabs/Scene/Auditorium/auditorium_1_high";
		public const string UI___Public_10 = "UI/Public_10";
		public const string Prefabs___UI___punch_item = "Prefabs/UI/punch_item";
		public const string Prefabs___UI___nation_item = "Prefabs/UI/nation_item";
		public const string Textures___Gloves___Gloves_10_D = "Textures/Gloves/Gloves_10_D";
		public const string Textures___Tattoo___tattoback_07 = "Textures/Tattoo/tattoback_07";
		public const string Materials___boxer_tattoo = "Materials/boxer_tattoo";
		public const string Prefabs___UI___shopring_item = "Prefabs/UI/shopring_item";
		public const string Materials___boxer_body_high = "Materials/boxer_body_high";
		/// <summary>
		/// tattoshoulder_02 to tattoshoulder_08 match the 02 to 08 range of the front and back
		/// tattoo paths.
		/// </summary>
		public const string Textures___Tattoo___tattoshoulder_08 = "Textures/Tattoo/tattoshoulder_08";
		public const string Textures___Shoes___Shoes_03_D = "Textures/Shoes/Shoes_03_D";
		public const string Prefabs___UI___help_item = "Prefabs/UI/help_item";
		public const string Prefabs___Boxer___Face_01___Beard = "Prefabs/Boxer/Face_01/Beard";
		public const string Textures___Shoes___Shoes_08_D = "Textures/Shoes/Shoes_08_D";
		public const string Textures___Gloves___Gloves_09_D = "Textures/Gloves/Gloves_09_D";
		public const string Textures___Trunks___Trunks_11_D = "Textures/Trunks/Trunks_11_D";
		public const string Prefabs___Scene___Auditorium___viewers = "Prefabs/Scene/Auditorium/viewers";
		public const string Materials___boxer_face_low = "Materials/boxer_face_low";
		public const string Prefabs___UI___strikingpointpanel01 = "Prefabs/UI/strikingpointpanel01";
		public const string PhysicMaterials___Ice = "PhysicMaterials/Ice";
		public const string Textures___Tattoo___tattoshoulder_04 = "Textures/Tattoo/tattoshoulder_04";
		public const string Textures___Trunks___Trunks_04_D = "Textures/Trunks/Trunks_04_D";
		public const string Textures___Tattoo___tattoshoulder_07 = "Textures/Tattoo/tattoshoulder_07";
		public const string Textures___Shoes___Shoes_07_D = "Textures/Shoes/Shoes_07_D";
		public const string Prefabs___Boxer___Face = "Prefabs/Boxer/Face";
		public const string UI = "UI";
		public const string Textures___Gloves = "Textures/Gloves";
		public const string Prefabs___Boxer___Face_02___Moustache___Moustache_02 = "Prefabs/Boxer/Face_02/Moustache/Moustache_02";
		public const string Prefabs___Boxer___Face_02___Moustache___Moustache_03 = "Prefabs/Boxer/Face_02/Moustache/Moustache_03";
		public const string Prefabs___Boxer___Face_02___Moustache___Moustache_04 = "Prefabs/Boxer/Face_02/Moustache/Moustache_04";
		public const string Prefabs___Boxer___Face_02___Moustache___Moustache_05 = "Prefabs/Boxer/Face_02/Moustache/Moustache_05";
		public const string Prefabs___Boxer___Face_02___Moustache___Moustache_06 = "Prefabs/Boxer/Face_02/Moustache/Moustache_06";
		public const string Prefabs___Boxer___Face_02___Moustache___Moustache_07 = "Prefabs/Boxer/Face_02/Moustache/Moustache_07";
		public const string Prefabs___Boxer___Face_02___Moustache___Moustache_08 = "Prefabs/Boxer/Face_02/Moustache/Moustache_08";
		public const string Textures___Trunks___Trunks_12_D = "Textures/Trunks/Trunks_12_D";
		public const string Materials___boxer_hair = "Materials/boxer_hair";
		public const string Textures___Tattoo___tattoshoulder_02 = "Textures/Tattoo/tattoshoulder_02";
		public const string Textures___Tattoo___tattoshoulder_03 = "Textures/Tattoo/tattoshoulder_03";
		public const string Prefabs___Boxer___Face_02___Beard = "Prefabs/Boxer/Face_02/Beard";
		public const string Textures___Tattoo___tattoshoulder_05 = "Textures/Tattoo/tattoshoulder_05";
		public const string Textures___Tattoo___tattoshoulder_06 = "Textures/Tattoo/tattoshoulder_06";
		public const string Textures___Face___Face_01 = "Textures/Face/Face_01";
		public const string Textures___Face___Face_02 = "Textures/Face/Face_02";
		public const string Prefabs___Boxer___Face_02___Hair___Hair_02 = "Prefabs/Boxer/Face_02/Hair/Hair_02";
		public const string Prefabs___Boxer___Face_02___Hair___Hair_03 = "Prefabs/Boxer/Face_02/Hair/Hair_03";
		public const string Prefabs___Scene___flame01 = "Prefabs/Scene/flame01";
		public const string Prefabs___Boxer___Face_02___Hair___Hair_05 = "Prefabs/Boxer/Face_02/Hair/Hair_05";
		public const string Prefabs___Boxer___Face_02___Hair___Hair_06 = "Prefabs/Boxer/Face_02/Hair/Hair_06";
		public const string Prefabs___Boxer___Face_01___Beard___Beard_01 = "Prefabs/Boxer/Face_01/Beard/Beard_01";
		public const string Particles___sweat = "Particles/sweat";
		public const string Prefabs___Boxer___Face_01___Beard___Beard_03 = "Prefabs/Boxer/Face_01/Beard/Beard_03";
		public const string Prefabs___Boxer___Face_01___Beard___Beard_04 = "Prefabs/Boxer/Face_01/Beard/Beard_04";
		public const string Prefabs___Boxer___Face_01___Beard___Beard_05 = "Prefabs/Boxer/Face_01/Beard/Beard_05";
		public const string Prefabs___Boxer___Face_01___Beard___Beard_06 = "Prefabs/Boxer/Face_01/Beard/Beard_06";
		public const string Prefabs___UI___boxer_profile_type_item = "Prefabs/UI/boxer_profile_type_item";
		public const string Prefabs___Boxer___Face_01___Beard___Beard_08 = "Prefabs/Boxer/Face_01/Beard/Beard_08";
		public const string Prefabs = "Prefabs";
		public const string Prefabs___Boxer___Face_02___Moustache = "Prefabs/Boxer/Face_02/Moustache";
		public const string Textures___Brand = "Textures/Brand";
		public const string Prefabs___Boxer___Face_01___Hair___Hair_02 = "Prefabs/Boxer/Face_01/Hair/Hair_02";
		public const string Prefabs___Boxer___Face_01___Hair___Hair_03 = "Prefabs/Boxer/Face_01/Hair/Hair_03";
		public const string Prefabs___Boxer___Face_01___Hair___Hair_04 = "Prefabs/Boxer/Face_01/Hair/Hair_04";
		public const string Prefabs___Boxer___Face_01___Hair___Hair_05 = "Prefabs/Boxer/Face_01/Hair/Hair_05";
		public const string Prefabs___Boxer___Face_01___Hair___Hair_06 = "Prefabs/Boxer/Face_01/Hair/Hair_06";
		public const string Prefabs___Boxer___Face_01___Hair___Hair_07 = "Prefabs/Boxer/Face_01/Hair/Hair_07";
		public const string Prefabs___Boxer___Face_01___Hair___Hair_08 = "Prefabs/Boxer/Face_01/Hair/Hair_08";
		public const string Textures___Gloves___Gloves_13_D = "Textures/Gloves/Gloves_13_D";
		public const string Particles___flame = "Particles/flame";
		public const string Prefabs___Boxer___Face_02___Hair___Hair_01 = "Prefabs/Boxer/Face_02/Hair/Hair_01";
		public const string Prefabs___Boxer___Face_02___Hair___Hair_04 = "Prefabs/Boxer/Face_02/Hair/Hair_04";
		public const string Shaders___yXNGUITransparentSoftClip = "Shaders/yXNGUITransparent(SoftClip)";
		public const string Prefabs___Boxer___Face_02___Hair___Hair_07 = "Prefabs/Boxer/Face_02/Hair/Hair_07";
		public const string Prefabs___Boxer___Face_02___Hair___Hair_08 = "Prefabs/Boxer/Face_02/Hair/Hair_08";
		/// <summary>
		/// Materials is the bare folder. Joining it with a slash and a leaf, e.g. Materials + "/" +
		/// "white", equals Materials___white.
		/// </summary>
		public const string Materials = "Materials";
	}

	/// <summary>
	/// Holds animation clip names in alphabetical order, each value equal to its identifier. Inside
	/// R, the simple name Animation refers to this nested class, so other types of that name must
	/// be qualified there. Keeping the order makes it quick to see where a new name belongs and
	/// whether it already exists.
	/// </summary>
	public class Animation
	{
		/// <summary>
		/// attack_hook, attack_jab and attack_uppercut each come in left and right forms, and each
		/// of those has a plain version and a _down version, twelve names in all.
		/// </summary>
		public const string attack_hook_left = "attack_hook_left";
		public const string attack_hook_left_down = "attack_hook_left_down";
		public const string attack_hook_right = "attack_hook_right";
		public const string attack_hook_right_down = "attack_hook_right_down";
		public const string attack_jab_left = "attack_jab_left";
		public const string attack_jab_left_down = "attack_jab_left_down";
		public const string attack_jab_right = "attack_jab_right";
		public const string attack_jab_right_down = "attack_jab_right_down";
		public const string attack_uppercut_left = "attack_uppercut_left";
		public const string attack_uppercut_left_down = "attack_uppercut_left_down";
		public const string attack_uppercut_right = "attack_uppercut_right";
		public const string attack_uppercut_right_down = "attack_uppercut_right_down";
		/// <summary>
		/// back_attack_ has hook, jab and uppercut for left and right, six names, with no _down
		/// forms.
		/// </summary>
		public const string back_attack_hook_left = "back_attack_hook_left";
		public const string back_attack_hook_right = "back_attack_hook_right";
		public const string back_attack_jab_left = "back_attack_jab_left";
		public const string back_attack_jab_right = "back_attack_jab_right";
		public const string back_attack_uppercut_left = "back_attack_uppercut_left";
		public const string back_attack_uppercut_right = "back_attack_uppercut_right";
		/// <summary>
		/// block_broken has a bare form, left and right forms, and _0 forms for back, left and
		/// right. Back appears only with the _0 suffix.
		/// </summary>
		public const string block_broken = "block_broken";
		public const string block_broken_back_0 = "block_broken_back_0";
		public const string block_broken_left = "block_broken_left";
		public const string block_broken_left_0 = "block_broken_left_0";
		public const string block_broken_right = "block_broken_right";
		public const string block_broken_right_0 = "block_broken_right_0";
		public const string block_left = "block_left";
		public const string block_normal = "block_normal";
		public const string block_right = "block_right";
		/// <summary>
		/// The clinch names cover dizziness, hold, hug, hugged, pinioned, push, pushedback, recover
		/// and win. hold and pinioned also have _02 variants.
		/// </summary>
		public const string clinch_dizziness = "clinch_dizziness";
		public const string clinch_hold = "clinch_hold";
		public const string clinch_hold_02 = "clinch_hold_02";
		public const string clinch_hug = "clinch_hug";
		public const string clinch_hugged = "clinch_hugged";
		public const string clinch_pinioned = "clinch_pinioned";
		public const string clinch_pinioned_02 = "clinch_pinioned_02";
		public const string clinch_push = "clinch_push";
		public const string clinch_pushedback = "clinch_pushedback";
		/// <summary>
		/// clinch_recover has a bare form and the numbered forms _00 to _04, six names, numbered
		/// with two digits from zero.
		/// </summary>
		public const string clinch_recover = "clinch_recover";
		public const string clinch_recover_00 = "clinch_recover_00";
		public const string clinch_recover_01 = "clinch_recover_01";
		public const string clinch_recover_02 = "clinch_recover_02";
		public const string clinch_recover_03 = "clinch_recover_03";
		public const string clinch_recover_04 = "clinch_recover_04";
		public const string clinch_win = "clinch_win";
		/// <summary>
		/// dodge_left and dodge_right each run 01 to 03.
		/// </summary>
		public const string dodge_left_01 = "dodge_left_01";
		public const string dodge_left_02 = "dodge_left_02";
		public const string dodge_left_03 = "dodge_left_03";
		public const string dodge_right_01 = "dodge_right_01";
		public const string dodge_right_02 = "dodge_right_02";
		public const string dodge_right_03 = "dodge_right_03";
		/// <summary>
		/// failed, relax, t_pose and win are single-word clip names with no direction or number.
		/// </summary>
		public const string failed = "failed";
		/// <summary>
		/// head_back, head_left and head_right cover three directions, matching the knockdown_back,
		/// _left and _right names below.
		/// </summary>
		public const string head_back = "head_back";
		public const string head_left = "head_left";
		public const string head_right = "head_right";
		/// <summary>
		/// hitted_hook_left and hitted_hook_right each also have an _01 form. The jab and uppercut
		/// hit names come only as plain left and right.
		/// </summary>
		public const string hitted_hook_left = "hitted_hook_left";
		public const string hitted_hook_left_01 = "hitted_hook_left_01";
		public const string hitted_hook_right = "hitted_hook_right";
		public const string hitted_hook_right_01 = "hitted_hook_right_01";
		public const string hitted_jab_left = "hitted_jab_left";
		public const string hitted_jab_right = "hitted_jab_right";
		public const string hitted_uppercut_left = "hitted_uppercut_left";
		public const string hitted_uppercut_right = "hitted_uppercut_right";
		/// <summary>
		/// The four idle names are exciting, normal, ready and stand.
		/// </summary>
		public const string idle_exciting = "idle_exciting";
		public const string idle_normal = "idle_normal";
		public const string idle_ready = "idle_ready";
		public const string idle_stand = "idle_stand";
		/// <summary>
		/// knockdown has back, left and right forms.
		/// </summary>
		public const string knockdown_back = "knockdown_back";
		public const string knockdown_left = "knockdown_left";
		public const string knockdown_right = "knockdown_right";
		/// <summary>
		/// position_clinch_pushedback and position_walk_welcome are clinch_pushedback and
		/// walk_welcome with a position_ prefix, and are separate names.
		/// </summary>
		public const string position_clinch_pushedback = "position_clinch_pushedback";
		public const string position_walk_welcome = "position_walk_welcome";
		/// <summary>
		/// ragepunch01 to ragepunch04 each have a _hit form and a _hited form, eight names, spelled
		/// as written here.
		/// </summary>
		public const string ragepunch01_hit = "ragepunch01_hit";
		public const string ragepunch01_hited = "ragepunch01_hited";
		public const string ragepunch02_hit = "ragepunch02_hit";
		public const string ragepunch02_hited = "ragepunch02_hited";
		public const string ragepunch03_hit = "ragepunch03_hit";
		public const string ragepunch03_hited = "ragepunch03_hited";
		public const string ragepunch04_hit = "ragepunch04_hit";
		public const string ragepunch04_hited = "ragepunch04_hited";
		public const string relax = "relax";
		public const string showtime_goout = "showtime_goout";
		/// <summary>
		/// speedball_left and speedball_right each have 01 and 02 forms. R.GameObject.speedball_01
		/// and speedball_02 are different strings without the direction.
		/// </summary>
		public const string speedball_left_01 = "speedball_left_01";
		public const string speedball_left_02 = "speedball_left_02";
		public const string speedball_right_01 = "speedball_right_01";
		public const string speedball_right_02 = "speedball_right_02";
		public const string t_pose = "t_pose";
		/// <summary>
		/// walk_back, walk_front, walk_left and walk_right each have a _steps variant. walk_front
		/// also has a _normal variant, and walk_welcome stands alone.
		/// </summary>
		public const string walk_back = "walk_back";
		public const string walk_back_steps = "walk_back_steps";
		public const string walk_front = "walk_front";
		public const string walk_front_normal = "walk_front_normal";
		public const string walk_front_steps = "walk_front_steps";
		public const string walk_left = "walk_left";
		public const string walk_left_steps = "walk_left_steps";
		public const string walk_right = "walk_right";
		public const string walk_right_steps = "walk_right_steps";
		public const string walk_welcome = "walk_welcome";
		/// <summary>
		/// weighttraining_01 and weighttraining_02 are the two training clips, numbered with two
		/// digits.
		/// </summary>
		public const string weighttraining_01 = "weighttraining_01";
		public const string weighttraining_02 = "weighttraining_02";
		public const string win = "win";
	}

	/// <summary>
	/// Holds 57 sound names in ordinal text order, so numbers sort as text: fx_number_1,
	/// fx_number_10, fx_number_11, fx_number_12, then fx_number_2. Every entry has a same-named
	/// constant with the same text in R.GameObject, so a change made here has to be mirrored there.
	/// </summary>
	public class Sound
	{
		public const string fx_achivement_pop = "fx_achivement_pop";
		public const string fx_bell_end = "fx_bell_end";
		public const string fx_bell_start = "fx_bell_start";
		public const string fx_blocked_hit = "fx_blocked_hit";
		public const string fx_break = "fx_break";
		public const string fx_breath = "fx_breath";
		public const string fx_btn_fight = "fx_btn_fight";
		public const string fx_bucks = "fx_bucks";
		public const string fx_bullet_time = "fx_bullet_time";
		public const string fx_button = "fx_button";
		public const string fx_change_clothes = "fx_change_clothes";
		public const string fx_cheer = "fx_cheer";
		public const string fx_clinching_time = "fx_clinching_time";
		public const string fx_coins = "fx_coins";
		public const string fx_draw = "fx_draw";
		public const string fx_fight = "fx_fight";
		public const string fx_good = "fx_good";
		public const string fx_knock_down = "fx_knock_down";
		/// <summary>
		/// fx_KO comes after fx_knock_down because "kn" sorts before "KO" when letters are compared
		/// without regard to case.
		/// </summary>
		public const string fx_KO = "fx_KO";
		public const string fx_left = "fx_left";
		public const string fx_left_hook = "fx_left_hook";
		public const string fx_locked = "fx_locked";
		public const string fx_lose = "fx_lose";
		public const string fx_menu_popout = "fx_menu_popout";
		public const string fx_miss = "fx_miss";
		/// <summary>
		/// fx_notgood holds "fx_not good", with the space that the identifier omits, exactly like
		/// its twin in R.GameObject.
		/// </summary>
		public const string fx_notgood = "fx_not good";
		public const string fx_number_1 = "fx_number_1";
		public const string fx_number_10 = "fx_number_10";
		public const string fx_number_11 = "fx_number_11";
		public const string fx_number_12 = "fx_number_12";
		public const string fx_number_2 = "fx_number_2";
		public const string fx_number_3 = "fx_number_3";
		public const string fx_number_4 = "fx_number_4";
		public const string fx_number_5 = "fx_number_5";
		public const string fx_number_6 = "fx_number_6";
		public const string fx_number_7 = "fx_number_7";
		public const string fx_number_8 = "fx_number_8";
		public const string fx_number_9 = "fx_number_9";
		public const string fx_perfect = "fx_perfect";
		public const string fx_punch_hit = "fx_punch_hit";
		public const string fx_punch_hit_2 = "fx_punch_hit_2";
		public const string fx_purchased = "fx_purchased";
		public const string fx_rage_full = "fx_rage_full";
		public const string fx_rage_punch = "fx_rage_punch";
		public const string fx_reflex_bag = "fx_reflex_bag";
		public const string fx_right = "fx_right";
		public const string fx_right_hook = "fx_right_hook";
		public const string fx_round = "fx_round";
		public const string fx_sandbag = "fx_sandbag";
		public const string fx_spectators = "fx_spectators";
		public const string fx_step = "fx_step";
		public const string fx_switch = "fx_switch";
		public const string fx_timesup = "fx_timesup";
		public const string fx_uppercut = "fx_uppercut";
		public const string fx_win = "fx_win";
		public const string fx_winner_claim = "fx_winner_claim";
		/// <summary>
		/// m_startmenu is the only sound name here without the fx_ prefix, which places it after
		/// every fx_ entry in the order.
		/// </summary>
		public const string m_startmenu = "m_startmenu";
	}
}
