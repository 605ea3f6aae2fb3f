/*
 * Defines a static table of eighteen training items and applies one of them to a horse whose stats
 * are held in HorseInfoF's static arrays. SetTranHorseItem fills the parallel gTRH arrays, which
 * are indexed by item number, and it must run before HorseTraining reads them. HorseTraining
 * copies the horse's stats into locals and changes them either by the chosen item's deltas or by a
 * fixed random penalty. Each change goes through a clamping helper, and an up/down code is
 * recorded for each stat. The stats are then written back and HorseInfoF's save calls run in a
 * fixed order.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;


[Serializable]
public class TrainF : MonoBehaviour {
	/// <summary>
	/// Number of items. Every gTRH array is sized gNoofTRH+1 once, at static initialization, so
	/// items can be indexed 1 to 18 directly; changing this value later does not resize the arrays.
	/// </summary>
	[NonSerialized]
	public static int gNoofTRH = 18;
	/// <summary>
	/// The gTRH arrays are parallel and hold one slot per item number. SetTranHorseItem never fills
	/// slot 0, so it stays 0.
	/// </summary>
	[NonSerialized]
	public static int[] gTRHGroupNo = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHNo = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHFlag = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHCredit = new int[gNoofTRH+1];
	/// <summary>
	/// Added to the horse's allow-train count through AddAllowTrain. A negative value also selects
	/// the penalty path in HorseTraining when the horse's count is already zero or less.
	/// </summary>
	[NonSerialized]
	public static int[] gTRHAllowTrain = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHAddMinWeight = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHAddMaxWeight = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHAddSpeed = new int[gNoofTRH+1];
	/// <summary>
	/// When nonzero, this replaces the horse's gHORAddMaxSpeed outright instead of adding to it;
	/// gTRHAddAddTopPower works the same way for gHORAddTopPower.
	/// </summary>
	[NonSerialized]
	public static int[] gTRHAddAddMaxSpeed = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHAddStarting = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHAddControl = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHAddTurnRound = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHAddTopPower = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHAddAddTopPower = new int[gNoofTRH+1];
	[NonSerialized]
	public static int[] gTRHAddDistance = new int[gNoofTRH+1];
	/// <summary>
	/// Step added to the horse's running method, which is then clamped to 1..4; items 10 and 11 use
	/// -1 and +1.
	/// </summary>
	[NonSerialized]
	public static int[] gTRHChangeRunningMethod = new int[gNoofTRH+1];
	
	// Training
	public static void  SetTranHorseItem (){
		// Each item is cleared first and then only its nonzero fields are set, so any field left
		// out stays 0. The helpers below treat 0 as no change; AddControl still clamps the old
		// value to 0..80, and AddWeight needs both bounds to be 0 to skip.
		int lNo = 0;
		lNo = 1;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 1;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 50;
		gTRHAllowTrain[lNo] = 8;
		gTRHAddSpeed[lNo] = 20;
		gTRHAddTopPower[lNo] = 100;
		gTRHAddAddMaxSpeed[lNo] = 2;
		gTRHAddAddTopPower[lNo] = 50;
		lNo = 2;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 1;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 30;
		gTRHAddSpeed[lNo] = 20;
		gTRHAddAddMaxSpeed[lNo] = 1;
		lNo = 3;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 1;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 30;
		gTRHAddTopPower[lNo] = 100;
		gTRHAddAddTopPower[lNo] = 30;
		lNo = 4;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 2;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 5;
		gTRHAllowTrain[lNo] = 2;
		gTRHAddMinWeight[lNo] = 5;
		gTRHAddMaxWeight[lNo] = 10;
		lNo = 5;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 2;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 20;
		gTRHAllowTrain[lNo] = 5;
		gTRHAddMinWeight[lNo] = 10;
		gTRHAddMaxWeight[lNo] = 15;
		lNo = 6;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 3;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 10;
		gTRHAllowTrain[lNo] = 10;
		gTRHAddSpeed[lNo] = -3;
		gTRHAddTopPower[lNo] = -30;
		gTRHAddMinWeight[lNo] = 20;
		gTRHAddMaxWeight[lNo] = 30;
		lNo = 7;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 4;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 1;//Auto
		gTRHCredit[lNo] = 5;
		gTRHAllowTrain[lNo] = (- 1);
		gTRHAddSpeed[lNo] = 3;
		gTRHAddTopPower[lNo] = 15;
		gTRHAddMinWeight[lNo] = (- 5);
		gTRHAddMaxWeight[lNo] = (- 2);
		lNo = 8;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 5;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 1;//Auto
		gTRHCredit[lNo] = 15;
		gTRHAllowTrain[lNo] = (- 1);
		gTRHAddSpeed[lNo] = 4;
		gTRHAddTopPower[lNo] = 15;
		gTRHAddDistance[lNo] = (- 200);
		gTRHAddMinWeight[lNo] = (- 8);
		gTRHAddMaxWeight[lNo] = (- 5);
		lNo = 9;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 6;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 1;//Auto
		gTRHCredit[lNo] = 15;
		gTRHAllowTrain[lNo] = (- 2);
		gTRHAddSpeed[lNo] = 2;
		gTRHAddTopPower[lNo] = 40;
		gTRHAddDistance[lNo] = 200;
		gTRHAddMinWeight[lNo] = (- 15);
		gTRHAddMaxWeight[lNo] = (- 10);
		lNo = 10;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 7;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 1;//Auto
		gTRHCredit[lNo] = 20;
		gTRHAllowTrain[lNo] = (- 2);
		gTRHChangeRunningMethod[lNo] = (- 1);
		gTRHAddMinWeight[lNo] = (- 5);
		gTRHAddMaxWeight[lNo] = (- 2);
		lNo = 11;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 8;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 1;//Auto
		gTRHCredit[lNo] = 20;
		gTRHAllowTrain[lNo] = (- 2);
		gTRHChangeRunningMethod[lNo] = 1;
		gTRHAddMinWeight[lNo] = (- 5);
		gTRHAddMaxWeight[lNo] = (- 2);
		lNo = 12;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 9;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 1;//Auto
		gTRHCredit[lNo] = 15;
		gTRHAllowTrain[lNo] = (- 3);
		gTRHAddStarting[lNo] = 3;
		gTRHAddTurnRound[lNo] = 3;
		gTRHAddControl[lNo] = 3;
		gTRHAddMinWeight[lNo] = (- 30);
		gTRHAddMaxWeight[lNo] = (- 20);
		lNo = 13;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 1;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 30;
		gTRHAllowTrain[lNo] = 5;
		gTRHAddSpeed[lNo] = 4;
		gTRHAddMinWeight[lNo] = (- 2);
		gTRHAddMaxWeight[lNo] = 0;
		lNo = 14;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 1;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 30;
		gTRHAddAddTopPower[lNo] = 50;
		lNo = 15;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 1;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 30;
		gTRHAllowTrain[lNo] = 10;
		gTRHAddSpeed[lNo] = 4;
		gTRHAddTopPower[lNo] = 30;
		gTRHAddMinWeight[lNo] = (- 2);
		gTRHAddMaxWeight[lNo] = 0;
		lNo = 16;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 1;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 30;
		gTRHAddAddMaxSpeed[lNo] = 2;
		lNo = 17;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 1;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 30;
		gTRHAddSpeed[lNo] = 5;
		gTRHAddTopPower[lNo] = 40;
		gTRHAddAddTopPower[lNo] = 30;
		lNo = 18;
		ClearTranHorseItem(lNo);
		gTRHGroupNo[lNo] = 1;
		gTRHNo[lNo] = lNo;
		gTRHFlag[lNo] = 2;//Selectlist
		gTRHCredit[lNo] = 30;
		gTRHAddStarting[lNo] = 8;
		gTRHAddTurnRound[lNo] = 8;
		gTRHAddControl[lNo] = 8;
	}

	/// <summary>
	/// Resets every field of one item to 0. lNo is taken as an object and unboxed to int for each
	/// array write.
	/// </summary>
	public static  void  ClearTranHorseItem ( object  lNo ){
		gTRHGroupNo[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHNo[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHFlag[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHCredit[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAllowTrain[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAddMinWeight[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAddMaxWeight[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAddSpeed[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAddStarting[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAddControl[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAddTurnRound[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAddTopPower[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAddDistance[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHChangeRunningMethod[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAddAddMaxSpeed[RuntimeServices.UnboxInt32(lNo)] = 0;
		gTRHAddAddTopPower[RuntimeServices.UnboxInt32(lNo)] = 0;
	}

	/// <summary>
	/// Applies training item lTrainNo to horse lHORID. All stats are copied into locals first, so
	/// each path can change only some of them while the rest are written back with their old
	/// values.
	/// </summary>
	public static  void  HorseTraining ( int  lHORID  ,   int  lTrainNo  ){
		int lHORWeight = 0;
		int lHORMaxSpeed = 0;
		int lHORTopPower = 0;
		int lHORStarting = 0;
		int lHORTurnRound = 0;
		int lHORControl = 0;
		int lHORDistance = 0;
		int lHORRunningMethod = 0;
		int lHORRMPos = 0;
		int lHORAllowTrain = 0;
		int lHORAddMaxSpeed = 0;
		int lHORAddTopPower = 0;
		string lHORSpecialTrain = null;
		int lTrainCredit = 0;
		// getHorseFromCheckStr is called before any gHOR field is read.
		HorseInfoF.getHorseFromCheckStr(lHORID);
		lHORWeight = HorseInfoF.gHORWeight[lHORID];
		lHORMaxSpeed = HorseInfoF.gHORMaxSpeed[lHORID];
		lHORTopPower = HorseInfoF.gHORTopPower[lHORID];
		lHORStarting = HorseInfoF.gHORStarting[lHORID];
		lHORTurnRound = HorseInfoF.gHORTurnRound[lHORID];
		lHORControl = HorseInfoF.gHORControl[lHORID];
		lHORDistance = HorseInfoF.gHORDistance[lHORID];
		lHORRunningMethod = HorseInfoF.gHORRunningMethod[lHORID];
		lHORRMPos = HorseInfoF.gHORRMPos[lHORID];
		lHORAllowTrain = HorseInfoF.gHORAllowTrain[lHORID];
		lHORAddMaxSpeed = HorseInfoF.gHORAddMaxSpeed[lHORID];
		lHORAddTopPower = HorseInfoF.gHORAddTopPower[lHORID];
		// The penalty path is taken only when the horse's allow-train count is at most 0 and the
		// item's value is negative, as for items 7 to 12. lTrainCredit stays 0 on this path, so
		// ReduceCredit later receives 0. Distance, running method and allow-train keep their old
		// values here.
		if(HorseInfoF.gHORAllowTrain[lHORID] <= 0 && gTRHAllowTrain[lTrainNo] < 0)
		{
			lHORWeight = AddWeight(HorseInfoF.gHORWeight[lHORID],-30,-20);
			// Example: if PubF.Int of the draw yields 3, the delta is (3+10)*-1 = -13. The other
			// penalties are built the same way from their own ranges.
			int rnd = (int)((PubF.Int(PubF.Rnd() * 6)+10)* -1);
			lHORMaxSpeed = AddHorseSpeed(HorseInfoF.gHORPeriod[lHORID],HorseInfoF.gHORAgeRace[lHORID],HorseInfoF.gHORMaxSpeed[lHORID],HorseInfoF.gHORBMaxSpeed[lHORID],rnd);
			rnd = (int)((PubF.Int(PubF.Rnd() * 50)+100) * -1);
			lHORTopPower = AddTopPower(HorseInfoF.gHORPeriod[lHORID],HorseInfoF.gHORAgeRace[lHORID],HorseInfoF.gHORTopPower[lHORID],HorseInfoF.gHORBTopPower[lHORID],rnd);
			rnd = (int)((PubF.Int(PubF.Rnd() * 11)+10) * -1);
			lHORStarting = AddControl(HorseInfoF.gHORStarting[lHORID],rnd);
			rnd = (int)((PubF.Int(PubF.Rnd() * 11)+10) * -1);
			lHORTurnRound = AddControl(HorseInfoF.gHORTurnRound[lHORID],rnd);
			rnd = (int)((PubF.Int(PubF.Rnd() * 11)+10) * -1);
			lHORControl = AddControl(HorseInfoF.gHORControl[lHORID],rnd);
			// Positive bonuses are dropped, while negative ones are kept.
			if(lHORAddMaxSpeed > 0) lHORAddMaxSpeed = 0;
			if(lHORAddTopPower > 0) lHORAddTopPower = 0;
		}
		else
		{
			lHORWeight = AddWeight(HorseInfoF.gHORWeight[lHORID],gTRHAddMinWeight[lTrainNo],gTRHAddMaxWeight[lTrainNo]);
			lHORMaxSpeed = AddHorseSpeed(HorseInfoF.gHORPeriod[lHORID],HorseInfoF.gHORAgeRace[lHORID],HorseInfoF.gHORMaxSpeed[lHORID],HorseInfoF.gHORBMaxSpeed[lHORID],gTRHAddSpeed[lTrainNo]);
			lHORTopPower = AddTopPower(HorseInfoF.gHORPeriod[lHORID],HorseInfoF.gHORAgeRace[lHORID],HorseInfoF.gHORTopPower[lHORID],HorseInfoF.gHORBTopPower[lHORID],gTRHAddTopPower[lTrainNo]);
			// pattern picks which two of the three control stats receive the item's bonus, and the
			// third keeps its copied value. For example, pattern 1 changes turn-round and control
			// but leaves starting unchanged.
			float pattern = PubF.Int(PubF.Rnd() * 3);
			if(pattern == 0)
			{
				lHORStarting = AddControl(HorseInfoF.gHORStarting[lHORID],gTRHAddStarting[lTrainNo]);
				lHORTurnRound = AddControl(HorseInfoF.gHORTurnRound[lHORID],gTRHAddTurnRound[lTrainNo]);
			}
			else if(pattern == 1)
			{
				lHORTurnRound = AddControl(HorseInfoF.gHORTurnRound[lHORID],gTRHAddTurnRound[lTrainNo]);
				lHORControl = AddControl(HorseInfoF.gHORControl[lHORID],gTRHAddControl[lTrainNo]);
			}
			else
			{
				lHORStarting = AddControl(HorseInfoF.gHORStarting[lHORID],gTRHAddStarting[lTrainNo]);
				lHORControl = AddControl(HorseInfoF.gHORControl[lHORID],gTRHAddControl[lTrainNo]);
			}
			lHORDistance = ChangeDistance(HorseInfoF.gHORDistance[lHORID],HorseInfoF.gHORMinDistance[lHORID],HorseInfoF.gHORMaxDistance[lHORID],gTRHAddDistance[lTrainNo]);
			lHORRunningMethod = ChangeRunningMethod(HorseInfoF.gHORRunningMethod[lHORID],gTRHChangeRunningMethod[lTrainNo]);
			// A new position is drawn only when the running method actually changed; otherwise the
			// stored position is kept.
			if(lHORRunningMethod != HorseInfoF.gHORRunningMethod[lHORID]) lHORRMPos = RunF.getRNDRMPos(HorseInfoF.gHORGrade[lHORID],lHORRunningMethod);
			if(gTRHAddAddMaxSpeed[lTrainNo] != 0) lHORAddMaxSpeed = gTRHAddAddMaxSpeed[lTrainNo];
			if(gTRHAddAddTopPower[lTrainNo] != 0) lHORAddTopPower = gTRHAddAddTopPower[lTrainNo];
			lHORAllowTrain = AddAllowTrain(HorseInfoF.gHORAllowTrain[lHORID],HorseInfoF.gHORBAllowTrain[lHORID],gTRHAllowTrain[lTrainNo]);
			lTrainCredit = gTRHCredit[lTrainNo];
			// For these items the horse's special-train string is set to empty at write-back. For
			// the other items lHORSpecialTrain stays null, and the write-back below leaves the
			// stored string as it is.
			switch(lTrainNo)
			{
				case 1:
				case 2:
				case 3:
				case 5:
				case 13:
				case 14:
				case 15:
				case 16:
				case 17:
				case 18:
					lHORSpecialTrain = String.Empty;
					break;
			}
		}
		// Runs on both paths: if the horse's special-train entry maps to this item, the entry is
		// cleared.
		if(HorseInfoF.getSpecialTrain(HorseInfoF.gHORSpecialTrain[lHORID]) == lTrainNo) HorseInfoF.gHORSpecialTrain[lHORID] = String.Empty;
		// gTrainChange is rebuilt from empty with one code per stat, in this fixed order. Each
		// code compares the stored value with the new local value, so this must run before the
		// write-back or every code would be "0~". Example: a faster horse with no other changes
		// gives "1~0~0~…".
		HorseInfoF.gTrainChange[lHORID] = String.Empty;
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORMaxSpeed[lHORID],lHORMaxSpeed);
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORAddMaxSpeed[lHORID],lHORAddMaxSpeed);
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORTopPower[lHORID],lHORTopPower);
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORAddTopPower[lHORID],lHORAddTopPower);
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORStarting[lHORID],lHORStarting);
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORTurnRound[lHORID],lHORTurnRound);
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORControl[lHORID],lHORControl);
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORDistance[lHORID],lHORDistance);
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORRunningMethod[lHORID],lHORRunningMethod);
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORAllowTrain[lHORID],lHORAllowTrain);
		HorseInfoF.gTrainChange[lHORID] += CheckUpDown(HorseInfoF.gHORWeight[lHORID],lHORWeight);
		HorseInfoF.gHORWeight[lHORID] = lHORWeight;
		HorseInfoF.gHORMaxSpeed[lHORID] = lHORMaxSpeed;
		HorseInfoF.gHORTopPower[lHORID] = lHORTopPower;
		HorseInfoF.gHORStarting[lHORID] = lHORStarting;
		HorseInfoF.gHORTurnRound[lHORID] = lHORTurnRound;
		HorseInfoF.gHORControl[lHORID] = lHORControl;
		HorseInfoF.gHORDistance[lHORID] = lHORDistance;
		HorseInfoF.gHORRunningMethod[lHORID] = lHORRunningMethod;
		HorseInfoF.gHORRMPos[lHORID] = lHORRMPos;
		HorseInfoF.gHORAllowTrain[lHORID] = lHORAllowTrain;
		HorseInfoF.gHORAddMaxSpeed[lHORID] = lHORAddMaxSpeed;
		HorseInfoF.gHORAddTopPower[lHORID] = lHORAddTopPower;
		// Records which item was applied last.
		HorseInfoF.gHORCurTrain[lHORID] = lTrainNo;
		if(lHORSpecialTrain != null) HorseInfoF.gHORSpecialTrain[lHORID] = lHORSpecialTrain;
		// The saves run in this order: getUserCredits comes before ReduceCredit, and ReEncodeData
		// comes before the security save, the system save and the final DataSave.
		HorseInfoF.getUserCredits();
		HorseInfoF.SaveHorseInfo(lHORID);
		HorseInfoF.ReduceCredit(lTrainCredit);
		HorseInfoF.SaveUserInfo();
		HorseInfoF.ReEncodeData();
		HorseInfoF.SaveSecurityInfo();
		HorseInfoF.SaveSystemInfo();
		HorseInfoF.DataSave();
	}

	/// <summary>
	/// Returns "1~" when the value went up, "2~" when it went down and "0~" when it is the same.
	/// Every code is two characters long, so the concatenated string has a fixed layout.
	/// </summary>
	public static  string  CheckUpDown ( int  lOldValue  ,   int  lNewValue  ){
		string tmp = null;
		if(lOldValue < lNewValue) tmp = "1~"; else if(lOldValue > lNewValue) tmp = "2~"; else tmp = "0~";
		return tmp;
	}

	/// <summary>
	/// Adds the delta and clamps the result to 0..80. Example: 78+3 = 81 gives 80, and 2-3 = -1
	/// gives 0.
	/// </summary>
	public static  int  AddControl ( int  lOldControl  ,   int  lAddFlag  ){
		int lControl = 0;
		lControl = lOldControl;
		lControl = lOldControl + lAddFlag;
		if(lControl < 0) lControl = 0; else if(lControl > 80) lControl = 80;
		return lControl;
	}

	/// <summary>
	/// With a zero flag the old value is returned untouched, even if it lies outside the range.
	/// Otherwise the result is clamped to [lBMaxSpeed-100, lBMaxSpeed]. Example with lBMaxSpeed
	/// 600: 590+20 = 610 gives 600, and 510-15 = 495 gives 500.
	/// </summary>
	public static  int  AddHorseSpeed ( string  lPeriod  ,   int  lNoofRace  ,   int  lOldMaxSpeed  ,   int  lBMaxSpeed  ,   int  lAddSpeedFlag  ){
		int lMaxSpeed = 0;
		lMaxSpeed = lOldMaxSpeed;
		if(lAddSpeedFlag != 0)
		{
			int speedBuff = 0;
			speedBuff = lBMaxSpeed;
			lMaxSpeed = lOldMaxSpeed + lAddSpeedFlag;
			if(lMaxSpeed > speedBuff) lMaxSpeed = speedBuff; else if(lMaxSpeed < speedBuff - 100) lMaxSpeed = speedBuff - 100;

		}
		return lMaxSpeed;
	}

	/// <summary>
	/// Adds a random amount starting at lMinWeight and spread over lMaxWeight-lMinWeight+1 steps,
	/// then clamps the result to 800..1400. Example with item 4 (5 and 10): if the draw yields 2,
	/// 1000+5+2 = 1007. Only a pair where both values are 0 skips the change, so item 13's -2..0
	/// still applies.
	/// </summary>
	public static  int  AddWeight ( int  lOldWeight  ,   int  lMinWeight  ,   int  lMaxWeight  ){
		int lWeight = 0;
		lWeight = lOldWeight;
		if(lMinWeight == 0 && lMaxWeight == 0) lWeight = lOldWeight; else
		{
			lWeight = (int)(lOldWeight + (lMinWeight + PubF.Int(PubF.Rnd() * (lMaxWeight - lMinWeight + 1))));
			if(lWeight < 800) lWeight = 800; else if(lWeight > 1400) lWeight = 1400;
		}
		return lWeight;
	}

	/// <summary>
	/// Adds the step and clamps the result to 1..4. Example: method 1 with -1 gives 0, which
	/// becomes 1.
	/// </summary>
	public static  int  ChangeRunningMethod ( int  lOldRunningMethod  ,   int  lChangeFlag  ){
		int lRunningMethod = 0;
		lRunningMethod = lOldRunningMethod;
		if(lChangeFlag != 0)
		{
			lRunningMethod += lChangeFlag;
			if(lRunningMethod < 1) lRunningMethod = 1; else if(lRunningMethod > 4) lRunningMethod = 4;
		}
		return lRunningMethod;
	}

	/// <summary>
	/// With a nonzero flag the result is clamped to 0..lBAllowTrain. Example: 3 with -2 gives 1,
	/// and 5 with +8 when lBAllowTrain is 10 gives 13, which becomes 10.
	/// </summary>
	public static  int  AddAllowTrain ( int  lOldAllowTrain  ,   int  lBAllowTrain  ,   int  lAllowFlag  ){
		int lAllowTrain = 0;
		lAllowTrain = lOldAllowTrain;
		if(lAllowFlag != 0)
		{
			lAllowTrain = lOldAllowTrain + lAllowFlag;
			if(lAllowTrain > lBAllowTrain) lAllowTrain = lBAllowTrain; else if(lAllowTrain < 0) lAllowTrain = 0;
		}
		return lAllowTrain;
	}

	/// <summary>
	/// With a nonzero flag the result is clamped to 0..lBTopPower. Example: 80 with item 6's -30
	/// gives 50, and 20 with -30 gives 0.
	/// </summary>
	public static  int  AddTopPower ( string  lPeriod  ,   int  lNoofRace  ,   int  lOldTopPower  ,   int  lBTopPower  ,   int  lAddPowerFlag  ){
		int lTopPower = 0;
		lTopPower = lOldTopPower;
		if(lAddPowerFlag != 0)
		{
			int powerBuff = 0;
			powerBuff = lBTopPower;
			lTopPower = lOldTopPower + lAddPowerFlag;
			if(lTopPower > powerBuff) lTopPower = powerBuff; else if(lTopPower < 0) lTopPower = 0;

		}
		return lTopPower;
	}

	/// <summary>
	/// Clamps the result to the horse's minimum and maximum distance, then never leaves it at 2200:
	/// moving up lands on 2400 and moving down lands on 2000. Example: 2000+200 = 2200 becomes
	/// 2400. This step runs after the clamp, so its result is not checked against the bounds again.
	/// </summary>
	public static  int  ChangeDistance ( int  lOldDistance  ,   int  lMinDistance  ,   int  lMaxDistance  ,   int  lAddDistanceFlag  ){
		int lDistance = 0;
		lDistance = lOldDistance;
		if(lAddDistanceFlag != 0)
		{
			lDistance += lAddDistanceFlag;
			if(lDistance < lMinDistance) lDistance = lMinDistance; else if(lDistance > lMaxDistance) lDistance = lMaxDistance;
			if(lDistance == 2200)
				if(lAddDistanceFlag > 0) lDistance = 2400; else if(lAddDistanceFlag < 0) lDistance = 2000;
		}
		return lDistance;
	}

	public virtual void Main() {
	}
}
