using System;
using System.IO;
using Prime31;
using Xunit;

/// <summary>
/// Issue 11: a paid coin pack, with billing set to paid by this test's own call, so the host runs in this process;
/// the only test that does.
/// </summary>
public class StorePaidTests
{
	[Fact]
	public void APaidCoinPackCreditsItsCoinsWhichBuyARematchPack()
	{
		string data = MatchTests.NewPlayer();
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", data);
		Environment.SetEnvironmentVariable("RANDOM_SEED", "1");
		IAP.answerPaid = true;
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			GameHost host = new GameHost();
			host.Start();
			// Rematch pack 1 is 100 coins for 1 rematch.
			foreach (string line in "wait 1\ntap IntroScript.playBtnFunction\nwait 1\ntap ShopButtonUIHandler.loadCoinScreenInShop\nwait 0.5\ntap CoinScreenUIScript.buyCoinPack1\ntap StoreUIScript.loadScreen RematchScreen\ntap RematchScreenUIScript.rematchGetBtn[0]\nshow".Split('\n'))
			{
				host.Do(line);
			}
		}
		finally
		{
			Console.SetOut(console);
			IAP.answerPaid = false;
		}
		string log = output.ToString();
		Assert.Contains("gullycoinpack1: 500 coins", log);
		Assert.Equal(400, StoreConstants.coinBalance);
		// A new player starts with 10 rematches.
		Assert.Contains("StoreObject/RematchScreen/Balance/rematchText: 11", log);
	}
}
