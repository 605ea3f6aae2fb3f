using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

// The race scene: an AI-ridden race run to the result and back to HorseInfo; the rules the result rests on.
public class RaceTests
{
	[Fact]
	public void AnAIRiddenRaceRunsToTheResultAndClosesToHorseInfo()
	{
		var lCmds = RaceListTests.ToRaceCard();
		lCmds.AddRange(new[] { "tap 875 51", "wait 5", "tap 875 41", "wait 48", "look", "tap 887 51", "wait 3", "look" });
		string lData = GameHost.NewDataDir();
		string lOut = GameHost.Play(lData, lCmds.ToArray());
		int lResult = lOut.IndexOf("tex RS_result_bg1");
		Assert.True(lResult > 0, lOut);
		string lTable = lOut.Substring(lResult);
		Assert.Contains("tex RS_WIN_sign 14 151", lTable);                    // the winner's row
		Assert.Contains("label \"HeadlessPlayer\" 421 ", lTable);             // the own horse's row, its place
		Assert.Contains("label \"Rating\"", lTable);                          // RaceFinishProc's new rating
		Assert.Contains("scene HorseInfo", lTable);                           // close
		// after a restart (a win may offer a Facebook share on HorseInfo first): detail, close the ad, page 2
		string lRecord = GameHost.Play(lData, "wait 4", "tap 794 141", "wait 1", "tap 585 152", "wait 1", "tap 253 512", "wait 1", "look");
		int lRaces = 0;                                                       // the record: 1st, 2nd, 3rd, lost
		foreach (int lX in new[] { 39, 120, 195, 269 })
			lRaces += int.Parse(Regex.Match(lRecord, "label \"(\\d+)\" " + lX + " 61 30 26").Groups[1].Value);
		Assert.Equal(1, lRaces);
	}

	[Fact]
	public void ARaceLeftUnfinishedCountsAsALossOnTheNextStart()
	{
		string lData = GameHost.NewDataDir();
		var lCmds = RaceListTests.ToRaceCard();
		lCmds.AddRange(new[] { "tap 875 51", "wait 3" });
		Assert.Contains("scene PlayGround_HK_SaiTin", GameHost.Play(lData, lCmds.ToArray()));
		string lNext = GameHost.Play(lData, "wait 4", "tap 911 40", "wait 3", "look");
		Assert.Contains("label \"1\" 747 470 70 36", lNext);                  // UserInfo: the trainer's losses
	}

	static MainF NewFinish(int lDistance)
	{
		RunV.gRacDistance = lDistance;
		RunV.gRacStatus = 8;
		RunV.gRacTempResult = 0;
		for (int i = 0; i <= RunV.gNoofRacingHorse; i++)
		{
			RunV.gRacRunResult[i] = 0; RunV.gRacRunTime[i] = 0; RunV.gRacRunHor[i] = 0;
			RunV.gRacRunWinDistance[i] = 0; RunV.gRacRunFinish[i] = false;
		}
		return new MainF();
	}

	[Fact]
	public void HorsesPastTheLineAreRankedByTimeAndTiesGetAHundredthEach()
	{
		MainF lMain = NewFinish(1000);
		for (int i = 1; i <= 8; i++)
		{
			RunV.gRacRunResult[i] = i; RunV.gRacRunFinish[i] = true;
			RunV.gRacRunHor[i] = (1000 + 21) * 100; RunV.gRacRunTime[i] = 5800 + i * 10;
		}
		RunV.gRacRunTime[2] = RunV.gRacRunTime[3] = RunV.gRacRunTime[1];   // a dead heat of the first three
		lMain.StartCalRunning();
		Assert.Equal(9, RunV.gRacStatus);
		Assert.Equal(5810, RunV.gRacRunTime[1]);
		Assert.Equal(5810, RunV.gRacRunTime[2]);
		Assert.Equal(5811, RunV.gRacRunTime[3]);                           // the third is moved behind
		Assert.Equal(1, RunV.gRacRunWinDistance[2]);
	}

