/*
 * Handles a mouse or touch release on the horse information screen and draws hover tooltips for
 * its side buttons. Unity gives Event.current a value and allows GUI drawing only during an OnGUI
 * pass, so MouseUp must be called from one. It takes the pointer position, works out whether
 * button 0 was released this frame, and then tests one group of buttons. The advertisement overlay
 * comes first, then the location flag picker while no location is set, then the paid training
 * panel, and otherwise the main screen. The shared isPress flag lets only the first matching
 * button act. Most actions do not change scenes directly: they set MsgBoxF loading or message
 * fields, or panel state fields of this class.
 */
using UnityEngine;
using System;

public partial class HorseInfoF : MonoBehaviour
{
	public virtual void MouseUp ()
	{
		// k is always true, so each "== k" test is the same as testing the bool itself.
		bool k = true;
		// Loop index shared by the training item loop and the equip item loop.
		int i;
		Event e = Event.current;
		// Event.mousePosition is in GUI coordinates, with the origin at the top-left and y growing
		// downward.
		lPressPos.x = e.mousePosition.x;
		lPressPos.y = e.mousePosition.y;
		// Input.GetMouseButtonUp(0) is true only in the frame where the primary button is
		// released, so button actions fire once per release. Hover tooltips are handled on other
		// frames.
		lButtonUp = false;
		if (Input.GetMouseButtonUp(0))
			lButtonUp = true;
		else {
			// For device types 1 to 4 with the button not held, the point becomes (-100, -100),
			// left of and above the screen, so the hover tests below get no match from a stale
			// position.
			if ((PubF.gDeviceType >= 1 && PubF.gDeviceType <= 4) && (!Input.GetMouseButton(0))) {
				lPressPos.x = -100;
				lPressPos.y = -100;
			}
			PubF.gButUpLastStr = string.Empty;
		}
		// Starts false on every call. Each branch that acts sets it, and every later test checks
		// it first, so a release triggers at most one action.
		isPress = false;
		
		//----------------------------------------------------------
		//advertisement
		int j;
		// While the advertisement is shown, only its close and download buttons are tested. The
		// whole rest of the screen sits in the else branch.
		if (gDrawAdv == k) {
			if ((!isPress) && (lButtonUp == k) && PubF.isButtonUp(ButAdvClose, lPressPos.x, lPressPos.y, "ButAdvClose", RunV.gTimeElapsed)) {
				gDrawAdv = false;
				SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
				isPress = true;
			}
			if ((!isPress) && (lButtonUp == k) && PubF.isButtonUp(ButAdvDownload, lPressPos.x, lPressPos.y, "ButAdvDownload", RunV.gTimeElapsed)) {
				// Opens an in-app web view on a fixed store page. The advertisement stays visible.
				EtceteraAndroid.showWebView("https://play.google.com/store/apps/details?id=com.example.iHorseRacing2");
				SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
				isPress = true;
			}
		} else {		
			//----------------------------------------------------------
			//User Location not assigned
			if ((gUserLOCID == 0) && (! DataProcF.gShowConnectBar) && (! gRefreshButton)) {
				// lStartFlagNo is a zero-based picker index and the flag number is one higher.
				// Moving left stops at index 0, and each move switches the language at once
				// through getLocationLang and ChangeLang.
				if ((! isPress) && (lStartFlagNo > 0) && (lButtonUp == k) && PubF.isButtonUp(ButFlagLeft, lPressPos.x, lPressPos.y, "ButFlagLeft", RunV.gTimeElapsed)) {
					if (lStartFlagNo > 0) {
						lStartFlagNo--;
						PubF.gLang = getLocationLang(lStartFlagNo + 1);
						ChangeLang();
					}
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				// The right limit is Texflag.Length - 2, so the highest flag number reached is
				// Texflag.Length - 1. For example, with 6 textures the index runs 0 to 4 and the
				// flag numbers run 1 to 5.
				if ((!isPress) && (lStartFlagNo < Texflag.Length - 2) && (lButtonUp == k) && PubF.isButtonUp(ButFlagRight, lPressPos.x, lPressPos.y, "ButFlagRight", RunV.gTimeElapsed)) {
					if (lStartFlagNo < Texflag.Length - 2) {
						lStartFlagNo++;
						PubF.gLang = getLocationLang(lStartFlagNo + 1);
						ChangeLang();
					}
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				if ((!isPress) && (lButtonUp == k) && PubF.isButtonUp(ButFlagConfirm, lPressPos.x, lPressPos.y, "ButFlagConfirm", RunV.gTimeElapsed)) {
					// Nothing is stored as the user location here. The chosen number goes into
					// gSelectFlagNo, lSelectConfirmFlag is raised, and MsgBoxF is asked for a mode
					// 2 message showing MSG_ConfirmSelectFlag.
					gSelectFlagNo = lStartFlagNo + 1;
					lSelectConfirmFlag = true;
					MsgBoxF.gMessageMode = 2;
					MsgBoxF.gMessagePeople = 1;
					MsgBoxF.gMessage[1] = TxtF.MSG_ConfirmSelectFlag;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
			}
				
			//----------------------------------------------------------
			//Paid Train Screen
			else if (gPaidTrainScreen > 0) {
				// gPaidTrainScreen is 1, 2 or 3 for the three paid panels. Yes calls
				// BuyItemPrepare with 11, 12 or 13 and leaves the panel value unchanged. No sets
				// it back to 0, which returns to the main screen.
				if (gPaidTrainScreen == 1) {
					if ((!isPress) && (lButtonUp == k) && PubF.isButtonUp(ButPaidTranYes, lPressPos.x, lPressPos.y, "ButPaidTranYes", RunV.gTimeElapsed)) {
						BuyProcessF.BuyItemPrepare(11);
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
					if ((!isPress) && (lButtonUp == k) && PubF.isButtonUp(ButPaidTranNo , lPressPos.x, lPressPos.y, "ButPaidTranNo", RunV.gTimeElapsed)) {
						gPaidTrainScreen = 0;
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
				} else if (gPaidTrainScreen == 2) {
					if ((!isPress) && (lButtonUp == k) && PubF.isButtonUp(ButPaidExtendYes, lPressPos.x, lPressPos.y, "ButPaidExtendYes", RunV.gTimeElapsed)) {
						BuyProcessF.BuyItemPrepare(12);
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
					if ((!isPress) && (lButtonUp == k) && PubF.isButtonUp(ButPaidExtendNo , lPressPos.x, lPressPos.y, "ButPaidExtendNo", RunV.gTimeElapsed)) {
						gPaidTrainScreen = 0;
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
				} else if (gPaidTrainScreen == 3) {
					if ((!isPress) && (lButtonUp == k) && PubF.isButtonUp(ButPaidFireYes, lPressPos.x, lPressPos.y, "ButPaidFireYes", RunV.gTimeElapsed)) {
						BuyProcessF.BuyItemPrepare(13);
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
					if ((!isPress) && (lButtonUp == k) && PubF.isButtonUp(ButPaidFireNo , lPressPos.x, lPressPos.y, "ButPaidFireNo", RunV.gTimeElapsed)) {
						gPaidTrainScreen = 0;
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
				}
			} else {
				//----------------------------------------------------------
				//----------------------------------------------------------
				//User Button
				if ((! isPress) && (lButtonUp == k) && PubF.isButtonUp(ButUserRecord, lPressPos.x, lPressPos.y, "ButUserRecord", RunV.gTimeElapsed)) {
					// Leaving for another scene is only requested here, by setting gShowLoadingBar
					// and naming the scene in gLoadingScene for MsgBoxF.
					MsgBoxF.gShowLoadingBar = true;
					MsgBoxF.gLoadingScene = "UserInfo";
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				//----------------------------------------------------------
				//Shop Button
				if ((! isPress) && (lButtonUp == k) &&  PubF.isButtonUp(ButShop, lPressPos.x, lPressPos.y, "ButShop", RunV.gTimeElapsed)) {	
					// Records HorseInfo in ShopF.gBackScreen before asking for the Shop scene. The
					// Info button below does the same.
					ShopF.gBackScreen = "HorseInfo";
					MsgBoxF.gShowLoadingBar = true;
					MsgBoxF.gLoadingScene = "Shop";
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				//----------------------------------------------------------
				//Setting Button
				if ((! isPress) && (lButtonUp == k) && PubF.isButtonUp(ButSetup, lPressPos.x, lPressPos.y, "ButSetup", RunV.gTimeElapsed)) {	
					MsgBoxF.gShowLoadingBar = true;
					MsgBoxF.gLoadingScene = "Setting";
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;			
				}
				//----------------------------------------------------------
				//Information Button
				if ((! isPress) && (lButtonUp == k) && PubF.isButtonUp(ButInfo, lPressPos.x, lPressPos.y, "ButInfo", RunV.gTimeElapsed)) {	
					ShopF.gBackScreen = "HorseInfo";
					MsgBoxF.gShowLoadingBar = true;
					MsgBoxF.gLoadingScene = "SysInfo";
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;			
				}
				//----------------------------------------------------------
				//Question Button
				if ((! isPress) && (PubF.gStopIOSBabi == 0) &&  (lButtonUp == k) && PubF.isButtonUp(ButQuestion, lPressPos.x, lPressPos.y, "ButQuestion", RunV.gTimeElapsed)) {	
					// Offered only while PubF.gStopIOSBabi is 0. It opens a web view at
					// PubF.gInfoLink with the query "?mod=faq" added.
					EtceteraAndroid.showWebView(PubF.gInfoLink + "?mod=faq");
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;			
				}
				if ((! isPress) && (gRefreshButton == k) && (lButtonUp == k) && PubF.isButtonUp(ButRefresh, lPressPos.x, lPressPos.y, "ButRefresh", RunV.gTimeElapsed)) {
					// Refresh is tested only while gRefreshButton is set. It passes a
					// default-constructed DateTime through PubF.DateToStr into gAutoConnectTime.
					gAutoConnectTime = PubF.DateToStr(new System.DateTime());
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				//----------------------------------------------------------
				//Purchase and Tag Information
				if (! isPress)
				if ((lButtonUp == k) && PubF.isButtonUp(ButPurchase, lPressPos.x, lPressPos.y, "ButPurchase", RunV.gTimeElapsed)) {
					MsgBoxF.gShowLoadingBar = true;
					MsgBoxF.gLoadingScene = "BuyHorse";
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				} else if (PubF.isMouseOver(ButPurchase, lPressPos.x, lPressPos.y)) {
					// A hover without a release draws the tooltip and also sets isPress. This
					// skips the remaining tests and keeps lPopMenuMouseOverInterval from being
					// reset at the end, so hover time keeps adding up.
					DrawTagMouseOver((int)ButPurchase.xMin, (int)ButPurchase.yMin, TxtF.Tag_Purchase);
					isPress = true;
				}
				//----------------------------------------------------------
				//Horse Detail Button
				if (! isPress)
				if ((gHORCurTrain[gCurHORNo] == 0) && (gUserNoofHorse > 0))
				if ((lButtonUp == k) && PubF.isButtonUp(ButHorseDetail, lPressPos.x, lPressPos.y, "ButHorseDetail", RunV.gTimeElapsed)) {	
					// Detail, Train, Equip, Race and Retire are tested only when the current horse
					// has gHORCurTrain 0 and the user owns a horse. The first press of Detail,
					// Train or Equip shows the advertisement once, because gDrawAdvFirst is then
					// cleared.
					if (gDrawAdvFirst == k) {
						gDrawAdv = true;
						gDrawAdvFirst = false;
					}
					// Pressing the button of a panel that is already open raises its close flag
					// instead of setting the panel value to 0. Opening a panel sets its x to -344
					// and raises the close flags of the other two open panels.
					if (gHorseInfoSubScreen == 1) 
						gHorseDetailClose = true;
					else {
						gHorseInfoSubScreen = 1;
						gHorseDetailVec.x = -344;
						gHorseDetailClose = false;
						if (gHorseTrainScreen == 1)
							gHorseTrainClose = true;
						if (gHorseEquipScreen == 1)
							gHorseEquipClose = true;
					}
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				} else if (PubF.isMouseOver(ButHorseDetail, lPressPos.x, lPressPos.y)) {
					DrawTagMouseOver((int)ButHorseDetail.xMin, (int)ButHorseDetail.yMin, TxtF.Tag_HorseDetail);
					isPress = true;
				}
				//----------------------------------------------------------
				//Train Button
				if (! isPress)
				if ((gHORCurTrain[gCurHORNo] == 0) && (gUserNoofHorse > 0))
				if ((lButtonUp == k) && PubF.isButtonUp(ButTrain, lPressPos.x, lPressPos.y, "ButTrain", RunV.gTimeElapsed)) {	
					if (gDrawAdvFirst == k) {
						gDrawAdv = true;
						gDrawAdvFirst = false;
					}
					if (gHorseTrainScreen == 1) 
						gHorseTrainClose = true;
					else {
						gHorseTrainScreen = 1;
						gHorseTrainVec.x = -344;				
						gHorseTrainClose = false;
						if (gHorseInfoSubScreen == 1)
							gHorseDetailClose = true;
						if (gHorseEquipScreen == 1)
							gHorseEquipClose = true;
					}
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				} else if (PubF.isMouseOver(ButTrain, lPressPos.x, lPressPos.y)) {
					DrawTagMouseOver((int)ButTrain.xMin, (int)ButTrain.yMin, TxtF.Tag_Train);
					isPress = true;
				}
				//----------------------------------------------------------
				//Buy Item Button
				if (! isPress)
				if ((gHORCurTrain[gCurHORNo] == 0) && (gUserNoofHorse > 0))
				if ((lButtonUp == k) && PubF.isButtonUp(ButEquip, lPressPos.x, lPressPos.y, "ButEquip", RunV.gTimeElapsed)) {
					if (gDrawAdvFirst == k) {
						gDrawAdv = true;
						gDrawAdvFirst = false;
					}
					if (gHorseEquipScreen == 1) 
						gHorseEquipClose = true;
					else {
						gHorseEquipScreen = 1;
						gHorseEquipVec.x = -344;
						gHorseEquipClose = false;
						if (gHorseInfoSubScreen == 1)
							gHorseDetailClose = true;
						if (gHorseTrainScreen == 1)
							gHorseTrainClose = true;
					}
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				} else if (PubF.isMouseOver(ButEquip, lPressPos.x, lPressPos.y)) {
					DrawTagMouseOver((int)ButEquip.xMin, (int)ButEquip.yMin, TxtF.Tag_Item);
					isPress = true;
				}
				//----------------------------------------------------------
				//Race Button
				if (! isPress)
				if ((gHORCurTrain[gCurHORNo] == 0) && (gUserNoofHorse > 0))
				if ((lButtonUp == k) && PubF.isButtonUp(ButRace, lPressPos.x, lPressPos.y, "ButRace", RunV.gTimeElapsed)) {
					// The checks run in order. Speed below 950 or power below 200 shows an
					// information message and blocks the race. Otherwise age 10 or more blocks it
					// with the retire message. Falling short of a stat's B value, a Starting +
					// TurnRound + Control sum under 210, or gHORAllowTrain of 4 or less asks for
					// confirmation with lConfirmRace. Only a horse passing all checks goes to
					// RaceList. For example, speed 1000, power 250, age 5 and a sum of 200 gets
					// the confirm dialog.
					if ((gHORMaxSpeed[gCurHORNo] < 950) || (gHORTopPower[gCurHORNo] < 200)) {
						MsgBoxF.gMessageMode = 1;
						MsgBoxF.gMessagePeople = 2;
						MsgBoxF.gMessage[1] = TxtF.MSG_HorseTooBad;
					} else
					if (((gHORAge[gCurHORNo]) >= 10)) {
						MsgBoxF.gMessageMode = 1;
						MsgBoxF.gMessagePeople = 2;
						MsgBoxF.gMessage[1] = TxtF.MSG_Age10Retire;
					} else if (((gHORMaxSpeed[gCurHORNo]) < (gHORBMaxSpeed[gCurHORNo])) || ((gHORTopPower[gCurHORNo]) < (gHORBTopPower[gCurHORNo])) || ((gHORStarting[gCurHORNo]) + (gHORTurnRound[gCurHORNo]) + (gHORControl[gCurHORNo]) < 210) || ((gHORAllowTrain[gCurHORNo]) <= 4)) {
						MsgBoxF.gMessageMode = 2;
						MsgBoxF.gMessagePeople = 2;
						MsgBoxF.gMessage[1] = TxtF.MSG_HorseNotFull;
						lConfirmRace = true;
					} else {
						MsgBoxF.gShowLoadingBar = true;
						MsgBoxF.gLoadingScene = "RaceList";
					}
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				} else if (PubF.isMouseOver(ButRace, lPressPos.x, lPressPos.y)) {
					DrawTagMouseOver((int)ButRace.xMin,(int)ButRace.yMin, TxtF.Tag_Race);
					isPress = true;
				}
				//----------------------------------------------------------
				//Retire Button
				if (! isPress)
				if ((gHORCurTrain[gCurHORNo] == 0) && (gUserNoofHorse > 0))
				if ((lButtonUp == k) && PubF.isButtonUp(ButRetire, lPressPos.x, lPressPos.y, "ButRetire", RunV.gTimeElapsed)) {
					// Retiring is only asked here, with a mode 2 message and lSelectRetire raised
					// to mark the pending question.
					MsgBoxF.gMessageMode = 2;
					MsgBoxF.gMessagePeople = 2;
					MsgBoxF.gMessage[1] = TxtF.MSG_ConfirmGiveup1;
					lSelectRetire = true;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				} else if (PubF.isMouseOver(ButRetire, lPressPos.x, lPressPos.y)) {
					DrawTagMouseOver((int)ButRetire.xMin,(int)ButRetire.yMin, TxtF.Tag_Retire);
					isPress = true;
				}
				//----------------------------------------------------------
				//Horse List
				if (! isPress)
				if ((lButtonUp == k) && PubF.isButtonUp(ButHorseList, lPressPos.x, lPressPos.y, "ButHorseList", RunV.gTimeElapsed)) {
					// Toggles the horse list panel. Opening it sets gHorseListTop to minus the
					// height of the board texture.
					if (gHorseListScreen == 1)
						gHorseListClose = true;
					else {
						gHorseListScreen = 1;
						gHorseListTop = TexHL_board.height * -1;
						gHorseListClose = false;
					}
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				//----------------------------------------------------------
				//Horse Change Button (Previous and Next)
				if (! isPress)
				if ((gCurHORNo > 1) && (lButtonUp == k) && PubF.isButtonUp(ButHorsePrev, lPressPos.x, lPressPos.y, "ButHorsePrev", RunV.gTimeElapsed)) {
					// gCurHORNo runs from 1 to gUserNoofHorse, which bounds the Prev and Next
					// tests. After each change CalHorseListStartNo recomputes the list start.
					ChangeCurHORNo(gCurHORNo - 1);
					CalHorseListStartNo();
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				if (! isPress)
				if ((gCurHORNo < gUserNoofHorse) && (lButtonUp == k) && PubF.isButtonUp(ButHorseNext, lPressPos.x, lPressPos.y, "ButHorseNext", RunV.gTimeElapsed)) {
					ChangeCurHORNo(gCurHORNo + 1);
					CalHorseListStartNo();
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				//----------------------------------------------------------
				//Horse List Button
				if (gHorseListScreen == 1) {
					// The list pages by 10, and the current horse becomes the first horse on the
					// new page. Going back never drops below 1: a start of 21 becomes 11, and a
					// start of 8 becomes 1.
					if (! isPress)
					if ((gCurHORNo > 10) && (lButtonUp == k) && PubF.isButtonUp(ButHorsePageUp, lPressPos.x, lPressPos.y, "ButHorsePageUp", RunV.gTimeElapsed)) {
						if (gHorseListStartNo > 10)
							gHorseListStartNo -= 10;
						else
							gHorseListStartNo = 1;
						ChangeCurHORNo(gHorseListStartNo);
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
					// Paging forward needs a horse beyond the current ten. For example, with start
					// 11 and 25 horses, 25 > 20 holds, so the start and the current horse become
					// 21.
					if (! isPress)
					if ((gUserNoofHorse > gHorseListStartNo + 9) && (lButtonUp == k) && PubF.isButtonUp(ButHorsePageDown, lPressPos.x, lPressPos.y, "ButHorsePageDown", RunV.gTimeElapsed)) {
						gHorseListStartNo += 10;
						ChangeCurHORNo(gHorseListStartNo);
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
					if (! isPress)
					if ((gCurHORNo > 1) && (gUserNoofHorse > 0) && (lButtonUp == k) && PubF.isButtonUp(ButHorseMoveUp, lPressPos.x, lPressPos.y, "ButHorseMoveUp", RunV.gTimeElapsed)) {
						// HorseMoveUpDown takes 1 for up and 2 for down. Each is offered only when
						// the current horse is not already at that end.
						HorseMoveUpDown(1);
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
					if (! isPress)
					if ((gCurHORNo < gUserNoofHorse) && (gUserNoofHorse > 0) && (lButtonUp == k) && PubF.isButtonUp(ButHorseMoveDown, lPressPos.x, lPressPos.y, "ButHorseMoveDown", RunV.gTimeElapsed)) {
						HorseMoveUpDown(2);
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
				}
				//----------------------------------------------------------
				//Horse Detail Button
				if (gHorseDetailScreen == 2)
				if ((gHORCurTrain[gCurHORNo] == 0) && (gUserNoofHorse > 0)) {
					//change to Horse Champion Detail
					if ((gHorseChamp > 0) && (gHorseDetailChamp == 1)) {
						//changing the champion detail first screen
						if (! isPress)
						if ((LangF.gOpenJockey == k) && (lButtonUp == k) && PubF.isButtonUp(ButInfo3Jockey, lPressPos.x, lPressPos.y, "ButInfo3Jockey", RunV.gTimeElapsed)) {
							// This is the champion page (gHorseDetailChamp 1). The jockey choice
							// appears only when LangF.gOpenJockey is set. It and the AI choice
							// only flip lHorseChampAI.
							lHorseChampAI = false;
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							isPress = true;
						}
						if (! isPress)
						if ((lButtonUp == k) && PubF.isButtonUp(ButInfo3AI, lPressPos.x, lPressPos.y, "ButInfo3AI", RunV.gTimeElapsed)) {
							lHorseChampAI = true;
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							isPress = true;
						}
						if (! isPress)
						if ((lButtonUp == k) && PubF.isButtonUp(ButInfo3toInfo2, lPressPos.x, lPressPos.y, "ButInfo3toInfo2", RunV.gTimeElapsed)) {
							gHorseDetailChamp = 0;
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							// lPressHold is set to 500 whenever the page switches between the
							// champion and non-champion views, in either direction.
							lPressHold = 500;
							isPress = true;
						}
						
					} else {
						//Class Win
						if (! isPress)
						if ((lButtonUp == k) && PubF.isButtonUp(ButHorseClassInt, lPressPos.x, lPressPos.y, "ButHorseClassInt", RunV.gTimeElapsed)) {
							// The four class buttons set gHorseDetailClass to 1 through 4. Each
							// calls getWinCupList so the cup list matches the new class.
							gHorseDetailClass = 1;
							getWinCupList();
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							isPress = true;
						}
						if (! isPress)
						if ((lButtonUp == k) && PubF.isButtonUp(ButHorseClassG1, lPressPos.x, lPressPos.y, "ButHorseClassG1", RunV.gTimeElapsed)) {
							gHorseDetailClass = 2;
							getWinCupList();
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							isPress = true;
						}
						if (! isPress)
						if ((lButtonUp == k) && PubF.isButtonUp(ButHorseClassG2, lPressPos.x, lPressPos.y, "ButHorseClassG2", RunV.gTimeElapsed)) {
							gHorseDetailClass = 3;
							getWinCupList();
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							isPress = true;
						}
						if (! isPress)
						if ((lButtonUp == k) && PubF.isButtonUp(ButHorseClassG3, lPressPos.x, lPressPos.y, "ButHorseClassG3", RunV.gTimeElapsed)) {
							gHorseDetailClass = 4;
							getWinCupList();
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							isPress = true;
						}
						if (! isPress)
						if ((gListStartNo > 1) && (lButtonUp == k) && PubF.isButtonUp(ButHorseCupWinLeft, lPressPos.x, lPressPos.y, "ButHorseCupWinLeft", RunV.gTimeElapsed)) {
							// The cup-win list pages by 9 and is clamped at 1. With
							// gHorseCupWinCount 20, Right moves 1 to 10 to 19 and then stops,
							// since 19 + 9 > 20. Left from 10 goes to 1.
							gListStartNo -= 9;
							if (gListStartNo < 1)
								gListStartNo = 1;
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							isPress = true;
						}
						if (! isPress)
						if ((gListStartNo + 9 <= gHorseCupWinCount) && (lButtonUp == k) && PubF.isButtonUp(ButHorseCupWinRight, lPressPos.x, lPressPos.y, "ButHorseCupWinRight", RunV.gTimeElapsed)) {
							gListStartNo += 9;
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							isPress = true;
						}
						//----------------------------------------------------------
						//changing the champion detail second screen
						if ((gHorseChamp > 0) && (gHorseDetailChamp == 0) && (! isPress))
						if ((lButtonUp == k) && PubF.isButtonUp(ButInfo2toInfo3, lPressPos.x, lPressPos.y, "ButInfo2toInfo3", RunV.gTimeElapsed)) {
							// This test sits in the non-champion branch, so it is reached only
							// while gHorseDetailChamp is 0 and the horse has a champion record.
							gHorseDetailChamp = 1;
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							lPressHold = 500;
							isPress = true;
						}
					}
				}
				//----------------------------------------------------------
				//Training Button
				if (gHorseTrainScreen == 1)
				if ((gHORCurTrain[gCurHORNo] == 0) && (gUserNoofHorse > 0)) {
					if (! isPress)
					if ((lTrainMode == 2) && (lButtonUp == k) && PubF.isButtonUp(ButTrainFood, lPressPos.x, lPressPos.y, "ButTrainFood", RunV.gTimeElapsed)) {
						// lTrainMode switches between 1 and 2. The food button is live only in
						// mode 2 and the train button only in mode 1.
						lTrainMode = 1;
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
					if (! isPress)
					if ((lTrainMode == 1) && (lButtonUp == k) && PubF.isButtonUp(ButTrainTrain, lPressPos.x, lPressPos.y, "ButTrainTrain", RunV.gTimeElapsed)) {
						lTrainMode = 2;
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
					if (! isPress)
					if ((gPaidTrainButton > 0) && (lButtonUp == k) && PubF.isButtonUp(ButPaidSpec, lPressPos.x, lPressPos.y, "ButPaidSpec", RunV.gTimeElapsed)) {
						// Copies gPaidTrainButton into gPaidTrainScreen. On later releases the
						// paid panel branch near the top takes over the input.
						gPaidTrainScreen = gPaidTrainButton;
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
					}
					if (! isPress)
					for (i = 1; i < ButTrainItem.Length; i++) {
						if ((lButtonUp == k) && PubF.isButtonUp(ButTrainItem[i], lPressPos.x, lPressPos.y, "ButTrainItem" + PubF.CStr(i), RunV.gTimeElapsed)) {
							// Mode 1 allows slots 1 to 4. Mode 2 allows slot 5 as well when
							// getSpecialTrain returns a nonzero kind j. A press on a slot that is
							// not allowed leaves the loop without setting isPress, so later tests
							// in this call still run and no sound plays.
							j = getSpecialTrain(gHORSpecialTrain[gCurHORNo]);
							if ((lTrainMode == 1) && (i > 4)) { //normal training but item is for speical training
					            break;
							} else if ((lTrainMode == 2) && (j > 0) && (i > 5)) { //train specialtraining with that kind item
					            break;
							} else if ((lTrainMode == 2) && (j == 0) && (i > 4)) { //train specialtraining without any kind item
					            break;
							}
							// Mode 1 maps slots 1 to 4 to TrainingStart kinds 4, 7, 6 and 12, all
							// with 10 except slot 3, which uses 15. Mode 2 maps them to 8, 9, 10
							// and 11, and slot 5 starts kind j, all with 10.
							if (lTrainMode == 1) {
								if (i == 1)
									TrainingStart(gCurHORNo, 4, 10);
								else if (i == 2)
									TrainingStart(gCurHORNo, 7, 10);
								else if (i == 3)
									TrainingStart(gCurHORNo, 6, 15);
								else if (i == 4)
									TrainingStart(gCurHORNo, 12, 10);
							} else {
								if (i == 1)
									TrainingStart(gCurHORNo, 8, 10);
								else if (i == 2)
									TrainingStart(gCurHORNo, 9, 10);
								else if (i == 3)
									TrainingStart(gCurHORNo, 10, 10);
								else if (i == 4)
									TrainingStart(gCurHORNo, 11, 10);
								else if ((i == 5) && (j > 0))
									TrainingStart(gCurHORNo, j, 10);
							}
							SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
							isPress = true;
							break;
						}
					}
				}
				//----------------------------------------------------------
				//Equip
				if ((gHorseEquipScreen == 1) && (gUserNoofHorse > 0))
				if (! isPress)
				for (i = 1; i < ButEquipItem.Length; i++) {
					// Needs only the equip panel open and at least one horse. The slot index from
					// 1 goes straight to BuyItem, and the loop stops at the first matching slot.
					if ((lButtonUp == k) && PubF.isButtonUp(ButEquipItem[i], lPressPos.x, lPressPos.y, "ButEquipItem" + PubF.CStr(i), RunV.gTimeElapsed)) {
						BuyItem(i);
						SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
						isPress = true;
						break;
					}
				}
				//----------------------------------------------------------
				//Change Horse Name
				if (((gHorseInfoSubScreen == 1) || (gHorseTrainScreen == 1) || (gHorseEquipScreen == 1)))
				if ((gHORCurTrain[gCurHORNo] == 0) && (gHORStatus[gCurHORNo] == 0) && (gUserNoofHorse > 0))
				if ((! isPress) && (lButtonUp == k) && PubF.isButtonUp(ButChangeName, lPressPos.x, lPressPos.y, "ButChangeName", RunV.gTimeElapsed)) {
					// Renaming needs one of the three panels open and the horse with gHORCurTrain
					// and gHORStatus both 0. InputOldName keeps the full name, and the keyboard
					// opens on the right-hand Len - 1 characters, leaving out the first one.
					InputOldName = gHORName[gCurHORNo];
					InputHorseName = PubF.Right(gHORName[gCurHORNo], PubF.Len(gHORName[gCurHORNo]) - 1);
					lKeyboard = TouchScreenKeyboard.Open(InputHorseName, TouchScreenKeyboardType.Default);
					lShowKeyboard = true;
					SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
					isPress = true;
				}
				//----------------------------------------------------------
			}
			// The hover timer is cleared only when nothing was pressed or hovered in this call.
			// While the advertisement is shown it is never cleared here.
			if (! isPress)
				lPopMenuMouseOverInterval = 0;
		}
	}
	
	/// <summary>
	/// Draws a tooltip beside a button only after the hover has lasted long enough. Each call below
	/// the threshold adds RunV.gTimeElapsed to lPopMenuMouseOverInterval and draws nothing. For
	/// example, 1400 plus 120 gives 1520 but no tag that call; the next call draws it. Once 1500 is
	/// reached, the tag is drawn on every call until MouseUp resets the counter.
	/// </summary>
	public virtual void DrawTagMouseOver (int x, int y, object lTag)
	{
		bool k = true;
		bool showTag;
		if (lPopMenuMouseOverInterval >= 1500) {
			showTag = true;
		} else {
			showTag = false;
			lPopMenuMouseOverInterval += RunV.gTimeElapsed;
		}
		if (showTag == k) {
			// Caps the top edge at 592 before the offsets are added, which holds the tag at a
			// fixed lowest position for low buttons.
			if (y > 592)
				y = 592;
			// The arrow and the board are placed left of x by their widths plus 1 and plus 25, and
			// below y by 24 and 16. Texture sizes and offsets pass through PubF.ALeft, ATop and
			// AWidth before use.
			GUI.DrawTexture(new Rect(x - PubF.ALeft(TexHI_tag_arrow.width + 1), y + PubF.ATop(24), PubF.AWidth(TexHI_tag_arrow.width), PubF.ATop(TexHI_tag_arrow.height)), TexHI_tag_arrow, ScaleMode.StretchToFill, true, 0);
			GUI.DrawTexture(new Rect(x - PubF.ALeft(TexHI_tag.width + 25), y + PubF.ATop(16), PubF.AWidth(TexHI_tag.width), PubF.ATop(TexHI_tag.height)), TexHI_tag, ScaleMode.StretchToFill, true, 0);
			// Concatenating with string.Empty turns the tag object into text, and a null tag gives
			// an empty string. The text is drawn in yellow inside the board rectangle.
			PubF.DrawText2(string.Empty + lTag, (int)(x - PubF.ALeft(TexHI_tag.width + 25)), (int)(y + PubF.ATop(16)), (int)PubF.AWidth(TexHI_tag.width), (int)PubF.ATop(TexHI_tag.height), new Vector3(PubF.ALeft(TxtF.gFont_11_12.x), PubF.ATop(TxtF.gFont_11_12.y), 0), Color.yellow, PubF.gDefaultColor, 4);
		}
	}
}
