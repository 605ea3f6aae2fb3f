/*
 * Fills the computer-controlled runners of the current race and keeps a check string of their
 * stats. getRaceComputerHorse picks candidate horse and jockey numbers from ComHorseF according to
 * RunV.gRacClass and related race fields. It then copies each chosen entry's fields into the
 * shared RunV per-slot arrays for every slot that has no player. SaveCheckRacingHorseStr packs a
 * fixed set of those arrays into an encoded, separator-joined string per slot, and
 * getRacingHorseFromCheckStr reads the same positions back, so the two must change together.
 * EncodeCurSpeedPower stores a horse's speed and power values in scaled, offset form using two
 * random numbers kept per horse.
 */
using System;

/// summary
/// メイン・関数（Mainブロック）
/// name：MainF.cs
/// create：2009/02/09
/// recent：2016/10/23
public partial class MainF
{
	/// <summary> レース用コンピュータ
	/// getRaceComputerHorse
	/// </summary> レース用コンピュータ競走馬を読み込み
	public static void getRaceComputerHorse()
	{
		int lCnt;
		// Both lists are read below with index lCnt - 1, because the gate slots count from 1 while
		// these arrays count from 0.
		UnityScript.Lang.Array lCompHORNoArr = new UnityScript.Lang.Array();
		UnityScript.Lang.Array lCompJockeyNoArr = new UnityScript.Lang.Array();

		if (RunV.gRacClass == 8 && RunV.gRacINT == 1)
		{
			//重賞
			if(RunV.gOnlineRun == false) //通常
			{
				// The random draw is only taken when the player's current horse is below grade 6,
				// because && stops early. A horse at grade 6 or above always gets the (8, 5, 6)
				// call.
				if(HorseInfoF.gHORGrade[HorseInfoF.gCurHORNo] < 6 && PubF.Int(PubF.Rnd() * 2) == 1)
				{
					lCompHORNoArr = ComHorseF.RandomHorse(8, 6, 6, (int)RunV.gRacDistance);
				}
				else
				{
					lCompHORNoArr = ComHorseF.RandomHorse(8, 5, 6, (int)RunV.gRacDistance);
				}
			}
			else //オンライン連動
			{
				// These five race numbers always get the (8, 6, 6) call. Any other online stakes
				// race gets it only on a coin flip.
				if(RunV.gRacNo == 53 || RunV.gRacNo == 56 || RunV.gRacNo == 57 || RunV.gRacNo == 59 || RunV.gRacNo == 60)
				{
					lCompHORNoArr = ComHorseF.RandomHorse(8, 6, 6, (int)RunV.gRacDistance);
				}
				else if(PubF.Int(PubF.Rnd() * 2) == 1)
				{
					lCompHORNoArr = ComHorseF.RandomHorse(8, 6, 6, (int)RunV.gRacDistance);
				}
				else
				{
					lCompHORNoArr = ComHorseF.RandomHorse(8, 5, 6, (int)RunV.gRacDistance);
				}
			}
			// Every stakes branch above shares this jockey call. Only the horse call varies among
			// them.
			lCompJockeyNoArr = ComHorseF.RandomJockey(8, 5, 5);
		}
		else if (RunV.gRacClass == 8)
		{
			if(RunV.gRacNo == 45)
			{
				// Race 45 is fixed to the same horse and jockey calls as the stakes races, with no
				// random choice.
				lCompHORNoArr = ComHorseF.RandomHorse(8, 6, 6, (int)RunV.gRacDistance);
				lCompJockeyNoArr = ComHorseF.RandomJockey(8, 5, 5);
			}
			else if(PubF.Int(PubF.Rnd() * 3) == 1)
			{
			//１つ星レースの出走馬
				lCompHORNoArr = ComHorseF.RandomHorse(8, 5, 6, (int)RunV.gRacDistance);
				// Taken when PubF.Int(PubF.Rnd() * 3) returns 1. Any other result falls to the
				// else branch, whose horse call differs only in its third argument (5 instead of
				// 6). The jockey call is the same in both.
				lCompJockeyNoArr = ComHorseF.RandomJockey(8, 4, 5);
			}
			else
			{
			//すみれレース出走馬
				lCompHORNoArr = ComHorseF.RandomHorse(8, 5, 5, (int)RunV.gRacDistance);
				lCompJockeyNoArr = ComHorseF.RandomJockey(8, 4, 5);
			}

		}
		else if (RunV.gRacClass == 7)
		{
		//デビュー・アイビー・デイジー・フリージア・コスモス

			lCompHORNoArr = ComHorseF.RandomHorse(8, 4, 4, (int)RunV.gRacDistance);
			// Class 7 uses one fixed pair of calls, with no random choice.
			lCompJockeyNoArr = ComHorseF.RandomJockey(8, 2, 4);
		}
		else
		{
		//条件の低いレース
			lCompHORNoArr = ComHorseF.RandomHorse(8, 3, 3, (int)RunV.gRacDistance);
			// Every class other than 7 and 8 lands here, including any unexpected value.
			lCompJockeyNoArr = ComHorseF.RandomJockey(8, 2, 3);
		}

		// Slots run from 1 to gNoofRacingHorse inclusive.
		for(lCnt = 1; lCnt <= RunV.gNoofRacingHorse; lCnt++)
		{
			// Only slots with user ID 0 are filled. Player slots keep whatever was already in the
			// RunV arrays.
			if (RunV.gRacUserID[lCnt] == 0)
			{	
				//プレイヤー登録されていない場合

			//ゲートNo.を保存
				RunV.gRacRunStandNo[lCnt] = lCnt;
				
				//競走馬の情報をコンピュータランダム各変数にセット
				RunF.getComputerHorse(lCnt, RunV.gRacClass, (int)RunV.gRacDistance);
				
				//競走馬の基本能力値
				RunV.gRacHORGrade[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 0));
				// Each value is fetched as a string field of the chosen horse entry, by field
				// number, and converted with PubF.Val. getComputerHorse runs first, so these
				// assignments win for any array it also sets.
				RunV.gRacHORHR[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 5));
				RunV.gRacHORHair[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 6));

