using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

// Win Horse, from UserInfo's group champion button: the schedule (W01), registering a horse (W02), its races (W03,
// the race, W04) and the semi-final groups (W05/W06), on a fresh game server whose game time the test moves on.
public class WinHorseTests
{
	const string ToWinHorse = "wait 3|tap 910 40|wait 2|tap 740 515|wait 0.5|tap 700 205|wait 2";
	static readonly string[] gRows = { "tap 785 115", "tap 785 161" };   // Mile Cup (1600 m), Sprint Express (1200 m)

	static string[] Play(string lDir, string lScript) { return UserInfoTests.Looks(GameHost.Play(lDir, lScript.Split('|'))); }

	[Fact]
	public async Task AHorseRegistersRacesItsHeatAndFindsItsSemiFinalGroups()
	{
		GameHost.StartServer("");
		try
		{
			// The starter horse's distance is the server's draw: new users start in fours until two fit a tournament.
			var lFits = new List<(string Dir, int Row)>();
			for (int lBatch = 0; lBatch < 6 && lFits.Count < 2; lBatch++)
				lFits.AddRange(Enumerable.Range(0, 4).AsParallel().Select(i =>
				{
					string lDir = GameHost.NewDataDir();
					string lDistance = Regex.Match(Play(lDir, UserInfoTests.NewUser + "|tap 790 140|wait 1|look")[1], "label \"(\\d+)M\" 122 240").Groups[1].Value;
					return (lDir, lDistance == "1600" ? 0 : lDistance == "1200" ? 1 : -1);
				}).Where(f => f.Item2 >= 0).ToList());
			Assert.True(lFits.Count >= 2);
			var (lA, lRow) = lFits[0];
			string lOther = gRows[1 - lRow];

			// The other tournament refuses the distance; its own registers for the fee; then the other says one horse a tournament.
			string[] lLooks = Play(lA, ToWinHorse + "|tap 911 106|wait 0.5|" + lOther + "|wait 1|tap 400 105|wait 1|look|tap 740 515|wait 1|tap 910 40|wait 1|"
				+ gRows[lRow] + "|wait 1|tap 400 105|wait 1|look|tap 600 514|wait 1.5|look|tap 740 515|wait 1|tap 910 40|wait 1|" + lOther + "|wait 1|tap 400 105|wait 1|look");
			Assert.Contains("EtceteraAndroid.showWebView http://127.0.0.1/ihorse/info.php?mod=rule&rule=1", lLooks[4]);   // (standard error comes last)
			Assert.Contains("Horse's distance not match", lLooks[1]);
			Assert.Contains("Confirm register ?", lLooks[2]);
			Assert.Contains("Register Horse  (", lLooks[3]);
			Assert.Contains("label \"1800\" 865 531", lLooks[3]);              // 2000 less the 200 fee
			Assert.Contains("Horse have registered Horse International Races", lLooks[4]);
			string lHorse = Regex.Match(lLooks[3], "Register Horse  \\(([^)]+)\\)").Groups[1].Value;

			// The second user opens its tournament; registration closes on the server while the page still offers it.
			var lLate = Task.Run(() => Play(lFits[1].Dir, ToWinHorse + "|" + gRows[lFits[1].Row] + "|wait 20|tap 400 105|wait 1|tap 600 514|wait 1.5|look"));
			System.Threading.Thread.Sleep(16000);
			GameHost.Advance(3000);                                            // past both registrations, the Mile Cup's heats begun
			Assert.Contains("Registration is now closed", (await lLate)[1]);

			// The heat: the race card, the race with the AI jockey to its result (W04), back to WinHorse.
			lLooks = Play(lA, ToWinHorse + "|" + gRows[lRow] + "|wait 1|tap 400 192|wait 3|look|tap 875 51|wait 5|tap 875 41|wait 50|look|tap 887 51|wait 3|look");
			Assert.Contains("label \"" + lHorse + "\" 58 151", lLooks[1]);         // the race card
			Assert.Contains("label \"" + lHorse + "\" 114 ", lLooks[2]);         // on the result
			Assert.Contains("scene WinHorse", lLooks[3]);
			Assert.Contains("Register Horse  (" + lHorse + ")", lLooks[3]);

			// Two days on: the first semi-final's groups (W05) with the user's own lit, the second's (W06), a group's race card.
			GameHost.Advance(2880);
			lLooks = Play(lA, ToWinHorse + "|" + gRows[lRow] + "|wait 1|tap 400 279|wait 2|look|tap 910 40|wait 1|tap 400 366|wait 2|look|tap 910 40|wait 1|tap 400 279|wait 2|tap 70 92|wait 3|look");
			Assert.Contains("tex WH_page3_btn_light 20 61", lLooks[1]);
			Assert.Contains("tex WH_page4_btn_light 20 224", lLooks[2]);
			Assert.Contains("label \"" + lHorse + "\" 58 151", lLooks[3]);

			// Another group's card holds that group's horses only, not the user's: the user watches.
			lLooks = Play(lA, ToWinHorse + "|" + gRows[lRow] + "|wait 1|tap 400 279|wait 2|tap 170 92|wait 3|look");
			Assert.Contains("scene RaceCard", lLooks[1]);
			Assert.DoesNotContain("label \"" + lHorse + "\"", lLooks[1]);
		}
		finally { GameHost.StartServer(""); }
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
