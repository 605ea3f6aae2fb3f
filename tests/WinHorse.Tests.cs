using System.Linq;
using Xunit;

// Win Horse, from UserInfo's group champion button: the schedule (W01) and registering a horse (W02).
public class WinHorseTests
{
	// A new user opens the rules (a web view), then tries the two open tournaments (Mile Cup 1600 m, Sprint Express 1200 m) with the starter horse.
	const string TryBoth = "|tap 700 205|wait 2|tap 911 106|wait 0.5|tap 785 115|wait 1|tap 400 105|wait 1|look|tap 600 514|wait 1.5|look|tap 740 515|wait 1"
		+ "|tap 910 40|wait 1|tap 785 161|wait 1|tap 400 105|wait 1|look|tap 600 514|wait 1.5|look";

	[Fact]
	public void AHorseOfTheRightDistanceRegistersForTheFee()
	{
		// The starter horse's distance is the server's draw: about one in three fits an open tournament, so users start
		// in batches of four until one fits.
		GameHost.EnsureServer();
		string[] lLooks = null;
		for (int lBatch = 0; lBatch < 3 && lLooks == null; lBatch++)
			lLooks = Enumerable.Range(0, 4).AsParallel().Select(i => UserInfoTests.Looks(GameHost.Play(GameHost.NewDataDir(), (UserInfoTests.Start + TryBoth).Split('|'))))
				.FirstOrDefault(l => l[2].Contains("Register Horse  (") || l[4].Contains("Register Horse  ("));
		Assert.NotNull(lLooks);
		int lAt = lLooks[2].Contains("Register Horse  (") ? 1 : 3;
		Assert.Contains("Confirm register ?", lLooks[lAt]);
		Assert.Contains("label \"1800\" 865 531", lLooks[lAt + 1]);         // 2000 less the 200 fee
		Assert.Contains("EtceteraAndroid.showWebView http://127.0.0.1/ihorse/info.php?mod=rule&rule=1", lLooks[lLooks.Length - 1]);
		if (lAt == 1) Assert.Contains("Horse have registered Horse International Races", lLooks[3]);   // one horse a tournament
		else Assert.Contains("Horse's distance not match", lLooks[1]);
	}

	[Fact]
	public void RegisteringWithoutTheFeeShowsNoCredit()
	{
		TxtF.Init_EnglishText();
		var lWin = new WinHorseF();
		HorseInfoF.gSaveUserKey = "none"; MsgBoxF.gMessageMode = 0;
		WinHorseF.gSelectWinHorse = 1; WinHorseF.gWHRegisterName = new[] { "", "" };
		lWin.WinHorseRegister();
		Assert.Equal(TxtF.MSG_NoCredit, MsgBoxF.gMessage[1]);
		Assert.True(WinHorseF.gRegisterError);
	}
}
