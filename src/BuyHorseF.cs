/*
 * Runs the horse-buying screen as a Unity immediate-mode GUI. OnGUI draws either the purchase view
 * or the gift-horse list, then polls the mouse. A press only starts short highlight (lSHK*) and
 * delay (lBUP*) countdowns, and the actions run when those expire. Server requests are not made
 * here: the code sets DataProcF.gConnectType to a request code and raises gShowConnectBar, and the
 * l* flags remember which message-box question is open until MsgBoxF reports it closed. Update
 * adds elapsed milliseconds to RunV.gTimeElapsed and OnGUI spends and clears them, so every
 * countdown draws on that one budget. Static g* fields hold screen state and the 1-based gift
 * arrays that other code fills and DeleteRow shrinks.
 */
using System;
using UnityEngine;

[Serializable]
public class BuyHorseF : MonoBehaviour
{
	/// <summary>
	/// Drawn stretched into the 460x420 design area only while gBuyHorseStatus is 1. This file
	/// reads it but never assigns it.
	/// </summary>
	public RenderTexture RTexHorse;

	[NonSerialized]
	public static int gBuyHorseStatus;

	[NonSerialized]
	public static int gBuyHorseScreen;

	[NonSerialized]
	public static bool gLoginIDError;

	[NonSerialized]
	public static bool gPWDError;

	[NonSerialized]
	public static long[] gGiftID = new long[0];

	[NonSerialized]
	public static int[] gGiftHHCNo = new int[0];

	[NonSerialized]
	public static int gGiftStart;

	[NonSerialized]
	public static int gSelectGift;

	[NonSerialized]
	public static string gGiftRefreshTime = string.Empty;

	[NonSerialized]
	public static int gTransferToFriend;

	[NonSerialized]
	public static string gInputTransferMemberID = string.Empty;

	[NonSerialized]
	public static string gInputKeyCode = string.Empty;

	[NonSerialized]
	public static int gKeyCodeToHorse;

	public bool lShowKeyboard;

	public TouchScreenKeyboard lKeyboard;

	public string InputMemberID;

	public string InputOldMemberID;

	public Rect InputMemberArea;

	public string InputKeyCode;

	public string InputOldKeyCode;

	public Rect InputKeyCodeArea;

	public bool lInputKeyCodeProcess;

	public bool lInputMemberIDProcess;

	public bool lButtonUp;

	public Vector2 lPressPos;

	public bool isPress;

	public float lPressHold;

	public float lBarRatio;

	public Rect ButBack;

	public Rect ButShop;

	public Rect ButHorseGift;

	public Rect ButBuyHorse;

	public Rect ButConfirm;

	public Rect ButGiveUp;

	public Rect ButGiftRefresh;

	public Rect ButHorseFromGift;

	public Rect ButTransferHorse;

	public Rect[] ButSelectGift = new Rect[11];

	public Rect ButGiftPrev;

	public Rect ButGiftNext;

	public Rect ButTransferClose;

	public Rect ButTransferConfirm;

	public Rect ButCardHorse;

	public Rect ButKeyCodeClose;

	public Rect ButKeyCodeConfirm;

	public float lSHKBack;

	public float lSHKShop;

	public float lSHKHorseGift;

	public float lSHKBuyHorse;

	public float lSHKConfirm;

	public float lSHKGiveUp;

	public float lSHKHorseFromGift;

	public float lSHKTransferHorse;

	public float lSHKGiftPrev;

	public float lSHKGiftNext;

	public float lSHKTransferConfirm;

	public float lSHKCardHorse;

	public float lBUPBuyHorse;

	public float lBUPConfirm;

	public float lBUPGiveUp;

	public Texture TexBH_bg;

	public Texture TexBH_cancel_box;

	public Texture TexBH_cancel_box_light;

	public Texture TexBH_confirm_box;

	public Texture TexBH_confirm_box_light;

	public Texture TexBH_diamond_box;

	public Texture TexBH_diamond_box_light;

	public Texture TexBH_horse_star;

	public Texture TexBH_frame;

	public Texture TexBH_btn_gift;

	public Texture TexBH_btn_card_horse;

	public Texture TexBH_btn_shop;

	public Texture TexBH_buy_horse_box;

	public Texture TexUD_btn_REFRESH;

	public Texture TexHI_bottom_button_light;

	public Texture TexHI_info1_bar1;

	public Texture TexHI_info1_bar2;

	public Texture TexHI_info1_bar3_5;

	public Texture TexHI_info1_style_sign;

	public Texture TexHI_info1_style_sign_half;

	public Texture[] TexIR_HorseHair = new Texture[7];

	public Texture[] TexIR_HPHorseBody = new Texture[13];

	public Texture TexBH_gift_horse_bar;

	public Texture TexBH_gift_horse_btn_light_L;

	public Texture TexBH_gift_horse_btn_light_R;

	public Texture TexBH_gift_horse_cut1;

	public Texture TexBH_gift_horse_cut2;

	public Texture TexBH_gift_horse_cut3;

	public Texture TexBH_gift_horse_page_L;

	public Texture TexBH_gift_horse_page_L_light;

	public Texture TexBH_gift_horse_page_R;

	public Texture TexBH_gift_horse_page_R_light;

	public Texture TexBH_gift_horse_page_star;

	public Texture TexUD_add_fds_box;

	public Texture TexUD_add_fds_box_OK_light;

	public bool lSelectGiveup;

	public bool lUpdateHorse = true;

	public GameObject lStable;

	public GameObject lStableRenderer1;

	public bool lNoCoinGoToShop;

	public float lRefreshTime;

	public bool lSelectBuyHorseFromGift;

	public bool lSelectTransfer;

	public BuyHorseF()
	{
		InputMemberID = string.Empty;
		InputOldMemberID = string.Empty;
		InputKeyCode = string.Empty;
		InputOldKeyCode = string.Empty;
		// 500 ms of ignored input at start, so a touch still down from the previous scene cannot
		// press anything here.
		lPressHold = 500f;
	}

	public virtual void Start()
	{
		Init();
	}

	public virtual void Init()
	{
		// Always starts in the plain buy state, whatever the static held before.
		gBuyHorseStatus = 0;
		SoundF.Prepare_AudioChannel(1);
		// Finds the stable objects before any OnGUI pass, because UpdateHorse and
		// ChangeStableTexture use them without a null check.
		Prepare_HorseAnimation();
		Init_Button();
		LoadPrivateTexture();
		// Clears the loading bar so OnGUI stops dimming the screen and input can begin once
		// lPressHold runs out.
		MsgBoxF.gShowLoadingBar = false;
	}

