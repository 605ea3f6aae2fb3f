/*
 * Shows a "transferring" bar while one server request runs, sends that request once the bar has
 * faded in, and then checks and routes the reply. Draw_ConnectBar is called every frame: it draws
 * the bar through Draw_ConnectBar2 and then advances Connect_Process. Connect_Process uses
 * gConnectType to pick a sender, and UserLogin is one example. When NetF.gNetStatus reaches 0,
 * DataProcess checks the reply and hands its data to the matching Result_ handler. All of this
 * shares static state, so only one request can be in flight at a time.
 */
using UnityEngine;

[System.Serializable]
public partial class DataProcF : MonoBehaviour {
	/// <summary>
	/// Loaded lazily by Draw_ConnectBar the first time a request starts, then reused.
	/// </summary>
	[System.NonSerialized] public static Texture2D TexTB_transfer;
	[System.NonSerialized] public static Texture2D TexTB_transfer_arrow;


	[System.NonSerialized] public static bool gShowConnectBar;
	/// <summary>
	/// Time spent fading in the current request, compared against 1000; a value of exactly 0 marks
	/// the start of a new request.
	/// </summary>
	[System.NonSerialized] public static float gConnectBarInterval;
	/// <summary>
	/// Cycles from 0 up to 1000 and wraps back to 0; it sets how many arrows are drawn.
	/// </summary>
	[System.NonSerialized] public static float gShowConnectBarArrow;

	/// <summary>
	/// A value of 0 means no port has been chosen yet; UserLogin picks one on first use.
	/// </summary>
	[System.NonSerialized] public static int  gLoginPort;
	[System.NonSerialized] public static int  gBuyHorsePort;
	[System.NonSerialized] public static int  gPaymentPort;
	[System.NonSerialized] public static int  gRecordPort;
	[System.NonSerialized] public static int  gOtherPort;
	[System.NonSerialized] public static int  gRacingPort;

	/// <summary>
	/// Request code such as "U01"; both the send dispatch and the reply dispatch branch on it.
	/// </summary>
	[System.NonSerialized] public static string gConnectType = string.Empty;

	/// <summary>
	/// UserLogin replaces this with a random value, the reply must echo it back, and DataProcess
	/// clears it after every reply.
	/// </summary>
	[System.NonSerialized] public static string gConnectCheckKey = "12345678901234567890";
	[System.NonSerialized] public static string gConnectTime = string.Empty;

	[System.NonSerialized] public static string gRacingIP = string.Empty;
	[System.NonSerialized] public static string gRacingRunIP = string.Empty;

	/// <summary>
	/// False while fading in, true once the request has been dispatched and the code is waiting for
	/// the network.
	/// </summary>
	[System.NonSerialized] public static bool gTCPAlreadySend;
	
	public DataProcF()
	{}
	
	public static void  Draw_ConnectBar()
	{
		// Only on the first frame of a request: it rearms sending and loads the textures if they
		// are missing.
		if (gConnectBarInterval == 0)//Begin
		{
			gTCPAlreadySend = false;
			if (TexTB_transfer == null)	
			{
				TexTB_transfer = (Texture2D)Resources.Load("TB_transfer");
				TexTB_transfer_arrow = (Texture2D)Resources.Load("TB_transfer_arrow");
			}
		}
		
		// Drawing comes before Connect_Process, so the frame on which the reply is handled still
		// shows the bar.
		Draw_ConnectBar2(RunV.gTimeElapsed);
		Connect_Process();
		
	}
		
	public static void  Draw_ConnectBar2(float lTimeElapsed)
	{
		GUI.color = Color.white;
		// Centres the bar on an 860x640 layout; a 400-pixel-wide texture gives x = (860-400)/2 =
		// 230.
		PubF.DrawSimpleTexture(TexTB_transfer,(860-TexTB_transfer.width)/2,(640-TexTB_transfer.height)/2);

		gShowConnectBarArrow += lTimeElapsed;
		if (gShowConnectBarArrow >= 1000) gShowConnectBarArrow = 0;
		PubF.DrawSimpleTexture(TexTB_transfer_arrow,350,342);
		
		
		// The arrows build up over the cycle. At 450 the arrows at 350, 375 and 400 are drawn; at
		// 900 all five are drawn.
		if (gShowConnectBarArrow > 200) PubF.DrawSimpleTexture(TexTB_transfer_arrow,375,342);
		if (gShowConnectBarArrow > 400) PubF.DrawSimpleTexture(TexTB_transfer_arrow,400,342);
		if (gShowConnectBarArrow > 600) PubF.DrawSimpleTexture(TexTB_transfer_arrow,425,342);
		if (gShowConnectBarArrow > 800) PubF.DrawSimpleTexture(TexTB_transfer_arrow,450,342);
		// Restores the shared GUI colour so later drawing is not tinted.
		GUI.color = PubF.gDefaultColor;
				
	}
		
