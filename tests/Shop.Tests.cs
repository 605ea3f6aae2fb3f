using Xunit;

// The Shop's packs: P01 → the billing plug-in → New_ResultLogger → PurchaseFinished, then P02 and U02 when paid.
[CollectionDefinition("InProcessGame", DisableParallelization = true)]
public class InProcessGame { }

public class ShopTests
{
	[Fact]
	public void APackBoughtWithoutPaymentIsRefused()
	{
		string lOut = GameHost.Play(GameHost.NewDataDir(), BuyHorseTests.Then("tap 911 106", "wait 2", "tap 751 514", "wait 1", "tap 218 150", "wait 2", "look",
			"tap 751 514", "wait 0.5", "tap 911 40", "wait 1"));
		Assert.Contains("GoogleIAB.purchaseProduct ihrhorse_399_creditsx2", lOut);   // the first purchase doubles
		Assert.Contains("System Busy. please try again", lOut);                       // TxtF.MSG_BuyError
		Assert.Contains("label \"2000\" 865 531 83 26", lOut);                       // credits stay as they were
		Assert.Matches("scene Shop[\\s\\S]*scene HorseInfo", lOut);                   // back to where it came from
	}
}

// The paid path runs the client in this process against the server stand-in, apart from other tests that touch the game's statics.
[Collection("InProcessGame")]
public class ShopPaidTests
{
	[Fact]
	public void APaidPackIsConfirmedAndDelivered()
	{
		GameServerTests.NewDevice();
		new UnityEngine.GameObject("AudioChannel");                             // the scene's, for the coin sound on delivery
		SoundF.Prepare_AudioChannel(1);
		GameServerTests.Request("U01", DataProcF.UserLogin);
		GoogleIAB.AnswerPaidForTest(true);
		try
		{
			BuyProcessF.BuyItemPrepare(1);
			GameServerTests.Request("P01", DataProcF.BuyItemPrepare);
			Assert.Equal(5, New_ResultLogger.gInAppStatus);
			BuyProcessF.PurchaseFinished();
			Assert.Equal(InAppF.gBuyRndNo, InAppF.gBuyPayload);
			BuyProcessF.ConfirmPayment();
			GameServerTests.Request("P02", DataProcF.BuyItemConfirm);
			Assert.Equal(InAppStatus.Finish_Payment, InAppF.gBuyStatus);
			GameServerTests.Request("U02", DataProcF.RefreshUser);
			Assert.Equal(2000 + 125 * 2, HorseInfoF.gCredits);
			Assert.Equal(TxtF.MSG_BuySuccess, MsgBoxF.gMessage[1]);
			GameServerTests.Request("P02", DataProcF.BuyItemConfirm);          // the same order again: refused, nothing more
			GameServerTests.Request("U02", DataProcF.RefreshUser);
			Assert.Equal(2000 + 125 * 2, HorseInfoF.gCredits);
		}
		finally { GoogleIAB.AnswerPaidForTest(false); }
	}
}
