using System.Text.RegularExpressions;
using Xunit;

// UserInfo, reached from HorseInfo: the owner's name, friends, Facebook, the cup championship, refresh, Win Horse, back.
public class UserInfoTests
{
	public static readonly string NewUser = string.Join("|", GameHost.gNewUser);
	public static readonly string Start = NewUser + "|tap 910 40|wait 2|tap 740 515|wait 0.5";
	public static string[] Looks(string lOutput) { return lOutput.Split("> look"); }
	static string[] Script(string lText) { return lText.Split('|'); }

	[Fact]
	public void TwoUsersRenameBefriendJoinTheCupAndVisitWinHorse()
	{
		string lA = GameHost.NewDataDir(), lB = GameHost.NewDataDir();
		string[] lFirst = Looks(GameHost.Play(lA, Script(Start + "|tap 550 60|wait 0.6|type Bobby|wait 1.5|look|tap 550 60|wait 0.6|type ABCDEFGHIJKLMNOPQRSTU|wait 0.6|look|tap 740 515|wait 0.6|tap 910 238|wait 10|look")));
		Assert.Contains("label \"Bobby\" 240 43", lFirst[1]);
		Assert.Contains("label \"5\" 865 460", lFirst[1]);                     // the coin from U03's answer (3 + 2)
		Assert.Contains("Owner name cannot exceed 20 characters.", lFirst[2]);
		Assert.Contains("label \"Bobby\" 240 43", lFirst[2]);                  // the long name refused, the old one kept
		Assert.Contains("label \"5\" 865 460", lFirst[3]);                     // after the refresh (U02A)
		string lID = Regex.Match(lFirst[1], "label \"([A-Z]{5}\\.\\d+)\" 231 97").Groups[1].Value;
		Assert.Contains("label \"Bobby\" 240 43", GameHost.Play(lA, "wait 3", "tap 910 40", "wait 1.5", "look"));

		string[] lSecond = Looks(GameHost.Play(lB, Script(Start + "|tap 910 304|wait 1.5|tap 910 238|wait 1|type ZZZZZ.99|wait 1|tap 700 287|wait 1.5|look"
			+ "|tap 740 515|wait 1|tap 690 198|wait 1|type " + lID + "|wait 1|tap 700 287|wait 1.5|look"
			+ "|tap 740 515|wait 1|tap 804 91|wait 1|tap 910 106|wait 1.5|look|tap 910 106|wait 1|tap 800 163|wait 1|look|tap 600 514|wait 3"
			+ "|tap 910 304|wait 1.5|look|tap 740 515|wait 1|tap 910 40|wait 1"
			+ "|tap 700 135|wait 1.5|tap 730 536|wait 1|look|tap 600 514|wait 1.5|look"
			+ "|tap 910 40|wait 1|tap 700 205|wait 1.5|look|tap 910 40|wait 1|tap 740 515|wait 1|tap 910 40|wait 1|look")));
		Assert.Contains("Friends' member ID not found", lSecond[1]);         // G03 E3
		Assert.Contains("Add friend sucessful", lSecond[2]);
		Assert.Contains("label \"Bobby\" 120 143", lSecond[2]);              // the friend on the list
		Assert.Contains("Friends Cup Win", lSecond[3]);                      // G02
		Assert.Contains("Delete friend ?", lSecond[4]);
		Assert.DoesNotContain("label \"Bobby\"", lSecond[5]);                // G04 took it off
		Assert.Contains("Fail to connect Facebook, please try again", lSecond[5]);
		Assert.Contains("Confirm start Cup Win Championships?", lSecond[6]);
		Assert.Contains("Temp score", lSecond[7]);                           // R09 joined: the standing button
		Assert.Contains("label \"Mile Cup\"", lSecond[8]);                   // WinHorse's schedule (W01)
		Assert.Contains("scene HorseInfo", lSecond[9]);
	}