	public static void  Connect_Process()	
	{
		if (!gTCPAlreadySend)
		{
			if (gConnectBarInterval < 1000)
			{
				// Alpha grows with elapsed time, so 500 gives 0.5; this affects whatever GUI is
				// drawn after this point in the frame.
				GUI.color = new Color(1, 1, 1,gConnectBarInterval/1000);
				gConnectBarInterval += RunV.gTimeElapsed;
				if (gConnectBarInterval >= 1000)
				{
					// The request is sent on the frame the interval first reaches 1000. An
					// unmatched code sends nothing, but gTCPAlreadySend is still set below.
					if (gConnectType == "U01")	UserLogin();
					else if (gConnectType == "U02" || gConnectType == "U02A")	RefreshUser();
					else if (gConnectType == "U04")	getUserGiftHorse();
					else if (gConnectType == "U05")	TransferHorse();
					else if (gConnectType == "U06")	UpdateUserLocation();
					else if (gConnectType == "B01")	BuyHorse();
					else if (gConnectType == "B02")	BuyHorseFromGift();
					else if (gConnectType == "B03")	KeyCodeToHorse();
					else if (gConnectType == "P01")	BuyItemPrepare();
					else if (gConnectType == "P02")	BuyItemConfirm();
					else if (gConnectType == "R01")	getRanking();
					else if (gConnectType == "R02")	getRanking();
					else if (gConnectType == "R03")	getChampRanking();
					else if (gConnectType == "R04")	getChampRanking();
					else if (gConnectType == "R05")	getChampHistory();
					else if (gConnectType == "R06")	getCupChampRanking();
					else if (gConnectType == "R07")	getCupChampRanking();
					else if (gConnectType == "R08")	getCupChampHistory();
					else if (gConnectType == "R09")	StartCupChamp();
					else if (gConnectType == "R10")	getTempCupChamp();
					else if (gConnectType == "R11")	OnlineRacingAI();
					else if (gConnectType == "R12")	OnlineRaceCardAI();	
					else if (gConnectType == "R13")	getHorseChampRanking();
					else if (gConnectType == "R14")	getHorseChampRanking();
					else if (gConnectType == "R15")	RacingSaveRunAI();
					else if (gConnectType == "R16")	RacingGetRunAI();
					else if (gConnectType == "U03")	RegisterUserInfo();
					else if (gConnectType == "D01")	CheckDataSave();
					else if (gConnectType == "D02")	UserRaceResult();
					else if (gConnectType == "G01")	getFriendList();
					else if (gConnectType == "G02")	getFriendRecordTime();
					else if (gConnectType == "G03")	FriendAdd();
					else if (gConnectType == "G04")	FriendDelete();
					else if (gConnectType == "G05")	FriendRegisterFB();
					else if (gConnectType == "E01")	getEvents();
					else if (gConnectType == "M01")	MsgUserCount();
					else if (gConnectType == "M02")	MsgSend();
					else if (gConnectType == "H01")	GroupOpen();
					else if (gConnectType == "W01")	WinHorseSch();
					else if (gConnectType == "W02")	WinHorseRegister();
					else if (gConnectType == "W03")	WinHorseRace();
					else if (gConnectType == "W04")	WinHorseResult();
					else if (gConnectType == "W05")	WinHorseSemi1Group();
					else if (gConnectType == "W06")	WinHorseSemi2Group();
					
					// Stops any resend; from now on each frame only polls the network status.
					gTCPAlreadySend = true;
				}
			}
		}else
		{
			// Any error code from NetF is passed on, and the bar is hidden whether or not the
			// request succeeded.
			if (NetF.gNetStatus == 0) //Connect ended
			{
				DataProcess(gConnectType,NetF.gNetError);
				gShowConnectBar = false;
			}
				
		}
	}
	
