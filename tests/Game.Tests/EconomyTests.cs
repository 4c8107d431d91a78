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
}
