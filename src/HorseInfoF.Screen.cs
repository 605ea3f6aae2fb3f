/*
 * Loads the textures the horse-info screen draws and drives that screen frame by frame. Update
 * turns frame time into milliseconds and adds it to RunV.gTimeElapsed. Once first loading has
 * finished, it runs the horse, camera and training steps, schedules an hourly "U01" connection and
 * advances the in-app purchase status. OnGUI draws the main panel, any open sub-screens and one
 * overlay, reads the answer of whichever confirm dialog is pending, and handles input only when
 * nothing is busy. OnGUI sets RunV.gTimeElapsed back to zero at its end, so every countdown and
 * animation there uses only the time since the last GUI pass. The draw methods read the texture
 * fields that LoadPrivateTexture fills.
 */
using System;
using UnityEngine;

public partial class HorseInfoF : MonoBehaviour
{
/// <summary>
/// Each asset is loaded by name and cast to Texture. A null result casts to null, but an asset of
/// another type throws InvalidCastException.
/// </summary>
public virtual void  LoadPrivateTexture (){			int	i;
		TexHI_bg02 = (Texture)Resources.Load("HI_bg02");
		TexSI_btn_QUESTION = (Texture)Resources.Load("SI_btn_QUESTION");
		TexHI_btn_msg = (Texture)Resources.Load("HI_btn_msg");
		TexHI_bottom_button_light = (Texture)Resources.Load("HI_bottom_button_light");
		TexHI_button_light = (Texture)Resources.Load("HI_button_light");
		TexHI_btn_dark01 = (Texture)Resources.Load("HI_btn_dark01");
		TexHI_btn_dark02 = (Texture)Resources.Load("HI_btn_dark02");
		TexHI_btn_dark03 = (Texture)Resources.Load("HI_btn_dark03");
		TexHI_btn_dark04 = (Texture)Resources.Load("HI_btn_dark04");
		TexHI_btn_dark05 = (Texture)Resources.Load("HI_btn_dark05");
		TexHI_btn_dark06 = (Texture)Resources.Load("HI_btn_dark06");
		TexHI_info1_bar1 = (Texture)Resources.Load("HI_info1_bar1");
		TexHI_info1_bar2 = (Texture)Resources.Load("HI_info1_bar2");
		TexHI_info1_bar3_5 = (Texture)Resources.Load("HI_info1_bar3_5");
		TexHI_info1_bar4 = (Texture)Resources.Load("HI_info1_bar4");
		TexHI_info1_bg = (Texture)Resources.Load("HI_info1_bg");
		TexHI_info1_style_sign = (Texture)Resources.Load("HI_info1_style_sign");
		TexHI_info1_style_sign_half = (Texture)Resources.Load("HI_info1_style_sign_half");
		TexHI_info2_bg = (Texture)Resources.Load("HI_info2_bg");
		TexHI_info2_grass01 = (Texture)Resources.Load("HI_info2_grass01");
		TexHI_info2_grass02 = (Texture)Resources.Load("HI_info2_grass02");
		TexHI_info2_left_btn = (Texture)Resources.Load("HI_info2_left_btn");
		TexHI_info2_NOT_GI = (Texture)Resources.Load("HI_info2_NOT_GI");
		TexHI_info2_NOT_GII = (Texture)Resources.Load("HI_info2_NOT_GII");
		TexHI_info2_NOT_GIII = (Texture)Resources.Load("HI_info2_NOT_GIII");
		TexHI_info2_NOT_INT = (Texture)Resources.Load("HI_info2_NOT_INT");
		TexHI_info2_page_icon = (Texture)Resources.Load("HI_info2_page_icon");
		TexHI_info2_page_icon_light = (Texture)Resources.Load("HI_info2_page_icon_light");
		TexHI_info2_right_btn = (Texture)Resources.Load("HI_info2_right_btn");
		TexHI_info3_bg = (Texture)Resources.Load("HI_info3_bg");
		TexHI_info3_btn = (Texture)Resources.Load("HI_info3_btn");
		TexHI_info3_NOT_AI = (Texture)Resources.Load("HI_info3_NOT_AI");
		TexHI_info3_NOT_self = (Texture)Resources.Load("HI_info3_NOT_self");
		TexHI_page1_btn_light = (Texture)Resources.Load("HI_page1_btn_light");
		TexHI_page2_btn_light = (Texture)Resources.Load("HI_page2_btn_light");
		TexHI_info_star = (Texture)Resources.Load("HI_info_star");
		TexHI_button_name = (Texture)Resources.Load("HI_button_name");
		TexHI_button_name_light = (Texture)Resources.Load("HI_button_name_light");
		TexHI_btn_selecting_light = (Texture)Resources.Load("HI_btn_selecting_light");
		TexHI_tag_arrow = (Texture)Resources.Load("HI_tag_arrow");
		TexHI_tag = (Texture)Resources.Load("HI_tag");
		TexHI_diamond_refresh_bth = (Texture)Resources.Load("HI_diamond_refresh_bth");
		TexHI_diamond_refresh_bth_light = (Texture)Resources.Load("HI_diamond_refresh_bth_light");
		TexHI_diamond_refresh_frame = (Texture)Resources.Load("HI_diamond_refresh_frame");
		TexHL_board = (Texture)Resources.Load("HL_board");
		TexHL_board_light = (Texture)Resources.Load("HL_board_light");
		TexHL_horse_box = (Texture)Resources.Load("HL_horse_box");
		TexHL_horse_box_arrow = (Texture)Resources.Load("HL_horse_box_arrow");
		TexHL_horse_box_arrow2 = (Texture)Resources.Load("HL_horse_box_arrow2");
		TexHL_L_btn = (Texture)Resources.Load("HL_L_btn");
		TexHL_L_btn_light = (Texture)Resources.Load("HL_L_btn_light");
		TexHL_left_btn = (Texture)Resources.Load("HL_left_btn");
		TexHL_left_btn_light = (Texture)Resources.Load("HL_left_btn_light");
		TexHL_open_board_light = (Texture)Resources.Load("HL_open_board_light");
		TexHL_page = (Texture)Resources.Load("HL_page");
		TexHL_page_light = (Texture)Resources.Load("HL_page_light");
		TexHL_R_btn = (Texture)Resources.Load("HL_R_btn");
		TexHL_R_btn_light = (Texture)Resources.Load("HL_R_btn_light");
		TexHL_right_btn = (Texture)Resources.Load("HL_right_btn");
		TexHL_right_btn_light = (Texture)Resources.Load("HL_right_btn_light");
		TexHL_select_DOWN_btn = (Texture)Resources.Load("HL_select_DOWN_btn");
		TexHL_select_DOWN_btn_light = (Texture)Resources.Load("HL_select_DOWN_btn_light");
		TexHL_select_UP_btn = (Texture)Resources.Load("HL_select_UP_btn");
		TexHL_select_UP_btn_light = (Texture)Resources.Load("HL_select_UP_btn_light");
		TexTR_train_bg_P1 = (Texture)Resources.Load("TR_train_bg_P1");
		TexTR_train_bg_P2 = (Texture)Resources.Load("TR_train_bg_P2");
		TexTR_train_button_light = (Texture)Resources.Load("TR_train_button_light");
		TexTR_icon_food1 = (Texture)Resources.Load("TR_icon_food1");
		TexTR_icon_food2 = (Texture)Resources.Load("TR_icon_food2");
		TexTR_icon_food3 = (Texture)Resources.Load("TR_icon_food3");
		TexTR_icon_food4 = (Texture)Resources.Load("TR_icon_food4");
		TexTR_icon_food5 = (Texture)Resources.Load("TR_icon_food5");
		TexTR_icon_food6 = (Texture)Resources.Load("TR_icon_food6");
		TexTR_icon_food7 = (Texture)Resources.Load("TR_icon_food7");
		TexTR_icon_food8 = (Texture)Resources.Load("TR_icon_food8");
		TexTR_icon_train1 = (Texture)Resources.Load("TR_icon_train1");
		TexTR_icon_train2 = (Texture)Resources.Load("TR_icon_train2");
		TexTR_icon_train3 = (Texture)Resources.Load("TR_icon_train3");
		TexTR_icon_train4 = (Texture)Resources.Load("TR_icon_train4");
		TexTR_icon_train5 = (Texture)Resources.Load("TR_icon_train5");
		TexTR_icon_train6 = (Texture)Resources.Load("TR_icon_train6");
		TexTR_icon_food1_dark = (Texture)Resources.Load("TR_icon_food1_dark");
		TexTR_icon_food2_dark = (Texture)Resources.Load("TR_icon_food2_dark");
		TexTR_icon_food3_dark = (Texture)Resources.Load("TR_icon_food3_dark");
		TexTR_icon_food4_dark = (Texture)Resources.Load("TR_icon_food4_dark");
		TexTR_icon_food5_dark = (Texture)Resources.Load("TR_icon_food5_dark");
		TexTR_icon_food6_dark = (Texture)Resources.Load("TR_icon_food6_dark");
		TexTR_icon_food7_dark = (Texture)Resources.Load("TR_icon_food7_dark");
		TexTR_icon_food8_dark = (Texture)Resources.Load("TR_icon_food8_dark");
		TexTR_icon_train1_dark = (Texture)Resources.Load("TR_icon_train1_dark");
		TexTR_icon_train2_dark = (Texture)Resources.Load("TR_icon_train2_dark");
		TexTR_icon_train3_dark = (Texture)Resources.Load("TR_icon_train3_dark");
		TexTR_icon_train4_dark = (Texture)Resources.Load("TR_icon_train4_dark");
		TexTR_icon_train5_dark = (Texture)Resources.Load("TR_icon_train5_dark");
		TexTR_icon_train6_dark = (Texture)Resources.Load("TR_icon_train6_dark");
		TexTR_arrow_down = (Texture)Resources.Load("TR_arrow_down");
		TexTR_arrow_up = (Texture)Resources.Load("TR_arrow_up");
		TexTR_train_bar = (Texture)Resources.Load("TR_train_bar");
		TexTR_train_bar2 = (Texture)Resources.Load("TR_train_bar2");
		TexTR_train_bar3 = (Texture)Resources.Load("TR_train_bar3");
		TexTR_train_food3 = (Texture)Resources.Load("TR_train_food3");
		TexTR_train_food4 = (Texture)Resources.Load("TR_train_food4");
		TexTR_train_food5 = (Texture)Resources.Load("TR_train_food5");
		TexTR_train_food6 = (Texture)Resources.Load("TR_train_food6");
		TexTR_train_food7 = (Texture)Resources.Load("TR_train_food7");
		TexTR_train_food8 = (Texture)Resources.Load("TR_train_food8");
		TexTR_eating_bar = (Texture)Resources.Load("TR_eating_bar");
		TexTR_eating_bar_bg = (Texture)Resources.Load("TR_eating_bar_bg");
		TexHI_icon_angry = (Texture)Resources.Load("HI_icon_angry");
		TexHI_icon_hand = (Texture)Resources.Load("HI_icon_hand");
		TexHI_icon_love = (Texture)Resources.Load("HI_icon_love");
		TexHI_icon_scared = (Texture)Resources.Load("HI_icon_scared");
		TexHI_btn_NOTICE_frame_light = (Texture)Resources.Load("HI_btn_NOTICE_frame_light");
		TexEQ_item_bg = (Texture)Resources.Load("EQ_item_bg");
		TexEQ_train_button_light = (Texture)Resources.Load("EQ_train_button_light");
		// Numbered-texture loops begin at index 1, so slot 0 of these arrays is never filled.
		// Draw_Main reads TexHI_number_tag up to index 4, so that array needs at least five slots.
		i = 1;
		while(i < TexHI_number_tag.Length)
		{
			TexHI_number_tag[i] = (Texture)Resources.Load("HI_number_tag" + Convert.ToString(i));
			i+=1;
		}
		TexHorse_Shadow = (Texture)Resources.Load("Horse_Shadow1");
		Textrainer = (Texture)Resources.Load("trainer");
		i = 1;
		while(i < TexIR_HorseHair.Length)
		{
			TexIR_HorseHair[i] = (Texture)Resources.Load("IR_HorseHair" + Convert.ToString(i));
			i+=1;
		}
		i = 1;
		while(i < TexIR_HPHorseBody.Length)
		{
			TexIR_HPHorseBody[i] = (Texture)Resources.Load("IR_HPHorseBody" + Convert.ToString(i));
			i+=1;
		}
		i = 1;
		while(i < TexHorseBody.Length)
		{
			// The body index is padded before PubF.Right is called: for i = 7, "00" + "7" gives
			// "007", which goes to PubF.Right with length 2. These elements are cast to Texture2D,
			// not Texture.
			TexHorseBody[i] = (Texture2D)Resources.Load("Horse0" + PubF.Right("00" + Convert.ToString(i), 2));
			i+=1;
		}
		i = 1;
		while(i < TexHorseObj.Length)
		{
			TexHorseObj[i] = (Texture2D)Resources.Load("Object_0" + PubF.Right("00" + Convert.ToString(i), 2));
			i+=1;
		}
		TexHorseCloth = (Texture2D)Resources.Load("Cloth_02");
		// This array is filled from index 0, but the file numbers are i + 1, so element 0 holds
		// "Cloth_No1" and element 2 holds "Cloth_No3".
		i = 0;
		while(i < TexHorseClothNo.Length)
		{
			TexHorseClothNo[i] = (Texture2D)Resources.Load("Cloth_No" + Convert.ToString((i + 1)));
			i+=1;
		}
		i = 1;
		while(i < TexHorseHair.Length)
		{
			TexHorseHair[i] = (Texture2D)Resources.Load("HorseHair" + Convert.ToString(i));
			i+=1;
		}
		i = 1;
		while(i < Texflag.Length)
		{
			Texflag[i] = (Texture)Resources.Load("flag_" + PubF.CStr(i));
			i+=1;
		}
		TexLO_flag_arrow_L = (Texture)Resources.Load("LO_flag_arrow_L");
		TexLO_flag_arrow_L_light = (Texture)Resources.Load("LO_flag_arrow_L_light");
		TexLO_flag_arrow_R = (Texture)Resources.Load("LO_flag_arrow_R");
		TexLO_flag_arrow_R_light = (Texture)Resources.Load("LO_flag_arrow_R_light");
		TexLO_flag_box = (Texture)Resources.Load("LO_flag_box");
		TexLO_flag_confirm_btn = (Texture)Resources.Load("LO_flag_confirm_btn");
		TexLO_flag_confirm_btn_light = (Texture)Resources.Load("LO_flag_confirm_btn_light");
		TexLO_flag_frame = (Texture)Resources.Load("LO_flag_frame");
		TexLO_flag_selected_light = (Texture)Resources.Load("LO_flag_selected_light");
		TexHI_info2_btn_info3 = (Texture)Resources.Load("HI_info2_btn_info3");
		TexHI_info3_btn_info2 = (Texture)Resources.Load("HI_info3_btn_info2");
		TexHI_btn_SpecTrain = (Texture)Resources.Load("HI_btn_SpecTrain");
		TexHI_btn_SpecTrain_selecting = (Texture)Resources.Load("HI_btn_SpecTrain_selecting");
		TexHI_btn_SpecTrain_shine = (Texture)Resources.Load("HI_btn_SpecTrain_shine");
		TexHI_SpecTrain_table = (Texture)Resources.Load("HI_SpecTrain_table");
		TexHI_SpecTrain_table_2 = (Texture)Resources.Load("HI_SpecTrain_table_2");
		TexHI_SpecTrain_table_No_light = (Texture)Resources.Load("HI_SpecTrain_table_No_light");
		TexHI_SpecTrain_table_Yes_light = (Texture)Resources.Load("HI_SpecTrain_table_Yes_light");
		TexHI_buy_fire_table = (Texture)Resources.Load("HI_buy_fire_table");
		i = 1;
		while(i < TexMM_OnFireC.Length)
		{
			// The int is joined to the string as is, so i = 3 loads "MM_OnFireC03".
			TexMM_OnFireC[i] = (Texture)Resources.Load("MM_OnFireC0" + i);
			i+=1;
		}
		TexHI_power_bar_blue_shine = (Texture)Resources.Load("HI_power_bar_blue_shine");
		TexHI_power_bar_red_shine = (Texture)Resources.Load("HI_power_bar_red_shine");
		Texingame_ad = (Texture)Resources.Load("ingame_ad");
		Texingame_ad_eng = (Texture)Resources.Load("ingame_ad_eng");
	}
/// <summary>
/// Runs once per frame, before OnGUI. RunV.gTimeElapsed is added to here and only cleared at the
/// end of OnGUI.
/// </summary>
public virtual void  Update (){			bool	yes;
		yes = true;
		// Time.deltaTime is in seconds, so a 0.016 s frame adds 16 to the millisecond total.
		RunV.gTimeElapsed += Time.deltaTime * 1000f;
		// Horse actions, camera, training and shirt texture are skipped until first loading is
		// flagged done. The purchase and in-app checks below run either way.
		if(lFirstLoadingFinish == yes)
		{
			ChangeHorseAction();
			SetCamera();
			TrainingProcess();
			Prepare_UserShirtTexture();
			// The stored and current times are compared as strings made by PubF.DateToStr, and a
			// negative CompareTo counts as "due". An empty gAutoConnectTime turns the check off.
			// The check waits while a connect bar is shown, so a pending request is never
			// overwritten.
			if(!(DataProcF.gShowConnectBar) && gAutoConnectTime != "" && gAutoConnectTime.CompareTo(PubF.DateToStr(DateTime.Now)) < 0)
			{
				DateTime	emptyTime;
				emptyTime = default(DateTime);
				DateTime	nextTime;
				nextTime = emptyTime;
				nextTime = DateTime.Now;
				nextTime = nextTime.AddHours(1);
				// Now plus one hour is saved as the next due time, and a "U01" connection is
				// queued by showing the connect bar with its interval reset.
				gAutoConnectTime = PubF.DateToStr(nextTime);
				DataProcF.gShowConnectBar = true;
				DataProcF.gConnectBarInterval = 0;
				DataProcF.gConnectType = "U01";
			}
		}
		// Purchase status 4 confirms the payment and starts an 8000 ms refresh countdown. This
		// branch does not change gBuyStatus itself.
		if(InAppF.gBuyStatus == 4 && !(DataProcF.gShowConnectBar))
		{
			InAppF.gPaymentConfirm = 0;
			BuyProcessF.ConfirmPayment();
			InAppF.gBuyWaitRefresh = 8000;
			InAppF.gBuyWaitTime = 0;
		}
		else
		{
			// In status 6 the countdown drops by the time since the last GUI pass. For example,
			// 8000 ms at 16 ms per frame lasts about 500 frames. At zero or below it is clamped to
			// 0, a "U02" connection is queued and the status moves to 7, so this fires once.
			if(InAppF.gBuyStatus == 6 && !(DataProcF.gShowConnectBar))
			{
				if(InAppF.gBuyWaitRefresh <= 0)
				{
					InAppF.gBuyWaitRefresh = 0;
					DataProcF.gShowConnectBar = true;
					DataProcF.gConnectBarInterval = 0;
					DataProcF.gConnectType = "U02";
					InAppF.gBuyStatus = 7;
				}
				else
				{
					InAppF.gBuyWaitRefresh -= RunV.gTimeElapsed;
				}
			}
		}
		// PurchaseFinished is called on every frame while the in-app status is nonzero.
		if(New_ResultLogger.gInAppStatus != 0)
		{
			BuyProcessF.PurchaseFinished();
		}
		return;
	}

/// <summary>
/// Draw calls layer in call order, so later ones paint over earlier ones. Unity may call OnGUI more
/// than once per frame, and only the first call after an Update sees a nonzero elapsed time.
/// </summary>
public virtual void  OnGUI (){			bool	yes;
		yes = true;
		// Everything is tinted dark grey while a connect bar, loading bar, in-app box or purchase
		// is active, so the overlay drawn later stands out.
		if(DataProcF.gShowConnectBar == yes || MsgBoxF.gShowLoadingBar == yes || New_ResultLogger.gInAppStatus != 0 || InAppF.gBuyStatus > 0)
		{
			PubF.gDefaultColor = new Color(0.3f, 0.3f, 0.3f, 1);
		}
		else
		{
			PubF.gDefaultColor = Color.white;
		}
		GUI.color = PubF.gDefaultColor;
		Draw_Main();
		if(gHorseInfoSubScreen == 1)
		{
			Draw_HorseInfo();
		}
		if(gHorseTrainScreen == 1)
		{
			Draw_Training();
		}
		if(gHorseEquipScreen == 1)
		{
			Draw_Equip();
		}
		Display_TrainInfo();
		Draw_HorseList();
		if(gPaidTrainScreen > 0)
		{
			Draw_PaidSpec();
		}
		// With no location set, InitFlag runs on every pass. The flag picker is drawn only in the
		// default language version. Otherwise the ad is drawn only when no connect bar or message
		// box is up.
		if(gUserLOCID == 0 && !(DataProcF.gShowConnectBar) && !(gRefreshButton))
		{
			InitFlag();
			if(LangF.gDefaultVersion == yes)
			{
				Draw_SelectFlag();
			}
		}
		else
		{
			if(gDrawAdv == yes && !(DataProcF.gShowConnectBar) && MsgBoxF.gMessageMode == 0)
			{
				Draw_Adv();
			}
		}
		Draw_Credits();
		Draw_Button();
		Draw_ButtonShrink();
		// Only one overlay is drawn per pass, checked in this order: connect bar, loading bar,
		// message box.
		if(DataProcF.gShowConnectBar == yes)
		{
			DataProcF.Draw_ConnectBar();
		}
		else
		{
			if(MsgBoxF.gShowLoadingBar == yes)
			{
				MsgBoxF.Draw_LoadingBar();
			}
			else
			{
				if(MsgBoxF.gMessageMode > 0)
				{
					MsgBoxF.Draw_MsgBox();
					// Dialog answers are read only in the pass where gMessageMode was above 0
					// before Draw_MsgBox and is 0 after it, so the result must be read right after
					// that call. Only the first pending flag in this chain is handled, and a
					// result of 1 means accept.
					if(lConfirmQuit == yes)
					{
						if(MsgBoxF.gMessageMode == 0)
						{
							if(MsgBoxF.gMessageResult == 1)
							{
								Application.Quit();
							}
							lConfirmQuit = false;
						}
					}
					else
					{
						if(lSelectRetire == yes)
						{
							if(MsgBoxF.gMessageMode == 0)
							{
								if(MsgBoxF.gMessageResult == 1)
								{
									RetireHorse();
								}
								lSelectRetire = false;
							}
						}
						else
						{
							if(lConfirmRace == yes)
							{
								if(MsgBoxF.gMessageMode == 0)
								{
									if(MsgBoxF.gMessageResult == 1)
									{
										// Accepting starts the loading bar toward the "RaceList"
										// scene.
										MsgBoxF.gShowLoadingBar = true;
										MsgBoxF.gLoadingScene = "RaceList";
									}
									lConfirmRace = false;
								}
							}
							else
							{
								// Accepting sets post status 3, and declining cancels with 0.
								if(gPostFacebook == yes)
								{
									if(MsgBoxF.gMessageMode == 0)
									{
										if(MsgBoxF.gMessageResult == 1)
										{
											gPostStatus = 3;
										}
										else
										{
											gPostStatus = 0;
										}
										gPostFacebook = false;
									}
								}
								else
								{
									// Accepting sets post status 1 and raises
									// gPostFBProcessGet20Credits. Declining only clears the flag.
									if(lPostFBMsg == yes)
									{
										if(MsgBoxF.gMessageMode == 0)
										{
											if(MsgBoxF.gMessageResult == 1)
											{
												gPostStatus = 1;
												gPostFBProcessGet20Credits = true;
											}
											lPostFBMsg = false;
										}
									}
									else
									{
										if(lSelectConfirmFlag == yes)
										{
											if(MsgBoxF.gMessageMode == 0)
											{
												if(MsgBoxF.gMessageResult == 1)
												{
													// Accepting the flag choice queues a "U06"
													// connection.
													DataProcF.gShowConnectBar = true;
													DataProcF.gConnectBarInterval = 0;
													DataProcF.gConnectType = "U06";
												}
												lSelectConfirmFlag = false;
											}
										}
										else
										{
											// A payment retry re-sends the confirmation as soon as
											// the box closes, whatever was answered.
											if(InAppF.gPaymentRetry == yes)
											{
												if(MsgBoxF.gMessageMode == 0)
												{
													BuyProcessF.ConfirmPayment();
													InAppF.gPaymentRetry = false;
												}
											}
											else
											{
												// Closing the version box opens the store link,
												// whatever the answer was.
												if(gGetVersion == yes && MsgBoxF.gMessageMode == 0)
												{
													LinkToStore();
													gGetVersion = false;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// PostToFacebook is called on every pass while a post is in progress or the login status
		// is -1.
		if(gPostStatus > 0 || New_ResultLogger.gFBLoginStatus == -1)
		{
			PostToFacebook(1, gCurHORNo);
		}
		// The second connect bar is drawn while purchase status 5 or 6 still has refresh time
		// left.
		if(InAppF.gBuyStatus == 5 || InAppF.gBuyStatus == 6)
		{
			if(InAppF.gBuyWaitRefresh > 0)
			{
				DataProcF.Draw_ConnectBar2(RunV.gTimeElapsed);
			}
		}
		// Earlier draws may change GUI.color, so the tint is set again before the system info and
		// in-app box.
		GUI.color = PubF.gDefaultColor;
		DisplaySystemInfo();
		if(New_ResultLogger.gInAppStatus != 0)
		{
			InAppF.DrawInAppBox(RunV.gTimeElapsed);
		}
		// Input is taken only when no bar, message box, keyboard, Facebook post or login, or
		// purchase is active.
		if(!(DataProcF.gShowConnectBar) && !(MsgBoxF.gShowLoadingBar) && MsgBoxF.gMessageMode == 0 && !(lShowKeyboard) && gPostStatus == 0 && New_ResultLogger.gFBLoginStatus == 0 && InAppF.gBuyStatus == 0)
		{
			// lPressHold is a millisecond lockout after a press. For example, 300 ms at 16 ms per
			// pass blocks input for about 19 passes.
			if(lPressHold > 0)
			{
				lPressHold -= RunV.gTimeElapsed;
			}
			else
			{
				// Controls drawn while handling input use a white tint, and the default tint is
				// set back afterward. MouseUp runs only in passes where MouseDown returns false.
				GUI.color = Color.white;
				if(!(MouseDown()))
				{
					MouseUp();
				}
				GUI.color = PubF.gDefaultColor;
			}
		}
		// Clearing the total after all users have read it keeps the same milliseconds from being
		// counted twice.
		if(RunV.gTimeElapsed > 0)
		{
			RunV.gTimeElapsed = 0;
		}
	}
/// <summary>
/// Draws the right-hand menu column at fixed pixel positions, then lays status badges and highlight
/// frames over its buttons.
/// </summary>
public virtual void  Draw_Main (){			bool	yes;
		yes = true;
		PubF.DrawSimpleTexture(TexHI_bg02, 739, 0);
		if(PubF.gStopIOSBabi == 0)
		{
			PubF.DrawSimpleTexture(TexSI_btn_QUESTION, 860, 273);
		}
		DrawLogoBar();
		// While the current horse is training, or there are no horses, five of the menu buttons
		// are covered with dark versions.
		if(gHORCurTrain[gCurHORNo] > 0 || gUserNoofHorse == 0)
		{
			PubF.DrawSimpleTexture(TexHI_btn_dark05, 741, 16);
			PubF.DrawSimpleTexture(TexHI_btn_dark02, 741, 109);
			PubF.DrawSimpleTexture(TexHI_btn_dark03, 741, 202);
			PubF.DrawSimpleTexture(TexHI_btn_dark04, 741, 294);
			PubF.DrawSimpleTexture(TexHI_btn_dark06, 741, 480);
		}
		if(gUserNoofHorse > 0)
		{
			// An idle horse gets a pulsing highlight on the slot picked by gTrainerStatus (0 or
			// 1). Other values draw no highlight.
			if(gHORCurTrain[gCurHORNo] == 0)
			{
				if(gTrainerStatus == 0)
				{
					PubF.DrawTextureShrink(TexHI_btn_selecting_light, RunV.gTimeElapsed, 734, 9, 2, 2);
				}
				else
				{
					if(gTrainerStatus == 1)
					{
						PubF.DrawTextureShrink(TexHI_btn_selecting_light, RunV.gTimeElapsed, 734, 195, 2, 3);
					}
				}
			}
			if(getSpecialTrain(gHORSpecialTrain[gCurHORNo]) > 0)
			{
				PubF.DrawSimpleTexture(TexHI_number_tag[1], 728, 189);
			}
			// Counts how many of the four stats are below their item level. For example, HA 2
			// below level 3 and HC 1 below level 2 gives count 2, which draws tag 2 at y 281.
			// Count can only be 0 to 4.
			int	count;
			count = 0;
			if(gHORHA[gCurHORNo] < gHORItemALevel[gCurHORNo])
			{
				count++;
			}
			if(gHORHB[gCurHORNo] < gHORItemBLevel[gCurHORNo])
			{
				count++;
			}
			if(gHORHC[gCurHORNo] < gHORItemCLevel[gCurHORNo])
			{
				count++;
			}
			if(gHORHD[gCurHORNo] < gHORItemDLevel[gCurHORNo])
			{
				count++;
			}
			if(count > 0 && count <= 4)
			{
				if(gHORCurTrain[gCurHORNo] == 0)
				{
					PubF.DrawTextureShrink(TexHI_btn_selecting_light, RunV.gTimeElapsed, 734, 287, 1, 4);
				}
				PubF.DrawSimpleTexture(TexHI_number_tag[count], 728, 281);
			}
		}
		// When CheckEvent(3) is true, the event slot gets a highlight and a "1" badge.
		if(CheckEvent(3) == yes)
		{
			PubF.DrawTextureShrink(TexHI_btn_selecting_light, RunV.gTimeElapsed, 734, 381, 2, 7);
			PubF.DrawSimpleTexture(TexHI_number_tag[1], 728, 375);
		}
		// The badge shows 2 when both registration coin values are positive, and 1 when only one
		// is.
		if(gUserRegInfoCoin > 0 && gUserRegFBCoin > 0)
		{
			PubF.DrawSimpleTexture(TexHI_number_tag[2], 858, 8);
		}
		else
		{
			if(gUserRegInfoCoin > 0 || gUserRegFBCoin > 0)
			{
				PubF.DrawSimpleTexture(TexHI_number_tag[1], 858, 8);
			}
		}
		// An offer time still in the future plus a positive first-registration value gives badge
		// 2, and either one alone gives badge 1.
		if(PubF.StrToDate(gOfferX3Time) > DateTime.Now && gUserFirstReg > 0)
		{
			PubF.DrawSimpleTexture(TexHI_number_tag[2], 858, 74);
		}
		else
		{
			if(gUserFirstReg > 0 || PubF.StrToDate(gOfferX3Time) > DateTime.Now)
			{
				PubF.DrawSimpleTexture(TexHI_number_tag[1], 858, 74);
			}
		}
		// The gift notice frame pulses only while the gift time is in the future and a gift number
		// is set.
		if(PubF.StrToDate(gHorseGiftTime) > DateTime.Now && gHorseGiftNo > 0)
		{
			PubF.DrawTextureShrink(TexHI_btn_NOTICE_frame_light, RunV.gTimeElapsed, 855, 70, 2, 8);
		}
		// A new event update date that differs from the stored one flags the slot with a pulsing
		// frame and a "1" badge.
		if(PubF.gEventUpdateDate != PubF.gNewEventUpdateDate)
		{
			PubF.DrawTextureShrink(TexHI_btn_NOTICE_frame_light, RunV.gTimeElapsed, 855, 202, 2, 6);
			PubF.DrawSimpleTexture(TexHI_number_tag[1], 858, 206);
		}
	}
}