	/// <summary>
	/// Checks the reply and turns it into a data string for the Result_ handler. An error code from
	/// the network, or a failed check here, makes the handler receive "C" plus the separator
	/// instead of real data.
	/// </summary>
	public static void  DataProcess(string lConnectType, int lErrorNo)	
	{
		string lData = string.Empty;
		int i;
		string lInd;
		if (lErrorNo == 0)
		{
			// The reply is accepted only if PubF.inStr reports a position above zero for the end
			// marker PubF.gInd; otherwise error 3 is set.
			if (PubF.inStr(NetF.gNetReceiveStr,PubF.gInd) > 0) 
			{
				Debug.Log("PubF.inStr(NetF.gNetReceiveStr, PubF.gInd)");
				//Check Index
				lData = PubF.Left(NetF.gNetReceiveStr,PubF.Len(NetF.gNetReceiveStr)-PubF.Len(PubF.gInd));
				PubF.gGDArr = PubF.getData(lData,PubF.gSep); // -> Command, Data
				lData = PubF.gGDArr[1];
				lInd = PubF.gGDArr[0];

				Debug.Log("lData="+lData);
				// Once decoded, the payload yields the echoed key, then a time string, then the
				// data for the handler.
				lData = PubF.DecodeStr(lData);
				Debug.Log("DecodeStr(lData)="+lData);

				PubF.gGDArr = PubF.getData(lData,PubF.gSep); // -> Key, Data
				lData = PubF.gGDArr[1];
				string lKey =PubF.gGDArr[0];

				PubF.gGDArr = PubF.getData(lData,PubF.gSep); // -> DateTime, Data
				lData = PubF.gGDArr[1];
				string lDateTime =PubF.gGDArr[0];

				// Only the first three characters are compared. Request "U01L" matches a reply
				// indicator starting "U01", and "U02A" matches "U02".
				if (PubF.Left(lInd,3) != PubF.Left(gConnectType,3))
				{
					lErrorNo=3;
				}
				else
				if (lKey != gConnectCheckKey ||  lDateTime.CompareTo(PubF.DateToStr(System.DateTime.Now)) < 0 )
				{
					lErrorNo=3;
					Debug.Log("Check Key Error");
				}
			}else
			{
				lErrorNo=3;
				Debug.Log("Check Key Error");
			}
		}
		
		//Error Return
		if (lErrorNo > 0) lData = "C"+PubF.gSep;//Error Data = "C"

		// Cleared before the handlers run, so a stored key is used for only one reply.
		gConnectCheckKey = string.Empty;
		gConnectTime = string.Empty;
		// Codes that share a sender, such as R01 and R02, also share a handler; the handler can
		// tell them apart through gConnectType.
		if (gConnectType == "U01")		Result_UserLogin(lData);	
		else if (gConnectType == "U02" || gConnectType == "U02A")		Result_RefreshUser(lData);	
		else if (gConnectType == "U03")	Result_RegisterUserInfo(lData);
		else if (gConnectType == "U04")	Result_getUserGiftHorse(lData);
		else if (gConnectType == "U05")	Result_TransferHorse(lData);
		else if (gConnectType == "U06")	Result_UpdateUserLocation(lData);
		else if (gConnectType == "B01")	Result_BuyHorse(lData);
		else if (gConnectType == "B02")	Result_BuyHorseFromGift(lData);
		else if (gConnectType == "B03")	Result_KeyCodeToHorse(lData);
		else if (gConnectType == "P01")	Result_BuyItemPrepare(lData);
		else if (gConnectType == "P02")	Result_BuyItemConfirm(lData);
		else if (gConnectType == "R01")	Result_Ranking(lData);
		else if (gConnectType == "R02")	Result_Ranking(lData);
		else if (gConnectType == "R03")	Result_ChampRanking(lData);
		else if (gConnectType == "R04")	Result_ChampRanking(lData);
		else if (gConnectType == "R05")	Result_ChampHistory(lData);
		else if (gConnectType == "R06")	Result_CupChampRanking(lData);
		else if (gConnectType == "R07")	Result_CupChampRanking(lData);
		else if (gConnectType == "R08")	Result_CupChampHistory(lData);
		else if (gConnectType == "R09")	Result_StartCupChamp(lData);
		else if (gConnectType == "R10")	Result_getTempCupChamp(lData);
		else if (gConnectType == "R11")	Result_OnlineRacingAI(lData);
		else if (gConnectType == "R12")	Result_OnlineRaceCardAI(lData);
		else if (gConnectType == "R13")	Result_HorseChampRanking(lData);
		else if (gConnectType == "R14")	Result_HorseChampRanking(lData);
		else if (gConnectType == "R15")	Result_RacingSaveRunAI(lData);	
		else if (gConnectType == "R16")	Result_RacingGetRunAI(lData);
		else if (gConnectType == "D01")	Result_CheckDataSave(lData);
		else if (gConnectType == "D02")	Result_UserRaceResult(lData);
		else if (gConnectType == "G01")	Result_getFriendList(lData);
		else if (gConnectType == "G02")	Result_getFriendRecordTime(lData);
		else if (gConnectType == "G03")	Result_FriendAdd(lData);
		else if (gConnectType == "G04")	Result_FriendDelete(lData);
		else if (gConnectType == "G05")	Result_FriendRegisterFB(lData);
		else if (gConnectType == "E01")	Result_getEvents(lData);
		else if (gConnectType == "M01")	Result_MsgUserCount(lData);
		else if (gConnectType == "M02")	Result_MsgSend(lData);
		else if (gConnectType == "H01")	Result_GroupOpen(lData);	
		else if (gConnectType == "W01")	Result_WinHorseSch(lData);
		else if (gConnectType == "W02")	Result_WinHorseRegister(lData);
		else if (gConnectType == "W03")	Result_WinHorseRace(lData);
		else if (gConnectType == "W04")	Result_WinHorseResult(lData);
		else if (gConnectType == "W05")	Result_WinHorseSemi1Group(lData);
		else if (gConnectType == "W06")	Result_WinHorseSemi2Group(lData);


	
	}
	