	public virtual void Init_Button()
	{
		// Discards input carried in, disables multi-touch so only one finger drives
		// Input.GetMouseButton, and clears PubF's last-button state.
		Input.ResetInputAxes();
		Input.multiTouchEnabled = false;
		PubF.gButLastStr = string.Empty;
		PubF.gButInterval = 0;
		// Rects are given in design coordinates and scaled by PubF.ALeft, ATop, AWidth and
		// AHeight. The Draw* calls take the same design numbers unscaled.
		ButBack = new Rect((float)PubF.ALeft(866), (float)PubF.ATop(13), (float)PubF.AWidth(90), (float)PubF.AHeight(54));
		ButShop = new Rect((float)PubF.ALeft(866), (float)PubF.ATop(79), (float)PubF.AWidth(90), (float)PubF.AHeight(54));
		ButHorseGift = new Rect((float)PubF.ALeft(866), (float)PubF.ATop(145), (float)PubF.AWidth(90), (float)PubF.AHeight(54));
		ButBuyHorse = new Rect((float)PubF.ALeft(447), (float)PubF.ATop(453), (float)PubF.AWidth(297), (float)PubF.AHeight(106));
		ButConfirm = new Rect((float)PubF.ALeft(392), (float)PubF.ATop(453), (float)PubF.AWidth(193), (float)PubF.AHeight(106));
		ButGiveUp = new Rect((float)PubF.ALeft(611), (float)PubF.ATop(453), (float)PubF.AWidth(193), (float)PubF.AHeight(106));
		// Shares ButShop's spot; it is only tested on the gift screen, where the refresh icon is
		// drawn at that position.
		ButGiftRefresh = new Rect((float)PubF.ALeft(866), (float)PubF.ATop(79), (float)PubF.AWidth(90), (float)PubF.AHeight(54));
		ButHorseFromGift = new Rect((float)PubF.ALeft(18), (float)PubF.ATop(502), (float)PubF.AWidth(405), (float)PubF.AHeight(54));
		ButTransferHorse = new Rect((float)PubF.ALeft(433), (float)PubF.ATop(502), (float)PubF.AWidth(405), (float)PubF.AHeight(54));
		// Row i sits 40 design units below row i-1. Row 1 is at y 97 and row 10 at y 457, matching
		// the row backgrounds drawn at 92 + (i-1)*40.
		int i = 1;
		while (i < ButSelectGift.Length)
		{
			ButSelectGift[i] = new Rect((float)PubF.ALeft(20), (float)PubF.ATop(97 + (i - 1) * 40), (float)PubF.AWidth(813), (float)PubF.AHeight(39));
			i++;
		}
		ButGiftPrev = new Rect((float)PubF.ALeft(25), (float)PubF.ATop(0), (float)PubF.AWidth(75), (float)PubF.AHeight(50));
		ButGiftNext = new Rect((float)PubF.ALeft(750), (float)PubF.ATop(0), (float)PubF.AWidth(75), (float)PubF.AHeight(50));
		ButTransferClose = new Rect((float)PubF.ALeft(784), (float)PubF.ATop(71), (float)PubF.AWidth(40), (float)PubF.AHeight(40));
		ButTransferConfirm = new Rect((float)PubF.ALeft(617), (float)PubF.ATop(252), (float)PubF.AWidth(165), (float)PubF.AHeight(71));
		// Same spot as ButHorseGift; the two are only tested on different screens.
		ButCardHorse = new Rect((float)PubF.ALeft(866), (float)PubF.ATop(145), (float)PubF.AWidth(90), (float)PubF.AHeight(54));
		ButKeyCodeClose = new Rect((float)PubF.ALeft(784), (float)PubF.ATop(71), (float)PubF.AWidth(40), (float)PubF.AHeight(40));
		ButKeyCodeConfirm = new Rect((float)PubF.ALeft(617), (float)PubF.ATop(252), (float)PubF.AWidth(165), (float)PubF.AHeight(71));
		// The member-ID and key-code text boxes share one rect because only one panel is open at a
		// time.
		InputMemberArea = new Rect((float)PubF.ALeft(567), (float)PubF.ATop(179), (float)PubF.AWidth(257), (float)PubF.AHeight(38));
		InputKeyCodeArea = new Rect((float)PubF.ALeft(567), (float)PubF.ATop(179), (float)PubF.AWidth(257), (float)PubF.AHeight(38));
	}

	public virtual void LoadPrivateTexture()
	{
		TexBH_bg = (Texture)Resources.Load("BH_bg");
		TexBH_cancel_box = (Texture)Resources.Load("BH_cancel_box");
		TexBH_cancel_box_light = (Texture)Resources.Load("BH_cancel_box_light");
		TexBH_confirm_box = (Texture)Resources.Load("BH_confirm_box");
		TexBH_confirm_box_light = (Texture)Resources.Load("BH_confirm_box_light");
		TexBH_diamond_box = (Texture)Resources.Load("BH_diamond_box");
		TexBH_diamond_box_light = (Texture)Resources.Load("BH_diamond_box_light");
		TexBH_horse_star = (Texture)Resources.Load("BH_horse_star");
		TexBH_frame = (Texture)Resources.Load("BH_frame");
		TexBH_btn_gift = (Texture)Resources.Load("BH_btn_gift");
		TexBH_btn_card_horse = (Texture)Resources.Load("BH_btn_card_horse");
		TexBH_btn_shop = (Texture)Resources.Load("BH_btn_shop");
		TexBH_buy_horse_box = (Texture)Resources.Load("BH_buy_horse_box");
		TexUD_btn_REFRESH = (Texture)Resources.Load("UD_btn_REFRESH");
		TexHI_bottom_button_light = (Texture)Resources.Load("HI_bottom_button_light");
		TexHI_info1_bar1 = (Texture)Resources.Load("HI_info1_bar1");
		TexHI_info1_bar2 = (Texture)Resources.Load("HI_info1_bar2");
		TexHI_info1_bar3_5 = (Texture)Resources.Load("HI_info1_bar3_5");
		TexHI_info1_style_sign = (Texture)Resources.Load("HI_info1_style_sign");
		TexHI_info1_style_sign_half = (Texture)Resources.Load("HI_info1_style_sign_half");
		// Both texture tables fill from index 1 and leave slot 0 null. ChangeStableTexture maps
		// any index outside 1..Length-1 to 1 for this reason.
		int i = 1;
		while (i < TexIR_HorseHair.Length)
		{
			TexIR_HorseHair[i] = (Texture)Resources.Load("IR_HorseHair" + PubF.Int(i));
			i++;
		}
		int j = 1;
		while (j < TexIR_HPHorseBody.Length)
		{
			TexIR_HPHorseBody[j] = (Texture)Resources.Load("IR_HPHorseBody" + PubF.Int(j));
			j++;
		}
		TexBH_gift_horse_bar = (Texture)Resources.Load("BH_gift_horse_bar");
		TexBH_gift_horse_btn_light_L = (Texture)Resources.Load("BH_gift_horse_btn_light_L");
		TexBH_gift_horse_btn_light_R = (Texture)Resources.Load("BH_gift_horse_btn_light_R");
		TexBH_gift_horse_cut1 = (Texture)Resources.Load("BH_gift_horse_cut1");
		TexBH_gift_horse_cut2 = (Texture)Resources.Load("BH_gift_horse_cut2");
		TexBH_gift_horse_cut3 = (Texture)Resources.Load("BH_gift_horse_cut3");
		TexBH_gift_horse_page_L = (Texture)Resources.Load("BH_gift_horse_page_L");
		TexBH_gift_horse_page_L_light = (Texture)Resources.Load("BH_gift_horse_page_L_light");
		TexBH_gift_horse_page_R = (Texture)Resources.Load("BH_gift_horse_page_R");
		TexBH_gift_horse_page_R_light = (Texture)Resources.Load("BH_gift_horse_page_R_light");
		TexBH_gift_horse_page_star = (Texture)Resources.Load("BH_gift_horse_page_star");
		TexUD_add_fds_box = (Texture)Resources.Load("UD_add_fds_box");
		TexUD_add_fds_box_OK_light = (Texture)Resources.Load("UD_add_fds_box_OK_light");
	}

	public virtual void Update()
	{
		// Adds frame time in milliseconds. OnGUI may run several times per frame; the first pass
		// spends this total and resets it, so later passes see 0 and countdowns are not charged
		// twice.
		RunV.gTimeElapsed += Time.deltaTime * 1000f;
	}