				// Fields 18 to 29 are read in sequence into the body, sleeve and cap style and
				// colour arrays.
				RunV.gRacUserBodyStyle[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 18));
				RunV.gRacUserBodyColour0[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 19));
				RunV.gRacUserBodyColour1[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 20));
				RunV.gRacUserBodyColour2[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 21));
				RunV.gRacUserSleeveStyle[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 22));
				RunV.gRacUserSleeveColour0[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 23));
				RunV.gRacUserSleeveColour1[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 24));
				RunV.gRacUserSleeveColour2[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 25));
				RunV.gRacUserCapStyle[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 26));
				RunV.gRacUserCapColour0[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 27));
				RunV.gRacUserCapColour1[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 28));
				RunV.gRacUserCapColour2[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 29));
				
				// Speed comes from field 7 and power from field 8.
				RunV.gRacHORMaxSpeed[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 7)); // MapUnit_s
				RunV.gRacHORTopPower[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 8)); // MapUnit_s
				// The run-time top power and the B copies start equal to the loaded figures.
				// SaveCheckRacingHorseStr writes the working and B values side by side.
				RunV.gRacRunTopPower[lCnt] = RunV.gRacHORTopPower[lCnt];
				RunV.gRacHORBMaxSpeed[lCnt] = RunV.gRacHORMaxSpeed[lCnt];
				RunV.gRacHORBTopPower[lCnt] = RunV.gRacHORTopPower[lCnt];

				
				//grade 0新馬 1未勝利 2一勝 3二勝 4三勝 5オープン 6GIII 7GII 8GI 9障碍
				// 競走馬の基本能力値
				if (RunV.gRacHORGrade[lCnt] == 6)
				{
					// Grade 6 gets base 81. For example, if PubF.Int(PubF.Rnd() * 10) yields 3,
					// starting becomes 84. Each of the three stats takes its own draw.
					RunV.gRacHORStarting[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 81);
					RunV.gRacHORControl[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 81);
					RunV.gRacHORTurnRound[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 81);
				}
				else if (RunV.gRacHORGrade[lCnt] == 5)
				{
					RunV.gRacHORStarting[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 76);
					RunV.gRacHORControl[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 76);
					RunV.gRacHORTurnRound[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 76);
				}
				else if (RunV.gRacHORGrade[lCnt] == 4)
				{
					// Grade 4 gets base 61. There is no branch for grades 7 or 8, so those fall to
					// the base-56 else branch below.
					RunV.gRacHORStarting[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 61);
					RunV.gRacHORControl[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 61);
					RunV.gRacHORTurnRound[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 61);
				}
				else
				{
					// This covers grades below 4 and any grade above 6.
					RunV.gRacHORStarting[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 56);
					RunV.gRacHORControl[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 56);
					RunV.gRacHORTurnRound[lCnt] = (int)(PubF.Int(PubF.Rnd() * 10) + 56);
				}

				RunV.gRacHORWeight[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 11));
				// Weight and BWeight1 both come from field 11. BWeight2 then adds
				// PubF.Int(PubF.Rnd() * 80), so with a draw of 25 and a field of 480 it becomes
				// 505.
				RunV.gRacHORBWeight1[lCnt] = (int)PubF.Val((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 11));
				RunV.gRacHORBWeight2[lCnt] = (int)(RunV.gRacHORBWeight1[lCnt] + PubF.Int(PubF.Rnd() * 80));
				// These three values are the same constants for every computer horse.
				RunV.gRacHORGreen[lCnt] = 0;
				RunV.gRacHORDirt[lCnt] = 3;
				RunV.gRacHORRain[lCnt] = 3;

				// The name field is chosen by PubF.gHorseArrID rather than a fixed number.
				RunV.gRacHORName[lCnt] = (string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], PubF.gHorseArrID);
				// The display name is the PubF.gLang value followed by the jockey field at
				// PubF.gJockeyArrID. It is copied into gRacUserJockeyName as well.
				RunV.gRacUserName[lCnt] = PubF.CStr(PubF.gLang) + ComHorseF.getJockeyValue((int)lCompJockeyNoArr[lCnt - 1], PubF.gJockeyArrID);
				RunV.gRacUserJockeyID[lCnt] = (int)lCompJockeyNoArr[lCnt - 1];
				RunV.gRacUserJockeyName[lCnt] = RunV.gRacUserName[lCnt];
				// Jockey grade is field 0. The four RM values are fields 6 to 9.
				RunV.gRacUserJockeyGrade[lCnt] = (int)PubF.Val((string)ComHorseF.getJockeyValue((int)lCompJockeyNoArr[lCnt - 1], 0));
				RunV.gRacUserJockeyRM1[lCnt] = (int)PubF.Val((string)ComHorseF.getJockeyValue((int)lCompJockeyNoArr[lCnt - 1], 6));
				RunV.gRacUserJockeyRM2[lCnt] = (int)PubF.Val((string)ComHorseF.getJockeyValue((int)lCompJockeyNoArr[lCnt - 1], 7));
				RunV.gRacUserJockeyRM3[lCnt] = (int)PubF.Val((string)ComHorseF.getJockeyValue((int)lCompJockeyNoArr[lCnt - 1], 8));
				RunV.gRacUserJockeyRM4[lCnt] = (int)PubF.Val((string)ComHorseF.getJockeyValue((int)lCompJockeyNoArr[lCnt - 1], 9));
				// Field 17 holds a string of running methods. A coin flip keeps either its first
				// or its last character, so "13" yields 1 or 3.
				if (PubF.Int(PubF.Rnd() * 2) == 0)
				{
					RunV.gRacHORRunningMethod[lCnt] = (int)PubF.Val(PubF.Left((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 17), 1));
				}
				else
				{
					RunV.gRacHORRunningMethod[lCnt] = (int)PubF.Val(PubF.Right((string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 17), 1));
				}
				// The full string is kept so that the check below, and the check string, can see
				// every allowed method.
				RunV.gRacHORBRunningMethod[lCnt] = (string)ComHorseF.getHorseValue((int)lCompHORNoArr[lCnt - 1], 17);
				// Offline only, and only when the player's horse has foot 0 (the inline note marks
				// this as a maiden case). On a coin flip, if the player's running method appears
				// in this horse's string, the horse takes the player's method. For example, with
				// string "13" and player method 3, the result is 3.
				if(RunV.gOnlineRun == false && HorseInfoF.gHORFoot[HorseInfoF.gCurHORNo] == 0 && PubF.Int(PubF.Rnd() * 2) == 1 && PubF.inStr(RunV.gRacHORBRunningMethod[lCnt], PubF.CStr(HorseInfoF.gHORRunningMethod[HorseInfoF.gCurHORNo])) > 0)//未勝利
				{
					RunV.gRacHORRunningMethod[lCnt] = HorseInfoF.gHORRunningMethod[HorseInfoF.gCurHORNo];
				}
				// This must follow the override above, since the position is derived from the
				// final running method together with the grade.
				RunV.gRacHORRMPos[lCnt] = RunF.getRNDRMPos(RunV.gRacHORGrade[lCnt], RunV.gRacHORRunningMethod[lCnt]);
				RunV.gRacHORFoot[lCnt] = 0;
				RunV.gRacHORBlueFire[lCnt] = (int)0;
			}
		}
	}
	

	/// <summary>チェック用文字列
	/// -競走馬情報出力文字列更新-
	/// SaveCheckRacingHorseStr
	/// </summary>Debug用、RunV.gRacHORCheckStrに出力する
	public static void SaveCheckRacingHorseStr()
	{
		int lCnt;
		
		// Unlike the loader, this loop covers every slot, player slots included.
		for (lCnt = 1; lCnt <= RunV.gNoofRacingHorse; lCnt++)
		{
			RunV.gRacHORCheckStr[lCnt] = string.Empty;
			// Positions 0, 6, 10 and 18 hold PubF.RndShortStrNo values between the stat groups.
			// The reader skips those positions, so every other field's position depends on them
			// staying in place.
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.RndShortStrNo() + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORMaxSpeed[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORBMaxSpeed[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORTopPower[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORBTopPower[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacRunTopPower[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.RndShortStrNo() + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORDistance[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORMinDistance[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORMaxDistance[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.RndShortStrNo() + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORStarting[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORControl[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORTurnRound[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORWeight[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORBWeight1[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORBWeight2[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORWT[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.RndShortStrNo() + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORRunningMethod[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + RunV.gRacHORBRunningMethod[lCnt] + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORNoofRace[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + RunV.gRacHORPeriod[lCnt] + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORAge[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORFoot[lCnt]) + PubF.gSep;
			RunV.gRacHORCheckStr[lCnt] = RunV.gRacHORCheckStr[lCnt] + PubF.CStr(RunV.gRacHORBlueFire[lCnt]) + PubF.gSep;
			// The whole joined string is encoded in one step. getRacingHorseFromCheckStr decodes
			// it before splitting.
			RunV.gRacHORCheckStr[lCnt] = PubF.EncodeStr(RunV.gRacHORCheckStr[lCnt]);
		}
	}
		

	/// <summary>チェック用文字列
	/// -競走馬情報をチェック用文字列から復元-
	/// getRacingHorseFromCheckStr
	/// </summary>Debug用、RunV.gRacHORCheckStrから読み込む
	public static void getRacingHorseFromCheckStr()
	{
		int lCnt;
		UnityScript.Lang.Array narr = new UnityScript.Lang.Array();
		
		for (lCnt = 1; lCnt <= RunV.gNoofRacingHorse; lCnt++)
		{
			// The decoded string is split on the same PubF.gSep used when writing.
			narr = PubF.getData2(PubF.DecodeStr(RunV.gRacHORCheckStr[lCnt]), PubF.gSep);
			// These positions must match the write order in SaveCheckRacingHorseStr: 1 to 5 are
			// speed and power, 7 to 9 are distance, 11 to 17 are stats and weights, and 19 to 25
			// are the rest.
			RunV.gRacHORMaxSpeed[lCnt] = (int)PubF.ArrayNum(narr, 1);
			RunV.gRacHORBMaxSpeed[lCnt] = (int)PubF.ArrayNum(narr, 2);
			RunV.gRacHORTopPower[lCnt] = (int)PubF.ArrayNum(narr, 3);
			RunV.gRacHORBTopPower[lCnt] = (int)PubF.ArrayNum(narr, 4);
			RunV.gRacRunTopPower[lCnt] = (int)PubF.ArrayNum(narr, 5);
			// Distance is read back as a float. The other numeric fields are cast to int.
			RunV.gRacHORDistance[lCnt] = (float)PubF.ArrayNum(narr, 7);
			RunV.gRacHORMinDistance[lCnt] = (int)PubF.ArrayNum(narr, 8);
			RunV.gRacHORMaxDistance[lCnt] = (int)PubF.ArrayNum(narr, 9);
			RunV.gRacHORStarting[lCnt] = (int)PubF.ArrayNum(narr, 11);
			RunV.gRacHORControl[lCnt] = (int)PubF.ArrayNum(narr, 12);
			RunV.gRacHORTurnRound[lCnt] = (int)PubF.ArrayNum(narr, 13);
			RunV.gRacHORWeight[lCnt] = (int)PubF.ArrayNum(narr, 14);
			RunV.gRacHORBWeight1[lCnt] = (int)PubF.ArrayNum(narr, 15);
			RunV.gRacHORBWeight2[lCnt] = (int)PubF.ArrayNum(narr, 16);
			RunV.gRacHORWT[lCnt] = (int)PubF.ArrayNum(narr, 17);
			RunV.gRacHORRunningMethod[lCnt] = (int)PubF.ArrayNum(narr, 19);
			// The running-method string and the period are read as strings, not numbers.
			RunV.gRacHORBRunningMethod[lCnt] = (string)PubF.ArrayStr(narr, 20, false);
			RunV.gRacHORNoofRace[lCnt] = (int)PubF.ArrayNum(narr, 21);
			RunV.gRacHORPeriod[lCnt] = (string)PubF.ArrayStr(narr, 22, false);
			RunV.gRacHORAge[lCnt] = (int)PubF.ArrayNum(narr, 23);
			RunV.gRacHORFoot[lCnt] = (int)PubF.ArrayNum(narr, 24);
			RunV.gRacHORBlueFire[lCnt] = (int)PubF.ArrayNum(narr, 25);
		}
	}
	
	/// <summary>
	/// -暗号化のためにデータを仮セット-
	/// EncodeCurSpeedPower
	/// </summary>
	public static void EncodeCurSpeedPower(int lHorseNo)
	{
		// The multiplier is 2 plus a random integer drawn from UnityEngine.Random.value * 8. It is
		// stored per horse with the offset, because recovering a value needs both: original =
		// (encoded + offset) / multiplier.
		RunV.gEncodeRacRndNo1[lHorseNo] = (int)(PubF.Int(UnityEngine.Random.value * 8) + 2);
		// The offset is a random integer drawn from UnityEngine.Random.value * 100.
		RunV.gEncodeRacRndNo2[lHorseNo] = (int)(PubF.Int(UnityEngine.Random.value * 100));

		// For example, with multiplier 6 and offset 30, a current top power of 20 is stored as 20
		// * 6 - 30 = 90. Every field below uses the same pair, so all of this horse's encoded
		// values are rewritten together on each call.
		RunV.gEncodeRacRunCurTopPower[lHorseNo] = RunV.gRacRunCurTopPower[lHorseNo] * RunV.gEncodeRacRndNo1[lHorseNo] - RunV.gEncodeRacRndNo2[lHorseNo];
		RunV.gEncodeRacRunCurSpeed[lHorseNo] = RunV.gRacRunCurSpeed[lHorseNo] * RunV.gEncodeRacRndNo1[lHorseNo] - RunV.gEncodeRacRndNo2[lHorseNo];
	    RunV.gEncodeRacRunCurMaxSpeed[lHorseNo] = RunV.gRacRunCurMaxSpeed[lHorseNo] * RunV.gEncodeRacRndNo1[lHorseNo] - RunV.gEncodeRacRndNo2[lHorseNo];
		RunV.gEncodeRacRunCurPower[lHorseNo] = RunV.gRacRunCurPower[lHorseNo] * RunV.gEncodeRacRndNo1[lHorseNo] - RunV.gEncodeRacRndNo2[lHorseNo];
		RunV.gEncodeRacRunTopPower[lHorseNo] = RunV.gRacRunTopPower[lHorseNo] * RunV.gEncodeRacRndNo1[lHorseNo] - RunV.gEncodeRacRndNo2[lHorseNo];
	    
	    // The horse's base speed and power figures, including the B copies, are encoded with the
	    // same multiplier and offset as the current values above.
	    RunV.gEncodeRacHORMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo] * RunV.gEncodeRacRndNo1[lHorseNo] - RunV.gEncodeRacRndNo2[lHorseNo];
	    RunV.gEncodeRacHORMaxPower[lHorseNo] = RunV.gRacHORMaxPower[lHorseNo] * RunV.gEncodeRacRndNo1[lHorseNo] - RunV.gEncodeRacRndNo2[lHorseNo];  // 馬の能力値（最高馬力
	    RunV.gEncodeRacHORBMaxSpeed[lHorseNo] = RunV.gRacHORBMaxSpeed[lHorseNo] * RunV.gEncodeRacRndNo1[lHorseNo] - RunV.gEncodeRacRndNo2[lHorseNo];
	    RunV.gEncodeRacHORBTopPower[lHorseNo] = RunV.gRacHORBTopPower[lHorseNo] * RunV.gEncodeRacRndNo1[lHorseNo] - RunV.gEncodeRacRndNo2[lHorseNo]; // 馬の能力値（最高馬力)
	}
}
