/*
 * Holds the fixed English display text for a boxing game as public static string fields, grouped
 * by nested classes: match stages and results, in-fight cues, loading tips, tutorial prompts, gym
 * training descriptions, attribute bonus labels and daily bonus offers. Every member is static and
 * every constructor is empty, so callers read text straight off the type, such as
 * Res.Str.Tutorials.BLOCK, and never need an instance. The fields are not readonly, so an
 * assignment anywhere replaces that text for every later reader.
 */
namespace Jalrinor.Boxing.Utils
{
    public class Res
    {
        public Res()
        {
        }
        /// <summary>
        /// Str holds every string group; the outer Res class holds nothing else.
        /// </summary>
        public class  Str
        {
            public Str()
            {
            }
            /// <summary>
            /// The trailing space after the colon, also kept in FINAL_RANK and TIME_LEFT, separates
            /// any text appended after it.
            /// </summary>
            public static string  YOUR_RANK    = "Your Rank: ";
            public static string  FINAL_RANK    = "Final Rank: ";
            /// <summary>
            /// Stage names for a tournament bracket, from the qualifying round through the final.
            /// </summary>
            public static string  QUALIFYING_MATCH = "Qualifying";
            public static string  SEMI_FINAL      = "Semi Final";
            public static string  FINAL            = "Final";
            public static string  NEXT             = "Next";
            /// <summary>
            /// Short cue words, separate from the longer tutorial prompts that explain the same
            /// actions.
            /// </summary>
            public class PlayingGuide
            {
                public PlayingGuide()
                {
                }
                public static string  BLOCK    = "Block!";
                public static string DODGE     = "Dodge!"; 
            }
            public static string RESET = "Restart";
            /// <summary>
            /// The eight tips are separate numbered fields, not a collection, so each is reached by
            /// its own name.
            /// </summary>
            public class Tips
            {
                public Tips()
                {
                }
                public static string TIPS_1 = "Play the game everyday to earn free coins!";
                public static string TIPS_2 = "Complete achievements to earn free bucks!";
                public static string TIPS_3 = "Claim achievement rewards in main menu!";
                public static string TIPS_4 = "Powerful boosters are on sale in the shop!";
                public static string TIPS_5 = "Strengthen your fighter in the gym!";
                public static string TIPS_6 = "Unlock more fighters by beating them in the career!";
                public static string TIPS_7 = "Customize your fighter in the profile!";
                public static string TIPS_8 = "Win a championship to earn free bucks!";
            }
            public class Tutorials
            {
                public Tutorials()
                {
                }
                /// <summary>
                /// Joined literals like these are combined once, when the type's static fields are
                /// initialized, and each field holds the single resulting string.
                /// </summary>
                public static string  CONTINUE        = "Touch to" + " continue";
                /// <summary>
                /// The "\n" splits the message into two lines wherever the text is shown.
                /// </summary>
                public static string WELCOME    =   "Welcome to the world of Punch Boxing!\nThis tutorial will help you get started! ";
                public static string LEFT_JAB    =    "Tap left screen to do" + " left jab" + ". Try it twice. ";
                public static string RIGHT_JAB    =   "Tap screen to do" + " jab" + "." + " Try it twice. ";
                public static string LEFT_HOOK    =   "Slide right to do" + " left hook" + ". Try it twice. ";
                public static string RIGHT_HOOK    =  "Slide left to do" + " right hook" + ". Try it twice. ";
                public static string LEFT_UPPERCUT    =  "Slide up on the left screen to do" + " left uppercut" + ". Try it twice. ";
                public static string RIGHT_UPPERCUT    =  "Slide up to do" + " uppercut" + "."+ " Try it twice. ";
 	            public static string BLOCK    =    "Tap and hold left and right" + " screen" + " " + "simultaneously to block.";
                public static string DODGE_LEFT = "Tap" + " left arrow button" + " to dodge left.";
                public static string DODGE_RIGHT = "Tap" + " right arrow button" + " to dodge right.";
                public static string KNOCK_DOWN = "Tap rapidly" + " to get up when knocked down!";
                
                public static string   CLINCH       =  "Tap" + " clinch button" + " to clinch.";
                public static string   CLINCHING    =  "Tap" + " rapidly" + " to win the mini game.";
                
                /// <summary>
                /// Covers both bars in one message, while HP and ST below explain each bar on its
                /// own.
                /// </summary>
                public static string   HP_ST     =    "Red bar is your health, blue bar is your stamina.\nEach punch costs a certain amount of stamina.";
                public static string HP    =      "Red bar is your health, you will be knocked down when the bar is empty.";
                public static string   ST    =    "Blue bar is your stamina, stop punching when the bar is low.";
                public static string   RAGE    =    "Your rage gauge will be replenished when you are hit. ";
                public static string FINAL_WORDS    =  "Keep punching to defeat your opponent." ;

                /// <summary>
                /// Single-word gesture names, kept apart from the full sentences above.
                /// </summary>
                public static string TAP = "Tap";
                public static string SLIDE = "Slide";
                public static string HOLD = "Hold";
                public static string GYM_SANDBAG_TITLE = "Heavy Bag Training";
                /// <summary>
                /// Built from two literals joined with +, so the stored text is one string.
                /// </summary>
                public static string GYM_SANDBAG_DES = "Perform specific punch actions when punch symbols reach the circles." +
                    "Heavy bag training improves your power and stamina.";
                public static string GYM_REFLEXBAG_TITLE = "Reflex Bag Training";
                public static string GYM_REFLEXBAG_DES = "Perform jab punches when punch symbols reach the circles." +
                    "Reflex bag training improves your speed.";
                public static string GYM_SQUAT_TITLE = "Deep Squat Training";
                public static string GYM_SQUAT_DES = "Tap the screen rapidly to do deep squats." +
                    "Deep squat training improves your power and stamina.";
            }
            

            public class Attrs
            {
                public Attrs()
                {
                }
                /// <summary>
                /// Each bonus label ends in " +", so text placed after it reads as the amount
                /// gained.
                /// </summary>
                public static string POWER = "Power +";
                public static string RESISTANCE = "Resistance +";
                public static string SPEED = "Speed +";
                public static string STAMINA = "Stamina +";
                public static string HEALTH = "Health +";
            }
            public static string EQUIP = "Equip";
            /// <summary>
            /// Result labels: decision win, draw and knockout win.
            /// </summary>
            public static string WINNER    =      "Winner By Decision";
            public static string DRAW       =   "Draw!";
            public static string WINNER_KO   =     "Winner By KO";
            public static string REFRESH    =      "Refresh:";
            public class DailyBonus
            {
                public DailyBonus()
                {
                }
                /// <summary>
                /// Both messages describe the same seven-day consecutive-play requirement with
                /// different rewards.
                /// </summary>
                public static string Glove = "Get Pro Gloves for free by playing the game for 7 consecutive days!";
                public static string Coins = "Get 2000+ coins for free by playing the game for 7 consecutive days!";
            }
            /// <summary>
            /// One label per judge, numbered 1 to 3.
            /// </summary>
            public static string JUDGER_1   =    "Judge1";
            public static string JUDGER_2  =     "Judge2";
            public static string JUDGER_3    =   "Judge3";
            public static string TIME_LEFT   =   "Time Left:   ";
        }
       
    }
}