	[Fact]
	public void AfterThreeFinishersTheSlowOnesArePlacedInTurnWhenTheTimeRunsOut()
	{
		MainF lMain = NewFinish(1000);
		for (int i = 1; i <= 3; i++) { RunV.gRacRunResult[i] = i; RunV.gRacRunFinish[i] = true; RunV.gRacRunTime[i] = 5800 + i; }
		RunV.gRacRunTime[3] = RunV.gRacLastTime + 1;
		lMain.StartCalRunning();
		Assert.Equal(9, RunV.gRacStatus);
		for (int lPlace = 4; lPlace <= 8; lPlace++)
		{
			Assert.Equal(lPlace, RunV.gRacRunResult[lPlace]);
			Assert.Equal(-lPlace, RunV.gRacRunTime[lPlace]);
		}
		Assert.Equal(9999, RunV.gRacRunWinDistance[3]);
	}

	[Fact]
	public void TheOwnHorseBelowThirdShowsHowFarItTrailsTheHorseAhead()
	{
		PubF.PlatformSetup(); PubF.gLang = 1; HorseInfoF.ChangeLang();      // the skins and texts the table draws with
		ComHorseF.LoadRaceList();
		RunV.gRacNo = 1;
		MainF lMain = NewFinish(1000);
		for (int i = 1; i <= 8; i++) { RunV.gRacRunResult[i] = i; RunV.gRacRunTime[i] = 5800 + i * 10; }
		RunV.gRacUserControlHorse = 6;                                     // sixth: the fourth row is its own
		RunV.gRacRunWinDistance[5] = 1000;                                 // the fifth's lead over it: 2-1/4 lengths
		UnityEngine.GUI.BeginFrame();
		lMain.Draw_RacingResult();
		Assert.Contains(UnityEngine.GUI.drawn, d => d.text == "2-1/4" && d.rect.y == 306);
	}

	// CalHorseRacingSpeedTopPower's top power for horse 1 carrying lWT
	static int TopPowerCarrying(int lWT)
	{
		RunV.gRacHORTopPower[1] = 300; RunV.gRacHORWT[1] = lWT;
		RunF.CalHorseRacingSpeedTopPower(1);
		return RunV.gRacHORTopPower[1];
	}

	[Fact]
	public void AComputerHorseKeepsItsDrawnWeightAndCarriedWeightMovesTopPowerStepByStep()
	{
		RunV.gRacClass = 6;
		RunF.getComputerHorse(1, 6, 1000);
		Assert.InRange(RunV.gRacHORBWeight1[1], 950, 1149);
		Assert.Equal(RunV.gRacHORBWeight1[1] + 10, RunV.gRacHORWeight[1]);
		Assert.Equal(22, TopPowerCarrying(126) - TopPowerCarrying(130));   // 4 over the base: 50 × 4/9
		Assert.Equal(9, TopPowerCarrying(123) - TopPowerCarrying(126));    // 3 under: 30 × 3/10
	}
}

// D02's answer: the horse-champion type and strings are kept on the horse that ran.
public class RaceResultAnswerTests
{
	[Fact]
	public void TheResultAnswerKeepsTheHorseChampionTypeAndPoints()
	{
		HorseInfoF.gCurHORNo = 1;
		MainF.gWinActualCredits = 0;
		HorseInfoF.gSaveHorseKey[1] = HorseInfoF.genSaveKey();               // the keys its save writes under
		HorseInfoF.gSaveSecurityKey = HorseInfoF.genSaveKey();
		string s = PubF.gSep;
		string lData = "" + s + s + s + s + s + s + "0" + s + "0" + s + s + s + "9" + s + "0512" + s;   // status "", a0-a10
		for (int i = 11; i <= 17; i++) lData += s;
		DataProcF.Result_UserRaceResult(lData);
		Assert.Equal(9, HorseInfoF.gHORHorseChampType[1]);
		Assert.Equal("0512", HorseInfoF.gHORHorseChampStr1[1]);
	}
}