	/// <summary>
	/// Builds and sends the login request ("U01"). It loads the saved user state, clamps the record
	/// counters, and packs everything into a separator-joined string framed in the same way
	/// DataProcess expects replies.
	/// </summary>
	public static void UserLogin()
	{
		string lData = string.Empty;
		int i;
		HorseInfoF.getSystemInfo();
		HorseInfoF.getSecurityInfo();

		HorseInfoF.getUserInfo();
		HorseInfoF.getUserCredits();
		HorseInfoF.getUserRecord(0);
		HorseInfoF.getUserJRecord(0);
		HorseInfoF.getAllHorse();	
		HorseInfoF.getUserRecordStr();		//For file int/string conversion compare
		
		// The key and time are stored before sending so that DataProcess can compare them with
		// what the reply echoes.
		gConnectCheckKey = PubF.RndStrNo();
		gConnectTime = PubF.DateToStr(System.DateTime.Now);
		
		// Out-of-range values are handled in two ways: credits and retired horses above 99999 are
		// reset to 0, while the counters below are capped. For example, gUserG1 = 1,200,000
		// becomes 999999.
		if (HorseInfoF.gTempCredits > 99999) HorseInfoF.gTempCredits = 0;
		if (HorseInfoF.gRetireHorse > 99999)  HorseInfoF.gRetireHorse=0;
		if (HorseInfoF.gUserINT > 999999)  HorseInfoF.gUserINT=999999;
		if (HorseInfoF.gUserG1 > 999999)  HorseInfoF.gUserG1=999999;
		if (HorseInfoF.gUserG2 > 999999)  HorseInfoF.gUserG2=999999;
		if (HorseInfoF.gUserG3 > 999999)  HorseInfoF.gUserG3=999999;

		if (HorseInfoF.gUserFirst > 999999)  HorseInfoF.gUserFirst=999999;
		if (HorseInfoF.gUserSecond > 999999)  HorseInfoF.gUserSecond=999999;
		if (HorseInfoF.gUserThird > 999999)  HorseInfoF.gUserThird=999999;
		if (HorseInfoF.gUserLost > 999999)  HorseInfoF.gUserLost=999999;

		if (HorseInfoF.gUserJINT > 999999)  HorseInfoF.gUserJINT=999999;
		if (HorseInfoF.gUserJG1 > 999999)  HorseInfoF.gUserJG1=999999;
		if (HorseInfoF.gUserJG2 > 999999)  HorseInfoF.gUserJG2=999999;
		if (HorseInfoF.gUserJG3 > 999999)  HorseInfoF.gUserJG3=999999;

		if (HorseInfoF.gUserJFirst > 999999)  HorseInfoF.gUserJFirst=999999;
		if (HorseInfoF.gUserJSecond > 999999)  HorseInfoF.gUserJSecond=999999;
		if (HorseInfoF.gUserJThird > 999999)  HorseInfoF.gUserJThird=999999;
		if (HorseInfoF.gUserJLost > 999999)  HorseInfoF.gUserJLost=999999;
		
		// Saved after clamping, so the stored record string holds the clamped values.
		HorseInfoF.SaveUserRecordStr();		//For int/string conversion compare
		
		// Limited to 100 characters; the device name is limited to 50 characters in the payload.
		PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier,100);

