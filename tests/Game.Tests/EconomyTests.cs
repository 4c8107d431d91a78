/*
 * Runs the coin economy and saved settings in-process against the game's static tables. An upgrade
 * must spend its price and start a cooldown. A chosen car id must survive a reload that is forced
 * by resetting private static fields. A car's saved state must reload under a day-first date
 * culture. The shop query must return null when no diamond offer exists.
 */
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Xunit;

// The economy's rules, run through the game's own classes.
public class EconomyTests : GameTest
{
	[Fact]
	public void UpgradingWithCoinsTakesThePriceAndStartsTheCooldown()
	{
		GameSettings.CountCoin = 1000;
		PainCarInfo car = PainCarInfoData.Infos[0];
		int price = car.UpgradeCurrency;
		Assert.False(car.IsUpgradeColddowning());

		car.UpgradeCar(null, null);

		Assert.Equal(1000 - price, GameSettings.CountCoin);
		Assert.Equal((1000 - price).ToString(), PlayerPrefs.GetString("count_coin"));
		Assert.True(car.IsUpgradeColddowning());
	}

	[Fact]
	public void TheChosenCarIdIsReadBackAfterARestart()
	{
		GameSettings.MainCarId = 3;
		// Clearing the cached id and the loaded flag makes LoadData run again, so the asserted 3
		// can only come from what it reads back out of PlayerPrefs.
		typeof(GameSettings).GetField("m_iMainCarId", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		typeof(GameSettings).GetField("isLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		GameSettings.LoadData();
		Assert.Equal(3, GameSettings.MainCarId);
	}

	[Fact]
	public void TheCarTableLoadsUnderADayFirstLocale()
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("en-GB");
		try
		{
			// Each car of the static table loads its saved state so at start; here one car loads again.
			PainCarInfo car = PainCarInfoData.Infos[0];
			typeof(PainCarInfo).GetMethod("InitData", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(car, null);
			Assert.False(car.IsUpgradeColddowning());
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void NoDiamondOfferIsSuitedWhenTheShopSellsNone()
	{
		Assert.Null(ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.diamond.ToString(), 5));
		Assert.Equal(5, ShopInfoModel.GetSuitedShopInfo(ShopInfo.TypeEnum.coin.ToString(), int.MaxValue).key);
	}
}
