/*
 * Sets up a single-player race from static state on RunV and HorseInfoF. It reads the race's
 * distance and land from the race list, fills every runner slot with a computer horse, then picks
 * a random slot and overwrites it with the player's horse, jockey and colours. For classes 8 and
 * 7, a random penalty that grows with the horse's points is taken off its starting, control and
 * turn-round after those are boosted and capped at 100. The chosen jockey mode decides whether the
 * player or the computer steers. The closing calls run only after the player's slot is fully
 * written.
 */
using System;
using UnityEngine;

public partial class MainF : MonoBehaviour
{
	public static void StartSinglePlayRun()
	{
		// boIsRanking1 is never reassigned, so the top-power check below reduces to testing
		// boIsLuckyComputerHorse.
		bool boIsRanking1 = true;
		int inHORNo = 0;
		bool boIsLuckyComputerHorse = false;
		// A value of 0 means no penalty; classes other than 7 and 8 never set it.
		int inLuckyComputerHorse = 0;
		// Loads the current horse from its check string before any of its HorseInfoF arrays are
		// read below.
		HorseInfoF.getHorseFromCheckStr(HorseInfoF.gCurHORNo);
		RunV.gOnlineRun = false;
		WinHorseF.gWinHorseRun = false;
		RunV.gFinishWait18 = false;
		// Distance and land come from columns 4 and 5 of race gRacNo's list entry.
		RunV.gRacDistance = (float)PubF.Val(Convert.ToString(ComHorseF.getRaceListValue(RunV.gRacNo, 4)));
		RunV.gRacLand = (int)PubF.Val(Convert.ToString(ComHorseF.getRaceListValue(RunV.gRacNo, 5)));
		RunV.gRacFastRecord = 0;
		RunV.gRacGroup = 0;
		RunV.gRacWeather = 3;
		// Depends on class, distance and land, so it must follow the two reads above; the last
		// time likewise needs weather, which is fixed at 3 just before it.
		RunV.gRacStandTime = getRacStandTime(RunV.gRacClass, RunV.gRacDistance, RunV.gRacLand);
		RunV.gRacLastTime = RunF.getRacLastTime(RunV.gRacDistance, RunV.gRacWeather);
		RunV.gRacType = 0;
		
		// Slots are 1-based up to gNoofRacingHorse, and every slot starts as a computer horse with
		// user ID 0; the player's slot is overwritten afterwards.
		for(inHORNo=1;inHORNo<=RunV.gNoofRacingHorse;inHORNo++)
		{
			RunF.getComputerHorse(inHORNo, RunV.gRacClass, (int)RunV.gRacDistance);

			RunV.gRacUserID[inHORNo]=0;
		}
		
		// The INT==1 variant of class 8 uses the highest point thresholds (160 and 150), and its
		// top band does not set the top-power flag.
		if((RunV.gRacClass==8) && (RunV.gRacINT==1)) //INT
		{
			RunV.gRacType = 1;
			// A roll of 0.5 in the top band gives 20+Int(5.5), a penalty of 25; each band shares
			// the same random spread of 11 on a different base.
			if(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] > 160)
				inLuckyComputerHorse = (int)(20+PubF.Int(PubF.Rnd()*11));
			else if(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] > 150)
				inLuckyComputerHorse = (int)(15+PubF.Int(PubF.Rnd()*11));
			else if(HorseInfoF.gHORGrade[HorseInfoF.gCurHORNo] < 6)
				inLuckyComputerHorse = (int)(10+PubF.Int(PubF.Rnd()*11));
			else
				inLuckyComputerHorse = (int)(5+PubF.Int(PubF.Rnd()*11));
		}
		else if(RunV.gRacClass==8) //INT
		{
			// Plain class 8 uses thresholds of 140 and 130 and a grade cut of 5; only the top band
			// also flags the top-power cut.
			if(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] > 140)
			{
				boIsLuckyComputerHorse = true;
				inLuckyComputerHorse = (int)(20+PubF.Int(PubF.Rnd()*11));
			}
			else if(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] > 130)
				inLuckyComputerHorse = (int)(15+PubF.Int(PubF.Rnd()*11));
			else if(HorseInfoF.gHORGrade[HorseInfoF.gCurHORNo] < 5)
				inLuckyComputerHorse = (int)(10+PubF.Int(PubF.Rnd()*11));
			else
				inLuckyComputerHorse = (int)(5+PubF.Int(PubF.Rnd()*11));
		}
		else if(RunV.gRacClass==7) //OPEN
		{
			// Class 7 has no grade band: points of 100 or less fall straight to the base-5
			// penalty.
			if(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] > 110)
			{
				boIsLuckyComputerHorse = true;
				inLuckyComputerHorse = (int)(20+PubF.Int(PubF.Rnd()*11));
			}
			else if(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] > 100)
				inLuckyComputerHorse = (int)(15+PubF.Int(PubF.Rnd()*11));
			else
				inLuckyComputerHorse = (int)(5+PubF.Int(PubF.Rnd()*11));
		}
		
		// A zero pay amount that misses the first 1-in-3 roll still qualifies for the second roll,
		// since 0 is also below 1. Either hit puts the player in slot Int(Rnd*4)+5; otherwise any
		// slot from 1 to gNoofRacingHorse can be chosen.
		if((HorseInfoF.gUserPayAmount==0) && (PubF.Int(PubF.Rnd()*3)==1))
			RunV.gRacUserControlHorse = (int)(PubF.Int(PubF.Rnd()*4)+5);
		else if((HorseInfoF.gUserPayAmount<1) && (PubF.Int(PubF.Rnd()*5)==1))
			RunV.gRacUserControlHorse = (int)(PubF.Int(PubF.Rnd()*4)+5);
		else
			RunV.gRacUserControlHorse = (int)(PubF.Int(PubF.Rnd()*RunV.gNoofRacingHorse)+1);
		
		// In control mode, the player rides as their own jockey, with ID 0, grade 1 and all four
		// RM values at 1, and the control view is switched on.
		if(RunV.gRaceListSelectJockeyAI==2)	//Control mode
		{
			RunV.gRacUserJockeyID[RunV.gRacUserControlHorse]=0;
			RunV.gRacUserJockeyName[RunV.gRacUserControlHorse]=HorseInfoF.gUserName;
			RunV.gRacUserJockeyGrade[RunV.gRacUserControlHorse]=1;
			RunV.gRacUserJockeyRM1[RunV.gRacUserControlHorse]=1;
			RunV.gRacUserJockeyRM2[RunV.gRacUserControlHorse]=1;
			RunV.gRacUserJockeyRM3[RunV.gRacUserControlHorse]=1;
			RunV.gRacUserJockeyRM4[RunV.gRacUserControlHorse]=1;
			RunV.gRacComputerControl[RunV.gRacUserControlHorse]=false;	//User Control
			RunV.gRacControlView = true;
		}
		else
		{
			// Otherwise the jockey picked on the race list is used: the name is gLang's string
			// plus column gJockeyArrID, the grade is column 0, and RM1 to RM4 are columns 6 to 9.
			RunV.gRacUserJockeyID[RunV.gRacUserControlHorse]=RunV.gRaceListJockeyID;
			RunV.gRacUserJockeyName[RunV.gRacUserControlHorse]=PubF.CStr(PubF.gLang)+ComHorseF.getJockeyValue(RunV.gRaceListJockeyID, PubF.gJockeyArrID);
			RunV.gRacUserJockeyGrade[RunV.gRacUserControlHorse]=(int)PubF.Val(Convert.ToString(ComHorseF.getJockeyValue(RunV.gRaceListJockeyID, 0)));
			RunV.gRacUserJockeyRM1[RunV.gRacUserControlHorse]=(int)PubF.Val(Convert.ToString(ComHorseF.getJockeyValue(RunV.gRaceListJockeyID, 6)));
			RunV.gRacUserJockeyRM2[RunV.gRacUserControlHorse]=(int)PubF.Val(Convert.ToString(ComHorseF.getJockeyValue(RunV.gRaceListJockeyID, 7)));
			RunV.gRacUserJockeyRM3[RunV.gRacUserControlHorse]=(int)PubF.Val(Convert.ToString(ComHorseF.getJockeyValue(RunV.gRaceListJockeyID, 8)));
			RunV.gRacUserJockeyRM4[RunV.gRacUserControlHorse]=(int)PubF.Val(Convert.ToString(ComHorseF.getJockeyValue(RunV.gRaceListJockeyID, 9)));
			RunV.gRacComputerControl[RunV.gRacUserControlHorse]=true;	//Computer Control
			RunV.gRacControlView = false;
		}
		
		// The player's run stand number is simply its slot number.
		RunV.gRacRunStandNo[RunV.gRacUserControlHorse]=RunV.gRacUserControlHorse;
		RunV.gRacUserID[RunV.gRacUserControlHorse]=HorseInfoF.gUserID;
		RunV.gRacUserName[RunV.gRacUserControlHorse]=HorseInfoF.gUserName;
		
		RunV.gRacHORGrade[RunV.gRacUserControlHorse]=HorseInfoF.gHORGrade[HorseInfoF.gCurHORNo];
		RunV.gRacHORHR[RunV.gRacUserControlHorse]=HorseInfoF.gHORHR[HorseInfoF.gCurHORNo];
		RunV.gRacHORHair[RunV.gRacUserControlHorse]=HorseInfoF.gHORHair[HorseInfoF.gCurHORNo];
		RunV.gRacHORHA[RunV.gRacUserControlHorse]=HorseInfoF.gHORHA[HorseInfoF.gCurHORNo];
		RunV.gRacHORHB[RunV.gRacUserControlHorse]=HorseInfoF.gHORHB[HorseInfoF.gCurHORNo];
		RunV.gRacHORHC[RunV.gRacUserControlHorse]=HorseInfoF.gHORHC[HorseInfoF.gCurHORNo];
		RunV.gRacHORHD[RunV.gRacUserControlHorse]=HorseInfoF.gHORHD[HorseInfoF.gCurHORNo];
		RunV.gRacHORPoint[RunV.gRacUserControlHorse]=HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo];
		
		RunV.gRacUserBodyStyle[RunV.gRacUserControlHorse]=HorseInfoF.gUserBodyStyle;
		RunV.gRacUserBodyColour0[RunV.gRacUserControlHorse]=HorseInfoF.gUserBodyColour0;
		RunV.gRacUserBodyColour1[RunV.gRacUserControlHorse]=HorseInfoF.gUserBodyColour1;
		RunV.gRacUserBodyColour2[RunV.gRacUserControlHorse]=HorseInfoF.gUserBodyColour2;
		RunV.gRacUserSleeveStyle[RunV.gRacUserControlHorse]=HorseInfoF.gUserSleeveStyle;
		RunV.gRacUserSleeveColour0[RunV.gRacUserControlHorse]=HorseInfoF.gUserSleeveColour0;
		RunV.gRacUserSleeveColour1[RunV.gRacUserControlHorse]=HorseInfoF.gUserSleeveColour1;
		RunV.gRacUserSleeveColour2[RunV.gRacUserControlHorse]=HorseInfoF.gUserSleeveColour2;
		RunV.gRacUserCapStyle[RunV.gRacUserControlHorse]=HorseInfoF.gUserCapStyle;
		RunV.gRacUserCapColour0[RunV.gRacUserControlHorse]=HorseInfoF.gUserCapColour0;
		RunV.gRacUserCapColour1[RunV.gRacUserControlHorse]=HorseInfoF.gUserCapColour1;
		RunV.gRacUserCapColour2[RunV.gRacUserControlHorse]=HorseInfoF.gUserCapColour2;
		
		// Racing max speed and top power are the base value plus the horse's added value.
		RunV.gRacHORMaxSpeed[RunV.gRacUserControlHorse]=HorseInfoF.gHORMaxSpeed[HorseInfoF.gCurHORNo]+HorseInfoF.gHORAddMaxSpeed[HorseInfoF.gCurHORNo];
		RunV.gRacHORBMaxSpeed[RunV.gRacUserControlHorse]=HorseInfoF.gHORBMaxSpeed[HorseInfoF.gCurHORNo];
		RunV.gRacHORTopPower[RunV.gRacUserControlHorse]=HorseInfoF.gHORTopPower[HorseInfoF.gCurHORNo]+HorseInfoF.gHORAddTopPower[HorseInfoF.gCurHORNo];
		// True only for the top bands of plain class 8 and class 7; those horses lose 10 top
		// power.
		if(boIsLuckyComputerHorse==boIsRanking1)
			RunV.gRacHORTopPower[RunV.gRacUserControlHorse] -= 10;
		RunV.gRacHORBTopPower[RunV.gRacUserControlHorse]=HorseInfoF.gHORBTopPower[HorseInfoF.gCurHORNo];
		// Copied after the possible 10-point cut, so the run value starts from the reduced figure.
		RunV.gRacRunTopPower[RunV.gRacUserControlHorse]=RunV.gRacHORTopPower[RunV.gRacUserControlHorse];
		
		RunV.gRacHORStarting[RunV.gRacUserControlHorse]=HorseInfoF.gHORStarting[HorseInfoF.gCurHORNo];
		RunV.gRacHORControl[RunV.gRacUserControlHorse]=HorseInfoF.gHORControl[HorseInfoF.gCurHORNo];
		RunV.gRacHORTurnRound[RunV.gRacUserControlHorse]=HorseInfoF.gHORTurnRound[HorseInfoF.gCurHORNo];
		
		// Starting gains HB plus three times HD; for example 80+5+6*3 = 103, which is capped to
		// 100. Control uses HC and turn-round uses HA in the same way.
		RunV.gRacHORStarting[RunV.gRacUserControlHorse]+=RunV.gRacHORHB[RunV.gRacUserControlHorse]+RunV.gRacHORHD[RunV.gRacUserControlHorse]*3;
		if(RunV.gRacHORStarting[RunV.gRacUserControlHorse]>100)
			RunV.gRacHORStarting[RunV.gRacUserControlHorse]=100;
		RunV.gRacHORControl[RunV.gRacUserControlHorse]+=RunV.gRacHORHB[RunV.gRacUserControlHorse]+RunV.gRacHORHC[RunV.gRacUserControlHorse]*3;
		if(RunV.gRacHORControl[RunV.gRacUserControlHorse]>100)
			RunV.gRacHORControl[RunV.gRacUserControlHorse]=100;
		RunV.gRacHORTurnRound[RunV.gRacUserControlHorse]+=RunV.gRacHORHB[RunV.gRacUserControlHorse]+RunV.gRacHORHA[RunV.gRacUserControlHorse]*3;
		if(RunV.gRacHORTurnRound[RunV.gRacUserControlHorse]>100)
			RunV.gRacHORTurnRound[RunV.gRacUserControlHorse]=100;
		
		// The penalty is applied after the cap, so the capped 100 with a penalty of 25 becomes 75.
		// All three values are floored at 10.
		if(inLuckyComputerHorse>0)
		{
			RunV.gRacHORStarting[RunV.gRacUserControlHorse]-=inLuckyComputerHorse;
			RunV.gRacHORControl[RunV.gRacUserControlHorse]-=inLuckyComputerHorse;
			RunV.gRacHORTurnRound[RunV.gRacUserControlHorse]-=inLuckyComputerHorse;
			if(RunV.gRacHORStarting[RunV.gRacUserControlHorse]<10)
				RunV.gRacHORStarting[RunV.gRacUserControlHorse]=10;
			if(RunV.gRacHORControl[RunV.gRacUserControlHorse]<10)
				RunV.gRacHORControl[RunV.gRacUserControlHorse]=10;
			if(RunV.gRacHORTurnRound[RunV.gRacUserControlHorse]<10)
				RunV.gRacHORTurnRound[RunV.gRacUserControlHorse]=10;
		}
		
		RunV.gRacHORPeriod[RunV.gRacUserControlHorse]=HorseInfoF.gHORPeriod[HorseInfoF.gCurHORNo];
		RunV.gRacHORAge[RunV.gRacUserControlHorse]=HorseInfoF.gHORAge[HorseInfoF.gCurHORNo];
		// The race count is taken from the horse's age-race array.
		RunV.gRacHORNoofRace[RunV.gRacUserControlHorse]=HorseInfoF.gHORAgeRace[HorseInfoF.gCurHORNo];
		RunV.gRacHORWeight[RunV.gRacUserControlHorse]=HorseInfoF.gHORWeight[HorseInfoF.gCurHORNo];
		RunV.gRacHORBWeight1[RunV.gRacUserControlHorse]=HorseInfoF.gHORBWeight1[HorseInfoF.gCurHORNo];
		RunV.gRacHORBWeight2[RunV.gRacUserControlHorse]=HorseInfoF.gHORBWeight2[HorseInfoF.gCurHORNo];
		RunV.gRacHORWT[RunV.gRacUserControlHorse]=RunF.CalHorseWT(RunV.gRacUserControlHorse);
		RunV.gRacHORDistance[RunV.gRacUserControlHorse]=HorseInfoF.gHORDistance[HorseInfoF.gCurHORNo];
		RunV.gRacHORMinDistance[RunV.gRacUserControlHorse]=HorseInfoF.gHORMinDistance[HorseInfoF.gCurHORNo];
		RunV.gRacHORMaxDistance[RunV.gRacUserControlHorse]=HorseInfoF.gHORMaxDistance[HorseInfoF.gCurHORNo];
		
		RunV.gRacHORG1[RunV.gRacUserControlHorse]=HorseInfoF.gHORG1[HorseInfoF.gCurHORNo];
		RunV.gRacHORG2[RunV.gRacUserControlHorse]=HorseInfoF.gHORG2[HorseInfoF.gCurHORNo];
		RunV.gRacHORG3[RunV.gRacUserControlHorse]=HorseInfoF.gHORG3[HorseInfoF.gCurHORNo];
		// The player's horse gets empty good-distance and good-race strings, and fixed green, dirt
		// and rain values of 0, 3 and 3, rather than values read from HorseInfoF.
		RunV.gRacHORGoodGreenDistance[RunV.gRacUserControlHorse]="";
		RunV.gRacHORGoodDirtDistance[RunV.gRacUserControlHorse]="";
		RunV.gRacHORGoodRaceNo[RunV.gRacUserControlHorse]="";
		RunV.gRacHORGreen[RunV.gRacUserControlHorse]=0;
		RunV.gRacHORDirt[RunV.gRacUserControlHorse]=3;
		RunV.gRacHORRain[RunV.gRacUserControlHorse]=3;
		
		RunV.gRacHORName[RunV.gRacUserControlHorse]=HorseInfoF.gHORName[HorseInfoF.gCurHORNo];
		RunV.gRacHORBRunningMethod[RunV.gRacUserControlHorse]=HorseInfoF.gHORGoodRM[HorseInfoF.gCurHORNo];
		RunV.gRacHORRunningMethod[RunV.gRacUserControlHorse]=HorseInfoF.gHORRunningMethod[HorseInfoF.gCurHORNo];
		RunV.gRacHORFoot[RunV.gRacUserControlHorse]=HorseInfoF.gHORFoot[HorseInfoF.gCurHORNo];
		RunV.gRacHORBlueFire[RunV.gRacUserControlHorse]=0;
		// Blue fire is set to 1 only when both the buy-fire and security-code strings are
		// non-empty.
		if((HorseInfoF.gHORBuyFireOK[HorseInfoF.gCurHORNo]!="") && (HorseInfoF.gHORBuyFireSecrityCode[HorseInfoF.gCurHORNo]!=""))
			RunV.gRacHORBlueFire[RunV.gRacUserControlHorse]=1;

		RunV.gRacHORRMPos[RunV.gRacUserControlHorse]=HorseInfoF.gHORRMPos[HorseInfoF.gCurHORNo];
		
		// Max power comes from a default based on the horse's preferred distance, not on the race
		// distance.
		RunV.gRacHORMaxPower[RunV.gRacUserControlHorse]=RunF.getDefaultMaxPower(RunV.gRacHORDistance[RunV.gRacUserControlHorse]);
		
		// These calls come only after the player's slot is complete, and SaveCheckRacingHorseStr
		// runs last, once every slot field has been written.
		getRaceComputerHorse();
		
		SinglePlayAdjustComputerHorse();
		
		getHorseChance();

		SaveCheckRacingHorseStr();
	}
}
