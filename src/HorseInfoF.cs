/*
 * Builds the textures for each horse and jockey on the track, and keeps the selected horse's
 * screen state in step with its stored stats. Horse coats are built from a body image with cloth,
 * number and random marking layers, and jockey silks from cap, body and sleeve layers tinted with
 * the chosen colours. All horse data lives in static arrays indexed by horse number, with the
 * user's horses at 1 to gUserNoofHorse, and gCurHORNo picks the one shown. ChangeCurHORNo
 * recomputes the trainer advice, the cup list, the champion flag and the paid-training button from
 * those arrays. Purchases, paid-token confirmations and reordering change the arrays and then run
 * the save chain ending in DataSave.
 */
using UnityEngine;
using System;

public partial class HorseInfoF : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the user's silks into jockey slot 0 only while gUserPrepareShirt is set, then
	/// clears it, so repeated calls do nothing until the flag is raised again.
	/// </summary>
	public virtual void Prepare_UserShirtTexture()
	{
		  if (gUserPrepareShirt == (true)) {
			 Prepare_JockeyTexture(0,gUserCapStyle,gUserCapColour0,gUserCapColour1,gUserCapColour2,gUserBodyStyle,gUserBodyColour0,gUserBodyColour1,gUserBodyColour2,gUserSleeveStyle,gUserSleeveColour0,gUserSleeveColour1,gUserSleeveColour2);
			 // Prepare_JockeyTexture only fills TexJockey[0], so the renderer must be pointed at
			 // it here.
			 lRunJockeyRenderer1[0].renderer.material.mainTexture = TexJockey[0];
			 gUserPrepareShirt = false;
		  }
	}
	
	/// <summary>
	/// Builds runner lNo's coat by pasting layers over a copy of a body texture, then sets the mane
	/// on the renderer's second material.
	/// </summary>
	public virtual void Prepare_HorseTexture(int lNo, int lHR, int lHair)
	{
		  int lHouseNo = 0;
		  // Index 0 and out-of-range coat numbers fall back to the runner number, e.g. lHR = 0 for
		  // runner 3 uses TexHorseBody[3].
		  if (lHR <= 0 || lHR >= TexHorseBody.Length)
			 lHR = lNo;
		  // The fallback hair is looked up after lHR has been corrected, so it always comes from a
		  // valid coat index.
		  if (lHair <= 0 || lHair >= TexHorseHair.Length)
			 lHair = RunF.getHorseHair(lHR);
		  // A fresh RGB24 texture without mipmaps, sized like the body, so the shared body texture
		  // itself is not drawn over.
		  TexHorse[lNo] = new Texture2D(TexHorseBody[lHR].width,TexHorseBody[lHR].height,TextureFormat.RGB24, false);
		  TexHorse[lNo] = PubF.CopyTex(TexHorse[lNo],TexHorseBody[lHR]);
		  // The saddle cloth and then the runner's number cloth both go at offset (0, half the
		  // body height), with the number pasted over the cloth.
		  TexHorse[lNo]= PubF.CombineTex(TexHorse[lNo],TexHorseCloth,0,TexHorseBody[lHR].height/2);
		  TexHorse[lNo]= PubF.CombineTex(TexHorse[lNo],TexHorseClothNo[lNo],0,TexHorseBody[lHR].height/2);
		  //馬身体部分另一理念 先做一两个洗白花纹
		  TexHorse[lNo] = PubF.CombineTex(TexHorse[lNo],TexHorseObj[(int)PubF.Int(PubF.Rnd()*9)+1],0,0);
		  
		  lRunHorseRenderer[lNo].renderer.material.mainTexture = TexHorse[lNo];
		  //马鬃变化
		  lRunHorseRenderer[lNo].renderer.materials[1].SetTexture("_MainTex",TexHorseHair[lHair]);
	}
	
	/// <summary>
	/// Cap, body and sleeve are each built the same way: the base image is tinted with colour 0,
	/// then the style's "-1" and "-2" overlays, if they exist, are tinted with colours 1 and 2 and
	/// pasted on. The scratch textures are fields shared by every call, so only TexJockey[lNo]
	/// keeps the finished silks.
	/// </summary>
	public virtual void Prepare_JockeyTexture(int lNo, int lCapStyle,int lCapColour0,int lCapColour1,int lCapColour2 ,int lBodyStyle, int lBodyColour0,	int lBodyColour1 , int	lBodyColour2 , int	lSleeveStyle , int	lSleeveColour0 , int	lSleeveColour1 , int	lSleeveColour2)
	{
		string lImgName = string.Empty;
		Texture2D lTexture = null ;
		
		
		// TexShirtBG is both the backing layer and the size reference for placing the body later.
		PubF.CopyTex(TexShirtBG, (Texture2D)Resources.Load("Rd_Layer0"));
		
		//帽子 底色布层+颜色+花样布层
		PubF.CopyTex(TexCap0, (Texture2D)Resources.Load("Cap0"));
		TexCap0 = PubF.TexAddcolor(TexCap0, ComHorseF.getJockeyColor(lCapColour0));
		lTexture = null;
		// Resource names join style and layer, e.g. style 3 loads "Cap3-1"; Resources.Load returns
		// null when no such asset exists, so styles with fewer layers just skip this step.
		lTexture = (Texture2D)Resources.Load("Cap" + lCapStyle + "-1") ;
		if (lTexture != null)
		{
		
			PubF.CopyTex(TexTempCap, lTexture);
			TexTempCap = PubF.TexAddcolor(TexTempCap, ComHorseF.getJockeyColor(lCapColour1));
			PubF.CombineTex(TexCap0,TexTempCap,0,0);
		}
		lTexture = null;
		lTexture = (Texture2D)Resources.Load("Cap" + lCapStyle + "-2") ;
		if (lTexture != null)
		{
		
			PubF.CopyTex(TexTempCap, lTexture);
			TexTempCap = PubF.TexAddcolor(TexTempCap, ComHorseF.getJockeyColor(lCapColour2));
			PubF.CombineTex(TexCap0,TexTempCap,0,0);
		} 
		
		
		//现在加到衬衫上表体作底色 上layer0
		//加上身体作底色
		//上body0
		PubF.CopyTex(TexBody0, (Texture2D)Resources.Load("Body0"));
		TexBody0 = PubF.TexAddcolor(TexBody0, ComHorseF.getJockeyColor(lBodyColour0));
		lTexture = null;
		lTexture = (Texture2D)Resources.Load("Body" + lBodyStyle + "-1") ;
		if (lTexture != null)
		{
		
			PubF.CopyTex(TexTempBody, lTexture);
			TexTempBody = PubF.TexAddcolor(TexTempBody, ComHorseF.getJockeyColor(lBodyColour1));
			PubF.CombineTex(TexBody0,TexTempBody,0,0);
		}
		lTexture = null;
		lTexture = (Texture2D)Resources.Load("Body" + lBodyStyle + "-2") ;
		if (lTexture != null)
		{
		
			PubF.CopyTex(TexTempBody, lTexture);
			TexTempBody = PubF.TexAddcolor(TexTempBody, ComHorseF.getJockeyColor(lBodyColour2));
			PubF.CombineTex(TexBody0,TexTempBody,0,0);
		} 
		
		
		//加上袖子作底色
		//上sleeve
		PubF.CopyTex(TexSleeve0, (Texture2D)Resources.Load("Sleeve0"));
		TexSleeve0 = PubF.TexAddcolor(TexSleeve0, ComHorseF.getJockeyColor(lSleeveColour0));
		lTexture = null;
		lTexture = (Texture2D)Resources.Load("Sleeve" + lSleeveStyle + "-1") ;
		if (lTexture != null)
		{
		
			PubF.CopyTex(TexTempSleeve, lTexture);
			TexTempSleeve = PubF.TexAddcolor(TexTempSleeve, ComHorseF.getJockeyColor(lSleeveColour1));
			PubF.CombineTex(TexSleeve0,TexTempSleeve,0,0);
		}
		lTexture = null;
		lTexture = (Texture2D)Resources.Load("Sleeve" + lSleeveStyle + "-2") ;
		if (lTexture != null)
		{
		
			PubF.CopyTex(TexTempSleeve, lTexture);
			TexTempSleeve = PubF.TexAddcolor(TexTempSleeve, ComHorseF.getJockeyColor(lSleeveColour2));
			PubF.CombineTex(TexSleeve0,TexTempSleeve,0,0);
		}
		// Later layers are drawn over earlier ones: background, then cap at the origin, body at
		// half the background height, and sleeves at x 36.
		TexJockey[lNo] = PubF.CopyTex(TexJockey[lNo],TexShirtBG);
		TexJockey[lNo] = PubF.CombineTex(TexJockey[lNo],TexCap0,0,0);
		TexJockey[lNo] = PubF.CombineTex(TexJockey[lNo],TexBody0,0,TexShirtBG.height/2);
		TexJockey[lNo] = PubF.CombineTex(TexJockey[lNo],TexSleeve0,36,0);
		
	}
	
	
	/// <summary>
	/// Does nothing when the same horse is chosen again. gCurHORNo must be set first because every
	/// refresh call below reads it.
	/// </summary>
	public static void ChangeCurHORNo(int lHORNo)
	{
		  
		  if (gCurHORNo != lHORNo) {
			 gCurHORNo = lHORNo;		 	
			 gHorseAnimationStop = true;
			 getTrainerMsg();
			 getWinCupList();
			 gHorseChamp = CheckHorseChamp(gCurHORNo);
			 ChangePaidTrainButton();
			
		  }
	}
	
	/// <summary>
	/// Sets the button mode, with later checks overriding earlier ones. It is 1 if any stat is
	/// below its target (the B value, or 80), 2 if extend is unbought and the status check returns
	/// 3, and 3 if the fire offer is ready and unpaid, training is allowed and every stat sits
	/// exactly on target.
	/// </summary>
	public static void ChangePaidTrainButton()
	{
		  gPaidTrainButton = 0;
		  if (gHORMaxSpeed[gCurHORNo]<gHORBMaxSpeed[gCurHORNo] || gHORTopPower[gCurHORNo]<gHORBTopPower[gCurHORNo] ||
			 gHORStarting[gCurHORNo]<80 || gHORTurnRound[gCurHORNo]<80 || gHORControl[gCurHORNo]<80) {
			 gPaidTrainButton = 1;
			
		  }
		  if (gHORBuyExtendReady[gCurHORNo]==0 && RunF.CheckHorseStatus(gHORAgeRace[gCurHORNo],gHORPeriod[gCurHORNo],gHORAge[gCurHORNo])==3)
			 gPaidTrainButton = 2;
		  
		  if (gHORBuyFireReady[gCurHORNo]==1 && gHORBuyFireOK[gCurHORNo]==string.Empty && gHORAllowTrain[gCurHORNo]>0 
			 && gHORMaxSpeed[gCurHORNo]==gHORBMaxSpeed[gCurHORNo] && gHORTopPower[gCurHORNo]==gHORBTopPower[gCurHORNo] &&
			 gHORStarting[gCurHORNo]==80 && gHORTurnRound[gCurHORNo]==80 && gHORControl[gCurHORNo]==80) {
			 gPaidTrainButton = 3;
			
		  }
	}

	public static int getSpecialTrain(string lSpecialTrain)
	{
		  // The value is decoded before being read as a number, and any fraction is cut off by the
		  // int cast.
		  return (int)PubF.Val(PubF.DecodeStr(lSpecialTrain));
	}

	/// <summary>
	/// C# turns null into "" when joining strings, so this returns 0 only when all eight strings
	/// are null or empty.
	/// </summary>
	public static int CheckHorseChamp(int lHORNo)
	{
		  if (gHORHorseChampStr1[lHORNo] + gHORHorseChampStr2[lHORNo] + gHORHorseChampStr3[lHORNo] + gHORHorseChampStr4[lHORNo] +
			 gHORHorseChampJStr1[lHORNo] + gHORHorseChampJStr2[lHORNo] + gHORHorseChampJStr3[lHORNo] + gHORHorseChampJStr4[lHORNo] == string.Empty)
			 return 0;
		  return 1;
	}

	//The server echoes the paid tokens of special training, extend and fire once their payment is confirmed
	public static void ConfirmPaidSpec(string lBuyTrainRndNo, string lBuyExtendRndNo, string lBuyFireRndNo)
	{
		  // One horse can match more than one token type in the same call. Each match reloads the
		  // horse from its check string before changing it.
		  int lH;
		  bool lSaveData = false;
		  for (lH = 1; lH <= gUserNoofHorse; lH++) {
			 if (lBuyTrainRndNo != string.Empty && gHORBuyTrainRndNo[lH] == lBuyTrainRndNo) {
				getHorseFromCheckStr(lH);
				// Raises each stat to its target but never lowers one that is already higher.
				if (gHORMaxSpeed[lH] < gHORBMaxSpeed[lH]) gHORMaxSpeed[lH] = gHORBMaxSpeed[lH];
				if (gHORTopPower[lH] < gHORBTopPower[lH]) gHORTopPower[lH] = gHORBTopPower[lH];
				if (gHORStarting[lH] < 80) gHORStarting[lH] = 80;
				if (gHORTurnRound[lH] < 80) gHORTurnRound[lH] = 80;
				if (gHORControl[lH] < 80) gHORControl[lH] = 80;
				// Clearing the token makes the same confirmation a no-op if it arrives again.
				gHORBuyTrainRndNo[lH] = string.Empty;
				SaveHorseInfo(lH);
				lSaveData = true;
			 }
			 if (lBuyExtendRndNo != string.Empty && gHORBuyExtendRndNo[lH] == lBuyExtendRndNo) {
				getHorseFromCheckStr(lH);
				gHORBuyExtendReady[lH] = 1;
				gHORBuyExtendRndNo[lH] = string.Empty;
				SaveHorseInfo(lH);
				lSaveData = true;
			 }
			 if (lBuyFireRndNo != string.Empty && gHORBuyFireRndNo[lH] == lBuyFireRndNo) {
				getHorseFromCheckStr(lH);
				// Storing the token fills gHORBuyFireOK, which makes ChangePaidTrainButton's mode
				// 3 test fail from now on.
				gHORBuyFireOK[lH] = lBuyFireRndNo;
				gHORBuyFireSecrityCode[lH] = PubF.EncodeStr(lBuyFireRndNo);
				gHORBuyFireRndNo[lH] = string.Empty;
				SaveHorseInfo(lH);
				lSaveData = true;
			 }
		  }
		  // The shared save chain runs once, however many horses matched, and only if something
		  // changed.
		  if (lSaveData) {
			 ReEncodeData();
			 SaveSecurityInfo();
			 SaveSystemInfo();
			 DataSave();
			 ChangePaidTrainButton();
		  }
	}

	//Once a day the login's count of horses may show the blue fire offer
	public static void RandomBlueFireHorse()
	{
		  int lH;
		  int lCount;
		  // The first 10 characters of the formatted date act as the day key, so the offer is
		  // redrawn at most once per key.
		  string lToday = PubF.Left(PubF.DateToStr(System.DateTime.Now), 10);
		  if (gBlueFireDateTime == lToday) return;
		  gBlueFireDateTime = lToday;
		  // Clears every horse's flag before drawing, so the previous day's picks do not carry
		  // over.
		  for (lH = 1; lH <= gUserNoofHorse; lH++) gHORBuyFireReady[lH] = 0;
		  // Capping at gUserNoofHorse keeps at least one unflagged horse for every pick, so the
		  // probe below always ends.
		  for (lCount = 0; lCount < gBlueFireNoofHorse && lCount < gUserNoofHorse; lCount++) {
			 lH = (int)PubF.Int(PubF.Rnd() * gUserNoofHorse) + 1;
			 while (gHORBuyFireReady[lH] == 1) lH = lH % gUserNoofHorse + 1;
			 gHORBuyFireReady[lH] = 1;
		  }
		  ChangePaidTrainButton();
	}

	//Remind the user when each horse's training ends
	public static void ScheduleNotification()
	{
		  // Each horse still training with a finish time gets a notification timed by the whole
		  // seconds between now and that finish time.
		  int lH;
		  for (lH = 1; lH <= gUserNoofHorse; lH++)
			 if (gHORCurTrain[lH] > 0 && gHORTrainFinishTime[lH] != string.Empty)
				EtceteraAndroid.scheduleNotification((long)(PubF.StrToDate(gHORTrainFinishTime[lH]) - System.DateTime.Now).TotalSeconds, TxtF.TXT_Trainer, gHORName[lH], gHORName[lH]);
	}
	
	public virtual void Display_TrainInfo()
	{
		  long lTime1 = default(long);
		  long lTime2 = default(long);
		  long lTime3 = default(long);
		  int lRnd = default(int);
		  int lRunTime = default(int);
		  string lTemp = string.Empty;
		  float lTemp2 = default(float);
		  
		  // Only trainings 7, 8, 9 and 12 show simulated times, so the three times stay 0 for the
		  // others.
		  if (gHORCurTrain[gCurHORNo]==7 || gHORCurTrain[gCurHORNo]==8 || gHORCurTrain[gCurHORNo]==9 || gHORCurTrain[gCurHORNo]==12) {
			 // Each label is drawn twice, black then yellow one pixel up and left, to give a
			 // shadow.
			 PubF.DrawName(gHORName[gCurHORNo],51,451,298,36,3,Color.black,PubF.gDefaultColor,0);
			 PubF.DrawName(gHORName[gCurHORNo],50,450,298,36,3,Color.yellow,PubF.gDefaultColor,0);
			 
			 lRunTime = (int)(gHORMaxSpeed[gCurHORNo]+gHORAddMaxSpeed[gCurHORNo]);
			 // Starting 80 and control 80 give (300-160)/20 = 7 off the speed score; a fraction
			 // between 0 and 1 counts as 1, and anything else is rounded.
			 lTemp2 = (300-(gHORStarting[gCurHORNo]+gHORControl[gCurHORNo]))/20;
			 if (lTemp2>0 && lTemp2<1) {
				lTemp2 = 1;
			 } else  {
				lTemp2 = PubF.Round(lTemp2,0);
			 }
			 lRunTime = (int)(lRunTime - lTemp2);
			 // Longer distances take more off, from 1 at 1200 m to 25 at 2400 m; other distances
			 // take nothing.
			 switch (gHORDistance[gCurHORNo])
			 {
				case 1200:
				{
				   lRunTime = lRunTime - 1;
				   break;
				}
				case 1400:
				{
				   lRunTime = lRunTime - 3;
				   break;
				}
				case 1600:
				{
				   lRunTime = lRunTime - 8;
				   break;
				}
				case 1800:
				{
				   lRunTime = lRunTime - 15;
				   break;
				}
				case 2000:
				{
				   lRunTime = lRunTime - 20;
				   break;
				}
				case 2400:
				{
				   lRunTime = lRunTime - 25;
				   break;
				}
			 }
			 // Top power 350 takes off Int(50/10) = 5; power above 400 would give a negative
			 // value, which is clamped to 0.
			 lTemp2 = (400-(gHORTopPower[gCurHORNo]+gHORAddTopPower[gCurHORNo]))/10;
			 lRnd = (int)PubF.Int(lTemp2);
			 if (lRnd<0) lRnd = 0;
			 lRunTime = lRunTime - lRnd;
			 // The horse's age is compared with the two characters from position 2 of its period
			 // string to choose which stored random figure to subtract.
			 if (gHORAgeRace[gCurHORNo]>=PubF.Val(PubF.Mid(gHORPeriod[gCurHORNo],2,2))) {
				lRunTime = lRunTime - gTrainRNDNo12[gCurHORNo];
			 } else {
				lRunTime = lRunTime - gTrainRNDNo1[gCurHORNo];
			 }
			 // A higher score gives a shorter time, e.g. lRunTime 900 gives 20000 + 90*100 =
			 // 29000. lTime2 and lTime3 are longer by (10+rnd)*100 and (20+rnd)*100.
			 lTime1 = 20000 + (990-lRunTime)*100;
			 lTime2 = 20000 + (990-(lRunTime-(10+gTrainRNDNo2[gCurHORNo])))*100;
			 lTime3 = 20000 + (990-(lRunTime-(20+gTrainRNDNo3[gCurHORNo])))*100;
		  }
		  // Training 7 shows two times plus their sum, 8 one time, and 9 and 12 three times plus
		  // their sum.
		  switch (gHORCurTrain[gCurHORNo])
		  {
			 case 7:
			 {
				PubF.DrawText(RunF.DispRacTime(lTime2,1) + "  " + RunF.DispRacTime(lTime1,1) + "  (" + RunF.DispRacTime(lTime1+lTime2,1) + ")",51,491,500,36,TxtF.gFont_14_14,Color.black,PubF.gDefaultColor,0);
				PubF.DrawText(RunF.DispRacTime(lTime2,1) + "  " + RunF.DispRacTime(lTime1,1) + "  (" + RunF.DispRacTime(lTime1+lTime2,1) + ")",50,490,500,36,TxtF.gFont_14_14,Color.yellow,PubF.gDefaultColor,0);
				break;
			 }
			 case 8:
			 {
				PubF.DrawText(RunF.DispRacTime(lTime1,1) + "  (" + RunF.DispRacTime(lTime1,1) + ")",51,491,500,36,TxtF.gFont_14_14,Color.black,PubF.gDefaultColor,0);
				PubF.DrawText(RunF.DispRacTime(lTime1,1) + "  (" + RunF.DispRacTime(lTime1,1) + ")",50,490,500,36,TxtF.gFont_14_14,Color.yellow,PubF.gDefaultColor,0);
				break;
			 }
			 case 9:
			 case 12:
			 {
				PubF.DrawText(RunF.DispRacTime(lTime3,1) + "  " + RunF.DispRacTime(lTime2,1) + "  " + RunF.DispRacTime(lTime1,1) + "  (" + RunF.DispRacTime(lTime1+lTime2+lTime3,1) + ")",51,491,500,36,TxtF.gFont_14_14,Color.black,PubF.gDefaultColor,0);
				PubF.DrawText(RunF.DispRacTime(lTime3,1) + "  " + RunF.DispRacTime(lTime2,1) + "  " + RunF.DispRacTime(lTime1,1) + "  (" + RunF.DispRacTime(lTime1+lTime2+lTime3,1) + ")",50,490,500,36,TxtF.gFont_14_14,Color.yellow,PubF.gDefaultColor,0);
				break;
			 }
		  }
		  
		  if (gHORCurTrain[gCurHORNo]>0) {
			 // gTrainChange is split on "~". Fields 0, 2, 4, 5, 6, 9 and 10 are per-stat change
			 // flags, 7 the distance row and 8 the style row.
			 UnityScript.Lang.Array lTrain = PubF.getData2(gTrainChange[gCurHORNo],"~");
			 int lTop = 60;
			 float lPercent = default(float);
			 lTop = DrawTrainEffect((int)PubF.ArrayNum(lTrain,0),TxtF.TXT_Speed,lTop);
			 lTop = DrawTrainEffect((int)PubF.ArrayNum(lTrain,2),TxtF.TXT_Stamina,lTop);
			 lTop = DrawTrainEffect((int)PubF.ArrayNum(lTrain,4),TxtF.TXT_Start,lTop);
			 lTop = DrawTrainEffect((int)PubF.ArrayNum(lTrain,5),TxtF.TXT_Turn,lTop);
			 lTop = DrawTrainEffect((int)PubF.ArrayNum(lTrain,6),TxtF.TXT_Temper,lTop);
			 lTop = DrawTrainEffect((int)PubF.ArrayNum(lTrain,9),TxtF.TXT_AllowTrain,lTop);
			 lTop = DrawTrainEffect((int)PubF.ArrayNum(lTrain,10),TxtF.TXT_Weight,lTop);
			 
			 lTop = lTop + 20;
			 if (PubF.ArrayNum(lTrain,7)>0) {
				PubF.DrawSimpleTexture(TexTR_train_bar3,0,lTop);
				PubF.DrawText(TxtF.TXT_OptimalDistance,4,lTop+3,134,29,TxtF.gFont_11_11,Color.white,PubF.gDefaultColor,3);
				PubF.DrawText(PubF.CStr(gHORDistance[gCurHORNo]) + TxtF.TXT_Meter,127,lTop+3,134,29,TxtF.gFont_11_11,Color.white,PubF.gDefaultColor,3);
				lTop = lTop + 35;
			 }
			 
			 if (PubF.ArrayNum(lTrain,8)>0) {
				PubF.DrawSimpleTexture(TexTR_train_bar2,0,lTop);
				PubF.DrawText(TxtF.TXT_Style,4,lTop+3,134,29,TxtF.gFont_11_11,Color.white,PubF.gDefaultColor,3);
				// Running methods 1 to 4 put the marker at x 125, 151, 177 and 203, and the half
				// marker goes beside it when gHORFoot is 1.
				if (gHORRunningMethod[gCurHORNo]==1) {
				   PubF.DrawSimpleTexture(TexHI_info1_style_sign,125,lTop+7);
				   if (gHORFoot[gCurHORNo]==1) PubF.DrawSimpleTexture(TexHI_info1_style_sign_half,151,lTop+7);
				}
				else if (gHORRunningMethod[gCurHORNo]==2) {
				   PubF.DrawSimpleTexture(TexHI_info1_style_sign,151,lTop+7);
				   if (gHORFoot[gCurHORNo]==1) PubF.DrawSimpleTexture(TexHI_info1_style_sign_half,177,lTop+7);
				}
				else if (gHORRunningMethod[gCurHORNo]==3) {
				   PubF.DrawSimpleTexture(TexHI_info1_style_sign,177,lTop+7);
				   if (gHORFoot[gCurHORNo]==1) PubF.DrawSimpleTexture(TexHI_info1_style_sign_half,203,lTop+7);
				}
				else if (gHORRunningMethod[gCurHORNo]==4) {
				   PubF.DrawSimpleTexture(TexHI_info1_style_sign,203,lTop+7);
				   if (gHORFoot[gCurHORNo]==1) PubF.DrawSimpleTexture(TexHI_info1_style_sign_half,177,lTop+7);
				}
				lTop = lTop + 35;
			 }
			 
			 if (gHORTrainSecond[gCurHORNo]>0) {
				// The fraction is the seconds between now and the finish time over the training's
				// full length. The bar draws 1 minus that, e.g. 600 of 1800 seconds left fills two
				// thirds.
				lPercent = (PubF.DateBetweenToSecond(DateTime.Now,PubF.StrToDate(gHORTrainFinishTime[gCurHORNo]))) * 1.0f/gHORTrainSecond[gCurHORNo];
				PubF.DrawSimpleTexture(TexTR_eating_bar_bg,265,70);
				PubF.DrawSimpleTexturePartial(TexTR_eating_bar,274,71,(1- lPercent),1);
			 }
		  }		
	}

	/// <summary>
	/// Flags of 0 or below draw nothing and return lTop unchanged. A flag of 1 shows an up arrow
	/// and any other positive value a down arrow, and the next row starts 35 px lower.
	/// </summary>
	public virtual int DrawTrainEffect(int lChangeFlag,string lText,int lTop)
	{
		  if (lChangeFlag>0) {
			 PubF.DrawSimpleTexture(TexTR_train_bar,0,lTop);
			 PubF.DrawText(lText,4,lTop+3,134,29,TxtF.gFont_11_11,Color.white,PubF.gDefaultColor,3);
			 if (lChangeFlag==1) {
				PubF.DrawSimpleTexture(TexTR_arrow_up,124,lTop-3);
			 } else {
				PubF.DrawSimpleTexture(TexTR_arrow_down,124,lTop-3);
			 }
			 lTop = lTop + 35;
		  }
		  return lTop;
	}
	
	
	/// <summary>
	/// Clears all messages, then the first matching rule wins. Status 2 covers horses aged 10 or
	/// more or with status 3, status 1 gives remedial advice, and status 0 means targets are met.
	/// If no rule matches, the status stays 0 with no messages.
	/// </summary>
	public static void getTrainerMsg()
	{
		  int i = 0;
		  gTrainerStatus = 0;
		  for (i=0; i<gTrainerMsg.Length; i++)
			 gTrainerMsg[i] = string.Empty;
		  if (gHORAge[gCurHORNo]>=10) {
			 gTrainerStatus = 2;
			 gTrainerMsg[0] = TxtF.TRM_Msg3;
		  } else if (RunF.CheckHorseStatus(gHORAgeRace[gCurHORNo],gHORPeriod[gCurHORNo],gHORAge[gCurHORNo]) == 3) {
			 gTrainerStatus = 2;
			 gTrainerMsg[0] = TxtF.TRM_Msg4;
		  } else if (gHORAllowTrain[gCurHORNo]<0) {
			 gTrainerStatus = 1;
			 gTrainerMsg[0] = TxtF.TRM_Msg5;
			 gTrainerMsg[1] = TxtF.TRM_Msg1 + TxtF.BTN_EatGrass;
		  } else if (gHORAllowTrain[gCurHORNo]<=4) {
			 gTrainerStatus = 1;
			 gTrainerMsg[0] = TxtF.TRM_Msg6;
			 gTrainerMsg[1] = TxtF.TRM_Msg1 + TxtF.BTN_Carrot;
		  } else if (gHORWeight[gCurHORNo]<gHORBWeight1[gCurHORNo]-20) {
			 gTrainerStatus = 1;
			 gTrainerMsg[0] = TxtF.TRM_Msg7;
			 gTrainerMsg[1] = TxtF.TRM_Msg1 + TxtF.BTN_Carrot;
		  } else if (gHORWeight[gCurHORNo]>gHORBWeight2[gCurHORNo]+20) {
			 gTrainerStatus = 1;
			 gTrainerMsg[0] = TxtF.TRM_Msg8;
			 gTrainerMsg[1] = TxtF.TRM_Msg2 + TxtF.BTN_GateRun;
		  } else if (gHORMaxSpeed[gCurHORNo]<gHORBMaxSpeed[gCurHORNo] || gHORTopPower[gCurHORNo]<gHORBTopPower[gCurHORNo]) {
			 gTrainerStatus = 1;
			 gTrainerMsg[0] = TxtF.TRM_Msg2 + TxtF.BTN_TrainRun1;
		  } else if (gHORStarting[gCurHORNo] + gHORTurnRound[gCurHORNo] + gHORControl[gCurHORNo] < 210) {
			 gTrainerStatus = 1;
			 gTrainerMsg[0] = TxtF.TRM_Msg2 + TxtF.BTN_GateRun;
		  } else if (gHORMaxSpeed[gCurHORNo]==gHORBMaxSpeed[gCurHORNo] && gHORTopPower[gCurHORNo]==gHORBTopPower[gCurHORNo]) {
			 gTrainerStatus = 0;
			 gTrainerMsg[0] = TxtF.TRM_Msg9;
			 gTrainerMsg[1] = TxtF.TRM_Msg10;
		  }
	}
	
	/// <summary>
	/// gTempCredits keeps the full unclamped sum while gCredits is floored at 0, so the two can
	/// differ after a large deduction.
	/// </summary>
	public static void AddCredit(long lCredits)
	{
		  gCredits = gCredits + lCredits;
		  gTempCredits = gTempCredits + lCredits;
		  if (gCredits<0) gCredits = 0;
	}
	
	public static void ReduceCredit(long lCredits)
	{
		  gCredits = gCredits - lCredits;
		  gTempCredits = gTempCredits - lCredits;
		  if (gCredits<0) gCredits = 0;
	}
	
	
	/// <summary>
	/// gHORWinCupRace holds two-digit race numbers back to back, e.g. "0312" gives races 3 and 12.
	/// Races are kept when list values 6 and 7 match the rule for the current gHorseDetailClass.
	/// </summary>
	public static void getWinCupList()
	{
		  int i = 0;
		  int lRaceNo = 0;
		  int lRaceClass2 = 0;
		  int lCupWinCount1 = 0;
		  gHorseCupWinCount = 0;
		  // Index 0 is unused; the list fills from 1 and silently drops wins beyond Length-1.
		  for (i=1; i<gHorseCupWinList.Length; i++)
			 gHorseCupWinList[i] = 0;
		  gListStartNo = 1;
		  for (i=1; i<=PubF.Len(gHORWinCupRace[gCurHORNo]); i = i + 2) {
			 lRaceNo = (int)PubF.Val(PubF.Mid(gHORWinCupRace[gCurHORNo],i,2));
			 lCupWinCount1 = (int)PubF.Val(Convert.ToString(ComHorseF.getRaceListValue(lRaceNo,6)));
			 lRaceClass2 = (int)PubF.Val(Convert.ToString(ComHorseF.getRaceListValue(lRaceNo,7)));
			 if (gHorseDetailClass==1 && lRaceClass2==1 && lCupWinCount1==8) {
				if (gHorseCupWinCount<gHorseCupWinList.Length-1) {
				   gHorseCupWinCount++;
				   gHorseCupWinList[gHorseCupWinCount] = lRaceNo;
				}
			 } else if (gHorseDetailClass==2 && lCupWinCount1==8 && lRaceClass2==0) {
				if (gHorseCupWinCount<gHorseCupWinList.Length-1) {
				   gHorseCupWinCount++;
				   gHorseCupWinList[gHorseCupWinCount] = lRaceNo;
				}
			 }  else if (gHorseDetailClass==3 && lCupWinCount1==7) {
				if (gHorseCupWinCount<gHorseCupWinList.Length-1) {
				   gHorseCupWinCount++;
				   gHorseCupWinList[gHorseCupWinCount] = lRaceNo;
				}
			 }  else if (gHorseDetailClass==4 && lCupWinCount1==6) {
				if (gHorseCupWinCount<gHorseCupWinList.Length-1) {
				   gHorseCupWinCount++;
				   gHorseCupWinList[gHorseCupWinCount] = lRaceNo;
				}
			 }
		  }
	}
	
	/// <summary>
	/// Returns the price of the next level as text, e.g. level 2 with a cap of 5 means level 3
	/// costs "10". It returns "-" when the item is at its cap, the item number is unknown or the
	/// next level is above 5.
	/// </summary>
	public virtual string getItemCredits(int lItemNo)
	{
		  int lLevel = 0;
		  string lItemCredits = "-";
		  switch (lItemNo)
		  {
			 case 1:
			 {
				if (gHORHA[gCurHORNo]<gHORItemALevel[gCurHORNo]) lLevel = gHORHA[gCurHORNo]+1;
				break;
			 }
			 case 2:
			 {
				if (gHORHB[gCurHORNo]<gHORItemBLevel[gCurHORNo]) lLevel = gHORHB[gCurHORNo]+1;
				break;
			 }
			 case 3:
			 {
				if (gHORHC[gCurHORNo]<gHORItemCLevel[gCurHORNo]) lLevel = gHORHC[gCurHORNo]+1;
				break;
			 }
			 case 4:
			 {
				if (gHORHD[gCurHORNo]<gHORItemDLevel[gCurHORNo]) lLevel = gHORHD[gCurHORNo]+1;
				break;
			 }
		  }
		  if (lLevel==1) {
			 lItemCredits = "2";
		  } else if (lLevel==2) {
			 lItemCredits = "5";
		  } else if (lLevel==3) {
			 lItemCredits = "10";
		  } else if (lLevel==4) {
			 lItemCredits = "15";
		  } else if (lLevel==5) {
			 lItemCredits = "20";
		  }
		  return lItemCredits;
	}
	
	public virtual void BuyItem(int lItemNo)
	{
		  string lItemCredits = string.Empty;
		  long lValue = default(long);
		  lItemCredits = getItemCredits(lItemNo);
		  if (lItemCredits=="-") {
			// A cap of 5 means the item is maxed; any other "-" result gets the cannot-upgrade
			// message.
			if (lItemNo==1 && gHORItemALevel[gCurHORNo]==5) {
			   MsgBoxF.gMessage[1] = TxtF.MSG_ItemIsTop;
			} else if (lItemNo==2 && gHORItemBLevel[gCurHORNo]==5) {
			   MsgBoxF.gMessage[1] = TxtF.MSG_ItemIsTop;
			} else if (lItemNo==3 && gHORItemCLevel[gCurHORNo]==5) {
			   MsgBoxF.gMessage[1] = TxtF.MSG_ItemIsTop;
			} else if (lItemNo==4 && gHORItemDLevel[gCurHORNo]==5) {
			   MsgBoxF.gMessage[1] = TxtF.MSG_ItemIsTop;
			} else {
			   //You can not upgrade this item.
			   MsgBoxF.gMessage[1] = TxtF.MSG_NotUpgradeItem;
			}
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 2;
		  } else {
			 lValue = (long)PubF.Val(lItemCredits);
			 // The credit balance is re-read just before the comparison, so the check uses the
			 // latest value.
			 getUserCredits();
			 if (lValue>gCredits) {
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_NoCredit;
			 } else {
				//BuyItem
				getHorseFromCheckStr(gCurHORNo);
				switch (lItemNo)
				{
				   case 1:
				   {
					  gHORHA[gCurHORNo] = gHORHA[gCurHORNo] + 1;
					  break;
				   }
				   case 2:
				   {
					  gHORHB[gCurHORNo] = gHORHB[gCurHORNo] + 1;
					  break;
				   }
				   case 3:
				   {
					  gHORHC[gCurHORNo] = gHORHC[gCurHORNo] + 1;
					  break;
				   }
				   case 4:
				   {
					  gHORHD[gCurHORNo] = gHORHD[gCurHORNo] + 1;
					  break;
				   }
				}
				// The horse is saved before credits are deducted, then the full save chain stores
				// both.
				SaveHorseInfo(gCurHORNo);
				ReduceCredit(lValue);
				SaveUserInfo();
				ReEncodeData();
				SaveSecurityInfo();
				SaveSystemInfo();
				DataSave();
			 }
		  }
	}
	
	/// <summary>
	/// Moves the selected horse one place up (1) or down (2) by swapping its save key and checksum
	/// with its neighbour's. Both slots are then reloaded and the selection follows the horse.
	/// </summary>
	public virtual void HorseMoveUpDown(int lUpDown)
	{
		  string lKeyValue = string.Empty;
		  long lSecurityValue = default(long);
		  ReEncodeData();
		  if (lUpDown==1) {
			 lKeyValue = gSaveHorseKey[gCurHORNo-1];
			 gSaveHorseKey[gCurHORNo-1] = gSaveHorseKey[gCurHORNo];
			 gSaveHorseKey[gCurHORNo] = lKeyValue;
			 lSecurityValue = gSecHorseCheckSum[gCurHORNo-1];
			 gSecHorseCheckSum[gCurHORNo-1] = gSecHorseCheckSum[gCurHORNo];
			 gSecHorseCheckSum[gCurHORNo] = lSecurityValue;
		  } else if (lUpDown==2) {
			 lKeyValue = gSaveHorseKey[gCurHORNo+1];
			 gSaveHorseKey[gCurHORNo+1] = gSaveHorseKey[gCurHORNo];
			 gSaveHorseKey[gCurHORNo] = lKeyValue;
			 lSecurityValue = gSecHorseCheckSum[gCurHORNo+1];
			 gSecHorseCheckSum[gCurHORNo+1] = gSecHorseCheckSum[gCurHORNo];
			 gSecHorseCheckSum[gCurHORNo] = lSecurityValue;
		  }
		  SaveSecurityInfo();
		  SaveSystemInfo();
		  DataSave();
		  if (lUpDown==1) {
			 getHorseInfo(gCurHORNo);
			 getHorseInfo(gCurHORNo-1);
			 // The new number always differs from the old one here, so ChangeCurHORNo runs its
			 // full refresh.
			 ChangeCurHORNo(gCurHORNo-1);
			 CalHorseListStartNo();
		  } else if (lUpDown==2) {
			 getHorseInfo(gCurHORNo);
			 getHorseInfo(gCurHORNo+1);
			 ChangeCurHORNo(gCurHORNo+1);
			 CalHorseListStartNo();
		  }
	}
	
	/// <summary>
	/// Reloads the text, then sets the data array IDs; languages 1 and 5 share the same set, and
	/// any other value leaves the IDs unchanged.
	/// </summary>
	public static void ChangeLang()
	{
		  TxtF.Init_Text();
		  switch (PubF.gLang)
		  {
			 case 1:
			 case 5:
			 {
				PubF.gHorseArrID = 1;
				PubF.gJockeyArrID = 1;
				// The race-list ID is always one less than the horse and jockey IDs.
				PubF.gRaceListArrID = 0;
				break;
			 }
			 case 2:
			 {
				PubF.gHorseArrID = 2;
				PubF.gJockeyArrID = 2;
				PubF.gRaceListArrID = 1;
				break;
			 }
			 case 3:
			 {
				PubF.gHorseArrID = 3;
				PubF.gJockeyArrID = 3;
				PubF.gRaceListArrID = 2;
				break;
			 }
			 case 4:
			 {
				PubF.gHorseArrID = 4;
				PubF.gJockeyArrID = 4;
				PubF.gRaceListArrID = 3;
				break;
			 }
		  }
	}
	
}