	public virtual void OnGUI()
	{
		// Busy states (connect bar, loading bar, refresh countdown) draw everything at 30% grey so
		// the screen reads as disabled.
		if (DataProcF.gShowConnectBar || MsgBoxF.gShowLoadingBar || lRefreshTime > 0)
		{
			PubF.gDefaultColor = new Color(0.3f, 0.3f, 0.3f, 1f);
		}
		else
		{
			PubF.gDefaultColor = Color.white;
		}
		GUI.color = PubF.gDefaultColor;
		if (gBuyHorseScreen == 0)
		{
			Draw_Main();
			Draw_NewHorseInfo();
			Draw_Button();
		}
		else if (gBuyHorseScreen == 1)
		{
			Draw_HorseGift();
		}
		HorseInfoF.Draw_Credits();
		// Glows are drawn after the screen so they sit on top of the button art.
		Draw_ButtonShrink();
		// Only one overlay is drawn per pass: connect bar first, then loading bar, then message
		// box. A pending question is therefore only resolved once no bar is showing.
		if (DataProcF.gShowConnectBar)
		{
			DataProcF.Draw_ConnectBar();
		}
		else if (MsgBoxF.gShowLoadingBar)
		{
			MsgBoxF.Draw_LoadingBar();
		}
		else if (MsgBoxF.gMessageMode > 0)
		{
			MsgBoxF.Draw_MsgBox();
			// These checks run right after Draw_MsgBox in the same pass, so each flag is handled
			// on the pass where drawing the box set gMessageMode back to 0. Only one flag is
			// served per close, in this order.
			if (lSelectGiveup)
			{
				if (MsgBoxF.gMessageMode == 0)
				{
					if (MsgBoxF.gMessageResult == 1)
					{
						// gMessageResult 1 is the confirm answer. Any other result just drops the
						// flag and keeps the horse on show.
						HorseInfoF.RetireHorse();
						gBuyHorseStatus = 0;
					}
					lSelectGiveup = false;
				}
			}
			else if (lNoCoinGoToShop)
			{
				if (MsgBoxF.gMessageMode == 0)
				{
					// ShopF.gBackScreen tells the shop where to return. The scene change is driven
					// by the loading bar and gLoadingScene.
					ShopF.gBackScreen = "BuyHorse";
					MsgBoxF.gShowLoadingBar = true;
					MsgBoxF.gLoadingScene = "Shop";
					lNoCoinGoToShop = false;
				}
			}
			else if (lSelectBuyHorseFromGift)
			{
				if (MsgBoxF.gMessageMode == 0)
				{
					if (MsgBoxF.gMessageResult == 1)
					{
						// Queues request "B02" (take the selected gift horse). Resetting the
						// interval restarts the connect bar's own timer.
						DataProcF.gShowConnectBar = true;
						DataProcF.gConnectBarInterval = 0;
						DataProcF.gConnectType = "B02";
					}
					lSelectBuyHorseFromGift = false;
				}
			}
			else if (lSelectTransfer)
			{
				if (MsgBoxF.gMessageMode == 0)
				{
					if (MsgBoxF.gMessageResult == 1)
					{
						// Queues request "U05" after the transfer question is confirmed.
						DataProcF.gShowConnectBar = true;
						DataProcF.gConnectBarInterval = 0;
						DataProcF.gConnectType = "U05";
					}
					lSelectTransfer = false;
				}
			}
			else if (HorseInfoF.gGetVersion && MsgBoxF.gMessageMode == 0)
			{
				HorseInfoF.LinkToStore();
				HorseInfoF.gGetVersion = false;
			}
		}
		// Counts the manual refresh down. When it crosses 0 it queues "U04"; from then on the
		// connect bar keeps the screen dimmed.
		if (lRefreshTime > 0)
		{
			lRefreshTime -= RunV.gTimeElapsed;
			DataProcF.Draw_ConnectBar2(RunV.gTimeElapsed);
			if (lRefreshTime <= 0)
			{
				DataProcF.gShowConnectBar = true;
				DataProcF.gConnectBarInterval = 0;
				DataProcF.gConnectType = "U04";
			}
		}
		GUI.color = PubF.gDefaultColor;
		HorseInfoF.DisplaySystemInfo();
		// Both run on every pass even when input is blocked, so the delayed actions and the horse
		// setup still complete behind a message box.
		UpdateHorse();
		Button_Process();
		// Mouse handling runs only when nothing modal is up and no keyboard is open. lPressHold is
		// spent first.
		if (!DataProcF.gShowConnectBar && lRefreshTime <= 0 && !MsgBoxF.gShowLoadingBar && MsgBoxF.gMessageMode == 0 && !lShowKeyboard)
		{
			if (lPressHold > 0)
			{
				lPressHold -= RunV.gTimeElapsed;
			}
			else
			{
				// Glows are drawn by MouseDown at full colour, even though the rest of the pass
				// may be dimmed.
				GUI.color = Color.white;
				// MouseDown records the press and starts the glows; MouseUp then checks for a
				// release on the same coordinates.
				if (!MouseDown())
				{
					MouseUp();
				}
				GUI.color = PubF.gDefaultColor;
			}
		}
		// Clears the time budget spent in this pass, so later OnGUI calls in the same frame do not
		// run the countdowns again.
		if (RunV.gTimeElapsed > 0)
		{
			RunV.gTimeElapsed = 0f;
		}
	}

