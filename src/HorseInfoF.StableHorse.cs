/*
 * Builds three pieces of the stable screen: a slash-joined text record of the user's jockey outfit
 * and the current horse's stats, the removal of the current horse from the user's numbered horse
 * slots, and a one-time setup of the stable and race models, animation clip tables, materials and
 * jockey textures. Every part works on static parallel arrays indexed by horse slot, where
 * gCurHORNo picks the slot and gUserNoofHorse holds the count; slots start at 1, since RetireHorse
 * does nothing when the current number is 0. RetireHorse closes the gap a retired horse leaves by
 * shifting each later slot down one, then saves user, security, system and horse data.
 * Prepare_StableHorse fills the lRun* arrays and the jockey textures, so their entries stay empty
 * until it has run.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class HorseInfoF : MonoBehaviour
{
	/// <summary>
	/// Returns one record of 48 fields, each followed by "/", so the record ends in a slash. The
	/// first 14 fields are the user's name, twelve outfit values (style and three colours for body,
	/// sleeve and cap) and the race-list jockey ID. The other 34 are the current horse's fields.
	/// Only position identifies a field, so inserting, removing or reordering an append shifts
	/// every later field for whatever splits the record.
	/// </summary>
	public static string getOnlineHorseStr()
	{
		string text = string.Empty;
		// Runs for the current slot before any gHOR* entry is read, so whatever it sets for that
		// slot is what goes into the record.
		getHorseFromCheckStr(gCurHORNo);
		text = string.Empty;
		// Text fields such as the user name and the horse name go through PubF.gStrToUTF8; numeric
		// fields go through PubF.CStr.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.gStrToUTF8(gUserName)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserBodyStyle)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserBodyColour0)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserBodyColour1)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserBodyColour2)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserSleeveStyle)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserSleeveColour0)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserSleeveColour1)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserSleeveColour2)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserCapStyle)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserCapColour0)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserCapColour1)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gUserCapColour2)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(RunV.gRaceListJockeyID)), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.gStrToUTF8(gHORName[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORGrade[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORPoint[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORHR[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORHair[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORHA[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORHB[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORHC[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORHD[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORMaxSpeed[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORBMaxSpeed[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORAddMaxSpeed[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORTopPower[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORBTopPower[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORAddTopPower[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORStarting[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORControl[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORTurnRound[gCurHORNo])), "/");
		// gHORPeriod, and gHORGoodRM further down, are appended as they are, without PubF.CStr.
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gHORPeriod[gCurHORNo]), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORAge[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORAgeRace[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORWeight[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORBWeight1[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORBWeight2[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORDistance[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORMinDistance[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORMaxDistance[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORG1[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORG2[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORG3[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, gHORGoodRM[gCurHORNo]), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORRunningMethod[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORRMPos[gCurHORNo])), "/");
		text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, PubF.CStr(gHORFoot[gCurHORNo])), "/");
		return text;
	}

	/// <summary>
	/// Removes the horse in slot gCurHORNo by copying each later slot one place down, saving each
	/// rewritten slot, and then shrinking the count. Example with 5 horses and horse 2 retired:
	/// slots 3, 4 and 5 move to 2, 3 and 4, and the count drops to 4.
	/// </summary>
	public static void RetireHorse()
	{
		int num;
		// With no horses, or with current number 0, nothing changes and nothing is saved.
		if (gUserNoofHorse > 0 && gCurHORNo > 0)
		{
			num = gCurHORNo;
			// The loop runs from the retired slot to count - 1 and reads slot num + 1 each time.
			// If the last horse is retired, for example current 3 of 3, the loop body never runs
			// and only the bookkeeping below happens.
			while (num <= gUserNoofHorse - 1)
			{
				// Runs for the source slot before its values are copied, so the values moved down
				// are the ones it sets for that slot.
				getHorseFromCheckStr(num + 1);
				gHORName[num] = gHORName[num + 1];
				gHORGrade[num] = gHORGrade[num + 1];
				gHORPoint[num] = gHORPoint[num + 1];
				gHORAge[num] = gHORAge[num + 1];
				gHORAgeRace[num] = gHORAgeRace[num + 1];
				gHORSex[num] = gHORSex[num + 1];
				gHORPeriod[num] = gHORPeriod[num + 1];
				gHORWeight[num] = gHORWeight[num + 1];
				gHORBWeight1[num] = gHORBWeight1[num + 1];
				gHORBWeight2[num] = gHORBWeight2[num + 1];
				gHORStarting[num] = gHORStarting[num + 1];
				gHORTurnRound[num] = gHORTurnRound[num + 1];
				gHORControl[num] = gHORControl[num + 1];
				gHORBMaxSpeed[num] = gHORBMaxSpeed[num + 1];
				gHORMaxSpeed[num] = gHORMaxSpeed[num + 1];
				gHORBTopPower[num] = gHORBTopPower[num + 1];
				gHORTopPower[num] = gHORTopPower[num + 1];
				gHORAddMaxSpeed[num] = gHORAddMaxSpeed[num + 1];
				gHORAddTopPower[num] = gHORAddTopPower[num + 1];
				gHORDistance[num] = gHORDistance[num + 1];
				gHORMinDistance[num] = gHORMinDistance[num + 1];
				gHORMaxDistance[num] = gHORMaxDistance[num + 1];
				gHORRunningMethod[num] = gHORRunningMethod[num + 1];
				gHORGoodRM[num] = gHORGoodRM[num + 1];
				gHORRMPos[num] = gHORRMPos[num + 1];
				gHORHR[num] = gHORHR[num + 1];
				gHORHair[num] = gHORHair[num + 1];
				gHORHA[num] = gHORHA[num + 1];
				gHORHB[num] = gHORHB[num + 1];
				gHORHC[num] = gHORHC[num + 1];
				gHORHD[num] = gHORHD[num + 1];
				gHORItemALevel[num] = gHORItemALevel[num + 1];
				gHORItemBLevel[num] = gHORItemBLevel[num + 1];
				gHORItemCLevel[num] = gHORItemCLevel[num + 1];
				gHORItemDLevel[num] = gHORItemDLevel[num + 1];
				gHORG1[num] = gHORG1[num + 1];
				gHORG2[num] = gHORG2[num + 1];
				gHORG3[num] = gHORG3[num + 1];
				gHORFather[num] = gHORFather[num + 1];
				gHORMother[num] = gHORMother[num + 1];
				gHORAllowTrain[num] = gHORAllowTrain[num + 1];
				gHORBAllowTrain[num] = gHORBAllowTrain[num + 1];
				gHORCurTrain[num] = gHORCurTrain[num + 1];
				gHORSpecialTrain[num] = gHORSpecialTrain[num + 1];
				gHORTrainFinishTime[num] = gHORTrainFinishTime[num + 1];
				gHORTrainSecond[num] = gHORTrainSecond[num + 1];
				gHORWinCupRace[num] = gHORWinCupRace[num + 1];
				gHORStatus[num] = gHORStatus[num + 1];
				gHORAgeTrain[num] = gHORAgeTrain[num + 1];
				gHORINT[num] = gHORINT[num + 1];
				gHORFirst[num] = gHORFirst[num + 1];
				gHORSecond[num] = gHORSecond[num + 1];
				gHORThird[num] = gHORThird[num + 1];
				gHORFourth[num] = gHORFourth[num + 1];
				gHORLost[num] = gHORLost[num + 1];
				gHORRunDerby[num] = gHORRunDerby[num + 1];
				gHORisRacing[num] = gHORisRacing[num + 1];
				gHORID[num] = gHORID[num + 1];
				gHORBornDate[num] = gHORBornDate[num + 1];
				gHORHorseChampStr1[num] = gHORHorseChampStr1[num + 1];
				gHORHorseChampStr2[num] = gHORHorseChampStr2[num + 1];
				gHORHorseChampStr3[num] = gHORHorseChampStr3[num + 1];
				gHORHorseChampStr4[num] = gHORHorseChampStr4[num + 1];
				gHORHorseChampJStr1[num] = gHORHorseChampJStr1[num + 1];
				gHORHorseChampJStr2[num] = gHORHorseChampJStr2[num + 1];
				gHORHorseChampJStr3[num] = gHORHorseChampJStr3[num + 1];
				gHORHorseChampJStr4[num] = gHORHorseChampJStr4[num + 1];
				gHORHorseChampType[num] = gHORHorseChampType[num + 1];
				gHORHorseChampRndNo[num] = gHORHorseChampRndNo[num + 1];
				gHORFoot[num] = gHORFoot[num + 1];
				gHORWHSNo[num] = gHORWHSNo[num + 1];
				gHORBuyTrainRndNo[num] = gHORBuyTrainRndNo[num + 1];
				gHORBuyExtendRndNo[num] = gHORBuyExtendRndNo[num + 1];
				gHORBuyExtendReady[num] = gHORBuyExtendReady[num + 1];
				gHORBuyFireRndNo[num] = gHORBuyFireRndNo[num + 1];
				gHORBuyFireOK[num] = gHORBuyFireOK[num + 1];
				gHORBuyFireSecrityCode[num] = gHORBuyFireSecrityCode[num + 1];
				gHORBuyFireReady[num] = gHORBuyFireReady[num + 1];
				// The check string moves with the other arrays, so the stored check string of slot
				// num describes the data now in that slot.
				gHORCheckStr[num] = gHORCheckStr[num + 1];
				// Stable animation, run position and training arrays are also indexed by slot, so
				// they shift as well and keep following their horse.
				gStableAction[num] = gStableAction[num + 1];
				gStable2Action[num] = gStable2Action[num + 1];
				gStableCurActionNo2[num] = gStableCurActionNo2[num + 1];
				gRunHorsePos[num] = gRunHorsePos[num + 1];
				gRunHorseRot[num] = gRunHorseRot[num + 1];
				gRunHorseDiff[num] = gRunHorseDiff[num + 1];
				gTrainChange[num] = gTrainChange[num + 1];
				gTrainRNDNo1[num] = gTrainRNDNo1[num + 1];
				gTrainRNDNo2[num] = gTrainRNDNo2[num + 1];
				gTrainRNDNo3[num] = gTrainRNDNo3[num + 1];
				gTrainRNDNo12[num] = gTrainRNDNo12[num + 1];
				// Each slot is saved as soon as it is overwritten, so every moved slot is saved at
				// its new number.
				SaveHorseInfo(num);
				num++;
			}
			// The old last slot still holds the copies moved out of it in every array above. Only
			// its checksum is cleared, and the decrement below puts that slot outside the count.
			gSecHorseCheckSum[gUserNoofHorse] = 0L;
			// Runs while gUserNoofHorse still includes the retired horse.
			getUserCredits();
			gUserNoofHorse--;
			gRetireHorse++;
			// True only when the retired horse was in the last slot. Example: 3 horses and horse 3
			// retired gives a count of 2, so the current number becomes 2. When the count reaches
			// 0, ChangeCurHORNo receives 0.
			if (gCurHORNo > gUserNoofHorse)
			{
				ChangeCurHORNo(gUserNoofHorse);
				CalHorseListStartNo();
			}
			else
			{
				// The current number now refers to the horse that moved into the slot, so the
				// trainer message and the win-cup list are rebuilt for that horse.
				getTrainerMsg();
				getWinCupList();
			}
			// With no horses left, the detail, training and equipment views get their close flags.
			if (gUserNoofHorse <= 0)
			{
				gHorseDetailClose = true;
				gHorseTrainClose = true;
				gHorseEquipClose = true;
			}
			// The stable animation is flagged to stop whether or not horses remain.
			gHorseAnimationStop = true;
			// All saves run after every change in memory, so they write the shifted slots and the
			// new count. ReEncodeData runs between the user save and the security save.
			SaveUserInfo();
			ReEncodeData();
			SaveSecurityInfo();
			SaveSystemInfo();
			DataSave();
		}
	}

	/// <summary>
	/// Sets up the stable scene once: it finds the named scene objects, fills the clip name tables,
	/// clones the race horse, shadow and jockey templates into every slot, gives them shaders,
	/// materials and textures, starts a looping run clip on each, and creates the blank jockey
	/// textures. Each GameObject.Find here returns null when no active object has that name, and
	/// the very next line then fails on that null.
	/// </summary>
	public virtual void Prepare_StableHorse()
	{
		int num;
		// The stable horse body is kept, and the Horse02 and Cylinder01 objects are hidden.
		lStable = GameObject.Find("StableHorseBody");
		lStableRenderer1 = GameObject.Find("Horse02");
		lStableRenderer1.SetActive(false);
		lStableRenderer2 = GameObject.Find("Cylinder01");
		lStableRenderer2.SetActive(false);
		// The clip names fill indices 0 to 40. The loop below runs to lHorseAnimation.Length, so
		// every entry up to that length must name a clip on the stable body.
		lHorseAnimation[0] = "idleA01";
		lHorseAnimation[1] = "idleA02";
		lHorseAnimation[2] = "idleA03";
		lHorseAnimation[3] = "idleA04";
		lHorseAnimation[4] = "idleA05";
		lHorseAnimation[5] = "idleA06";
		lHorseAnimation[6] = "tire_idle";
		lHorseAnimation[7] = "tire_clubup";
		lHorseAnimation[8] = "idleA_to_B";
		lHorseAnimation[9] = "idleB_to_eat_ground";
		lHorseAnimation[10] = "idle_eatting_ground";
		lHorseAnimation[11] = "eatting_round_walk";
		lHorseAnimation[12] = "eatting_ground_to_idleB";
		lHorseAnimation[13] = "idleB_to_A";
		lHorseAnimation[14] = "idleA_to_LookLa";
		lHorseAnimation[15] = "looking_La_idle";
		lHorseAnimation[16] = "lookLa_to_idleA";
		lHorseAnimation[17] = "idleA_to_lookRa";
		lHorseAnimation[18] = "looking_Ra_idle";
		lHorseAnimation[19] = "lookRa_to_idleA";
		lHorseAnimation[20] = "goto_eat_food";
		lHorseAnimation[21] = "eatting_food01";
		lHorseAnimation[22] = "eatting_food02";
		lHorseAnimation[23] = "eatting_food03";
		lHorseAnimation[24] = "goto_idleA";
		lHorseAnimation[25] = "idleB";
		lHorseAnimation[26] = "idleB_to_look_Lb";
		lHorseAnimation[27] = "looking_Lb_idle";
		lHorseAnimation[28] = "look_Lb_to_idleB";
		lHorseAnimation[29] = "idleB_go_look_Rb";
		lHorseAnimation[30] = "looking_Rb_idle";
		lHorseAnimation[31] = "look_Rb_to_idleB";
		lHorseAnimation[32] = "walkA";
		lHorseAnimation[33] = "walkA_L";
		lHorseAnimation[34] = "walkA_R";
		lHorseAnimation[35] = "walkB";
		lHorseAnimation[36] = "walkB_L";
		lHorseAnimation[37] = "walkB_R";
		lHorseAnimation[38] = "walkC";
		lHorseAnimation[39] = "walkC_L";
		lHorseAnimation[40] = "walkC_R";
		// The entries are digit strings of two, four or six characters, and entries 17 and 20 hold
		// the same string.
		lHorseAction[0] = "00";
		lHorseAction[1] = "01";
		lHorseAction[2] = "02";
		lHorseAction[3] = "03";
		lHorseAction[4] = "04";
		lHorseAction[5] = "05";
		lHorseAction[6] = "1416";
		lHorseAction[7] = "1719";
		lHorseAction[8] = "20";
		lHorseAction[9] = "21";
		lHorseAction[10] = "22";
		lHorseAction[11] = "23";
		lHorseAction[12] = "24";
		lHorseAction[13] = "25";
		lHorseAction[14] = "293031";
		lHorseAction[15] = "262728";
		lHorseAction[16] = "1320";
		lHorseAction[17] = "2408";
		lHorseAction[18] = "06";
		lHorseAction[19] = "071320";
		lHorseAction[20] = "2408";
		for (num = 0; num < lHorseAnimation.Length; num++)
		{
			// WrapMode.Once makes each stable clip play one time and stop instead of repeating.
			lStable.animation[lHorseAnimation[num]].wrapMode = WrapMode.Once;
		}
		// Both run tables start at index 1 and leave index 0 unset. Horse actions cover 1 to 11
		// and jockey actions cover 1 to 17; index 8 is the pair that every racer loops further
		// down.
		lRunHorseAction[1] = "HRRunSp01";
		lRunHorseAction[2] = "HRAddSp02";
		lRunHorseAction[3] = "HRStopSp00";
		lRunHorseAction[4] = "HRTurnLASp01";
		lRunHorseAction[5] = "HRTurnLBSp01";
		lRunHorseAction[6] = "HRTurnRASp01";
		lRunHorseAction[7] = "HRTurnRBSp01";
		lRunHorseAction[8] = "HRBigAddSp03";
		lRunHorseAction[9] = "HRStandA";
		lRunHorseAction[10] = "HRStandB";
		lRunHorseAction[11] = "HRStandE";
		lRunJockeyAction[1] = "RdRunSp01";
		lRunJockeyAction[2] = "RdAddSp02";
		lRunJockeyAction[3] = "RdStopSp00";
		lRunJockeyAction[4] = "RdTurnLASp01";
		lRunJockeyAction[5] = "RdTurnLBSp01";
		lRunJockeyAction[6] = "RdTurnRASp01";
		lRunJockeyAction[7] = "RdTurnRBSp01";
		lRunJockeyAction[8] = "RdBigAddSp03";
		lRunJockeyAction[9] = "RdLFGASp03";
		lRunJockeyAction[10] = "RdLFGBSp03";
		lRunJockeyAction[11] = "RdRFGASp03";
		lRunJockeyAction[12] = "RdRFGBSp03";
		lRunJockeyAction[13] = "RdStandA";
		lRunJockeyAction[14] = "RdStandB";
		lRunJockeyAction[15] = "RdStandC";
		lRunJockeyAction[16] = "RdStandD";
		lRunJockeyAction[17] = "RdStandE";
		// The template horse goes to (0, 0, -30) with its rotation reset and is then turned 90
		// degrees about y. The angles are copied to a local Vector3, changed and assigned back
		// because transform.eulerAngles returns a struct copy; changing only that copy would not
		// rotate anything. The template is renamed "Horse_Model0" so that slot numbers appear in
		// every racer's name.
		lRunHorse[0] = GameObject.Find("Horse_Model");
		lRunHorse[0].transform.position = new Vector3(0f, 0f, -30f);
		lRunHorse[0].transform.rotation = Quaternion.identity;
		Vector3 eulerAngles = lRunHorse[0].transform.eulerAngles;
		Vector3 eulerAngles2;
		float num2 = (eulerAngles.y = lRunHorse[0].transform.eulerAngles.y + 90f);
		Vector3 vector3 = (lRunHorse[0].transform.eulerAngles = eulerAngles);
		((UnityEngine.Object)lRunHorse[0]).name = "Horse_Model0";
		// The shadow gets the same 90 degree turn and is squashed to 0.13 by 0.6 on its flat axes.
		lRunShadow[0] = GameObject.Find("HorseShadow");
		lRunShadow[0].transform.localScale = new Vector3(0.13f, 1f, 0.6f);
		((UnityEngine.Object)lRunShadow[0]).name = "HorseShadow0";
		eulerAngles2 = lRunShadow[0].transform.eulerAngles;
		float num3 = (eulerAngles2.y = lRunShadow[0].transform.eulerAngles.y + 90f);
		Vector3 vector4 = (lRunShadow[0].transform.eulerAngles = eulerAngles2);
		// The jockey template gets the same placement and turn as the horse, so the rider sits on
		// the horse before any animation runs.
		lRunJockey[0] = GameObject.Find("Ridder_Model_LowPoly");
		lRunJockey[0].transform.position = new Vector3(0f, 0f, -30f);
		lRunJockey[0].transform.rotation = Quaternion.identity;
		eulerAngles = lRunJockey[0].transform.eulerAngles;
		float num4 = (eulerAngles.y = lRunJockey[0].transform.eulerAngles.y + 90f);
		Vector3 vector5 = (lRunJockey[0].transform.eulerAngles = eulerAngles);
		((UnityEngine.Object)lRunJockey[0]).name = "Ridder_Model0";
		// Slots 1 to Length - 1 are cloned from slot 0 at the same point with the same turn. Each
		// clone's name ends in its slot number, for example "Horse_Model3" and "Ridder_Model3".
		for (num = 1; num < lRunHorse.Length; num++)
		{
			lRunHorse[num] = (GameObject)UnityEngine.Object.Instantiate(lRunHorse[0], lRunHorse[0].transform.position, Quaternion.identity);
			lRunHorse[num].transform.position = new Vector3(0f, 0f, -30f);
			lRunHorse[num].transform.rotation = Quaternion.identity;
			eulerAngles = lRunHorse[num].transform.eulerAngles;
			float num5 = (eulerAngles.y = lRunHorse[num].transform.eulerAngles.y + 90f);
			Vector3 vector6 = (lRunHorse[num].transform.eulerAngles = eulerAngles);
			((UnityEngine.Object)lRunHorse[num]).name = RuntimeServices.op_Addition("Horse_Model", num.ToString());
			lRunShadow[num] = (GameObject)UnityEngine.Object.Instantiate(lRunShadow[0], lRunShadow[0].transform.position, Quaternion.identity);
			((UnityEngine.Object)lRunShadow[num]).name = RuntimeServices.op_Addition("HorseShadow", num.ToString());
			lRunShadow[num].transform.localScale = new Vector3(0.13f, 1f, 0.6f);
			// At num 1 this reads the new clone's own materials, and after that it always reads
			// slot 1's. Renderer.materials hands back instanced copies, so each later shadow gets
			// copies of slot 1's materials rather than sharing them.
			lRunShadow[num].renderer.sharedMaterials = lRunShadow[1].renderer.materials;
			eulerAngles2 = lRunShadow[num].transform.eulerAngles;
			float num6 = (eulerAngles2.y = lRunShadow[num].transform.eulerAngles.y + 90f);
			Vector3 vector7 = (lRunShadow[num].transform.eulerAngles = eulerAngles2);
			lRunJockey[num] = (GameObject)UnityEngine.Object.Instantiate(lRunJockey[0], lRunJockey[0].transform.position, Quaternion.identity);
			lRunJockey[num].transform.position = new Vector3(0f, 0f, -30f);
			eulerAngles = lRunJockey[num].transform.eulerAngles;
			float num7 = (eulerAngles.y = lRunJockey[num].transform.eulerAngles.y + 90f);
			Vector3 vector8 = (lRunJockey[num].transform.eulerAngles = eulerAngles);
			((UnityEngine.Object)lRunJockey[num]).name = RuntimeServices.op_Addition("Ridder_Model", num.ToString());
		}
		// GameObject.Find returns one object with the name. Renaming each found "Horse" to "Horse"
		// plus num takes it out of later searches, so the next pass finds a different one. Each
		// template copy carries its own "Horse" child, so there is one for every slot.
		for (num = 0; num < lRunHorse.Length; num++)
		{
			lRunHorseRenderer[num] = GameObject.Find("Horse");
			((UnityEngine.Object)lRunHorseRenderer[num]).name = RuntimeServices.op_Addition("Horse", num.ToString());
			// Material 0 of each horse body uses an unlit opaque shader and material 1 uses an
			// unlit transparent one.
			lRunHorseRenderer[num].renderer.materials[0].shader = Shader.Find("Unlit/Texture");
			lRunHorseRenderer[num].renderer.materials[1].shader = Shader.Find("Unlit/Transparent");
			if (num != 0)
			{
				// Slots other than 0 take copies of slot 0's materials before
				// Prepare_HorseTexture(num, 0, 0) is called for them.
				lRunHorseRenderer[num].renderer.sharedMaterials = lRunHorseRenderer[0].renderer.materials;
				Prepare_HorseTexture(num, 0, 0);
			}
			// Every shadow, slot 0 included, gets the shared shadow texture.
			lRunShadow[num].renderer.material.mainTexture = TexHorse_Shadow;
		}
		for (num = 0; num < lRunHorse.Length; num++)
		{
			// The rename trick again: each "Ridder_LowPoly" found becomes "Ridder" plus num, so
			// the next search finds the next rider.
			lRunJockeyRenderer1[num] = GameObject.Find("Ridder_LowPoly");
			((UnityEngine.Object)lRunJockeyRenderer1[num]).name = RuntimeServices.op_Addition("Ridder", num.ToString());
			lRunJockeyRenderer1[num].renderer.material.shader = Shader.Find("Unlit/Texture");
			if (num != 0)
			{
				// For slots other than 0 the rider starts from horse 0's first material. The next
				// line reads renderer.material, which gives this renderer its own copy, so setting
				// Textrainer changes only the rider and not horse 0.
				lRunJockeyRenderer1[num].renderer.sharedMaterial = lRunHorseRenderer[0].renderer.material;
			}
			lRunJockeyRenderer1[num].renderer.material.mainTexture = Textrainer;
		}
		float num8 = default(float);
		// Horse and jockey in each slot loop action 8 and cross-fade into it over 0.02 seconds.
		// SyncLayer(0) keeps the layer 0 clips of each model in step.
		for (num = 0; num < lRunHorse.Length; num++)
		{
			lRunHorse[num].animation[lRunHorseAction[8]].wrapMode = WrapMode.Loop;
			lRunJockey[num].animation[lRunJockeyAction[8]].wrapMode = WrapMode.Loop;
			lRunHorse[num].animation.CrossFade(lRunHorseAction[8], 0.02f);
			lRunJockey[num].animation.CrossFade(lRunJockeyAction[8], 0.02f);
			// A new random term is drawn for each slot, and the same num8 goes to the horse and
			// its jockey. Slots can therefore differ in speed while each rider stays matched to
			// its horse.
			num8 = 1.1f + PubF.Int(PubF.Rnd() * 5) / 100;
			lRunHorse[num].animation[lRunHorseAction[8]].speed = num8;
			lRunJockey[num].animation[lRunJockeyAction[8]].speed = num8;
			lRunHorse[num].animation.SyncLayer(0);
			lRunJockey[num].animation.SyncLayer(0);
		}
		// Every outfit texture size comes from TexShirtBG. With 128 x 128, the cap textures are 64
		// x 128, the body textures 128 x 64 and the sleeve textures 64 x 64. Changing the base
		// size resizes all of them.
		TexShirtBG = new Texture2D(128, 128, TextureFormat.RGBA32, false);
		TexCap0 = new Texture2D(TexShirtBG.width / 2, TexShirtBG.height, TextureFormat.RGBA32, false);
		TexBody0 = new Texture2D(TexShirtBG.width, TexShirtBG.height / 2, TextureFormat.RGBA32, false);
		TexSleeve0 = new Texture2D(TexShirtBG.width / 2, TexShirtBG.height / 2, TextureFormat.RGBA32, false);
		TexTempCap = new Texture2D(TexShirtBG.width / 2, TexShirtBG.height, TextureFormat.RGBA32, false);
		TexTempBody = new Texture2D(TexShirtBG.width, TexShirtBG.height / 2, TextureFormat.RGBA32, false);
		TexTempSleeve = new Texture2D(TexShirtBG.width / 2, TexShirtBG.height / 2, TextureFormat.RGBA32, false);
		// Each TexJockey entry is the full base size and uses RGB24, which has no alpha channel,
		// while the part textures above use RGBA32.
		for (num = 0; num < TexJockey.Length; num++)
		{
			TexJockey[num] = new Texture2D(TexShirtBG.width, TexShirtBG.height, TextureFormat.RGB24, false);
		}
	}
}
