using System.Collections.Generic;
using Xunit;

// RaceList and RaceCard: from HorseInfo's race button to a registered race's card.
public class RaceListTests
{
	// From the start to the card: race button (the "not well-prepared" box: yes), G3, every row's register
	// button in turn (a row of another distance does nothing), yes, an AI jockey, the first jockey offered.
	public static List<string> ToRaceCard()
	{
		var lCmds = new List<string>(GameHost.gNewUser) { "tap 794 48", "wait 1", "tap 600 514", "wait 3", "tap 223 141", "wait 1" };
		for (int lRow = 0; lRow < 4; lRow++) lCmds.AddRange(new[] { "tap 768 " + (102 + lRow * 70), "wait 1", "tap 600 514", "wait 2" });
		lCmds.AddRange(new[] { "tap 521 299", "wait 3", "look", "tap 426 254", "wait 3" });
		return lCmds;
	}

	[Fact]
	public void RegisteringTakesTheFeeAndTheCardShowsTheRunnersTogglesNamesAndKeepsTactics()
	{
		var lCmds = ToRaceCard();
		lCmds.AddRange(new[] { "look", "tap 389 124", "wait 1", "look" });
		// the AI tactics editor: opened by the AI button on the own horse's row (tapped on every row), set, OK, opened again
		for (int lPass = 0; lPass < 2; lPass++)
		{
			for (int lRow = 0; lRow < 8; lRow++) lCmds.AddRange(new[] { "tap 800 " + (178 + lRow * 51), "wait 0.7" });
			if (lPass == 0) lCmds.AddRange(new[] { "tap 412 178", "wait 0.7", "tap 514 535", "wait 0.7", "tap 616 127", "wait 1" });
		}
		lCmds.Add("look");
		string lOut = GameHost.Play(GameHost.NewDataDir(), lCmds.ToArray());
		int lCard = lOut.IndexOf("\nscene RaceCard\n");
		Assert.True(lCard > 0, lOut);
		Assert.Contains("label \"Jockey Fee\"", lOut.Substring(0, lCard));     // the jockey list, after D01
		Assert.Contains("label \"1990\"", lOut.Substring(0, lCard));           // 2000 less the G3 entry fee 10
		string lFirst = lOut.Substring(lCard, lOut.IndexOf("\nscene RaceCard\n", lCard + 1) - lCard);
		for (int lNo = 1; lNo <= 8; lNo++) Assert.Contains("label \"" + lNo + "\" 6 " + (151 + (lNo - 1) * 51) + " 51 51", lFirst);
		Assert.Contains("label \"HeadlessPlayer\"", lFirst);                   // the trainer's name on the own horse
		Assert.Contains("label \"Trainer\" 365 98", lFirst);
		string lLast = lOut.Substring(lOut.LastIndexOf("\nscene RaceCard\n"));
		Assert.Contains("tex RD_panel_btn_selecting_light 362 154", lLast);   // first 400 m: the second choice, kept
		Assert.Contains("tex RD_panel_btn_selecting_light 464 511", lLast);   // last 100 m: the third choice, kept
		string lToggled = lOut.Substring(0, lOut.LastIndexOf("\nscene RaceCard\n"));
		Assert.Contains("label \"Jockey\" 365 98", lToggled.Substring(lToggled.LastIndexOf("\nscene RaceCard\n")));  // the change button
	}

	[Fact]
	public void ClassGatingFollowsWinsPointsAndG1Wins()
	{
		var lList = new RaceListF();
		HorseInfoF.gCurHORNo = 1;
		HorseInfoF.gHORFirst[1] = 0; HorseInfoF.gHORPoint[1] = 150; HorseInfoF.gHORG1[1] = 0;
		Assert.True(lList.CheckRegisterClass(6, 0));
		Assert.False(lList.CheckRegisterClass(7, 0));     // G2 needs a win
		HorseInfoF.gHORFirst[1] = 3; HorseInfoF.gHORPoint[1] = 99;
		Assert.True(lList.CheckRegisterClass(7, 0));
		Assert.False(lList.CheckRegisterClass(8, 0));     // G1 needs 3 wins and 100 points
		HorseInfoF.gHORPoint[1] = 100;
		Assert.True(lList.CheckRegisterClass(8, 0));
		Assert.False(lList.CheckRegisterClass(8, 1));     // INT needs a G1 win and 130 points
		HorseInfoF.gHORG1[1] = 1; HorseInfoF.gHORPoint[1] = 130;
		Assert.True(lList.CheckRegisterClass(8, 1));
	}