	public virtual void Draw_Main()
	{
		PubF.DrawSimpleTexture(TexBH_bg, 0, 0);
		HorseInfoF.DrawLogoBar();
		HorseInfoF.DrawButtonBar();
		PubF.DrawSimpleTexture(TexBH_btn_shop, 860, 75);
		// The gift button is hidden while a horse is waiting for confirm or give-up; MouseDown and
		// MouseUp also ignore it then.
		if (gBuyHorseStatus == 0)
		{
			PubF.DrawSimpleTexture(TexBH_btn_gift, 860, 141);
		}
		PubF.DrawSimpleTexture(TexBH_buy_horse_box, 860, 310);
		// Shows the player's horse count in the side box; the same box appears on the gift screen.
		PubF.DrawText(PubF.CStr(HorseInfoF.gUserNoofHorse), 861, 376, 93, 35, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
	}

	public virtual void Draw_HorseGift()
	{
		PubF.DrawSimpleTexture(TexBH_gift_horse_cut1, 0, 0);
		// Ten fixed row backgrounds. The page loop below fills as many as there are gifts.
		for (int i = 1; i <= 10; i++)
		{
			PubF.DrawSimpleTexture(TexBH_gift_horse_cut2, 0, 92 + (i - 1) * 40);
		}
		PubF.DrawSimpleTexture(TexBH_gift_horse_cut3, 0, 492);
		PubF.DrawText(TxtF.TXT_HorseGlass, 8, 8, 833, 37, TxtF.gFont_14_14, Color.red, PubF.gDefaultColor, 4);
		HorseInfoF.DrawLogoBar();
		HorseInfoF.DrawButtonBar();
		PubF.DrawSimpleTexture(TexUD_btn_REFRESH, 860, 75);
		PubF.DrawSimpleTexture(TexBH_btn_card_horse, 860, 141);
		PubF.DrawSimpleTexture(TexBH_buy_horse_box, 860, 310);
		PubF.DrawText(PubF.CStr(HorseInfoF.gUserNoofHorse), 861, 376, 93, 35, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
		PubF.DrawText(TxtF.TXT_HorseName, 138, 50, 411, 41, TxtF.gFont_14_14, Color.yellow, PubF.gDefaultColor, 4);
		PubF.DrawText(TxtF.BTN_BuyHorseConfirm, 27, 498, 393, 53, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
		PubF.DrawText(TxtF.BTN_TransferHorse, 432, 498, 393, 53, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
		// Draws up to ten gifts from gGiftStart. With gGiftStart 11 and Length 15, only gifts 11
		// to 14 are drawn, in rows 1 to 4.
		for (int j = gGiftStart; j <= gGiftStart + 9; j++)
		{
			if (j < gGiftID.Length)
			{
				// The number shown is the absolute gift index j, not the row number.
				PubF.DrawText(PubF.CStr(j), 21, 92 + (j - gGiftStart) * 40, 111, 37, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				PubF.DrawName(PubF.CStr(PubF.gLang) + ComHorseF.getHorseValue(gGiftHHCNo[j], PubF.gHorseArrID), 138, 91 + (j - gGiftStart) * 40, 411, 37, 5, Color.white, PubF.gDefaultColor, 4);
				int num = 2;
				// The star count is PubF.Val of the first character of the gift's
				// ComHorseF.gComHorse entry. Each star sits 30 units right of the last, starting
				// at x 572.
				for (int k = 1; k <= PubF.Val(PubF.Left(ComHorseF.gComHorse[gGiftHHCNo[j]], 1)); k++)
				{
					PubF.DrawSimpleTexture(TexBH_gift_horse_page_star, 570 + num, 93 + (j - gGiftStart) * 40);
					num += 30;
				}
				// The highlight bar follows gSelectGift, so it disappears when the selection is on
				// another page.
				if (gSelectGift == j)
				{
					PubF.DrawSimpleTexture(TexBH_gift_horse_bar, 17, 92 + (j - gGiftStart) * 40);
				}
			}
		}
		// Both panels share one box image and differ only in their caption.
		if (gTransferToFriend == 1 || gKeyCodeToHorse == 1)
		{
			PubF.DrawSimpleTexture(TexUD_add_fds_box, 542, 43);
			if (gTransferToFriend == 1)
			{
				PubF.DrawText(TxtF.TXT_FriendLoginID, 567, 132, 261, 36, TxtF.gFont_09_09, Color.white, PubF.gDefaultColor, 4);
			}
			else
			{
				PubF.DrawText(TxtF.TXT_KeyCode, 567, 132, 261, 36, TxtF.gFont_09_09, Color.white, PubF.gDefaultColor, 4);
			}
		}
		// Arrows follow the same tests as the page buttons in MouseDown and MouseUp: previous when
		// gGiftStart > 10, next when more than ten gifts remain from gGiftStart.
		if (gGiftStart > 10)
		{
			PubF.DrawSimpleTexture(TexBH_gift_horse_page_L, 38, 4);
		}
		if (gGiftStart + 10 < gGiftID.Length)
		{
			PubF.DrawSimpleTexture(TexBH_gift_horse_page_R, 772, 4);
		}
		// While the keyboard is open the polling method also draws the live text; otherwise the
		// last entered text is drawn.
		if (gTransferToFriend == 1)
		{
			if (lShowKeyboard)
			{
				InputMemberIDProcess();
			}
			else
			{
				PubF.DrawText(InputMemberID, 570, 180, 253, 38, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
			}
		}
		else if (gKeyCodeToHorse == 1)
		{
			if (lShowKeyboard)
			{
				InputKeyCodeProcess();
			}
			else
			{
				PubF.DrawText(InputKeyCode, 570, 180, 253, 38, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
			}
		}
	}

	/// <summary>
	/// Polls the on-screen keyboard each pass. When it is done or no longer active, the typed text
	/// is committed to gInputTransferMemberID and polling stops. While it is active, the text is
	/// upper-cased and drawn, so typing "ab1" shows and stores "AB1".
	/// </summary>
	public virtual void InputMemberIDProcess()
	{
		if (lKeyboard.done)
		{
			gInputTransferMemberID = InputMemberID;
			lShowKeyboard = false;
		}
		else if (!lKeyboard.active)
		{
			gInputTransferMemberID = InputMemberID;
			lShowKeyboard = false;
		}
		else if (lKeyboard != null)
		{
			InputMemberID = lKeyboard.text.ToUpper();
			PubF.DrawText(InputMemberID, 570, 180, 253, 38, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
		}
	}

	/// <summary>
	/// Same polling as InputMemberIDProcess for the key-code panel, committing into gInputKeyCode.
	/// </summary>
	public virtual void InputKeyCodeProcess()
	{
		if (lKeyboard.done)
		{
			gInputKeyCode = InputKeyCode;
			lShowKeyboard = false;
		}
		else if (!lKeyboard.active)
		{
			gInputKeyCode = InputKeyCode;
			lShowKeyboard = false;
		}
		else if (lKeyboard != null)
		{
			InputKeyCode = lKeyboard.text.ToUpper();
			PubF.DrawText(InputKeyCode, 570, 180, 253, 38, TxtF.gFont_08_1_2, Color.white, PubF.gDefaultColor, 4);
		}
	}

	/// <summary>
	/// Draws the stat labels on every pass. With gBuyHorseStatus 1 it adds the horse at index
	/// HorseInfoF.gUserNoofHorse, the last slot of HorseInfoF's 1-based per-horse arrays. Otherwise
	/// it shows one of two star-odds tables, picked by whether event 3 is active.
	/// </summary>
	public virtual void Draw_NewHorseInfo()
	{
		PubF.DrawText(TxtF.TXT_Speed, 41, 56, 300, 29, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Stamina, 41, 92, 300, 29, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Start, 41, 128, 300, 29, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Turn, 41, 164, 300, 29, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Temper, 41, 200, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_OptimalDistance, 41, 236, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Distance, 41, 272, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Sex, 41, 308, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Weight, 157, 308, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Age, 41, 344, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Rating, 157, 344, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Style, 41, 380, 300, 29, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Father, 41, 417, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		PubF.DrawText(TxtF.TXT_Mother, 41, 455, 300, 29, TxtF.gFont_11_11, Color.white, PubF.gDefaultColor, 3);
		if (gBuyHorseStatus == 1)
		{
			// The rendered stable horse sits under the frame image, which is drawn right after it
			// so the border covers its edges.
			GUI.DrawTexture(PubF.ARect(371, 0, 460, 420), RTexHorse, ScaleMode.StretchToFill, true, 0f);
			PubF.DrawSimpleTexture(TexBH_frame, 347, 0);
			if (HorseInfoF.gUserNoofHorse > 0)
			{
				PubF.DrawText(PubF.CStr(HorseInfoF.gHORDistance[HorseInfoF.gUserNoofHorse]) + "M", 158, 237, 167, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				PubF.DrawText(PubF.CStr(HorseInfoF.gHORMinDistance[HorseInfoF.gUserNoofHorse]) + "M - " + PubF.CStr(HorseInfoF.gHORMaxDistance[HorseInfoF.gUserNoofHorse]) + "M", 158, 273, 167, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				if (HorseInfoF.gHORSex[HorseInfoF.gUserNoofHorse] == "F")
				{
					PubF.DrawText(TxtF.TXT_SexF, 96, 309, 55, 26, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
				}
				else
				{
					PubF.DrawText(TxtF.TXT_SexM, 96, 309, 55, 26, TxtF.gFont_1_1, Color.white, PubF.gDefaultColor, 4);
				}
				PubF.DrawText(PubF.CStr(HorseInfoF.gHORWeight[HorseInfoF.gUserNoofHorse]), 244, 309, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				PubF.DrawText(PubF.CStr(HorseInfoF.gHORAge[HorseInfoF.gUserNoofHorse]), 96, 345, 55, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				PubF.DrawText(PubF.CStr(HorseInfoF.gHORPoint[HorseInfoF.gUserNoofHorse]), 244, 345, 83, 26, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				PubF.DrawText(HorseInfoF.gHORFather[HorseInfoF.gUserNoofHorse], 158, 418, 167, 26, TxtF.gFont_09_1_2, Color.white, PubF.gDefaultColor, 4);
				PubF.DrawText(HorseInfoF.gHORMother[HorseInfoF.gUserNoofHorse], 158, 456, 167, 26, TxtF.gFont_09_1_2, Color.white, PubF.gDefaultColor, 4);
				// Speed is drawn relative to a floor of 950. A max speed of 1100 against a best of
				// 1250 is passed to CalBarRatio as 150 and 300. Power uses a floor of 200 in the
				// same way.
				lBarRatio = PubF.CalBarRatio(HorseInfoF.gHORMaxSpeed[HorseInfoF.gUserNoofHorse] - 950, HorseInfoF.gHORBMaxSpeed[HorseInfoF.gUserNoofHorse] - 950);
				PubF.DrawSimpleTexturePartial(TexHI_info1_bar1, 158, 60, lBarRatio, 1);
				lBarRatio = PubF.CalBarRatio(HorseInfoF.gHORTopPower[HorseInfoF.gUserNoofHorse] - 200, HorseInfoF.gHORBTopPower[HorseInfoF.gUserNoofHorse] - 200);
				PubF.DrawSimpleTexturePartial(TexHI_info1_bar2, 158, 96, lBarRatio, 1);
				// Starting, turning and temper are taken as out of 100 and share one bar texture.
				lBarRatio = PubF.CalBarRatio((float)HorseInfoF.gHORStarting[HorseInfoF.gUserNoofHorse], 100f);
				PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, 158, 132, lBarRatio, 1);
				lBarRatio = PubF.CalBarRatio((float)HorseInfoF.gHORTurnRound[HorseInfoF.gUserNoofHorse], 100f);
				PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, 158, 168, lBarRatio, 1);
				lBarRatio = PubF.CalBarRatio((float)HorseInfoF.gHORControl[HorseInfoF.gUserNoofHorse], 100f);
				PubF.DrawSimpleTexturePartial(TexHI_info1_bar3_5, 158, 204, lBarRatio, 1);
				// Running method 1 to 4 moves the full sign 27 units right per step. A half sign
				// is drawn beside it when gHORFoot is 1; for method 4 it is drawn to the left, at
				// 227.
				int num = HorseInfoF.gHORRunningMethod[HorseInfoF.gUserNoofHorse];
				if (num == 1)
				{
					PubF.DrawSimpleTexture(TexHI_info1_style_sign, 173, 383);
					if (HorseInfoF.gHORFoot[HorseInfoF.gUserNoofHorse] == 1)
					{
						PubF.DrawSimpleTexture(TexHI_info1_style_sign_half, 200, 383);
					}
				}
				else if (num == 2)
				{
					PubF.DrawSimpleTexture(TexHI_info1_style_sign, 200, 383);
					if (HorseInfoF.gHORFoot[HorseInfoF.gUserNoofHorse] == 1)
					{
						PubF.DrawSimpleTexture(TexHI_info1_style_sign_half, 227, 383);
					}
				}
				else if (num == 3)
				{
					PubF.DrawSimpleTexture(TexHI_info1_style_sign, 227, 383);
					if (HorseInfoF.gHORFoot[HorseInfoF.gUserNoofHorse] == 1)
					{
						PubF.DrawSimpleTexture(TexHI_info1_style_sign_half, 254, 383);
					}
				}
				else if (num == 4)
				{
					PubF.DrawSimpleTexture(TexHI_info1_style_sign, 254, 383);
					if (HorseInfoF.gHORFoot[HorseInfoF.gUserNoofHorse] == 1)
					{
						PubF.DrawSimpleTexture(TexHI_info1_style_sign_half, 227, 383);
					}
				}
			}
			PubF.DrawName(HorseInfoF.gHORName[HorseInfoF.gUserNoofHorse], 389, 352, 416, 37, 3, Color.yellow, PubF.gDefaultColor, 4);
			int num2 = HorseInfoF.gHORGrade[HorseInfoF.gUserNoofHorse];
			// Starting x for the star row by grade: grade 1 is 545, and each grade above it is 18
			// lower, about half a star's 35-unit spacing, down to 455 for grade 6 or anything
			// else. This keeps the row centred. Grade 3 draws stars at 545, 580 and 615.
			int num3 = (num2 != 1) ? ((num2 != 2) ? ((num2 != 3) ? ((num2 != 4) ? ((num2 != 5) ? ((num2 != 6) ? 455 : 455) : 473) : 491) : 509) : 527) : 545;
			for (int i = 1; i <= HorseInfoF.gHORGrade[HorseInfoF.gUserNoofHorse]; i++)
			{
				PubF.DrawSimpleTexture(TexBH_horse_star, 36 + num3, 407);
				num3 += 35;
			}
			// Only a horse with a non-empty champion round gets an event banner, and only the
			// first active event from 9 to 14 is shown.
			if (!(HorseInfoF.gHORHorseChampRndNo[HorseInfoF.gUserNoofHorse] == string.Empty))
			{
				if (HorseInfoF.CheckEvent(9))
				{
					PubF.DrawTextWrap(TxtF.EVE_Event[9], 371, 310, 460, 42, TxtF.gFont_11_11, Color.red, PubF.gDefaultColor, 4);
				}
				else if (HorseInfoF.CheckEvent(10))
				{
					PubF.DrawTextWrap(TxtF.EVE_Event[10], 371, 310, 460, 42, TxtF.gFont_11_11, Color.red, PubF.gDefaultColor, 4);
				}
				else if (HorseInfoF.CheckEvent(11))
				{
					PubF.DrawTextWrap(TxtF.EVE_Event[11], 371, 310, 460, 42, TxtF.gFont_11_11, Color.red, PubF.gDefaultColor, 4);
				}
				else if (HorseInfoF.CheckEvent(12))
				{
					PubF.DrawTextWrap(TxtF.EVE_Event[12], 371, 310, 460, 42, TxtF.gFont_11_11, Color.red, PubF.gDefaultColor, 4);
				}
				else if (HorseInfoF.CheckEvent(13))
				{
					PubF.DrawTextWrap(TxtF.EVE_Event[13], 371, 310, 460, 42, TxtF.gFont_11_11, Color.red, PubF.gDefaultColor, 4);
				}
				else if (HorseInfoF.CheckEvent(14))
				{
					PubF.DrawTextWrap(TxtF.EVE_Event[14], 371, 310, 460, 42, TxtF.gFont_11_11, Color.red, PubF.gDefaultColor, 4);
				}
			}
		}
		else if (HorseInfoF.CheckEvent(3))
		{
			PubF.DrawTextWrap(TxtF.EVE_Event[3], 371, 0, 460, 220, TxtF.gFont_08_08, Color.yellow, PubF.gDefaultColor, 4);
			int num3 = 0;
			for (int j = 1; j <= 6; j++)
			{
				PubF.DrawSimpleTexture(TexBH_horse_star, 430 + num3, 153);
				num3 += 35;
			}
			num3 = 0;
			for (int k = 1; k <= 5; k++)
			{
				PubF.DrawSimpleTexture(TexBH_horse_star, 430 + num3, 203);
				num3 += 35;
			}
			num3 = 0;
			for (int l = 1; l <= 4; l++)
			{
				PubF.DrawSimpleTexture(TexBH_horse_star, 430 + num3, 253);
				num3 += 35;
			}
			PubF.DrawText("5%", 660, 158, 80, 35, TxtF.gFont_15_15_2, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText("25%", 660, 208, 80, 35, TxtF.gFont_15_15_2, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText("35%", 660, 258, 80, 35, TxtF.gFont_15_15_2, Color.yellow, PubF.gDefaultColor, 4);
		}
		else
		{
			int num3 = 0;
			for (int m = 1; m <= 6; m++)
			{
				PubF.DrawSimpleTexture(TexBH_horse_star, 430 + num3, 123);
				num3 += 35;
			}
			num3 = 0;
			for (int n = 1; n <= 5; n++)
			{
				PubF.DrawSimpleTexture(TexBH_horse_star, 430 + num3, 173);
				num3 += 35;
			}
			num3 = 0;
			for (int num4 = 1; num4 <= 4; num4++)
			{
				PubF.DrawSimpleTexture(TexBH_horse_star, 430 + num3, 223);
				num3 += 35;
			}
			PubF.DrawText("2%", 660, 128, 80, 35, TxtF.gFont_15_15_2, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText("10%", 660, 178, 80, 35, TxtF.gFont_15_15_2, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText("30%", 660, 228, 80, 35, TxtF.gFont_15_15_2, Color.yellow, PubF.gDefaultColor, 4);
		}
	}

	public virtual void Draw_Button()
	{
		// The buy button always shows a price of 1.
		if (gBuyHorseStatus == 0)
		{
			PubF.DrawSimpleTexture(TexBH_diamond_box, 438, 445);
			PubF.DrawText(TxtF.BTN_BuyHorse, 370, 469, 464, 35, TxtF.gFont_14_14, Color.yellow, PubF.gDefaultColor, 4);
			PubF.DrawText("1", 651, 511, 70, 31, TxtF.gFont_12_12_2, Color.yellow, PubF.gDefaultColor, 4);
		}
		else if (gBuyHorseStatus == 1)
		{
			PubF.DrawSimpleTexture(TexBH_confirm_box, 383, 445);
			PubF.DrawSimpleTexture(TexBH_cancel_box, 602, 445);
			PubF.DrawText(TxtF.BTN_BuyHorseConfirm, 408, 478, 161, 53, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
			PubF.DrawText(TxtF.BTN_BuyHorseGiveup, 627, 478, 163, 53, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 4);
		}
	}

	public virtual void Draw_ButtonShrink()
	{
		// Each glow is drawn while its countdown is above 0 and lowered by this pass's elapsed
		// time, so a 100 ms countdown lasts about 100 ms whatever the frame rate.
		if (lSHKBack > 0)
		{
			PubF.DrawSimpleTexture(TexHI_bottom_button_light, 863, 14);
			lSHKBack -= RunV.gTimeElapsed;
		}
		if (lSHKShop > 0)
		{
			PubF.DrawSimpleTexture(TexHI_bottom_button_light, 863, 80);
			lSHKShop -= RunV.gTimeElapsed;
		}
		if (lSHKHorseGift > 0)
		{
			PubF.DrawSimpleTexture(TexHI_bottom_button_light, 863, 146);
			lSHKHorseGift -= RunV.gTimeElapsed;
		}
		if (lSHKBuyHorse > 0)
		{
			PubF.DrawSimpleTexture(TexBH_diamond_box_light, 438, 445);
			lSHKBuyHorse -= RunV.gTimeElapsed;
		}
		if (lSHKConfirm > 0)
		{
			PubF.DrawSimpleTexture(TexBH_confirm_box_light, 383, 445);
			lSHKConfirm -= RunV.gTimeElapsed;
		}
		if (lSHKGiveUp > 0)
		{
			PubF.DrawSimpleTexture(TexBH_cancel_box_light, 602, 445);
			lSHKGiveUp -= RunV.gTimeElapsed;
		}
		if (lSHKHorseFromGift > 0)
		{
			PubF.DrawSimpleTexture(TexBH_gift_horse_btn_light_L, 22, 500);
			lSHKHorseFromGift -= RunV.gTimeElapsed;
		}
		if (lSHKTransferHorse > 0)
		{
			PubF.DrawSimpleTexture(TexBH_gift_horse_btn_light_R, 425, 500);
			lSHKTransferHorse -= RunV.gTimeElapsed;
		}
		// The card-horse glow reuses the side-button glow at the gift button's spot, since the two
		// buttons share that position.
		if (lSHKCardHorse > 0)
		{
			PubF.DrawSimpleTexture(TexHI_bottom_button_light, 863, 146);
			lSHKCardHorse -= RunV.gTimeElapsed;
		}
		if (lSHKGiftPrev > 0)
		{
			PubF.DrawSimpleTexture(TexBH_gift_horse_page_L_light, 38, 4);
			lSHKGiftPrev -= RunV.gTimeElapsed;
		}
		if (lSHKGiftNext > 0)
		{
			PubF.DrawSimpleTexture(TexBH_gift_horse_page_R_light, 772, 4);
			lSHKGiftNext -= RunV.gTimeElapsed;
		}
		if (lSHKTransferConfirm > 0)
		{
			PubF.DrawSimpleTexture(TexUD_add_fds_box_OK_light, 617, 251);
			lSHKTransferConfirm -= RunV.gTimeElapsed;
		}
	}

	public virtual void Button_Process()
	{
		// After the 100 ms press delay, queues request "B01" to buy a horse. It is only honoured
		// while the status is still 0.
		if (gBuyHorseStatus == 0 && lBUPBuyHorse > 0)
		{
			lBUPBuyHorse -= RunV.gTimeElapsed;
			if (lBUPBuyHorse <= 0)
			{
				DataProcF.gShowConnectBar = true;
				DataProcF.gConnectBarInterval = 0;
				DataProcF.gConnectType = "B01";
			}
		}
		if (gBuyHorseStatus == 1)
		{
			// Confirm just returns to the buy state after its delay, and the bought horse is kept.
			if (lBUPConfirm > 0)
			{
				lBUPConfirm -= RunV.gTimeElapsed;
				if (lBUPConfirm <= 0)
				{
					gBuyHorseStatus = 0;
				}
			}
			// Give-up's countdown only times the glow. Retiring waits on the message box answer
			// handled in OnGUI.
			if (lBUPGiveUp > 0)
			{
				lBUPGiveUp -= RunV.gTimeElapsed;
			}
		}
	}

	/// <summary>
	/// Detects a release of the left button or touch at the current event position and fires at
	/// most one matching action. The button name passed to PubF.isButtonUp lets that helper track
	/// which button is pressed.
	/// </summary>
	public virtual void MouseUp()
	{
		Event current = Event.current;
		lPressPos.x = current.mousePosition.x;
		lPressPos.y = current.mousePosition.y;
		lButtonUp = false;
		if (Input.GetMouseButtonUp(0))
		{
			lButtonUp = true;
		}
		else
		{
			// On device types 1 to 4, when nothing is held, the position is moved off-screen so a
			// stale touch position cannot count as a release.
			if (PubF.gDeviceType >= 1 && PubF.gDeviceType <= 4 && !Input.GetMouseButton(0))
			{
				lPressPos.x = -100f;
				lPressPos.y = -100f;
			}
			PubF.gButUpLastStr = string.Empty;
		}
		
		isPress = false;
		bool flag;
		if (!isPress && lButtonUp && PubF.isButtonUp(ButBack, lPressPos.x, lPressPos.y, "ButBack", RunV.gTimeElapsed))
		{
			// Back leaves the gift list for the purchase view, or loads the HorseInfo scene from
			// the purchase view.
			if (gBuyHorseScreen > 0)
			{
				gBuyHorseScreen = 0;
			}
			else
			{
				MsgBoxF.gShowLoadingBar = true;
				MsgBoxF.gLoadingScene = "HorseInfo";
			}
			SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
			isPress = true;
		}
		if (gBuyHorseScreen == 0)
		{
			if (!isPress && lButtonUp && PubF.isButtonUp(ButShop, lPressPos.x, lPressPos.y, "ButShop", RunV.gTimeElapsed))
			{
				ShopF.gBackScreen = "BuyHorse";
				MsgBoxF.gShowLoadingBar = true;
				MsgBoxF.gLoadingScene = "Shop";
				SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
				isPress = true;
			}
			if (!isPress && gBuyHorseStatus == 0 && lButtonUp && PubF.isButtonUp(ButHorseGift, lPressPos.x, lPressPos.y, "ButHorseGift", RunV.gTimeElapsed))
			{
				// A refresh is needed when no refresh time is stored or the stored time sorts
				// before now. The comparison is between strings, so it follows time order only as
				// far as PubF.DateToStr's format does.
				flag = false;
				if (gGiftRefreshTime == string.Empty || gGiftRefreshTime == null)
				{
					flag = true;
				}
				else if (gGiftRefreshTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0)
				{
					flag = true;
				}
				if (flag)
				{
					DataProcF.gShowConnectBar = true;
					DataProcF.gConnectBarInterval = 0;
					DataProcF.gConnectType = "U04";
				}
				// The gift screen opens whether or not a refresh was queued; the connect bar
				// covers it while "U04" runs.
				gBuyHorseScreen = 1;
				SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
				lPressHold = 500f;
				isPress = true;
			}
			if (gBuyHorseStatus == 0 && !isPress && lButtonUp && PubF.isButtonUp(ButBuyHorse, lPressPos.x, lPressPos.y, "ButBuyHorse", RunV.gTimeElapsed))
			{
				// Checks run in order: no coins (asks to go to the shop), then the 50-horse cap,
				// and only then the delayed buy. A player at 0 coins sees the coin message even
				// when the stable is full.
				if (HorseInfoF.gCoin <= 0)
				{
					lNoCoinGoToShop = true;
					MsgBoxF.gMessageMode = 1;
					MsgBoxF.gMessagePeople = 1;
					MsgBoxF.gMessage[1] = TxtF.MSG_NoCoin1;
				}
				else if (HorseInfoF.gUserNoofHorse >= 50)
				{
					MsgBoxF.gMessageMode = 1;
					MsgBoxF.gMessagePeople = 1;
					MsgBoxF.gMessage[1] = TxtF.MSG_NoSpace;
				}
				else
				{
					// Marks the horse for a visual update and starts the 100 ms delay that
					// Button_Process turns into "B01".
					lUpdateHorse = true;
					lBUPBuyHorse = 100f;
				}
				SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
				isPress = true;
				lPressHold = 500f;
			}
			if (gBuyHorseStatus == 1)
			{
				if (!isPress && lButtonUp && PubF.isButtonUp(ButConfirm, lPressPos.x, lPressPos.y, "ButConfirm", RunV.gTimeElapsed))
				{
					lBUPConfirm = 100f;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
					lPressHold = 500f;
				}
				if (!isPress && lButtonUp && PubF.isButtonUp(ButGiveUp, lPressPos.x, lPressPos.y, "ButGiveUp", RunV.gTimeElapsed))
				{
					// Mode 2 is the two-answer box; its result is read in OnGUI through
					// lSelectGiveup.
					MsgBoxF.gMessageMode = 2;
					MsgBoxF.gMessagePeople = 2;
					MsgBoxF.gMessage[1] = TxtF.MSG_ConfirmGiveup1;
					lSelectGiveup = true;
					lBUPGiveUp = 100f;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
					lPressHold = 500f;
				}
			}
		}
		else if (gBuyHorseScreen == 1)
		{
			// The list's own buttons work only while neither input panel is open.
			if (gTransferToFriend == 0 && gKeyCodeToHorse == 0)
			{
				if (!isPress && lButtonUp && PubF.isButtonUp(ButGiftRefresh, lPressPos.x, lPressPos.y, "ButGiftRefresh", RunV.gTimeElapsed))
				{
					// 8000 ms before the refresh request goes out. OnGUI dims the screen and draws
					// a progress bar in the meantime.
					lRefreshTime = 8000f;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				if (!isPress && gBuyHorseStatus == 0 && lButtonUp && PubF.isButtonUp(ButCardHorse, lPressPos.x, lPressPos.y, "ButCardHorse", RunV.gTimeElapsed))
				{
					// Opens the key-code panel with empty text and starts the on-screen keyboard
					// on it.
					gKeyCodeToHorse = 1;
					gInputKeyCode = string.Empty;
					InputKeyCode = string.Empty;
					lKeyboard = TouchScreenKeyboard.Open(InputKeyCode, TouchScreenKeyboardType.EmailAddress);
					lShowKeyboard = true;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				// Needs at least one real gift, which means Length >= 2 with slot 0 unused. The
				// horse cap of 50 is checked before the question is asked.
				if (!isPress && gGiftID.Length >= 2 && lButtonUp && PubF.isButtonUp(ButHorseFromGift, lPressPos.x, lPressPos.y, "ButHorseFromGift", RunV.gTimeElapsed))
				{
					if (HorseInfoF.gUserNoofHorse >= 50)
					{
						MsgBoxF.gMessageMode = 1;
						MsgBoxF.gMessagePeople = 1;
						MsgBoxF.gMessage[1] = TxtF.MSG_NoSpace;
					}
					else
					{
						MsgBoxF.gMessageMode = 2;
						MsgBoxF.gMessagePeople = 2;
						// The question names the selected gift by its ComHorseF.getHorseValue and
						// is resolved in OnGUI through lSelectBuyHorseFromGift.
						MsgBoxF.gMessage[1] = "(" + ComHorseF.getHorseValue(gGiftHHCNo[gSelectGift], PubF.gHorseArrID) + ")" + TxtF.MSG_BuyHorseFromGift;
						lSelectBuyHorseFromGift = true;
					}
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				if (!isPress && gGiftID.Length >= 2 && lButtonUp && PubF.isButtonUp(ButTransferHorse, lPressPos.x, lPressPos.y, "ButTransferHorse", RunV.gTimeElapsed))
				{
					gTransferToFriend = 1;
					gInputTransferMemberID = string.Empty;
					InputMemberID = string.Empty;
					lKeyboard = TouchScreenKeyboard.Open(InputMemberID, TouchScreenKeyboardType.EmailAddress);
					lShowKeyboard = true;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				// Row i selects gift gGiftStart + (i-1), and rows past the end of the list are
				// ignored. With gGiftStart 11, tapping row 3 selects gift 13.
				if (!isPress)
				{
					int i = 1;
					while (i < ButSelectGift.Length)
					{
						if (gGiftStart + (i - 1) < gGiftID.Length && lButtonUp && PubF.isButtonUp(ButSelectGift[i], lPressPos.x, lPressPos.y, "ButSelectGift" + PubF.CStr(i), RunV.gTimeElapsed))
						{
							gSelectGift = gGiftStart + (i - 1);
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							isPress = true;
							break;
						}
						i++;
					}
				}
				if (!isPress && gGiftStart > 10 && lButtonUp && PubF.isButtonUp(ButGiftPrev, lPressPos.x, lPressPos.y, "ButGiftPrev", RunV.gTimeElapsed))
				{
					// Moving a page also selects that page's first gift.
					gGiftStart -= 10;
					gSelectGift = gGiftStart;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				if (!isPress && gGiftStart + 10 < gGiftID.Length && lButtonUp && PubF.isButtonUp(ButGiftNext, lPressPos.x, lPressPos.y, "ButGiftNext", RunV.gTimeElapsed))
				{
					gGiftStart += 10;
					gSelectGift = gGiftStart;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
			}
			else if (gTransferToFriend == 1)
			{
				// Closing the panel keeps the typed text and resets lPressHold, so the tap does
				// not fall through to the list beneath.
				if (!isPress && lButtonUp && PubF.isButtonUp(ButTransferClose, lPressPos.x, lPressPos.y, "ButTransferClose", RunV.gTimeElapsed))
				{
					gTransferToFriend = 0;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					lPressHold = 500f;
					isPress = true;
				}
				if (!isPress && lButtonUp && PubF.isButtonUp(ButTransferConfirm, lPressPos.x, lPressPos.y, "ButTransferConfirm", RunV.gTimeElapsed))
				{
					ConfirmInputMember();
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				// Tapping the text box reopens the keyboard on the current text.
				if (!isPress && lButtonUp && PubF.isButtonUp(InputMemberArea, lPressPos.x, lPressPos.y, "InputMemberArea", RunV.gTimeElapsed))
				{
					lKeyboard = TouchScreenKeyboard.Open(InputMemberID, TouchScreenKeyboardType.EmailAddress);
					lShowKeyboard = true;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
			}
			else if (gKeyCodeToHorse == 1)
			{
				if (!isPress && lButtonUp && PubF.isButtonUp(ButKeyCodeClose, lPressPos.x, lPressPos.y, "ButKeyCodeClose", RunV.gTimeElapsed))
				{
					gKeyCodeToHorse = 0;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					lPressHold = 500f;
					isPress = true;
				}
				if (!isPress && lButtonUp && PubF.isButtonUp(ButKeyCodeConfirm, lPressPos.x, lPressPos.y, "ButKeyCodeConfirm", RunV.gTimeElapsed))
				{
					ConfirmInputKeyCode();
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				if (!isPress && lButtonUp && PubF.isButtonUp(InputKeyCodeArea, lPressPos.x, lPressPos.y, "InputKeyCodeArea", RunV.gTimeElapsed))
				{
					lKeyboard = TouchScreenKeyboard.Open(InputKeyCode, TouchScreenKeyboardType.EmailAddress);
					lShowKeyboard = true;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
			}
		}
	}

	/// <summary>
	/// While the button or touch is held, records its position and starts the glow countdown of any
	/// button under it. Otherwise it clears PubF's held-button state.
	/// </summary>
	public virtual bool MouseDown()
	{
		Event current = Event.current;
		lPressPos.x = -100f;
		lPressPos.y = -100f;
		if (Input.GetMouseButton(0))
		{
			lPressPos.x = current.mousePosition.x;
			lPressPos.y = current.mousePosition.y;
		}
		else
		{
			PubF.gButLastStr = string.Empty;
			PubF.gButInterval = 0;
		}
		
		isPress = false;
		if (PubF.isButtonDown(ButBack, lPressPos.x, lPressPos.y))
		{
			lSHKBack = 100f;
		}
		if (gBuyHorseScreen == 0)
		{
			if (PubF.isButtonDown(ButShop, lPressPos.x, lPressPos.y))
			{
				lSHKShop = 100f;
			}
			if (gBuyHorseStatus == 0 && PubF.isButtonDown(ButHorseGift, lPressPos.x, lPressPos.y))
			{
				lSHKHorseGift = 50f;
			}
			if (gBuyHorseStatus == 0 && PubF.isButtonDown(ButBuyHorse, lPressPos.x, lPressPos.y))
			{
				lSHKBuyHorse = 100f;
			}
			if (gBuyHorseStatus == 1)
			{
				if (PubF.isButtonDown(ButConfirm, lPressPos.x, lPressPos.y))
				{
					lSHKConfirm = 100f;
				}
				if (PubF.isButtonDown(ButGiveUp, lPressPos.x, lPressPos.y))
				{
					lSHKGiveUp = 100f;
				}
			}
		}
		else if (gBuyHorseScreen == 1)
		{
			if (gTransferToFriend == 0 && gKeyCodeToHorse == 0)
			{
				// The refresh press reuses the shop glow, which is drawn at the same side-button
				// spot.
				if (PubF.isButtonDown(ButGiftRefresh, lPressPos.x, lPressPos.y))
				{
					lSHKShop = 100f;
				}
				if (PubF.isButtonDown(ButCardHorse, lPressPos.x, lPressPos.y))
				{
					lSHKCardHorse = 100f;
				}
				if (gGiftID.Length >= 2)
				{
					if (PubF.isButtonDown(ButHorseFromGift, lPressPos.x, lPressPos.y))
					{
						lSHKHorseFromGift = 100f;
					}
					if (PubF.isButtonDown(ButTransferHorse, lPressPos.x, lPressPos.y))
					{
						lSHKTransferHorse = 100f;
					}
				}
				if (gGiftStart > 10 && PubF.isButtonDown(ButGiftPrev, lPressPos.x, lPressPos.y))
				{
					lSHKGiftPrev = 100f;
				}
				if (gGiftStart + 10 < gGiftID.Length && PubF.isButtonDown(ButGiftNext, lPressPos.x, lPressPos.y))
				{
					lSHKGiftNext = 100f;
				}
			}
			else if (gTransferToFriend == 1)
			{
				if (PubF.isButtonDown(ButTransferConfirm, lPressPos.x, lPressPos.y))
				{
					lSHKTransferConfirm = 100f;
				}
			}
			else if (gKeyCodeToHorse == 1 && PubF.isButtonDown(ButKeyCodeConfirm, lPressPos.x, lPressPos.y))
			{
				lSHKTransferConfirm = 100f;
			}
		}
		// isPress is cleared above and no branch here sets it, so this returns false and OnGUI
		// goes on to MouseUp in the same pass.
		return isPress;
	}

	public virtual void UpdateHorse()
	{
		// Runs once per request: only when flagged, with a horse on show and at least one horse
		// owned.
		if (lUpdateHorse && gBuyHorseStatus == 1 && HorseInfoF.gUserNoofHorse > 0)
		{
			lStable.animation.Stop();
			// Grade 5 walks with "walkB", grade 6 with "walkC", and every other grade with
			// "walkA". The 0.02 s crossfade is close to an instant switch.
			int num = HorseInfoF.gHORGrade[HorseInfoF.gUserNoofHorse];
			if (num == 5)
			{
				lStable.animation.CrossFade("walkB", 0.02f);
				Debug.Log("lStable.animation.CrossFade( walkB ,0.02 )");
			}
			else if (num == 6)
			{
				lStable.animation.CrossFade("walkC", 0.02f);
				Debug.Log("lStable.animation.CrossFade( walkC ,0.02 )");
			}
			else
			{
				lStable.animation.CrossFade("walkA", 0.02f);
				Debug.Log("lStable.animation.CrossFade( walkA ,0.02 )");
			}
			ChangeStableTexture(HorseInfoF.gHORHR[HorseInfoF.gUserNoofHorse], HorseInfoF.gHORHair[HorseInfoF.gUserNoofHorse]);
			lUpdateHorse = false;
		}
	}

	public virtual void Prepare_HorseAnimation()
	{
		// Looked up by name once at startup; later calls assume both objects exist in the scene.
		lStable = GameObject.Find("StableHorseBody");
		lStableRenderer1 = GameObject.Find("Horse02");
	}

	public virtual void ChangeStableTexture(int lHR, int lHair)
	{
		// Out-of-range indices fall back to texture 1. A body value of 0 or 13 (the table holds 1
		// to 12) uses body texture 1.
		if (lHR < 1 || lHR >= TexIR_HPHorseBody.Length)
		{
			lHR = 1;
		}
		if (lHair < 1 || lHair >= TexIR_HorseHair.Length)
		{
			lHair = 1;
		}
		// The body goes on the renderer's first material. The hair goes on its second material's
		// "_MainTex", which the renderer must therefore have.
		lStableRenderer1.renderer.material.mainTexture = TexIR_HPHorseBody[lHR];
		lStableRenderer1.renderer.materials[1].SetTexture("_MainTex", TexIR_HorseHair[lHair]);
	}

	public virtual void ConfirmInputMember()
	{
		// The ID is accepted only if it is non-empty, passes PubF.CheckMemberID and is at most 20
		// characters. PubF.Mid at position 6 must also give "." and the tail must have a non-zero
		// Val; that tail is PubF.Right of length Len - 6, so 4 characters for a 10-character ID.
		bool flag = true;
		if (gInputTransferMemberID == string.Empty)
		{
			flag = false;
		}
		else if (!PubF.CheckMemberID(gInputTransferMemberID))
		{
			flag = false;
		}
		else if (PubF.Len(gInputTransferMemberID) > 20)
		{
			flag = false;
		}
		else if (PubF.Mid(gInputTransferMemberID, 6, 1) != "." || PubF.Val(PubF.Right(gInputTransferMemberID, PubF.Len(gInputTransferMemberID) - 6)) == 0)
		{
			flag = false;
		}
		if (flag)
		{
			// A valid ID asks for confirmation; OnGUI sends "U05" only if the answer is 1.
			MsgBoxF.gMessageMode = 2;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_TransferHorse;
			lSelectTransfer = true;
		}
		else
		{
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_MemberIDNotFound;
		}
	}

	public virtual void ConfirmInputKeyCode()
	{
		// A key code must be non-empty, pass PubF.CheckKeyCode and be at most 12 characters. Only
		// then is "B03" sent directly, with no confirmation box.
		bool flag = true;
		if (gInputKeyCode == string.Empty)
		{
			flag = false;
		}
		else if (!PubF.CheckKeyCode(gInputKeyCode))
		{
			flag = false;
		}
		else if (PubF.Len(gInputKeyCode) > 12)
		{
			flag = false;
		}
		if (flag)
		{
			DataProcF.gShowConnectBar = true;
			DataProcF.gConnectBarInterval = 0;
			DataProcF.gConnectType = "B03";
		}
		else
		{
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_KeyCodeNotFound;
		}
	}

	/// <summary>
	/// Removes the selected gift. Later entries shift down one place, then both arrays are rebuilt
	/// one shorter by copying indices 1 and up. If the selection falls past the new end it moves to
	/// the last gift and the page steps back. Example: Length 12, gGiftStart 11 and gSelectGift 11
	/// become Length 11, gSelectGift 10 and gGiftStart 1.
	/// </summary>
	public static void DeleteRow()
	{
		int num = gGiftID.Length;
		for (int i = gSelectGift; i < gGiftID.Length - 1; i++)
		{
			gGiftID[i] = gGiftID[i + 1];
			gGiftHHCNo[i] = gGiftHHCNo[i + 1];
		}
		long[] array = new long[num - 1];
		int[] array2 = new int[num - 1];
		for (int j = 1; j < array.Length; j++)
		{
			array[j] = gGiftID[j];
			array2[j] = gGiftHHCNo[j];
		}
		gGiftID = new long[num - 1];
		gGiftHHCNo = new int[num - 1];
		for (int k = 1; k < gGiftID.Length; k++)
		{
			gGiftID[k] = array[k];
			gGiftHHCNo[k] = array2[k];
		}
		if (gSelectGift > gGiftID.Length - 1)
		{
			gSelectGift = gGiftID.Length - 1;
			if (gGiftStart > 1 && gGiftStart > gSelectGift)
			{
				gGiftStart -= 10;
			}
		}
	}

	public virtual void Main()
	{
	}
}