	// Two new users rename themselves, join the cup and race a G3 race with the AI jockey at once; then the first one's
	// rankings list both from the results the server holds: world (R01, the AI/jockey toggle R02, next and previous page),
	// champion (R03), cup (R06, only users who joined) and the first one's cup standing (R10). Each rides a 5-star horse
	// from a key code, so the horse champion (R13, the 5-star event) lists both; a week on, so do both histories (R05, R08).
	[Fact]
	public void TwoUsersRacesFillTheWorldChampionCupAndHorseRankingsAndTheirHistories()
	{
		GameHost.StartServer("--keycodes FIVE1:3,FIVE2:7");                   // catalogue horses 3 and 7: 5 stars
		try
		{
			string[] lNames = { "Ranker" + new System.Random().Next(1000, 9999), "Ranker" + new System.Random().Next(10000, 99999) };
			string[] lDirs = { GameHost.NewDataDir(), GameHost.NewDataDir() };
			System.Threading.Tasks.Parallel.For(0, 2, i =>
			{
				var lCmds = new System.Collections.Generic.List<string>(Script(Start + "|tap 550 60|wait 0.6|type " + lNames[i] + "|wait 1.5"
					+ "|tap 712 136|wait 1.5|tap 730 536|wait 1|tap 600 514|wait 1.5|tap 910 40|wait 1|tap 910 40|wait 3"
					+ "|tap 794 419|wait 1|tap 911 172|wait 2|tap 911 172|wait 0.5|type five" + (i + 1) + "|tap 699 287|wait 2|tap 804 91|wait 0.5"
					+ "|tap 220 529|wait 0.5|tap 600 514|wait 2|tap 488 506|wait 0.5|tap 911 40|wait 2"));
				var lRace = RaceListTests.ToRaceCard();
				lCmds.AddRange(lRace.GetRange(7, lRace.Count - 7));
				lCmds.AddRange(new[] { "tap 875 51", "wait 5", "tap 875 41", "wait 48", "tap 887 51", "wait 3", "look" });
				Assert.Contains("scene HorseInfo", GameHost.Play(lDirs[i], lCmds.ToArray()));
			});
			string[] lLooks = Looks(GameHost.Play(lDirs[0], Script("wait 4|tap 910 40|wait 2|tap 740 515|wait 1|tap 127 368|wait 2|look|tap 910 172|wait 2|look"
				+ "|tap 787 25|wait 2|look|tap 62 25|wait 2|look|tap 910 40|wait 1"
				+ "|tap 712 66|wait 2|tap 910 172|wait 2|look|tap 910 40|wait 1"
				+ "|tap 712 136|wait 2|tap 910 172|wait 2|look|tap 730 536|wait 1|tap 910 172|wait 1|tap 910 238|wait 10|look")));
			Assert.Contains("Jockeys' Record", lLooks[1]);                        // R02 first, the jockey toggle on
			Assert.Contains("Trainers' Record", lLooks[2]);                       // R01: AI rides count for the trainer
			foreach (string lName in lNames)
			{
				Assert.DoesNotContain("label \"" + lName + "\"", lLooks[1]);
				Assert.Contains("label \"" + lName + "\" 74 ", lLooks[2]);
				Assert.DoesNotContain("label \"" + lName + "\"", lLooks[3]);      // the next page: ranks 11-20
				Assert.Contains("label \"" + lName + "\" 74 ", lLooks[4]);        // and back
				Assert.Contains("label \"" + lName + "\" 74 ", lLooks[5]);        // the week's champions (R03)
				Assert.Contains("label \"" + lName + "\" 74 ", lLooks[6]);        // the cup's (R06)
			}
			Assert.Contains("label \"11\" 19 98", lLooks[3]);
			Assert.Contains("Cup Win Championships - Trainer", lLooks[6]);
			Assert.Contains("Total Score (Trainer)", lLooks[7]);                  // R10: the standing, its total from the race
			Assert.DoesNotContain("label \"0\" 439 514", lLooks[7]);

			bool lFirstAhead = lLooks[5].IndexOf("label \"" + lNames[0] + "\"") < lLooks[5].IndexOf("label \"" + lNames[1] + "\"");
			GameHost.Advance(7 * 24 * 60);                                        // the champion week and the 3-day cups are over
			lLooks = Looks(GameHost.Play(lDirs[0], Script("wait 4|tap 910 40|wait 2|tap 740 515|wait 1|tap 712 276|wait 2|tap 910 172|wait 2|look|tap 910 40|wait 1"
				+ "|tap 712 66|wait 2|tap 910 238|wait 2|tap 910 172|wait 2|look|tap 910 40|wait 1|tap 910 40|wait 1"
				+ "|tap 712 136|wait 2|tap 910 238|wait 2|tap 910 172|wait 2|look")));
			foreach (string lName in lNames)
				for (int lLook = 1; lLook <= 3; lLook++) Assert.Contains("label \"" + lName + "\"", lLooks[lLook]);
			Assert.Equal(lFirstAhead, lLooks[2].IndexOf("label \"" + lNames[0] + "\"") < lLooks[2].IndexOf("label \"" + lNames[1] + "\""));   // R05: the champion above the runner-up
		}
		finally { GameHost.StartServer(""); }
	}

