// Stand-in for the Flurry analytics bridge: each event is written to the console and sent nowhere.
using System;
using System.Runtime.CompilerServices;

public static class FlurryLogger {
	static void Log(string args = "", [CallerMemberName] string name = "") {
		Console.WriteLine("Flurry: " + name + "(" + args + ")");
	}

	public static void Achievement_Complete(int day, string name) { Log(day + ", " + name); }
	public static void Achievement_Open(int count) { Log(count.ToString()); }
	public static void All_Fight(string mode, string uid) { Log(mode + ", " + uid); }
	public static void All_Fight_Failed(string mode, string uid, string resultType) { Log(mode + ", " + uid + ", " + resultType); }
	public static void All_Fight_Win(string mode, string uid, string resultType) { Log(mode + ", " + uid + ", " + resultType); }
	public static void AvgAttrUp(int avg, string source) { Log(avg + ", " + source); }
	public static void MaxAttrUp(int value, string attr, string source) { Log(value + ", " + attr + ", " + source); }
	public static void Bucks_Open(string from) { Log(from); }
	public static void Coins_Open(string from) { Log(from); }
	public static void Energy_Open(string from) { Log(from); }
	public static void Bucks_Out(string type, int count) { Log(type + ", " + count); }
	public static void Coins_Out(string type, int count) { Log(type + ", " + count); }
	public static void Bucks_Consume(int day, int career, int avg, string type, int count) { Log(day + ", " + career + ", " + avg + ", " + type + ", " + count); }
	public static void Coins_Consume(int day, int career, int avg, string type, int count) { Log(day + ", " + career + ", " + avg + ", " + type + ", " + count); }
	public static void First_Bucks_Consume(int day, int career, int avg, string type, int count) { Log(day + ", " + career + ", " + avg + ", " + type + ", " + count); }
	public static void First_Coins_Consume(int day, int career, int avg, string type, int count) { Log(day + ", " + career + ", " + avg + ", " + type + ", " + count); }
	public static void Bucks_Purchased(int day, int career, int avg, string buyType, string dollars) { Log(day + ", " + career + ", " + avg + ", " + buyType + ", " + dollars); }
	public static void Coins_Purchased(int day, int career, int avg, string buyType, string dollars) { Log(day + ", " + career + ", " + avg + ", " + buyType + ", " + dollars); }
	public static void First_Bucks_Purchased(int day, int career, int avg, string buyType, string dollars) { Log(day + ", " + career + ", " + avg + ", " + buyType + ", " + dollars); }
	public static void First_Coins_Purchased(int day, int career, int avg, string buyType, string dollars) { Log(day + ", " + career + ", " + avg + ", " + buyType + ", " + dollars); }
	public static void CoinBucksPurchased(string currency, string dollars) { Log(currency + ", " + dollars); }
	public static void Item_Buy(string currency, string type) { Log(currency + ", " + type); }
	public static void Career_Enter() { Log(); }
	public static void Career_Fight(int career) { Log(career.ToString()); }
	public static void Career_Fight_First(int career) { Log(career.ToString()); }
	public static void Career_Fight_Failed(int career) { Log(career.ToString()); }
	public static void Career_Win_First(int career) { Log(career.ToString()); }
	public static void DailyBonus_Open(int day) { Log(day.ToString()); }
	public static void Gym_Enter() { Log(); }
	public static void GymGame_Play(string game) { Log(game); }
	public static void GymGame_Complete(string game, string gain) { Log(game + ", " + gain); }
	public static void GymPaid(string training, string currency, int newAttr) { Log(training + ", " + currency + ", " + newAttr); }
	public static void LimitedOffer_Open(int timeLeft, string from) { Log(timeLeft + ", " + from); }
	public static void LimitedOffer_Purchased(int career, int avg, int timeLeft) { Log(career + ", " + avg + ", " + timeLeft); }
	public static void MainMenu_Displayed_First() { Log(); }
	public static void MainMenu_Play_First() { Log(); }
	public static void Notification(string state) { Log(state); }
	public static void Profile_Enter() { Log(); }
	public static void Profile_Sub_Display(string name) { Log(name); }
	public static void QuickFight_Enter() { Log(); }
	public static void Shop_Open(string from) { Log(from); }
	public static void Tutorial_start(int step) { Log(step.ToString()); }
	public static void Tutorial_Complete(int step) { Log(step.ToString()); }
}
