/*
 * Plays back a recorded race, drives the race sounds, settles the last sectional time and draws
 * the results screen for MainF. getReplayRunningValue reads one frame per call from four flat
 * replay arrays in RunV and raises lResultScreen when playback should end. SoundControl runs each
 * frame, picks a horse to follow and ramps crowd and running volumes by gTimeElapsed, using the
 * clip PrepareReplayMusic loads into AudRunningBG. RacingResult_Start closes the open sectional
 * slot in gRacTime, which Draw_RacingResult then prints along with the top rows, photo, training
 * changes, rating and prize.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;


public partial class MainF : MonoBehaviour
{
	/// <summary>
	/// Each frame holds gNoofRacingHorse consecutive entries per array, for horses 1 to N in order,
	/// and four cursors advance in step, one entry per horse.
	/// </summary>
	public virtual void getReplayRunningValue()
	{
		int i;
		// Only the horizontal cursor is checked against its array, once per frame; while it is
		// inside the array a frame is consumed, otherwise playback ends.
		if (RunV.gRacReplayHorCount <= RunV.gRacReplayHorArr.length - 1)
		{
			for (i = 1; i <= RunV.gNoofRacingHorse; i++)
			{
				// Replay entries are stored boxed in UnityScript arrays, so each is unboxed to
				// float or int.
				RunV.gRacRunHor[i] = RuntimeServices.UnboxSingle(RunV.gRacReplayHorArr[(int)RunV.gRacReplayHorCount]);
				RunV.gRacReplayHorCount++;
				RunV.gRacRunVer[i] = RuntimeServices.UnboxSingle(RunV.gRacReplayVerArr[(int)RunV.gRacReplayVerCount]);
				RunV.gRacReplayVerCount++;
				RunV.gRacRunImageNo[i] = RuntimeServices.UnboxInt32(RunV.gRacReplayImageNoArr[(int)RunV.gRacReplayImageNoCount]);
				RunV.gRacReplayImageNoCount++;
				RunV.gRacRunCurSpeed[i] = RuntimeServices.UnboxSingle(RunV.gRacReplayCurSpeedArr[(int)RunV.gRacReplayCurSpeedCount]);
				RunV.gRacReplayCurSpeedCount++;
			}
			RunV.gRacRunTheFastestHorseNo = RunF.FindTheFastestHorseNo();
			// gRacRunSortHor[3] is the horse in third sorted place; positions use 100 units per
			// unit of gRacDistance, so with distance 1200 the result screen is requested once that
			// horse reaches (1200+20)*100 = 122000.
			if (!(RunV.gRacRunHor[RunV.gRacRunSortHor[3]] < (RunV.gRacDistance + 20) * 100))
			{
				this.lResultScreen = true;
			}
		}
		else
		{
			// When the data runs out, all four arrays are replaced with empty ones and the result
			// screen is requested.
			RunV.gRacReplayHorArr = new UnityScript.Lang.Array();
			RunV.gRacReplayVerArr = new UnityScript.Lang.Array();
			RunV.gRacReplayImageNoArr = new UnityScript.Lang.Array();
			RunV.gRacReplayCurSpeedArr = new UnityScript.Lang.Array();
			this.lResultScreen = true;
		}
	}
	/// <summary>
	/// The followed horse is the user's horse in control view, otherwise the viewer's focus horse,
	/// or the leader gRacRunSortHor[1] when the focus is 0.
	/// </summary>
	public virtual void SoundControl()
	{
		bool flagControlView = true;
		if (RunV.gRacControlView == flagControlView)
		{
			this.lLastPeopleSoundHorNo = RunV.gRacUserControlHorse;
		}
		else if (this.lRunViewerFocusHorse == 0)
		{
			this.lLastPeopleSoundHorNo = RunV.gRacRunSortHor[1];
		}
		else
		{
			this.lLastPeopleSoundHorNo = this.lRunViewerFocusHorse;
		}
		// Mode 1 from status 8 plays the running loop on channel 1 at 0.2 and the crowd on
		// channels 2 and 3.
		if (RunV.gRacMode == 1 && RunV.gRacStatus >= 8)
		{
			SoundF.SoundPlay(1, this.AudHorseRun, 0.2f, true);
			// Crowd window runs from 5000 below gRacRunDistance[4] up to the finish
			// gRacDistance*100; with 100000 and 1200 that is 95000 to 120000.
			if (!(RunV.gRacRunHor[this.lLastPeopleSoundHorNo] < RunV.gRacRunDistance[4] - 5000) && !(RunV.gRacRunHor[this.lLastPeopleSoundHorNo] > RunV.gRacDistance * 100))
			{
				if (PubF.gDisplayLevel == 1)
				{
					// Channel 2 rises by 0.1 per 1000 units of gTimeElapsed and is clamped at 0.2.
					if (!(this.lLastPeopleSoundVolume2 >= 0.2f))
					{
						this.lLastPeopleSoundVolume2 += 0.1f * RunV.gTimeElapsed * 0.001f;
						if (!(this.lLastPeopleSoundVolume2 <= 0.2f))
						{
							this.lLastPeopleSoundVolume2 = 0.2f;
						}
					}
					SoundF.SoundPlay(2, this.AudPeopleBG, this.lLastPeopleSoundVolume2, true);
					// Channel 3 waits until lLastPeopleRandomInterval has accumulated 1
					// (gTimeElapsed*0.001 per frame), then oscillates between 0.2 and 0.3,
					// lLastPeopleSoundUpDown 0 meaning rising and 1 falling.
					if (!(this.lLastPeopleRandomInterval < 1))
					{
						if (this.lLastPeopleSoundUpDown == 0)
						{
							// On the frame a bound is reached the volume is clamped and the
							// direction flips without a step being added.
							if (!(this.lLastPeopleSoundVolume < 0.3f))
							{
								this.lLastPeopleSoundVolume = 0.3f;
								this.lLastPeopleSoundUpDown = 1;
							}
							else
							{
								this.lLastPeopleSoundVolume += 0.1f * RunV.gTimeElapsed * 0.001f;
							}
						}
						else
						{
							if (!(this.lLastPeopleSoundVolume > 0.2f))
							{
								this.lLastPeopleSoundVolume = 0.2f;
								this.lLastPeopleSoundUpDown = 0;
							}
							else
							{
								this.lLastPeopleSoundVolume -= 0.1f * RunV.gTimeElapsed * 0.001f;
							}
						}
						SoundF.SoundPlay(3, this.AudPeopleBG, this.lLastPeopleSoundVolume, true);
					}
					else
					{
						this.lLastPeopleRandomInterval += RunV.gTimeElapsed * 0.001f;
					}
				}
			}
			else if (!(RunV.gRacRunHor[this.lLastPeopleSoundHorNo] <= RunV.gRacDistance * 100))
			{
				if (PubF.gDisplayLevel == 1)
				{
					this.lLastPeopleSoundVolume -= 0.1f * RunV.gTimeElapsed * 0.001f;
					if (!(this.lLastPeopleSoundVolume <= 0))
					{
						SoundF.SoundPlay(2, this.AudPeopleBG, this.lLastPeopleSoundVolume, true);
						SoundF.SoundPlay(3, this.AudPeopleBG, this.lLastPeopleSoundVolume, true);
					}
				}
			}
		}
		else if (RunV.gRacMode == 2)
		{
			// Mode 2 uses only channel 0; after the finish lRunningSoundVolume falls by 0.4 per
			// 1000 units and plays while not negative.
			if (!(RunV.gRacRunHor[this.lLastPeopleSoundHorNo] <= RunV.gRacDistance * 100))
			{
				this.lRunningSoundVolume -= 0.4f * RunV.gTimeElapsed * 0.001f;
				if (!(this.lRunningSoundVolume < 0))
				{
					switch (RunV.gRacClass)
					{
						case 7:
						case 8:
							SoundF.SoundPlay(0, this.AudRunningBG, this.lRunningSoundVolume + 0.4f, true);
						break;
						default:
							SoundF.SoundPlay(0, this.AudRunningBG, this.lRunningSoundVolume, true);
						break;
					}
				}
			}
			else
			{
				// Reset to 0.4 every frame before the finish, so the fade always starts from 0.4;
				// classes 7 and 8 add 0.4, playing at 0.8 before the finish.
				this.lRunningSoundVolume = 0.4f;
				switch (RunV.gRacClass)
				{
					case 7:
					case 8:
						SoundF.SoundPlay(0, this.AudRunningBG, this.lRunningSoundVolume + 0.4f, true);
					break;
					default:
						SoundF.SoundPlay(0, this.AudRunningBG, this.lRunningSoundVolume, true);
					break;
				}
			}
		}
	}
	/// <summary>
	/// Class 8 with gRacINT 1 gets RunningBG1, other class 8 gets RunningBG4, class 7 RunningBG5,
	/// and other classes a random draw between RunningBG2 and RunningBG3.
	/// </summary>
	public virtual void PrepareReplayMusic()
	{
		if (RunV.gRacClass == 8 && RunV.gRacINT == 1)
		{
			this.AudRunningBG = (AudioClip)Resources.Load("RunningBG1", typeof(AudioClip));
		}
		else if (RunV.gRacClass == 8)
		{
			this.AudRunningBG = (AudioClip)Resources.Load("RunningBG4", typeof(AudioClip));
		}
		else if (RunV.gRacClass == 7)
		{
			this.AudRunningBG = (AudioClip)Resources.Load("RunningBG5", typeof(AudioClip));
		}
		else if (PubF.Int(PubF.Rnd() * 2) == 1)
		{
			this.AudRunningBG = (AudioClip)Resources.Load("RunningBG2", typeof(AudioClip));
		}
		else
		{
			this.AudRunningBG = (AudioClip)Resources.Load("RunningBG3", typeof(AudioClip));
		}
	}
	/// <summary>
	/// The first slot in 3 to 6 that is set while the next is zero is overwritten with the winner's
	/// total minus the earlier sections, all cut to tens then times 10; winner 7234 with sections
	/// 1200 and 1250 gives (723-245)*10 = 4780, making the sections sum to 7230.
	/// </summary>
	public virtual void RacingResult_Start()
	{
		bool flagRun = true;
		if (RunV.gRacTime[3] > 0 && (int)RunV.gRacTime[4] == 0)
		{
			RunV.gRacTime[3] = (long)(PubF.Int(RunV.gRacRunTime[RunV.gRacRunResult[1]] / 10) - PubF.Int(RunV.gRacTime[1] / 10 + RunV.gRacTime[2] / 10));
			RunV.gRacTime[3] *= 10;
		}
		else if (RunV.gRacTime[4] > 0 && (int)RunV.gRacTime[5] == 0)
		{
			RunV.gRacTime[4] = RunV.gRacRunTime[RunV.gRacRunResult[1]] / 10 - (RunV.gRacTime[1] / 10 + RunV.gRacTime[2] / 10 + RunV.gRacTime[3] / 10);
			RunV.gRacTime[4] *= 10;
		}
		else if (RunV.gRacTime[5] > 0 && (int)RunV.gRacTime[6] == 0)
		{
			RunV.gRacTime[5] = (long)(PubF.Int(RunV.gRacRunTime[RunV.gRacRunResult[1]] / 10) - PubF.Int(RunV.gRacTime[1] / 10 + PubF.Int(RunV.gRacTime[2] / 10) + PubF.Int(RunV.gRacTime[3] / 10) + PubF.Int(RunV.gRacTime[4] / 10)));
			RunV.gRacTime[5] *= 10;
		}
		else if (RunV.gRacTime[6] > 0)
		{
			RunV.gRacTime[6] = RunV.gRacRunTime[RunV.gRacRunResult[1]] / 10 - (RunV.gRacTime[1] / 10 + RunV.gRacTime[2] / 10 + RunV.gRacTime[3] / 10 + RunV.gRacTime[4] / 10 + RunV.gRacTime[5] / 10);
			RunV.gRacTime[6] *= 10;
		}
		// In win-horse mode this builds slash-separated user IDs and finish times in finishing
		// order, each passed through EncodeStr; otherwise RaceFinishProc runs.
		if (WinHorseF.gWinHorseRun == flagRun)
		{
			PubF.gRndSeed = string.Empty;
			int i;
			MainF.gWinHorseResultList = string.Empty;
			MainF.gWinHorseResultTime = string.Empty;
			for (i = 1; i <= RunV.gNoofRacingHorse; i++)
			{
				MainF.gWinHorseResultList = MainF.gWinHorseResultList + PubF.CStr(RunV.gRacUserID[RunV.gRacRunResult[i]]) + "/";
			}
			MainF.gWinHorseResultList = PubF.EncodeStr(MainF.gWinHorseResultList);
			for (i = 1; i <= RunV.gNoofRacingHorse; i++)
			{
				MainF.gWinHorseResultTime = MainF.gWinHorseResultTime + PubF.CStr(RunV.gRacRunTime[RunV.gRacRunResult[i]]) + "/";
			}
			MainF.gWinHorseResultTime = PubF.EncodeStr(MainF.gWinHorseResultTime);
		}
		else
		{
			this.RaceFinishProc();
		}
	}
	/// <summary>
	/// The shadow takes the horse's position with y raised 0.01, one axis at a time, and ends with
	/// the horse's rotation since the identity assignment is overwritten at once.
	/// </summary>
	public virtual void Draw_HorseShadow(int lHorseNo)
	{
		Vector3 shadowPos = this.ObjHorseShadow[lHorseNo].transform.position;
		shadowPos.x = this.gRunHorse[lHorseNo].transform.position.x;
		this.ObjHorseShadow[lHorseNo].transform.position = shadowPos;
		shadowPos = this.ObjHorseShadow[lHorseNo].transform.position;
		shadowPos.y = this.gRunHorse[lHorseNo].transform.position.y + 0.01f;
		this.ObjHorseShadow[lHorseNo].transform.position = shadowPos;
		shadowPos = this.ObjHorseShadow[lHorseNo].transform.position;
		shadowPos.z = this.gRunHorse[lHorseNo].transform.position.z;
		this.ObjHorseShadow[lHorseNo].transform.position = shadowPos;
		this.ObjHorseShadow[lHorseNo].transform.rotation = Quaternion.identity;
		this.ObjHorseShadow[lHorseNo].transform.rotation = this.gRunHorse[lHorseNo].transform.rotation;
	}
	public virtual void Draw_FootHole(int lHorseNo)
	{
	}
	/// <summary>
	/// Draws with fixed pixel coordinates: header, sectional line, four result rows 51 pixels
	/// apart, photo, training changes, then rating and prize outside win-horse mode.
	/// </summary>
	public virtual void Draw_RacingResult()
	{
		bool flagWinHorseRun = true;
		int i;
		int j;
		int drawRacResult;
		int drawHorNo = 0;
		bool flagResultMyHorNo;
		string strText = string.Empty;
		PubF.DrawSimpleTexture(this.TexRS_result_bg1, 0, 0);
		for (i = 1; i <= 4; i++)
		{
			PubF.DrawSimpleTexture(this.TexRS_result_bg2, 0, 150 + (i - 1) * 51);
		}
		PubF.DrawSimpleTexture(this.TexRS_result_bg3, 0, 354);
		PubF.DrawSimpleTexture(this.TexRD_icon, 7, 8);
		if (WinHorseF.gWinHorseRun == flagWinHorseRun)
		{
			// The title is the win-horse description, or the race name from the race list coerced
			// to string and converted from UTF-8.
			PubF.DrawText(WinHorseF.gWHSDesc[WinHorseF.gSelectWinHorse], 165, 13, 441, 37, TxtF.gFont_11_12, Color.yellow, PubF.gDefaultColor, 4);
		}
		else
		{
			object raceName = ComHorseF.getRaceListValue(RunV.gRacNo, PubF.gRaceListArrID);
			if (!(raceName is string))
			{
				raceName = RuntimeServices.Coerce(raceName, typeof(string));
			}
			PubF.DrawText(PubF.gUTF8ToStr((string)raceName), 165, 13, 441, 37, TxtF.gFont_11_12, Color.yellow, PubF.gDefaultColor, 4);
		}
		PubF.DrawText(PubF.CStr(RunV.gRacDistance) + TxtF.TXT_Meter, 611, 13, 115, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
		if (RunV.gRacLand == 1)
		{
			PubF.DrawText(TxtF.TXT_GLand, 730, 13, 92, 37, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
		}
		else
		{
			PubF.DrawText(TxtF.TXT_DLand, 730, 13, 92, 37, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
		}
		// Six sectional times are formatted by DispRacTime and separated by two spaces.
		strText = TxtF.TXT_SectionalTime + "  ";
		strText = strText + RunF.DispRacTime(RunV.gRacTime[1], 2) + "  ";
		strText = strText + RunF.DispRacTime(RunV.gRacTime[2], 2) + "  ";
		strText = strText + RunF.DispRacTime(RunV.gRacTime[3], 2) + "  ";
		strText = strText + RunF.DispRacTime(RunV.gRacTime[4], 2) + "  ";
		strText = strText + RunF.DispRacTime(RunV.gRacTime[5], 2) + "  ";
		strText = strText + RunF.DispRacTime(RunV.gRacTime[6], 2) + "  ";
		PubF.DrawText(strText, 179, 63, 800, 100, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 0);
		PubF.DrawText(TxtF.TXT_Rank, 6, 102, 52, 45, TxtF.gFont_11_11, Color.black, PubF.gDefaultColor, 4);
		PubF.DrawText(TxtF.TXT_No, 59, 102, 52, 45, TxtF.gFont_11_11, Color.black, PubF.gDefaultColor, 4);
		PubF.DrawText(TxtF.TXT_HorseName, 114, 102, 303, 45, TxtF.gFont_11_11, Color.black, PubF.gDefaultColor, 4);
		// flagWinHorseRun is just true here; the column reads jockey in AI mode 2, or in mode 1
		// with lDisplayJockey set, otherwise trainer.
		if (RunV.gRaceListSelectJockeyAI == 1 && this.lDisplayJockey == flagWinHorseRun || RunV.gRaceListSelectJockeyAI == 2)
		{
			PubF.DrawText(TxtF.TXT_JockeyName, 421, 102, 226, 45, TxtF.gFont_11_11, Color.black, PubF.gDefaultColor, 4);
		}
		else
		{
			PubF.DrawText(TxtF.TXT_Trainer, 421, 102, 226, 45, TxtF.gFont_11_11, Color.black, PubF.gDefaultColor, 4);
		}
		PubF.DrawText(TxtF.TXT_WinDistance, 651, 102, 149, 45, TxtF.gFont_11_11, Color.black, Color.white, 4);
		PubF.DrawText(TxtF.TXT_FinishTime, 803, 102, 147, 45, TxtF.gFont_11_11, Color.black, Color.white, 4);
		if (RunV.gRaceListSelectJockeyAI == 1 && !WinHorseF.gWinHorseRun)
		{
			PubF.DrawSimpleTexture(this.TexRD_change_btn, 420, 103);
		}
		// Rows 1 to 3 show places 1 to 3; the flag is set when there is no user horse or it is
		// among them, otherwise row 4 shows the user's horse at its real place, so a 7th place
		// gives rows 1, 2, 3, 7.
		flagResultMyHorNo = false;
		for (i = 1; i <= 4; i++)
		{
			drawRacResult = RunV.gRacRunResult[i];
			if (RunV.gRacUserControlHorse == 0)
			{
				flagResultMyHorNo = true;
			}
			else if (i <= 3 && RunV.gRacUserControlHorse == RunV.gRacRunResult[i])
			{
				flagResultMyHorNo = true;
			}
			if (i == 4 && !flagResultMyHorNo)
			{
				// If no entry matches, drawHorNo keeps 3 from row 3, so place 3 is drawn again.
				for (j = 1; j <= RunV.gNoofRacingHorse; j++)
				{
					if (RunV.gRacRunResult[j] == RunV.gRacUserControlHorse)
					{
						drawHorNo = j;
						break;
					}
				}
				drawRacResult = RunV.gRacRunResult[drawHorNo];
			}
			else
			{
				drawHorNo = i;
			}
			// The user's horse gets the normal bar; a horse with user ID 0 gets the red bar.
			if (RunV.gRacUserControlHorse == drawRacResult)
			{
				PubF.DrawSimpleTexture(this.TexRS_result_bar, 7, 149 + (i - 1) * 51);
			}
			else if ((int)RunV.gRacUserID[drawRacResult] == 0)
			{
				PubF.DrawSimpleTexture(this.TexRS_result_bar_red, 7, 149 + (i - 1) * 51);
			}
			// Place 1 gets the WIN sign; place 2 also gets it when its time equals the winner's,
			// and place 3 tied with place 2 shows "2".
			if (drawHorNo == 1)
			{
				PubF.DrawSimpleTexture(this.TexRS_WIN_sign, 14, 151);
			}
			else if (drawHorNo == 2 && RunV.gRacRunTime[RunV.gRacRunResult[1]] == RunV.gRacRunTime[RunV.gRacRunResult[2]])
			{
				PubF.DrawSimpleTexture(this.TexRS_WIN_sign, 14, 202);
			}
			else if (drawHorNo == 3 && RunV.gRacRunTime[RunV.gRacRunResult[2]] == RunV.gRacRunTime[RunV.gRacRunResult[3]])
			{
				PubF.DrawText("2", 10, 153 + (i - 1) * 51, 48, 45, TxtF.gFont_12_12_2, Color.white, PubF.gDefaultColor, 4);
			}
			else
			{
				PubF.DrawText(PubF.CStr(drawHorNo), 10, 153 + (i - 1) * 51, 48, 45, TxtF.gFont_12_12_2, Color.white, PubF.gDefaultColor, 4);
			}
			PubF.DrawText(PubF.CStr(drawRacResult), 63, 153 + (i - 1) * 51, 48, 45, TxtF.gFont_12_12_2, Color.white, PubF.gDefaultColor, 4);
			// Horses with a user ID keep their name as is; others get CStr(gLang) prefixed.
			if (RunV.gRacUserID[drawRacResult] > 0)
			{
				PubF.DrawName(RunV.gRacHORName[drawRacResult], 114, 153 + (i - 1) * 51, 303, 45, 4, Color.white, PubF.gDefaultColor, 4);
			}
			else
			{
				PubF.DrawName(PubF.CStr(PubF.gLang) + RunV.gRacHORName[drawRacResult], 114, 153 + (i - 1) * 51, 303, 45, 4, Color.white, PubF.gDefaultColor, 4);
			}
			if (this.lDisplayJockey == flagWinHorseRun)
			{
				PubF.DrawName(RunV.gRacUserJockeyName[drawRacResult], 421, 153 + (i - 1) * 51, 226, 45, 3, Color.white, PubF.gDefaultColor, 4);
			}
			else
			{
				PubF.DrawName(RunV.gRacUserName[drawRacResult], 421, 153 + (i - 1) * 51, 226, 45, 3, Color.white, PubF.gDefaultColor, 4);
			}
			// From row 2 on, the margin shown is the one stored on the horse one place ahead,
			// drawHorNo - 1.
			if (i > 1)
			{
				j = RunV.gRacRunResult[drawHorNo - 1];
				PubF.DrawText(RunF.getWinDistance(RunV.gRacRunWinDistance[j], PubF.gLang), 651, 153 + (i - 1) * 51, 149, 45, TxtF.gFont_1_1, Color.white, Color.white, 4);
			}
			PubF.DrawText(RunF.DispRacTime(RunV.gRacRunTime[drawRacResult], 2), 803, 153 + (i - 1) * 51, 147, 45, TxtF.gFont_12_12_2, Color.white, Color.white, 4);
		}
		if (this.lSaveRecordTime > 0)
		{
			PubF.DrawSimpleTexture(this.TexRS_new_record, 650, 154);
			// The new record badge gets a shrinking light driven by gTimeElapsed.
			PubF.DrawTextureShrink(this.TexRS_new_record_light, RunV.gTimeElapsed, 650, 154, 4, 1);
		}
		if (this.TexPhoto != null)
		{
			GUI.DrawTexture(PubF.ARect(15, 373, 384, 256), this.TexPhoto, ScaleMode.StretchToFill, false, 0);
		}
		PubF.DrawSimpleTexture(this.TexRS_photo_cover, 0, 362);
		// lHorseChange holds seven "~" separated flags, for speed, stamina, start, turn, temper,
		// training allowance and weight, stacked down from (414, 378).
		Array tmphorsechange = PubF.getData2(this.lHorseChange, "~");
		Vector2 pos = new Vector2();
		pos.x = 414;
		pos.y = 378;
		pos = this.DrawTrainEffect((int)PubF.ArrayNum(tmphorsechange, 0), TxtF.TXT_Speed, pos);
		pos = this.DrawTrainEffect((int)PubF.ArrayNum(tmphorsechange, 1), TxtF.TXT_Stamina, pos);
		pos = this.DrawTrainEffect((int)PubF.ArrayNum(tmphorsechange, 2), TxtF.TXT_Start, pos);
		pos = this.DrawTrainEffect((int)PubF.ArrayNum(tmphorsechange, 3), TxtF.TXT_Turn, pos);
		pos = this.DrawTrainEffect((int)PubF.ArrayNum(tmphorsechange, 4), TxtF.TXT_Temper, pos);
		pos = this.DrawTrainEffect((int)PubF.ArrayNum(tmphorsechange, 5), TxtF.TXT_AllowTrain, pos);
		pos = this.DrawTrainEffect((int)PubF.ArrayNum(tmphorsechange, 6), TxtF.TXT_Weight, pos);
		if (!WinHorseF.gWinHorseRun)
		{
			PubF.DrawSimpleTexture(this.TexRS_bar1, 683, 378);
			PubF.DrawText(TxtF.TXT_Rating, 687, 381, 134, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
			strText = string.Empty;
			// Rating shows the current point with the signed change from lOldHORPoint, such as
			// 1520 over 1500 giving "1520 (+20)"; no change shows no suffix.
			strText = PubF.CStr(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo]);
			if (HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] - this.lOldHORPoint > 0)
			{
				strText = strText + " (+" + PubF.CStr(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] - this.lOldHORPoint) + ")";
			}
			else if (HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] - this.lOldHORPoint < 0)
			{
				strText = strText + " (" + PubF.CStr(HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] - this.lOldHORPoint) + ")";
			}
			PubF.DrawText(strText, 821, 381, 113, 32, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
			// Each prize text is drawn black then yellow two pixels up and left, as a shadow.
			if (MainF.gWinActualCredits > 0)
			{
				PubF.DrawText(TxtF.TXT_Prize, 681, 441, 263, 40, TxtF.gFont_14_14, Color.black, PubF.gDefaultColor, 4);
				PubF.DrawText(TxtF.TXT_Prize, 679, 440, 263, 40, TxtF.gFont_14_14, Color.yellow, PubF.gDefaultColor, 4);
				PubF.DrawText(PubF.CStr(MainF.gWinActualCredits), 681, 491, 263, 50, TxtF.gFont_18_18_1, Color.black, PubF.gDefaultColor, 4);
				PubF.DrawText(PubF.CStr(MainF.gWinActualCredits), 679, 490, 263, 50, TxtF.gFont_18_18_1, Color.yellow, PubF.gDefaultColor, 4);
				// When the paid amount is below lWinCredits, the gap is the jockey's share, shown
				// with the percentage from getJockeyValue field 5; 1000 against 900 shows 100.
				if (MainF.gWinActualCredits < this.lWinCredits)
				{
					strText = TxtF.TXT_JockeyPrize + " ";
					strText = strText + PubF.CStr(this.lWinCredits - MainF.gWinActualCredits) + " ";
					strText = strText + "(" + ComHorseF.getJockeyValue((int)RunV.gRacUserJockeyID[RunV.gRacUserControlHorse], 5) + "%)";
					PubF.DrawText(strText, 679, 555, 263, 35, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
				}
				if (MainF.gHaveCreditsX2 == 1)
				{
					PubF.DrawSimpleTexture(this.TexSH_x2, 853, 481);
				}
			}
		}
	}
	/// <summary>
	/// A flag of 0 or less draws nothing and returns lPos unchanged; 1 draws an up arrow, higher
	/// values a down arrow, and each drawn row moves y down 35, so two rows from 378 sit at 378 and
	/// 413 and return 448.
	/// </summary>
	public virtual Vector2 DrawTrainEffect(int lChangeFlag, string lText, Vector2 lPos)
	{
		if (lChangeFlag > 0)
		{
			PubF.DrawSimpleTexture(this.TexRS_bar1, (int)lPos.x, (int)lPos.y);
			PubF.DrawText(lText, (int)(lPos.x + 4), (int)(lPos.y + 3), 134, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
			if (lChangeFlag == 1)
			{
				PubF.DrawSimpleTexture(this.TexTR_arrow_up, (int)(lPos.x + 178), (int)(lPos.y - 1));
			}
			else
			{
				PubF.DrawSimpleTexture(this.TexTR_arrow_down, (int)(lPos.x + 178), (int)(lPos.y - 1));
			}
			lPos.y += 35;
		}
		return lPos;
	}
}
