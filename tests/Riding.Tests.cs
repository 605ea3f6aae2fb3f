using UnityEngine;
using Xunit;

// Riding it yourself: the gate tap sets the start delay (MouseDown, Draw_GateControl), the control buttons append their
// action codes (MouseUp), and the simulation step (StartCalRunning → getHorsePosition) turns them into speed and lane.
[Collection("InProcessGame")]
public class RidingTests
{
	// A 1200 m turf race of computer horses, one of them ridden by the user, as StartSinglePlayRun's control mode and Start set it.
	static MainF NewRace(int lUser)
	{
		PubF.PlatformSetup(); PubF.gLang = 1; HorseInfoF.ChangeLang();      // the skins and texts the gate draws with
		ComHorseF.LoadComShirt(); ComHorseF.LoadComHorse(); ComHorseF.LoadComJockey(); ComHorseF.LoadRaceList();
		RunV.gRacClass = 6; RunV.gRacDistance = 1200; RunV.gRacLand = 1; RunV.gRacWeather = 3;
		RunV.gRacLastTime = RunF.getRacLastTime(RunV.gRacDistance, RunV.gRacWeather);
		for (int i = 1; i <= RunV.gNoofRacingHorse; i++) { RunF.getComputerHorse(i, 6, 1200); RunV.gRacRunStandNo[i] = i; }
		RunV.gRacUserControlHorse = lUser;
		RunV.gRacComputerControl[lUser] = false;
		RunV.gRacControlView = true;
		for (int i = 1; i <= RunV.gNoofRacingHorse; i++) RunF.CalHorseRunningValue(i);
		RunF.PrepareDistance();
		RunF.InitRunVariable();
		var lMain = new MainF();
		lMain.LoadPrivateTexture();
		lMain.Init_Variable();
		PubF.gControlMode = 0;                                    // the default layout: up right, down left
		lMain.Init_Button();
		RunV.gRacMode = 1;
		RunV.gRacStatus = 6;
		return lMain;
	}

	// One frame's input as OnGUI takes it: MouseDown, and MouseUp when nothing was pressed.
	static void Frame(MainF lMain, bool lHeld, bool lUp, float lX, float lY)
	{
		Input.BeginFrame(lHeld, lUp);
		Event.current.mousePosition = new Vector2(lX, lY);
		if (!lMain.MouseDown()) lMain.MouseUp();
	}

	static void Tap(MainF lMain, float lX, float lY)
	{
		Frame(lMain, true, false, lX, lY);
		Frame(lMain, false, true, lX, lY);
		Input.BeginFrame(false, false);
	}

	// CalHorsePos's status 8: one simulation step.
	static void Step(MainF lMain) { lMain.StartCalRunning(); RunF.CalRacTime(0); RunF.SortHorse(); }

	[Fact]
	public void AGateTapInTheGoodZoneSetsTheStartDelayAndTheHorseWaitsItOut()
	{
		MainF lMain = NewRace(4);
		RunV.gTimeElapsed = 900;                                  // the marker runs 0.3 px/ms from 312: at 582, "Good"
		lMain.Draw_GateControl();
		Tap(lMain, 800, 450);                                     // the gate button (705,357 188×188)
		Assert.True(lMain.lGateDelateOK);
		GUI.BeginFrame();
		lMain.Draw_GateControl();                                 // the next frame scores the tap
		Assert.Contains(GUI.drawn, d => d.text == "GO_TragetHit_Good");
		Assert.Equal(75, RunV.gRacRunGateDelate[4]);              // 300 - 75% of 300
		RunV.gRacStatus = 8;
		for (int i = 0; i < 10; i++) Step(lMain);                 // the delay runs down 7 a step
		Assert.Equal(0, RunV.gRacRunHor[4]);
		Step(lMain); Step(lMain);
		Assert.True(RunV.gRacRunHor[4] > 0);
	}

	[Fact]
	public void TheFourButtonsAddTheirCodesAndTheStepTurnsThemIntoSpeedAndLane()
	{
		int lUser = 8;
		MainF lMain = NewRace(lUser);
		lMain.lGateDelateOK = true;                               // the gate has opened (status 7 → 8)
		RunV.gRacStatus = 8;
		while (RunV.gRacRunHor[lUser] < RunV.gRacControlLFStart + 2000) Step(lMain);   // into the left/right stretch
		Tap(lMain, 800, 450); Tap(lMain, 130, 450); Tap(lMain, 343, 375); Tap(lMain, 621, 375);   // up, down, left, right
		Assert.Equal("1423", RunV.gRacUserAction[lUser]);
		while (RunV.gRacUserAction[lUser] != "") Step(lMain);     // the step reads them ("23": a left)
		foreach (var (lX, lY, lCode) in new[] { (800f, 450f, "1"), (130f, 450f, "4"), (343f, 375f, "2"), (621f, 375f, "3") })
		{
			while (RunV.gRacRunRemindCount[lUser] != 0) Step(lMain);   // the step that reads the codes comes next
			float lSpeed = RunV.gRacRunCurSpeed[lUser], lVer = RunV.gRacRunVer[lUser];
			Tap(lMain, lX, lY);
			Assert.Equal(lCode, RunV.gRacUserAction[lUser]);
			Step(lMain);
			Assert.Equal("", RunV.gRacUserAction[lUser]);
			if (lCode == "1") Assert.True(RunV.gRacRunCurSpeed[lUser] > lSpeed, lCode + ": " + lSpeed + " -> " + RunV.gRacRunCurSpeed[lUser]);
			if (lCode == "4") Assert.True(RunV.gRacRunCurSpeed[lUser] < lSpeed, lCode + ": " + lSpeed + " -> " + RunV.gRacRunCurSpeed[lUser]);
			if (lCode == "2") Assert.True(RunV.gRacRunVer[lUser] > lVer, lCode + ": " + lVer + " -> " + RunV.gRacRunVer[lUser]);   // outwards
			if (lCode == "3") Assert.True(RunV.gRacRunVer[lUser] < lVer, lCode + ": " + lVer + " -> " + RunV.gRacRunVer[lUser]);   // towards the rail
		}
	}
}
