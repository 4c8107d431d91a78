/*
 * Drives the built player through scripted runs and checks three things: its printed screens, its
 * analytics and billing lines, and the preferences it saves. Each run starts with Begin, which
 * waits, presses the main menu's begin button and then works in the garage view. A script is
 * newline-separated commands such as wait, click, screen, back and quit. Extra arguments seed
 * preferences as tab-separated lines of type, key and value. Tests that need a second visit feed
 * the first run's preference file back in, sometimes edited, so state carries over between runs.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The garage's jobs, driven through the player as a person goes: Welcome → … → MainScene → begin.
public class GarageTests
{
	/// <summary>
	/// Car and Store are hierarchy path prefixes of the garage car view and the store view; clicks
	/// and screen lines name objects by full path.
	/// </summary>
	const string Begin = "wait 3\nclick UIRoot/Panel/BtnBegin\nwait 1\n", Car = "ViewCar(Clone)/", Store = "UI/ViewNewStore(Clone)/";

	// A saved sign-in date: days before today.
	static string SignedIn(int daysAgo)
	{
		// The date is formatted with the invariant culture, so it reads back the same on any
		// machine. SignedIn(0) means signed in today, so the sign-in window stays shut.
		// SignedIn(1) means yesterday, so the window opens.
		return "s\tsignin_date_time\t" + DateTime.Now.Date.AddDays(-daysAgo).ToString(CultureInfo.InvariantCulture);
	}

	[Fact]
	public void NextAndPreviousSwitchTheCarAndSaveTheChoice()
	{
		var run = PlayerRun.Run(Begin + "click " + Car + "BtnNext\nwait 0.5\nscreen\nclick " + Car + "BtnPrev\nclick " + Car + "BtnPrev\nwait 0.5\nscreen\nquit\n", SignedIn(0));
		// Splitting on the scene marker puts the first screen dump at index 1 and the second at
		// index 2; index 0 holds the output before the first dump.
		string[] screens = run.Output.Split("--- CommonScene");
		Assert.Contains("Speed/LblValue: 145\n", screens[1]);
		Assert.Contains("Stability/LblValue: 5\n", screens[1]);
		Assert.Contains("LblUnlockTip:", screens[1]);
		Assert.Contains("LblGarage: 车库 2-1", screens[1]);
		Assert.Contains("Speed/LblValue: 250\n", screens[2]);
		Assert.Contains("BtnOperation/LblBuyPrice: 30\n", screens[2]);
		// After one Next and two Prev the saved choice is car 8.
		Assert.Equal("8", run.Prefs["LastSelectCar"]);
	}

	[Fact]
	public void UpgradingTakesCoinsAndRaisesTheLevelAfterTheCooldown()
	{
		var run = PlayerRun.Run(Begin + "click " + Car + "BtnOperation\nwait 0.5\nscreen\nquit\n", SignedIn(0), "s\tcount_coin\t150");
		Assert.Contains("umeng: buy T_CAR_AE86_LEVEL_1 1 100\n", run.Output);
		Assert.Contains("Cooldown/Tip/LblTitle: 升级中", run.Output);
		// 150 coins minus the 100 in the buy line leaves 50.
		Assert.Equal("50", run.Prefs["count_coin"]);
		// The cooldown ended a minute ago: the next visit shows level 2; its 200-coin upgrade is short of coins.
		string[] prefs = File.ReadAllLines(run.PrefsFile).Select(l => l.StartsWith("s\tUpgradeCdAE86") ? "s\tUpgradeCdAE86\t" + DateTime.Now.AddMinutes(-1).ToString(CultureInfo.InvariantCulture) : l).ToArray();
		run = PlayerRun.Run(Begin + "screen\nclick " + Car + "BtnOperation\nwait 0.5\nscreen\nquit\n", prefs);
		Assert.Contains("LblLevel: 2\n", run.Output);
		// The saved level is zero-based: shown level 2 is stored as 1.
		Assert.Equal("1", run.Prefs["CurrentLevelAE86"]);
		Assert.Contains("umeng: onEvent Lack T_CAR_AE86_LEVEL_2\n", run.Output);
		Assert.Contains("DialogCommon(Clone)/Dialog/LblText: 金币不足", run.Output);
		// The refused upgrade leaves the 50 coins from the first run untouched.
		Assert.Equal("50", run.Prefs["count_coin"]);
	}

	[Fact]
	public void LaunchStaysOpenWhileAnUpgradeCoolsDown()
	{
		var run = PlayerRun.Run(Begin + "click " + Car + "BtnOperation\nwait 0.5\nclick " + Car + "BtnLaunch\nwait 1\nscreen\nquit\n", SignedIn(0), "s\tcount_coin\t150");
		Assert.Contains("button ViewChapter(Clone)/ChapterPanel/Grid/ItemChapter(Clone)[0]\n", run.Output);
	}

	[Fact]
	public void BuyingALockedCarUnpaidLeavesItLocked()
	{
		// LastSelectCar 5 opens the garage on a locked car, so BtnOperation starts a paid
		// purchase. The billing answer is fail#401 unless a test asks for a paid one. The price
		// label and the missing lock preference show that nothing changed.
		var run = PlayerRun.Run(Begin + "click " + Car + "BtnOperation\nwait 0.5\nscreen\nquit\n", SignedIn(0), "i\tLastSelectCar\t5");
		Assert.Contains("umeng: onEvent Pay Goods_08_Start_01\npay: payUnity", run.Output);
		Assert.Contains("fail#401\numeng: onEvent MMPayFail Goods_08_0401_01\numeng: onEvent Pay Goods_08_Failed10_01\n", run.Output);
		// No loading dialog may stay up after the failed answer.
		Assert.DoesNotContain("DialogLoading", run.Output);
		Assert.Contains("BtnOperation/LblBuyPrice: 25\n", run.Output);
		Assert.False(run.Prefs.ContainsKey("LockStateSLS"));
	}

	[Fact]
	public void TheCoinStoreSellsPacksThroughTheBillingChannelAndGoesBack()
	{
		var run = PlayerRun.Run(Begin + "click " + Car + "TitleBar/BtnStore\nwait 0.5\nscreen\nclick " + Store + "Goods/ItemNewStoreGoods(Clone)[2]\nwait 0.5\nclick " + Store + "BtnBack\nwait 0.5\nscreen\nquit\n", SignedIn(0));
		string[] screens = run.Output.Split("--- CommonScene");
		Assert.Contains("umeng: onEvent Store Show\n", run.Output);
		// The store lists at least six goods; item [5] is the sixth.
		Assert.Contains(Store + "Goods/ItemNewStoreGoods(Clone)[5]\n", screens[1]);
		Assert.Contains("umeng: onEvent Pay Goods_02_Start_01\npay: payUnity", run.Output);
		Assert.Contains("umeng: onEvent Pay Goods_02_Failed10_01\n", run.Output);
		Assert.DoesNotContain("ViewNewStore", screens[2]);
		// The failed pack purchase grants nothing: the title bar shows 0 coins and count_coin is
		// never written.
		Assert.Contains(Car + "TitleBar/LblCoin: 0\n", screens[2]);
		Assert.False(run.Prefs.ContainsKey("count_coin"));
	}

	[Fact]
	public void TheFirstVisitOfADayOpensTheSignInOnce()
	{
		// Signed in yesterday with 4 days counted and no streak, this visit is the fifth sign-in
		// (CheckIn 5). It pays the 6000 coins of grid item [1], and the streak becomes 1.
		var run = PlayerRun.Run(Begin + "screen\nclick UI/ViewSignIn(Clone)/BtnSignIn\nwait 1\nscreen\nquit\n", SignedIn(1), "i\tcount_signin\t4", "i\tcount_signin_continue\t0");
		Assert.Contains("Grid/ItemSignIn(Clone)[1]/LblValue: 金币×6000", run.Output);
		Assert.Contains("umeng: bonus T_ITEM_COIN 6000 1 1\numeng: onEvent CheckIn 5\n", run.Output);
		Assert.Contains("ItemToast(Clone)/LblText: 签到成功，获得金币×6000", run.Output);
		Assert.Equal("6000", run.Prefs["count_coin"]);
		Assert.Equal("1", run.Prefs["count_signin_continue"]);
		Assert.Equal("5", run.Prefs["count_signin"]);
		// The stored date must equal today's, formatted the same way as SignedIn.
		Assert.Equal(SignedIn(0), "s\tsignin_date_time\t" + run.Prefs["signin_date_time"]);
		// The same day it does not open by itself, and opened from the title bar it pays nothing more.
		run = PlayerRun.Run(Begin + "screen\nclick " + Car + "TitleBar/BtnSignIn\nwait 0.5\nclick UI/ViewSignIn(Clone)/BtnBackToHome\nwait 1\nquit\n", File.ReadAllLines(run.PrefsFile));
		// Index 1 of the split is the first screen dump, taken before the title bar button is
		// pressed.
		Assert.DoesNotContain("ViewSignIn", run.Output.Split("---")[1]);
		Assert.DoesNotContain("umeng: bonus", run.Output);
		Assert.Equal("6000", run.Prefs["count_coin"]);
		Assert.Equal("5", run.Prefs["count_signin"]);
	}

	[Fact]
	public void LaunchOpensTheChaptersAndBackReturnsToTheMainMenu()
	{
		var run = PlayerRun.Run(Begin + "click " + Car + "BtnLaunch\nwait 1\nscreen\nback\nwait 0.5\nclick " + Car + "TitleBar/BtnBack\nwait 0.5\nquit\n", SignedIn(0));
		Assert.Contains("button ViewChapter(Clone)/ChapterPanel/Grid/ItemChapter(Clone)[0]\n", run.Output);
		// back closes the chapter view, the title bar's back reaches MainScene, and quit is the
		// last line printed.
		Assert.EndsWith("---\nscene: MainScene\nquit\n", run.Output);
	}
}

// The paid side of buying a car, which only a test may make happen.
public class GaragePaymentTests : GameTest
{
	[Fact]
	public void APaidCarPurchaseUnlocksTheCarAndSavesIt()
	{
		new GameObject("PanelRoot").tag = "PanelRoot";
		PainCarInfo sls = PainCarInfoData.Infos[5];
		// Makes the next billing answer a paid one, so BuyCar takes its success path.
		com.omp.common.PayManager.AnswerPaidOnce();
		sls.BuyCar(null, null);
		Host.Step();
		bool locked = sls.IsLocked;
		// The lock state is read first. Then the static table's car is locked again, so other
		// tests in the same process still see it locked.
		typeof(PainCarInfo).GetField("mLocked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(sls, true);
		Assert.False(locked);
		Assert.Equal(0, PlayerPrefs.GetInt("LockStateSLS"));
		Assert.True(GameObject.FindGameObjectWithTag("DialogLoading") == null);
		Assert.Contains(com.om.umeng.UMeng.calls, c => c.StartsWith("onEvent CarUnlock"));
	}

	[Fact]
	public void SigningInAfterAMissedDayRestartsTheCycleAndTheStreak()
	{
		new GameObject("PanelRoot").tag = "PanelRoot";
		// A last sign-in two days ago means yesterday was missed. With streak 4 and count 9, this
		// sign-in pays 4000 coins, and both counters restart: the streak to 0 and the count to 1.
		GameSettings.DateTimeOfSignIn = DateTime.Now.Date.AddDays(-2).ToString();
		GameSettings.CountOfSignInContinue = 4;
		GameSettings.CountOfSignIn = 9;
		int coins = GameSettings.CountCoin;
		SignInController.ShowSignIn(new GameObject().AddComponent<BaseController>(), null);
		GameObject.FindObjectsOfType<SignInController>()[0].SignIn(null);
		Assert.Equal(coins + 4000, GameSettings.CountCoin);
		Assert.Equal(0, PlayerPrefs.GetInt("count_signin_continue"));
		Assert.Equal(1, PlayerPrefs.GetInt("count_signin"));
	}
}
