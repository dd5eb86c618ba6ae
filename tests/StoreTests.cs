/*
 * Checks the store by running scripts that open it from the menu or the pause screen, tap its
 * tabs, items and buy buttons, and then read the show outputs and the coinBalance pref. Coins come
 * from the increaseCoins button or from a pref set before the run. When nothing credits coins,
 * coinBalance stays unset.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Issue 11: the store over the menu and the pause screen: its tabs, bats and balls bought and equipped with coins,
/// coin packs, free coins and rematch packs.
/// </summary>
public class StoreTests
{
	[Fact]
	public void TheStoreOpensOnTheAskedTabSwitchesTabsAndClosesWithTheBackKey()
	{
		// The five shows are, in order: the bat tab the shop opens on, the ball tab, the store
		// closed by the back key, the coin tab opened directly, and the store closed by
		// destroyShop.
		string[] shows = Play.Shows(Play.Run(MatchTests.NewPlayer(), Play.ToMenu + "tap ShopButtonUIHandler.loadShop\nwait 0.5\nshow\ntap StoreUIScript.loadScreen BallScreen\nshow\nkey Escape\nwait 0.5\nshow\ntap ShopButtonUIHandler.loadCoinScreenInShop\nwait 0.5\nshow\ntap StoreUIScript.destroyShop\nshow"));
		Assert.Contains("StoreObject/BatScreen/Bat1/Equipped: EQUIPPED", shows[0]);
		Assert.Contains("StoreObject/BallScreen/ballDynamicPrices0: 300", shows[1]);
		Assert.DoesNotContain("BatScreen", shows[1]);
		Assert.DoesNotContain("StoreObject", shows[2]);
		Assert.Contains("StoreObject/CoinScreen/coinValueText1: 500", shows[3]);
		Assert.DoesNotContain("StoreObject", shows[4]);
	}

	[Fact]
	public void AnItemCostsItsPriceInCoinsAndIsEquippedOnceBought()
	{
		string data = MatchTests.NewPlayer();
		// Eight taps give the 800 coins, 100 a tap. Buying bat 2 and ball 2 then leaves 800 - 500
		// - 300 = 0.
		string coins = string.Concat(Enumerable.Repeat("tap SelectModeUIHandler.increaseCoins\n", 8));
		// The first buy comes before any coins are added, so it opens the no-coin popup.
		string[] shows = Play.Shows(Play.Run(data, Play.ToMenu + "tap ShopButtonUIHandler.loadShop\nwait 0.5\ntap BatScreenUIScript.getItemHandler 2\ntap BatPopupScript.buyButtonHandler\nshow\n"
			+ coins + "tap BatPopupScript.buyButtonHandler\nshow\ntap StoreUIScript.loadScreen BallScreen\ntap BallScreenUIScript.getItemHandler 2\ntap BallPopupScript.buyButtonHandler\nshow"));
		// With no coins: the no-coin popup, and bat 2 still to get.
		Assert.Contains("StoreObject/NoCoinPopup: NOT ENOUGH COINS", shows[0]);
		Assert.Contains("StoreObject/BatScreen/Bat2/Get: GET", shows[0]);
		Assert.Contains("StoreObject/BatScreen/Popups/BatPopup1/batPrice: 500", shows[0]);
		// 800 coins buy bat 2 (500) and ball 2 (300), each equipped in place of the first.
		Assert.Contains("StoreObject/BatScreen/Bat2/Equipped: EQUIPPED", shows[1]);
		Assert.Contains("StoreObject/BatScreen/Bat1/Equip: EQUIP", shows[1]);
		Assert.Contains("StoreObject/BallScreen/Ball2/Equipped: EQUIPPED", shows[2]);
		Assert.Contains("StoreObject/BallScreen/Ball1/Equip: EQUIP", shows[2]);
		Assert.Equal("0", Play.Pref(data, "coinBalance"));
	}

	[Fact]
	public void FromThePauseScreenTheStoreSellsRematchPacksForCoinsAndTheBatEquippedThereHitsOnResume()
	{
		// A player with no rematches left and 150 coins, who owns bat 2: pack 1 (1 rematch) costs 100 coins.
		string data = MatchTests.NewPlayer();
		Play.SetPref(data, "First Time Play", 1);
		Play.SetPref(data, "Bat1Status", 2);
		Play.SetPref(data, "Bat2Status", 1);
		Play.SetPref(data, "coinBalance", 150);
		// The first get buys pack 1, leaving 150 - 100 = 50 coins and one rematch. The second get
		// finds 50 short of 100 and opens the no-coin popup. Bat 2 is then equipped, the shop
		// closed and PauseGame tapped again before the swipe whose hit sound is checked.
		string log = Play.Run(data, MatchTests.ToArcadeMatch + "wait 1\ntap PauseScreenScript.PauseGame\ntap PauseScreenScript.rematchButtonHandler\nwait 0.5\nshow\n"
			+ "tap RematchScreenUIScript.rematchGetBtn[0]\nshow\ntap RematchScreenUIScript.rematchGetBtn[0]\nshow\n"
			+ "tap StoreUIScript.loadScreen BatScreen\ntap BatScreenUIScript.equipHandler 2\ntap StoreUIScript.destroyShop\ntap PauseScreenScript.PauseGame\nwait 12\nswipe up\nwait 2");
		string[] shows = Play.Shows(log);
		Assert.Contains("StoreObject/RematchScreen/Balance/rematchText: 0", shows[0]);
		Assert.Contains("StoreObject/RematchScreen/Balance/rematchText: 1", shows[1]);
		Assert.DoesNotContain("NOT ENOUGH COINS", shows[1]);
		Assert.Contains("StoreObject/NoCoinPopup: NOT ENOUGH COINS", shows[2]);
		Assert.Contains("StoreObject/RematchScreen/Balance/rematchText: 1", shows[2]);
		Assert.Equal("50", Play.Pref(data, "coinBalance"));
		Assert.Contains("Sound: batHitSounds1", log);
		// Equipping from the pause screen's store moves bat 2's status from 1 to 2.
		Assert.Equal("2", Play.Pref(data, "Bat2Status"));
	}

	[Fact]
	public void AnUnpaidCoinPackCreditsNothing()
	{
		string data = MatchTests.NewPlayer();
		string log = Play.Run(data, Play.ToMenu + "tap ShopButtonUIHandler.loadCoinScreenInShop\nwait 0.5\nshow\ntap CoinScreenUIScript.buyCoinPack1\nwait 0.5");
		// No prices come from billing, so the defaults show.
		Assert.Contains("StoreObject/CoinScreen/coinAmountText1: 10", Play.Shows(log)[0]);
		Assert.Contains("gullycoinpack1 not paid", log);
		// The unpaid pack is logged as not paid, and coinBalance stays unset.
		Assert.Null(Play.Pref(data, "coinBalance"));
	}

	[Fact]
	public void FreeCoinsComeAgainOnlyOnceFourHoursHavePassed()
	{
		string data = MatchTests.NewPlayer();
		string toCoins = Play.ToMenu + "tap ShopButtonUIHandler.loadCoinScreenInShop\nwait 0.5\n";
		string log = Play.Run(data, toCoins + "tap CoinScreenUIScript.buyFreeCoins\nwait 0.5\nshow\ntap StoreUIScript.destroyShop\ntap ShopButtonUIHandler.loadCoinScreenInShop\nwait 0.5\nshow");
		Assert.Equal("50", Play.Pref(data, "coinBalance"));
		// 14400 s is four hours, 4 × 3600.
		Assert.Contains("Notification 1 in 14400 s", log);
		foreach (string shown in Play.Shows(log))
		{
			// Both shows after the claim count down from under four hours, and neither offers the
			// get button.
			Assert.Matches("StoreObject/CoinScreen/TimeKeeper/hour: 0[0-3]:", shown);
			Assert.DoesNotContain("GetButton1", shown);
		}
		// Claimed a minute before the last hour ended, close to four hours are left, past midnight too.
		Play.SetPref(data, "CurrentHour", (DateTime.Now.Hour + 23) % 24);
		Play.SetPref(data, "CurrentMinute", 59);
		string left = Play.Shows(Play.Run(data, toCoins + "show"))[0];
		// Hours × 60 + minutes must lie between 170 and 239. A claim 1 to 60 minutes back leaves
		// 180 to 239.
		Assert.InRange(int.Parse(Regex.Match(left, "TimeKeeper/hour: (\\d+)").Groups[1].Value) * 60 + int.Parse(Regex.Match(left, "TimeKeeper/minute: (\\d+)").Groups[1].Value), 170, 239);
		// Five hours back is past the four-hour wait, so the get button returns and the timer is
		// gone.
		Play.SetPref(data, "CurrentHour", DateTime.Now.Hour - 5);
		string again = Play.Shows(Play.Run(data, toCoins + "show"))[0];
		Assert.Contains("StoreObject/CoinScreen/GetButton1: GET", again);
		Assert.DoesNotContain("TimeKeeper", again);
	}
}
