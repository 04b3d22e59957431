// A plain stand-in of the app's Android activity, not the activity itself: on a phone it shows the ad
// banner, keeps the star points of the "ThankyouMoney" offerwall, opens the store and unlocks the paint
// and puzzle modes. Those are ad and billing services, so this answers unpaid: no stars, nothing
// unlocked, and an unlock that fails. Only a test's own call may set these fields otherwise.
using System;

public class TelActivity {
	public static bool adShown, mainShown, offerwallOpened;
	public static string storeUrl;
	public static string points;
	public static bool paintUnlocked, puzzleUnlocked;
	public static bool unlockSucceeds;

	public static void setAdVisible() { adShown = true; Console.WriteLine("TelActivity: ad banner shown"); }

	public static void setAdGone() { adShown = false; Console.WriteLine("TelActivity: ad banner hidden"); }

	public static void setMainVisible() { mainShown = true; Console.WriteLine("TelActivity: main view shown"); }

	public static string get_point() { return points; }

	public static void enter_ThankyouMoney() { offerwallOpened = true; Console.WriteLine("TelActivity: offerwall opened"); }

	public static void go_premium(string url) { storeUrl = url; Console.WriteLine("TelActivity: store opened at " + url); }

	public static bool get_prefPaint() { return paintUnlocked; }

	public static bool get_prefPuzzle() { return puzzleUnlocked; }

	public static bool set_prefPaint() { return paintUnlocked = Unlock("paint"); }

	public static bool set_prefPuzzle() { return puzzleUnlocked = Unlock("puzzle"); }

	static bool Unlock(string mode) {
		Console.WriteLine("TelActivity: unlocking " + mode + (unlockSucceeds ? " succeeded" : " failed, unpaid"));
		return unlockSucceeds;
	}
}