	[Fact]
	public void CupScoreCountsPlacesByClassAndOnlyAFullString()
	{
		ComHorseF.LoadRaceList();
		string lStr = "1" + new string('0', 59);
		int lScore = UserInfoF.CalCupChampScore(lStr, 1);
		Assert.Contains(lScore, new[] { 10, 15, 25, 40 });
		Assert.Equal(0, UserInfoF.CalCupChampScore(lStr, 2));               // no place in race 2
		Assert.Equal(0, UserInfoF.CalCupChampScore("1", 1));                // not a 60-race string
	}

	[Fact]
	public void RankingReplySkipsARowOutOfRange()
	{
		string S = PubF.gSep;
		UserInfoF.gTrainerUserID = new long[1001]; UserInfoF.gTrainerRankName = new string[1001]; UserInfoF.gTrainerRankINT = new long[1001];
		UserInfoF.gTrainerRankG1 = new long[1001]; UserInfoF.gTrainerRankG2 = new long[1001]; UserInfoF.gTrainerRankG3 = new long[1001];
		UserInfoF.gTrainerRankRace = new long[1001]; UserInfoF.gTrainerRefreshTime = new string[11]; UserInfoF.gRankingStart = 1;
		DataProcF.gConnectType = "R01";
		DataProcF.Result_Ranking(S + "1" + S + "7" + S + "1Ann" + S + "1" + S + "2" + S + "3" + S + "4" + S + "10" + S
			+ "5000" + S + "8" + S + "1Bad" + S + "0" + S + "0" + S + "0" + S + "0" + S + "1" + S
			+ "2" + S + "9" + S + "1Bob" + S + "0" + S + "1" + S + "0" + S + "0" + S + "3" + S);
		Assert.Equal(7, UserInfoF.gTrainerUserID[1]);
		Assert.Equal(10, UserInfoF.gTrainerRankRace[1]);
		Assert.Equal(9, UserInfoF.gTrainerUserID[2]);                        // the row after the skipped one
		Assert.Equal("1Bob", UserInfoF.gTrainerRankName[2]);
	}

	[Fact]
	public void StartingTheCupTwiceTakesTheServersDatesAndStanding()
	{
		string S = PubF.gSep;
		HorseInfoF.gUserCupChampStartDate = ""; HorseInfoF.gUserCupChampEndDate = ""; MsgBoxF.gMessageMode = 0;
		DataProcF.Result_StartCupChamp("E" + S + "2" + S + "-60" + S + "4260" + S + "1" + S + "2" + S + "0" + S + "3" + S + "95" + S + "1200" + S + "0" + S + "0" + S + "0" + S + "0" + S + "0" + S + "" + S);
		Assert.NotEqual("", HorseInfoF.gUserCupChampStartDate);
		Assert.True(string.Compare(HorseInfoF.gUserCupChampStartDate, PubF.DateToStr(System.DateTime.Now)) < 0);
		Assert.True(string.Compare(HorseInfoF.gUserCupChampEndDate, PubF.DateToStr(System.DateTime.Now)) > 0);
		Assert.Equal(95, HorseInfoF.gUserCupChampCurTotal);
		Assert.Equal(0, MsgBoxF.gMessageMode);                               // joined already: no message, the standing kept
	}
}