	[Fact]
	public void RaceConditionRefusesAnotherDistanceAndUnmetConditions()
	{
		var lList = new RaceListF();
		HorseInfoF.gCurHORNo = 1;
		HorseInfoF.gHORDistance[1] = 1200; HorseInfoF.gHORPoint[1] = 90; HorseInfoF.gHORG3[1] = 0;
		Assert.Equal(0, lList.RaceCondition(1000, 6, ""));
		Assert.Equal(2, lList.RaceCondition(1400, 6, ""));
		HorseInfoF.gHORDistance[1] = 1800; HorseInfoF.gHORAge[1] = 4; HorseInfoF.gHORRunDerby[1] = 0;
		Assert.Equal(0, lList.RaceCondition(1650, 6, ""));
		Assert.Equal(1, lList.RaceCondition(1200, 6, ""));
		Assert.Equal(10, lList.RaceCondition(1800, 8, "100R/"));
		Assert.Equal(12, lList.RaceCondition(1800, 7, "A4/1G3/"));
	}

	[Fact]
	public void ASaveChainRefusalOfD01ShowsTheSaveErrorAndRegistersNothing()
	{
		HorseInfoF.gCurHORNo = 1;
		HorseInfoF.gHORisRacing[1] = 0;
		MsgBoxF.gMessageMode = 0;
		DataProcF.Result_CheckDataSave("E" + PubF.gSep + "2" + PubF.gSep);
		Assert.Equal(1, MsgBoxF.gMessageMode);
		Assert.Equal(TxtF.MSG_DataSaveError, MsgBoxF.gMessage[1]);
		Assert.Equal(0, HorseInfoF.gHORisRacing[1]);
		MsgBoxF.gMessageMode = 0;
	}

	[Fact]
	public void R11GivesTheWaitAndStandOrFallsBackToSinglePlay()
	{
		string s = PubF.gSep;
		RaceListF.gFindPlayer = true; RaceListF.gStartRaceCard = false;
		DataProcF.Result_OnlineRacingAI("" + s + "" + s + "15" + s + "3" + s + "7" + s + "0123" + s);
		Assert.Equal(15000, RaceListF.gServerSec);                   // ms until R12
		Assert.Equal(3, RaceListF.gServerStandNo);
		Assert.Equal("7", RaceListF.gServerRaceNo);
		Assert.True(RaceListF.gFindPlayer);
		ComHorseF.LoadComHorse(); ComHorseF.LoadComJockey(); ComHorseF.LoadComShirt(); ComHorseF.LoadRaceList();
		HorseInfoF.gCurHORNo = 1; HorseInfoF.gHORDistance[1] = 1600;
		RunV.gRacNo = 36; RunV.gRacClass = 8; RunV.gRacINT = 0; RunV.gRaceListSelectJockeyAI = 1;
		DataProcF.Result_OnlineRacingAI("C" + s);                   // no answer: a single-play race
		Assert.False(RaceListF.gFindPlayer);
		Assert.True(RaceListF.gStartRaceCard);
		Assert.False(RunV.gOnlineRun);
		Assert.Equal(1600, RunV.gRacDistance);
		RaceListF.gStartRaceCard = false;
	}

	// Two users enter the same G1 race: R11 puts both in one server race on stands of their own, R12 starts the online
	// race with both users' horses, the second user's own on its stand.
	[Fact]
	public void TwoUsersR11MeetInOneServerRaceAndR12StartsItOnline()
	{
		long[] lUser = new long[2]; int[] lStand = new int[2];
		for (int i = 0; i < 2; i++)
		{
			PubF.gRndSeed = string.Empty;                                     // each device is a program of its own: no race seed yet
			GameServerTests.NewDevice();
			Assert.Equal(0, GameServerTests.Request("U01", DataProcF.UserLogin));
			HorseInfoF.gCurHORNo = 1; RaceListF.gRaceNoListValue = 36; RunV.gRacClass = 8; RunV.gRacINT = 0; RunV.gRaceListSelectJockeyAI = 1;
			Assert.Equal(0, GameServerTests.Request("D01", DataProcF.CheckDataSave));   // registered: the race number, the racing server
			RaceListF.gFindPlayer = true;
			Assert.Equal(0, GameServerTests.Request("R11", DataProcF.OnlineRacingAI));
			Assert.InRange(RaceListF.gServerSec, 1000, 15000);               // ms until R12
			lUser[i] = HorseInfoF.gUserID; lStand[i] = RaceListF.gServerStandNo;
		}
		Assert.NotEqual(lStand[0], lStand[1]);
		Assert.Equal(0, GameServerTests.Request("R12", DataProcF.OnlineRaceCardAI));
		Assert.True(RunV.gOnlineRun);
		Assert.True(RaceListF.gStartRaceCard);
		Assert.Equal(lStand[1], RunV.gRacUserControlHorse);
		Assert.Equal(lUser[0], RunV.gRacUserID[lStand[0]]);
		Assert.Equal(lUser[1], RunV.gRacUserID[lStand[1]]);
		RaceListF.gStartRaceCard = false; RunV.gOnlineRun = false;
	}
}
