using Xunit;

// BuyHorse, reached from HorseInfo's purchase button: buying a random horse (B01) and a key code turned into a horse (B03, B02).
public class BuyHorseTests
{
	// A new user's start (welcome, country), then lMore.
	public static string[] Then(params string[] lMore) { var l = new System.Collections.Generic.List<string>(GameHost.gNewUser); l.AddRange(lMore); return l.ToArray(); }

	[Fact]
	public void BuyingAHorseKeepsItOrDropsIt()
	{
		string lData = GameHost.NewDataDir();
		// A new user has no coin until the next login: the code's message, then the Shop, whose back returns to BuyHorse.
		string lFirst = GameHost.Play(lData, Then("tap 794 419", "wait 1", "tap 595 506", "wait 1", "look", "tap 751 514", "wait 2", "tap 751 514", "wait 0.5", "tap 911 40", "wait 1"));
		Assert.Contains("You need Diamond to buy horse", lFirst);
		Assert.Matches("scene Shop[\\s\\S]*scene BuyHorse", lFirst);
		// The known user logs in with the server's 3 coin: buy and keep (2 horses, 2 coin), buy and give up (2 horses, 1 coin).
		string lSecond = GameHost.Play(lData, "wait 4", "tap 794 419", "wait 1", "tap 595 506", "wait 2", "look", "tap 488 506", "wait 1",
			"tap 595 506", "wait 2", "tap 707 506", "wait 0.5", "tap 600 514", "wait 1", "tap 911 40", "wait 1.5", "look");
		Assert.Contains("label \"Stable\" 408 478", lSecond);                    // the new horse, with keep / give up
		Assert.Contains("label \"2\" 553 2 29 26", lSecond);                     // back on HorseInfo: two horses
		Assert.Contains("label \"1\" 865 460 83 26", lSecond);                   // one coin left
		string lThird = GameHost.Play(lData, "wait 3", "look");
		Assert.Contains("label \"2\" 553 2 29 26", lThird);                      // saved
	}
}

// A class of its own, so that its player run goes alongside the one above.
public class KeyCodeTests
{
	[Fact]
	public void AKeyCodeBecomesAGiftHorseThenJoinsTheStable()
	{
		string lOut = GameHost.Play(GameHost.NewDataDir(), BuyHorseTests.Then("tap 794 419", "wait 1", "tap 911 172", "wait 2", "tap 911 172", "wait 0.5",
			"type nosuch1", "tap 699 287", "wait 2", "look", "tap 751 514", "wait 0.5", "tap 695 198", "type welcome1", "tap 699 287", "wait 2",
			"tap 804 91", "wait 0.5", "look", "tap 220 529", "wait 0.5", "tap 600 514", "wait 2", "tap 488 506", "wait 0.5", "look"));
		Assert.Contains("Horse card no. not found", lOut);
		Assert.Contains("label \"1\" 21 92 111 37", lOut);                       // the gift list's first row
		Assert.Contains("label \"2\" 861 376 93 35", lOut);                      // the gift horse in the stable: two horses
	}
}

// The buy button's stable-space check, as BuyHorse's MouseUp takes a tap (a full stable is out of a short player run's reach).
[Collection("InProcessGame")]
public class BuyHorseCheckTests
{
	static BuyHorseF TapBuy(int lHorses)
	{
		var lScreen = new BuyHorseF();
		lScreen.Init_Button();
		HorseInfoF.gCoin = 3; HorseInfoF.gUserNoofHorse = lHorses;
		BuyHorseF.gBuyHorseScreen = 0; BuyHorseF.gBuyHorseStatus = 0; MsgBoxF.gMessageMode = 0; MsgBoxF.gMessage[1] = string.Empty; PubF.gButUpLastStr = string.Empty;
		UnityEngine.Input.BeginFrame(false, true);
		UnityEngine.Event.current.mousePosition = new UnityEngine.Vector2(595, 506);
		lScreen.MouseUp();
		return lScreen;
	}

	[Fact]
	public void AFullStableGetsTheCodesMessageAndNoPurchase()
	{
		HorseInfoF.ChangeLang();
		new UnityEngine.GameObject("AudioChannel");
		SoundF.Prepare_AudioChannel(1);
		Assert.Equal(0f, TapBuy(50).lBUPBuyHorse);                              // no B01
		Assert.Equal(TxtF.MSG_NoSpace, MsgBoxF.gMessage[1]);
		Assert.NotEqual(0f, TapBuy(49).lBUPBuyHorse);                           // one place left: B01 goes
		Assert.Equal(string.Empty, MsgBoxF.gMessage[1]);
	}
}