		lData = string.Empty;
		// Fields are joined with gSep in a fixed order, with random short strings placed between
		// them, and the statistics sit between the "Start" and "End" markers.
		lData = lData + PubF.RndShortStrNo() 	+ PubF.gSep;
		lData = lData + PubF.gVersion	 	+ PubF.gSep;
		lData = lData + PubF.CStr(PubF.gLang) 	+ PubF.gSep;
		lData = lData + PubF.gDeviceID			+ PubF.gSep;
		lData = lData + PubF.Left(PubF.gDevice,50)+ PubF.gSep;
		lData = lData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
		lData = lData + HorseInfoF.gUserLoginID + PubF.gSep;
		lData = lData + HorseInfoF.gUserPWD + PubF.gSep;
		// The user name is sent unchanged if PubF.CheckisEnglish accepts it; otherwise it goes
		// through PubF.gStrToUTF8.
		if (PubF.CheckisEnglish(HorseInfoF.gUserName)) lData = lData + HorseInfoF.gUserName + PubF.gSep;
		else         lData = lData + PubF.gStrToUTF8(HorseInfoF.gUserName) + PubF.gSep;  
		lData = lData + PubF.RndShortStrNo() 	+ PubF.gSep;
		lData = lData + "Start"         + PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gCredits)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserNoofHorse)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserINT)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserG1)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserG2)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserG3)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserFirst)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserSecond)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserThird)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserLost)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserJINT)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserJG1)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserJG2)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserJG3)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserJFirst)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserJSecond)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserJThird)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserJLost)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserNoofFullWin)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gTempCredits)+ PubF.gSep;
		lData = lData + PubF.RndShortStrNo() 	+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gRetireHorse)+ PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserID)+ PubF.gSep;
		lData = lData + "End"+ PubF.gSep;
		// The check key and time come last before the final random field; DataProcess reads the
		// echoed key and time from the reply.
		lData = lData + gConnectCheckKey+ PubF.gSep;
		lData = lData + gConnectTime+ PubF.gSep;
		lData = lData + PubF.RndShortStrNo()+ PubF.gSep;		

		// The command prefix stays readable and only the body is encoded; gInd marks the end of
		// the message.
		lData = "U01L" + PubF.gSep + PubF.EncodeStr(lData) + PubF.gInd;

		// A nonzero gOtherPort overrides the login port.
		if (gOtherPort > 0) NetF.NetConnect(LangF.gSysIPAddress,gOtherPort,lData,30);
		else {
			// The port is picked once and kept in gLoginPort. If Rnd returns 0.37, then 3.7 gives
			// 3, so the port is the default plus 3.
			if (gLoginPort == 0) gLoginPort = (int)(LangF.gDefaultLoginPort+PubF.Int(PubF.Rnd()*10));//For Multi-Server & Debug server port change by quickly client.
			NetF.NetConnect(LangF.gSysIPAddress,gLoginPort,lData,30);
		}
	}
	

}
