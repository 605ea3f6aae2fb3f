/*
 * Drives a shop screen in Unity's immediate-mode GUI. Start queues at most one promotion message,
 * and Init builds the scaled button rectangles and loads textures. Update advances the purchase
 * state held in InAppF, and OnGUI draws the page, overlays and button highlights before reading
 * input. Update adds frame time in milliseconds to RunV.gTimeElapsed and OnGUI zeroes it at its
 * end, so every countdown here draws on the same elapsed slice. A press goes through MouseDown,
 * which lights the touched button for 100 ms, and then MouseUp, which fires at most one action on
 * release.
 */
using System;
using UnityEngine;

[Serializable]
public class ShopF : MonoBehaviour
{
	 public static GoogleIAB InAppAccess;
	 public static EtceteraAndroid EtceteraAccess;
	 public static string gBackScreen;
	 public static bool gAddEmail;
	 public static bool gLoginIDError;
	 public static bool gPWDError;
	 public bool lButtonUp;
	 public Vector2 lPressPos;
	 public bool isPress;
	 /// <summary>
	 /// Milliseconds during which OnGUI ignores input after the screen opens. It counts down only
	 /// while nothing is pending, so 500 gives at least half a second.
	 /// </summary>
	 public float lPressHold = 500;
	 public Rect ButBack;
	 public Rect ButRefresh;
	 public Rect ButBabi;
	 /// <summary>
	 /// Index 0 is never set or read, because every loop here starts at 1. Six slots therefore hold
	 /// five buttons per column.
	 /// </summary>
	 public Rect[] ButBuyCredits = new Rect[6];
	 public Rect[] ButBuyDiamand = new Rect[6];
	 /// <summary>
	 /// Highlight countdowns for the three side buttons, in milliseconds. MouseDown sets them and
	 /// Draw_ButtonShrink lowers them.
	 /// </summary>
	 public float lSHKBack;
	 public float lSHKRefresh;
	 public float lSHKBabi;
	 /// <summary>
	 /// Per-row highlight timers that use the same 1-based indexing as the button arrays.
	 /// </summary>
	 public float[] lSHKBuyCredits = new float[6];
	 public float[] lSHKBuyDiamand = new float[6];
	 public Texture TexSH_back_button_light;
	 public Texture TexSH_buy_coins_bg;
	 public Texture TexSH_buy_coins_btn_light;
	 public Texture TexSH_x2;
	 public Texture TexSH_x3;
	 public Texture TexUD_btn_REFRESH;
	 public Texture TexUD_btn_dollar_sign;
	 public bool lBuyNow;
	 /// <summary>
	 /// Set when the first-registration message is shown. Closing that box then only clears this
	 /// flag and does not trigger a payment retry or a store link.
	 /// </summary>
	 public bool lFirstMsg;
	 /// <summary>
	 /// Starts true. Init clears it only when PubF.gStopAndroidBabi is 0, which makes the
	 /// dollar-sign button visible and clickable.
	 /// </summary>
	 public bool lStopBabi = true;
	 /// <summary>
	 /// Milliseconds left before a refresh request. While it is above zero the page is dimmed and
	 /// input is blocked.
	 /// </summary>
	 public float lRefreshTime;
	 /// <summary>
	 /// Set when the web view is opened, so that a later pause or quit schedules a refresh. A
	 /// running refresh countdown clears it.
	 /// </summary>
	 public bool lPressBabi;
	 public void Start()
	{
		Init();
		// Only one message is queued, in this priority: an active gift offer with a horse number
		// above zero, then an active triple offer, then a first registration. Offer times are
		// strings parsed by PubF.StrToDate, and only their first 16 characters are shown.
		if (PubF.StrToDate(HorseInfoF.gHorseGiftTime) > DateTime.Now && HorseInfoF.gHorseGiftNo > 0)
		{
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_BuyOver100_1 + "(" + ComHorseF.getHorseValue(HorseInfoF.gHorseGiftNo, PubF.gHorseArrID) + ") " + TxtF.MSG_BuyOver100_2 + PubF.Left(HorseInfoF.gHorseGiftTime, 16);
		}
		else
			if (PubF.StrToDate(HorseInfoF.gOfferX3Time) > DateTime.Now)
			{
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage[1] = TxtF.MSG_BuyItemX3 + PubF.Left(HorseInfoF.gOfferX3Time, 16);
			}
			else
				if (HorseInfoF.gUserFirstReg > 0)
				{
					lFirstMsg = true;
					MsgBoxF.gMessageMode = 1;
					MsgBoxF.gMessagePeople = 1;
					MsgBoxF.gMessage[1] = TxtF.MSG_FirstRegDoubleItem;
				}
	}
	public void Init()
	{
		// Creates only audio slot 0, which is the channel every SoundPlay call in this class uses.
		SoundF.Prepare_AudioChannel(1);
		Init_Button();
		if (PubF.gStopAndroidBabi == 0)
			lStopBabi = false;
		LoadPrivateTexture();
		// A visible loading bar would dim the page and block input, so it is cleared here.
		MsgBoxF.gShowLoadingBar = false;
	}
	public void Init_Button()
	{
		// Clears pending input and PubF's button tracking, so a press made on the previous screen
		// does not carry over.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		PubF.gButLastStr = "";
		PubF.gButInterval = 0;
		// Rectangles are written in a fixed design layout and scaled through PubF.ALeft, ATop,
		// AWidth and AHeight.
		ButBack = new Rect(PubF.ALeft(866), PubF.ATop(13), PubF.AWidth(90), PubF.AHeight(54));
		ButRefresh = new Rect(PubF.ALeft(866), PubF.ATop(79), PubF.AWidth(90), PubF.AHeight(54));
		ButBabi = new Rect(PubF.ALeft(866), PubF.ATop(145), PubF.AWidth(90), PubF.AHeight(54));
		var lCreditsTop = 110;
		var lDiamandTop = 110;
		// Rows are 81 high on an 89 pitch, so row n starts at 110 + (n - 1) * 89. Row 3 starts at
		// 288, which is the same formula Draw_ButtonShrink uses for its highlights.
		ButBuyCredits[1] = new Rect(PubF.ALeft(13), PubF.ATop(lCreditsTop), PubF.AWidth(411), PubF.AHeight(81));
		ButBuyCredits[2] = new Rect(PubF.ALeft(13), PubF.ATop(lCreditsTop + 89), PubF.AWidth(411), PubF.AHeight(81));
		ButBuyCredits[3] = new Rect(PubF.ALeft(13), PubF.ATop(lCreditsTop + 178), PubF.AWidth(411), PubF.AHeight(81));
		ButBuyCredits[4] = new Rect(PubF.ALeft(13), PubF.ATop(lCreditsTop + 267), PubF.AWidth(411), PubF.AHeight(81));
		ButBuyCredits[5] = new Rect(PubF.ALeft(13), PubF.ATop(lCreditsTop + 356), PubF.AWidth(411), PubF.AHeight(81));
		ButBuyDiamand[1] = new Rect(PubF.ALeft(433), PubF.ATop(lDiamandTop), PubF.AWidth(411), PubF.AHeight(81));
		ButBuyDiamand[2] = new Rect(PubF.ALeft(433), PubF.ATop(lDiamandTop + 89), PubF.AWidth(411), PubF.AHeight(81));
		ButBuyDiamand[3] = new Rect(PubF.ALeft(433), PubF.ATop(lDiamandTop + 178), PubF.AWidth(411), PubF.AHeight(81));
		ButBuyDiamand[4] = new Rect(PubF.ALeft(433), PubF.ATop(lDiamandTop + 267), PubF.AWidth(411), PubF.AHeight(81));
		ButBuyDiamand[5] = new Rect(PubF.ALeft(433), PubF.ATop(lDiamandTop + 356), PubF.AWidth(411), PubF.AHeight(81));
	}
	public void LoadPrivateTexture()
	{
		TexSH_back_button_light = (Texture) Resources.Load("SH_back_button_light");
		TexSH_buy_coins_bg = (Texture) Resources.Load("SH_buy_coins_bg");
		TexSH_buy_coins_btn_light = (Texture) Resources.Load("SH_buy_coins_btn_light");
		TexSH_x2 = (Texture) Resources.Load("SH_x2");
		TexSH_x3 = (Texture) Resources.Load("SH_x3");
		TexUD_btn_REFRESH = (Texture) Resources.Load("UD_btn_REFRESH");
		TexUD_btn_dollar_sign = (Texture) Resources.Load("UD_btn_dollar_sign");
	}
	public void Update()
	{
		// Accumulates frame time in milliseconds. OnGUI resets it, so several Update calls before
		// one OnGUI add up.
		RunV.gTimeElapsed += Time.deltaTime * 1000;
		// Status 4 starts payment confirmation and allows 8000 ms of waiting. The connect-bar
		// check keeps this from running while a request is on screen.
		if (InAppF.gBuyStatus == 4 && !DataProcF.gShowConnectBar)
		{
			InAppF.gPaymentConfirm = 0;
			BuyProcessF.ConfirmPayment();
			InAppF.gBuyWaitRefresh = 8000;
			InAppF.gBuyWaitTime = 0;
		}
		else
			if (InAppF.gBuyStatus == 6 && !DataProcF.gShowConnectBar)
				if (!(InAppF.gBuyWaitRefresh > 0))
				{
					InAppF.gBuyWaitRefresh = 0;
					DataProcF.gShowConnectBar = true;
					DataProcF.gConnectBarInterval = 0;
					DataProcF.gConnectType = "U02";
					InAppF.gBuyStatus = 7;
				}
				else
					InAppF.gBuyWaitRefresh -= RunV.gTimeElapsed;
		// BuyProcessF.PurchaseFinished is called on every frame that New_ResultLogger.gInAppStatus
		// stays nonzero.
		if (New_ResultLogger.gInAppStatus != 0)
			BuyProcessF.PurchaseFinished();
	}
	public void OnGUI()
	{
		var lTrue = true;
		// Any busy state dims the page to 30% grey. The same colour is passed to DrawText, so the
		// text dims as well.
		if (DataProcF.gShowConnectBar == lTrue || MsgBoxF.gShowLoadingBar == lTrue || New_ResultLogger.gInAppStatus != 0 || InAppF.gBuyStatus > 0 || lRefreshTime > 0)
			PubF.gDefaultColor = new Color(0.3f, 0.3f, 0.3f, 1);
		else
			PubF.gDefaultColor = Color.white;
		GUI.color = PubF.gDefaultColor;
		Draw_Main();
		HorseInfoF.Draw_Credits();
		Draw_ButtonShrink();
		// At most one overlay is drawn per call, in this priority: connect bar, then loading bar,
		// then message box.
		if (DataProcF.gShowConnectBar == lTrue)
			DataProcF.Draw_ConnectBar();
		else
			if (MsgBoxF.gShowLoadingBar == lTrue)
				MsgBoxF.Draw_LoadingBar();
			else
				if (MsgBoxF.gMessageMode > 0)
				{
					MsgBoxF.Draw_MsgBox();
					// The follow-ups below act on the call in which gMessageMode reads 0 after
					// Draw_MsgBox. Only the first matching flag in this chain is handled: the
					// first-registration flag, then a payment retry, then a store link.
					if (lFirstMsg == lTrue)
					{
						if (MsgBoxF.gMessageMode == 0)
							lFirstMsg = false;
					}
					else
						if (InAppF.gPaymentRetry == lTrue)
						{
							if (MsgBoxF.gMessageMode == 0)
							{
								BuyProcessF.ConfirmPayment();
								InAppF.gPaymentRetry = false;
							}
						}
						else
							if (HorseInfoF.gGetVersion == lTrue)
								if (MsgBoxF.gMessageMode == 0)
								{
									HorseInfoF.LinkToStore();
									HorseInfoF.gGetVersion = false;
								}
				}
		// Progress bar shown while a purchase waits in status 5 or 6 and wait time remains.
		if (InAppF.gBuyStatus == 5 || InAppF.gBuyStatus == 6)
			if (InAppF.gBuyWaitRefresh > 0)
				DataProcF.Draw_ConnectBar2(RunV.gTimeElapsed);
		GUI.color = PubF.gDefaultColor;
		// Refresh countdown, started by ButRefresh at 8000 ms or by a pause or quit after the web
		// view at 10000 ms. When it runs out, the connect bar opens with request type U02A.
		if (lRefreshTime > 0)
		{
			lPressBabi = false;
			lRefreshTime -= RunV.gTimeElapsed;
			DataProcF.Draw_ConnectBar2(RunV.gTimeElapsed);
			if (!(lRefreshTime > 0))
			{
				DataProcF.gShowConnectBar = true;
				DataProcF.gConnectBarInterval = 0;
				DataProcF.gConnectType = "U02A";
			}
		}
		HorseInfoF.DisplaySystemInfo();
		if (New_ResultLogger.gInAppStatus != 0)
			InAppF.DrawInAppBox(RunV.gTimeElapsed);
		// Input is read only when nothing is pending, and lPressHold only counts down under the
		// same condition. Once the hold has expired, MouseUp runs only when MouseDown returns
		// false.
		if (!DataProcF.gShowConnectBar && !MsgBoxF.gShowLoadingBar && MsgBoxF.gMessageMode == 0 && InAppF.gBuyStatus == 0 && !(lRefreshTime > 0))
			if (!(lPressHold > 0))
			{
				// Buttons are tested under white, and then the dim colour is restored for any
				// later drawing.
				GUI.color = Color.white;
				if (!MouseDown())
					MouseUp();
				GUI.color = PubF.gDefaultColor;
			}
			else
				lPressHold -= RunV.gTimeElapsed;
		// After this reset, only the first OnGUI call following Update sees elapsed time.
		// Countdowns are therefore not charged again when Unity calls OnGUI for several events in
		// one frame.
		if (RunV.gTimeElapsed > 0)
			RunV.gTimeElapsed = 0;
	}
	public void Draw_Main()
	{
		// Draws the background, the shared bars and a fixed price table. The left column shows 125
		// to 5000 and the right column 4 to 180, on rows 89 apart.
		PubF.DrawSimpleTexture(TexSH_buy_coins_bg, 0, 0);
		HorseInfoF.DrawLogoBar();
		HorseInfoF.DrawButtonBar();
		PubF.DrawText(LangF.gShopP1, 12, 123, 200, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText(LangF.gShopP2, 12, 212, 200, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText(LangF.gShopP3, 12, 301, 200, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText(LangF.gShopP4, 12, 390, 200, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText(LangF.gShopP5, 12, 479, 200, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText("125", 240, 123, 115, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText("300", 240, 212, 115, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText("540", 240, 301, 115, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText("1000", 240, 390, 115, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText("5000", 240, 479, 115, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText(LangF.gShopP1, 433, 123, 200, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText(LangF.gShopP2, 433, 212, 200, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText(LangF.gShopP3, 433, 301, 200, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText(LangF.gShopP4, 433, 390, 200, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText(LangF.gShopP5, 433, 479, 200, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText("4", 660, 123, 115, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText("10", 660, 212, 115, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText("20", 660, 301, 115, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText("40", 660, 390, 115, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawText("180", 660, 479, 115, 50, TxtF.gFont_15_15_2, Color.white, PubF.gDefaultColor, (int)TextAnchor.MiddleCenter);
		PubF.DrawSimpleTexture(TexUD_btn_REFRESH, 860, 75);
		if (!lStopBabi)
			PubF.DrawSimpleTexture(TexUD_btn_dollar_sign, 860, 141);
		// The triple badge takes precedence over the double badge, matching the message order in
		// Start.
		if (PubF.StrToDate(HorseInfoF.gOfferX3Time) > DateTime.Now)
		{
			PubF.DrawSimpleTexture(TexSH_x3, 355, 122);
			PubF.DrawSimpleTexture(TexSH_x3, 355, 211);
			PubF.DrawSimpleTexture(TexSH_x3, 355, 300);
			PubF.DrawSimpleTexture(TexSH_x3, 355, 389);
			PubF.DrawSimpleTexture(TexSH_x3, 355, 478);
			PubF.DrawSimpleTexture(TexSH_x3, 778, 122);
			PubF.DrawSimpleTexture(TexSH_x3, 778, 211);
			PubF.DrawSimpleTexture(TexSH_x3, 778, 300);
			PubF.DrawSimpleTexture(TexSH_x3, 778, 389);
			PubF.DrawSimpleTexture(TexSH_x3, 778, 478);
		}
		else
			if (HorseInfoF.gUserFirstReg > 0)
			{
				PubF.DrawSimpleTexture(TexSH_x2, 355, 122);
				PubF.DrawSimpleTexture(TexSH_x2, 355, 211);
				PubF.DrawSimpleTexture(TexSH_x2, 355, 300);
				PubF.DrawSimpleTexture(TexSH_x2, 355, 389);
				PubF.DrawSimpleTexture(TexSH_x2, 355, 478);
				PubF.DrawSimpleTexture(TexSH_x2, 778, 122);
				PubF.DrawSimpleTexture(TexSH_x2, 778, 211);
				PubF.DrawSimpleTexture(TexSH_x2, 778, 300);
				PubF.DrawSimpleTexture(TexSH_x2, 778, 389);
				PubF.DrawSimpleTexture(TexSH_x2, 778, 478);
			}
	}
	public void Draw_ButtonShrink()
	{
		int lPos;
		// Each highlight is drawn while its timer is positive and is reduced by the elapsed time.
		// A 100 ms mark stays lit for roughly 100 ms after the finger leaves.
		if (lSHKBack > 0)
		{
			PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 14);
			lSHKBack -= RunV.gTimeElapsed;
		}
		if (lSHKRefresh > 0)
		{
			PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 80);
			lSHKRefresh -= RunV.gTimeElapsed;
		}
		if (lSHKBabi > 0)
		{
			PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 146);
			lSHKBabi -= RunV.gTimeElapsed;
		}
		lPos = 1;
		// Starts at 1 because slot 0 has no button.
		while (lPos < lSHKBuyCredits.Length)
		{
			if (lSHKBuyCredits[lPos] > 0)
			{
				PubF.DrawSimpleTexture(TexSH_buy_coins_btn_light, 10, 110 + (lPos - 1) * 89);
				lSHKBuyCredits[lPos] = lSHKBuyCredits[lPos] - RunV.gTimeElapsed;
			}
			++lPos;
		}
		lPos = 1;
		while (lPos < lSHKBuyDiamand.Length)
		{
			if (lSHKBuyDiamand[lPos] > 0)
			{
				PubF.DrawSimpleTexture(TexSH_buy_coins_btn_light, 430, 110 + (lPos - 1) * 89);
				lSHKBuyDiamand[lPos] = lSHKBuyDiamand[lPos] - RunV.gTimeElapsed;
			}
			++lPos;
		}
	}
	public void MouseUp()
	{
		var lTrue = true;
		int lPos;
		var lEvent = Event.current;
		lPressPos.x = lEvent.mousePosition.x;
		lPressPos.y = lEvent.mousePosition.y;
		lButtonUp = false;
		// A left-button release in this call counts as a click. Otherwise, on device types 1 to 4
		// with nothing held, the point moves off screen to -100 so no button can match.
		if (Input.GetMouseButtonUp(0))
			lButtonUp = true;
		else
		{
			if (PubF.gDeviceType >= 1 && PubF.gDeviceType <= 4)
				if (!Input.GetMouseButton(0))
				{
					lPressPos.x = -100;
					lPressPos.y = -100;
				}
			// Clears PubF's record of the last released button on any call without a release.
			PubF.gButUpLastStr = "";
		}
		isPress = false;
		// A nonzero in-app status blocks every action below.
		if (New_ResultLogger.gInAppStatus != 0)
			isPress = true;
		// Each check requires isPress to still be false, so one release fires at most one button.
		if (!isPress && lButtonUp == lTrue && PubF.isButtonUp(ButBack, lPressPos.x, lPressPos.y, "ButBack", RunV.gTimeElapsed))
		{
			MsgBoxF.gShowLoadingBar = true;
			// Hands the scene change to the loading bar, which targets gBackScreen.
			MsgBoxF.gLoadingScene = gBackScreen;
			SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
			isPress = true;
		}
		if (!isPress && lButtonUp == lTrue && PubF.isButtonUp(ButRefresh, lPressPos.x, lPressPos.y, "ButRefresh", RunV.gTimeElapsed))
		{
			// Sets an 8000 ms wait before the refresh request. OnGUI dims the page and blocks
			// input until it ends.
			lRefreshTime = 8000;
			SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
			isPress = true;
		}
		if (!isPress && !lStopBabi && lButtonUp == lTrue && PubF.isButtonUp(ButBabi, lPressPos.x, lPressPos.y, "ButBabi", RunV.gTimeElapsed))
		{
			lPressBabi = true;
			// Opens PubF.gBabiLink in a web view. The lPressBabi flag makes a following pause or
			// quit schedule a refresh.
			EtceteraAndroid.showWebView(PubF.gBabiLink);
			SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
			isPress = true;
		}
		if (!isPress)
		{
			lPos = 1;
			while (lPos < ButBuyCredits.Length)
			{
				if (lButtonUp == lTrue && PubF.isButtonUp(ButBuyCredits[lPos], lPressPos.x, lPressPos.y, "ButBuyCredits" + PubF.CStr(lPos), RunV.gTimeElapsed))
				{
					// Rows 1 to 5 of the left column are items 1 to 5.
					BuyProcessF.BuyItemPrepare(lPos);
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
					break;
				}
				++lPos;
			}
		}
		if (!isPress)
		{
			lPos = 1;
			while (lPos < ButBuyDiamand.Length)
			{
				if (lButtonUp == lTrue && PubF.isButtonUp(ButBuyDiamand[lPos], lPressPos.x, lPressPos.y, "ButBuyDiamand" + PubF.CStr(lPos), RunV.gTimeElapsed))
				{
					// Right-column rows map to items 6 to 10, so row 2 gives item 7.
					BuyProcessF.BuyItemPrepare(lPos + 5);
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
					break;
				}
				++lPos;
			}
		}
	}
	public bool MouseDown()
	{
		int lPos;
		var lEvent = Event.current;
		// The off-screen default means no button reads as pressed while the button is not held.
		lPressPos.x = -100;
		lPressPos.y = -100;
		if (Input.GetMouseButton(0))
		{
			lPressPos.x = lEvent.mousePosition.x;
			lPressPos.y = lEvent.mousePosition.y;
		}
		else
		{
			// Releasing clears PubF's press tracking and interval.
			PubF.gButLastStr = "";
			PubF.gButInterval = 0;
		}
		if (New_ResultLogger.gInAppStatus != 0)
		{
		}
		else
		{
			// isPress is set false here and nothing in this method sets it true, so MouseUp
			// follows. When the in-app status is nonzero, the value left by the last MouseUp is
			// returned instead.
			isPress = false;
			if (PubF.isButtonDown(ButBack, lPressPos.x, lPressPos.y))
				lSHKBack = 100;
			if (PubF.isButtonDown(ButRefresh, lPressPos.x, lPressPos.y))
				lSHKRefresh = 100;
			if (!lStopBabi)
				if (PubF.isButtonDown(ButBabi, lPressPos.x, lPressPos.y))
					lSHKBabi = 100;
			// Only the first hit row in each column is lit, because the loop breaks on a match.
			lPos = 1;
			while (lPos < ButBuyCredits.Length)
			{
				if (PubF.isButtonDown(ButBuyCredits[lPos], lPressPos.x, lPressPos.y))
				{
					lSHKBuyCredits[lPos] = 100;
					break;
				}
				++lPos;
			}
			lPos = 1;
			while (lPos < ButBuyDiamand.Length)
			{
				if (PubF.isButtonDown(ButBuyDiamand[lPos], lPressPos.x, lPressPos.y))
				{
					lSHKBuyDiamand[lPos] = 100;
					break;
				}
				++lPos;
			}
		}
		return isPress;
	}
	public void OnApplicationPause()
	{
		var lTrue = true;
		// If the web view was opened, a pause schedules a refresh after 10000 ms of OnGUI
		// countdown.
		if (lPressBabi == lTrue)
			lRefreshTime = 10000;
	}
	public void OnApplicationQuit()
	{
		var lTrue = true;
		// Same rule as a pause: after the web view was opened, a 10000 ms refresh countdown is
		// set.
		if (lPressBabi == lTrue)
			lRefreshTime = 10000;
	}
}
