/*
 * Draws the horse screen panels each frame with Unity's immediate-mode GUI and handles renaming a
 * horse through an on-screen keyboard. The panels are a header showing the current horse index, a
 * horse list that slides down, a training panel and an equipment panel. All of them read shared
 * per-horse arrays indexed by gCurHORNo, which the header treats as running from 1 to
 * gUserNoofHorse. Slide animations advance by RunV.gTimeElapsed on every call. While lShowKeyboard
 * is set, Draw_Training and Draw_Equip hand the name row to InputHorseProcess and pass their
 * current x offset, so the edited name moves with the panel. A confirmed valid name runs a fixed
 * chain of saves; a cancelled or invalid name restores InputOldName, and both outcomes clear
 * lShowKeyboard.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public partial class HorseInfoF : MonoBehaviour
{
	//*
	//*
	//* Input Horse Name Process
	//*
	//*
			
		public virtual void InputHorseProcess(int lLeft)
		{
			// Reference value for the check below, so the test passes exactly when CheckHorseName
			// returns true.
			bool lXL = true;

			
			// Confirmation path, taken once the keyboard reports it is done; the else branch
			// covers cancelling and live typing.
			if (lKeyboard.done)
			{
				// Validates the raw typed text, without the language prefix that is added when the
				// name is stored.
				if (CheckHorseName(InputHorseName) == lXL)
				{
					
					// These two calls run before the name and status are written; the saves below
					// then run in a fixed order, with DataSave last.
					getUserCredits();

					getHorseFromCheckStr(gCurHORNo);

					// The stored name is the language value as a string followed by the typed
					// text. For example, gLang 2 and input "Abc" give "2Abc".
					gHORName[gCurHORNo] = PubF.CStr(PubF.gLang) + InputHorseName;
					// Status 1 stops Draw_Training and Draw_Equip from drawing the rename button,
					// which they show only for status 0, and it also switches which name offset is
					// used.
					gHORStatus[gCurHORNo] = 1;
					
					SaveHorseInfo(gCurHORNo);
					
					SaveUserInfo();
					
					// ReEncodeData sits between the user save and the security and system saves;
					// keep this order when adding steps.
					ReEncodeData();
					
					SaveSecurityInfo();
					
					SaveSystemInfo();
					
					DataSave();
				}
				else
				{
					// Queues the name-length message through MsgBoxF's shared fields, with the
					// text placed in slot 1 of gMessage.
					MsgBoxF.gMessageMode = 1;
					MsgBoxF.gMessagePeople = 1;
					MsgBoxF.gMessage[1] = TxtF.MSG_NameLength;
					
					// A rejected name brings back the name the horse had before editing started.
					gHORName[gCurHORNo] = InputOldName;
				};

				// Clearing the flag makes the callers draw the stored name on the next frame
				// instead of calling back into this method.
				lShowKeyboard = false;
				
				
			}
			else
			{
				// A keyboard that closes without reporting done is treated as a cancel and reverts
				// the name.
				if (lKeyboard.active == false)
				{
					gHORName[gCurHORNo] = InputOldName;
					
					lShowKeyboard = false;
				}
				else
				{
					if (lKeyboard != null)
					{
						// Live preview: the text typed so far is redrawn every frame with the same
						// language prefix it will get when stored.
						InputHorseName = lKeyboard.text;
						
						// A horse with status 0 is drawn 2 pixels further right with alignment 3
						// instead of 4, matching the callers' non-keyboard branch.
						if (gHORStatus[gCurHORNo] == 0)
							PubF.DrawName(PubF.CStr(PubF.gLang) + InputHorseName,lLeft + 2, 14, 298, 36, 3, Color.yellow, PubF.gDefaultColor, 3);
						else
							PubF.DrawName(PubF.CStr(PubF.gLang) + InputHorseName, lLeft, 14, 298, 36, 3, Color.yellow, PubF.gDefaultColor, 4);
					}
				}
			}
			
		}

		/// <summary>
		/// Returns false only when the text is longer than the limit for the current language: 20
		/// for gLang 1 and 3, 4 for gLang 2 and 4. Any other gLang value accepts any length, and an
		/// empty name (length 0) passes.
		/// </summary>
		public virtual bool CheckHorseName(object lName)
		{
			bool lXL = true;
			
			//* Check Horse Name For Max Characters Supported
			if (PubF.gLang == 1)
			{
				if (PubF.Len(PubF.CStr(lName)) > 20)
					lXL = false;
			}
			else if (PubF.gLang == 2)
			{
				if (PubF.Len(PubF.CStr(lName)) > 4)
					lXL = false;
			}
			else if (PubF.gLang == 3)
			{
				if (PubF.Len(PubF.CStr(lName)) > 20)
					lXL = false;
			}
			else if (PubF.gLang == 4)
			{
				if (PubF.Len(PubF.CStr(lName)) > 4)
					lXL = false;
			}
			
			return lXL;
		}
			
		
	//*
	//*
	//* Horse List
	//*
	//*
		
		public virtual void Draw_HorseList()
		{
			bool lXL = true;
			
			int i;
			i = default(int);
			float lPercentage;
			lPercentage = default(float);
			
			// The header box is always drawn; the index text and arrows below appear only when the
			// user has at least one horse.
			PubF.DrawSimpleTexture(TexHL_horse_box,(int)(0 + 373),(int)(0));
			
			// Draws the header as "current / total", for example "3 / 7".
			if (gUserNoofHorse > 0)
			{
				PubF.DrawText(PubF.CStr(gCurHORNo), 500, 2, 29, 26, TxtF.gFont_1_1_2, new Color(0.2f, 0.2f, 0.6f, 1), PubF.gDefaultColor, 4);
				PubF.DrawText("/",534, 2, 16, 26, TxtF.gFont_1_1_2, new Color(0.2f, 0.2f, 0.6f, 1), PubF.gDefaultColor, 4);
				PubF.DrawText(PubF.CStr(gUserNoofHorse), 553, 2, 29, 26, TxtF.gFont_1_1_2, new Color(0.2f, 0.2f, 0.6f, 1), PubF.gDefaultColor, 4);
				
				// The left arrow is hidden on the first horse and the right arrow on the last, so
				// the header cannot point outside 1..gUserNoofHorse.
				if (gCurHORNo > 1)
					PubF.DrawSimpleTexture(TexHL_left_btn,(int)(0 + 390),(int)(4));
				
				if (gCurHORNo < gUserNoofHorse)
					PubF.DrawSimpleTexture(TexHL_right_btn,(int)(0 + 604),(int)(4));
			};
			
			/*
			* Horse List Show/hide
			*/
			if (gHorseListClose == lXL)
			{
				// Closing slides the board up by height × elapsed / 100 per frame, truncated to
				// int. For example, a 400-pixel board with an elapsed value of 20 moves up 80.
				gHorseListTop = (int)(gHorseListTop - TexHL_board.height * RunV.gTimeElapsed / 100);
				// Clamps the board just fully above its group and sets gHorseListScreen to 0,
				// which stops the board from being drawn in the block below.
				if (gHorseListTop < TexHL_board.height * -1)
				{
					gHorseListTop = TexHL_board.height * -1;
					gHorseListScreen = 0;
				};
			}
			else
			{
				// While opening, a positive top snaps back to 0. A negative top moves down at the
				// closing rate, so one frame may overshoot past 0, and the next frame snaps it
				// back.
				if (gHorseListTop > 0)
				{
					gHorseListTop = 0;
				}
				else if (gHorseListTop < 0)
				{
					gHorseListTop = (int)(gHorseListTop + TexHL_board.height * RunV.gTimeElapsed / 100);
				};
				
			};
			
			/*
			* Horse List Current No
			*/
			if (gHorseListScreen == 0)
			{
				// A list screen of 0 means the list is hidden, so only the closed-state arrow is
				// drawn.
				PubF.DrawSimpleTexture(TexHL_horse_box_arrow,(int)(0 + 534),(int)(29));
			}
			else
			{
				PubF.DrawSimpleTexture(TexHL_horse_box_arrow2,(int)(0 + 534),(int)(29));
				
				// The group clips the board to its rectangle at (353, 29), so the part above the
				// group is hidden while gHorseListTop is negative; coordinates inside the group
				// are relative to it.
				GUI.BeginGroup(PubF.ARect(0 + 353, 29, TexHL_board.width, TexHL_board.height));
				
				PubF.DrawSimpleTexture(TexHL_board,(int)(0),(int)(gHorseListTop));
				
				GUI.EndGroup();
				
				// Rows and page buttons appear only once the board is fully open.
				if (gHorseListTop >= 0)
				{
					// Shows one page of 10 rows, from gHorseListStartNo to gHorseListStartNo + 9.
					// Row y is 59 + 40 × (i − start); for example, start 11 and i 13 give y 139.
					for(i = gHorseListStartNo; i <= gHorseListStartNo + 9 ; ++ i)
					{
						// Indices past the last horse leave their rows empty, but the highlight
						// check below still runs for them.
						if (i <= gUserNoofHorse)
						{
							PubF.DrawText(PubF.CStr(i), 0 + 373, 59 + (i - gHorseListStartNo) * 40, 28, 34, TxtF.gFont_09_1_2, Color.white, PubF.gDefaultColor, 4);
							PubF.DrawName(gHORName[i],0 + 403, 58 + (i - gHorseListStartNo) * 40, 215, 34, 2, Color.yellow, PubF.gDefaultColor, 4);
							PubF.DrawText(PubF.CStr(gHORPoint[i]), 0 + 618, 59 + (i - gHorseListStartNo) * 40, 41, 34, TxtF.gFont_09_1_2, Color.white, PubF.gDefaultColor, 4);
							
							// Progress is DateBetweenToSecond(now, finish time) divided by the
							// horse's total training seconds. For example, 300 and 1200 give 0.25,
							// which is used as the fraction of the dark overlay to draw.
							if (gHORCurTrain[i] > 0 && gHORTrainSecond[i] > 0)
								lPercentage = PubF.DateBetweenToSecond(System.DateTime.Now,PubF.StrToDate(gHORTrainFinishTime[i])) * 1.0f / gHORTrainSecond[i];
					        
					        int lCurTrain;
					        lCurTrain = gHORCurTrain[i];
					        // Each training code maps to an icon plus a dark copy drawn partially
					        // by the progress fraction, offset 3 pixels right and 2 pixels down.
					        // Codes 4, 6, 5, 18, 13, 2, 3 and 1 use food icons 1–8; codes 7–12 use
					        // train icons 1–6; any other code draws no icon.
					        if (lCurTrain == 4) {PubF.DrawSimpleTexture(TexTR_icon_food1,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_food1_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 6) {PubF.DrawSimpleTexture(TexTR_icon_food2,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_food2_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 5) {PubF.DrawSimpleTexture(TexTR_icon_food3,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_food3_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 18){PubF.DrawSimpleTexture(TexTR_icon_food4,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_food4_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 13){PubF.DrawSimpleTexture(TexTR_icon_food5,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_food5_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 2) {PubF.DrawSimpleTexture(TexTR_icon_food6,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_food6_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 3) {PubF.DrawSimpleTexture(TexTR_icon_food7,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_food7_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 1) {PubF.DrawSimpleTexture(TexTR_icon_food8,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_food8_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 7){PubF.DrawSimpleTexture(TexTR_icon_train1,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_train1_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 8){PubF.DrawSimpleTexture(TexTR_icon_train2,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_train2_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 9){PubF.DrawSimpleTexture(TexTR_icon_train3,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_train3_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 10){PubF.DrawSimpleTexture(TexTR_icon_train4,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_train4_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 11){PubF.DrawSimpleTexture(TexTR_icon_train5,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_train5_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
					        else if (lCurTrain == 12){PubF.DrawSimpleTexture(TexTR_icon_train6,(int)(0 + 662),(int)(59 + (i - gHorseListStartNo) * 40 + 1));PubF.DrawSimpleTexturePartial(TexTR_icon_train6_dark,(int)(0 + 665),(int)(61 + (i - gHorseListStartNo) * 40 + 1),lPercentage,1);}
						}
						
						// Highlights the row of the currently selected horse.
						if (i == gCurHORNo)
							PubF.DrawSimpleTexture(TexHL_board_light,(int)(0 + 372),(int)(59 + (i - gHorseListStartNo) * 40));
						
					};
					
					// The page-forward button appears only when horses exist beyond this page's
					// last index.
					if (gUserNoofHorse > gHorseListStartNo + 9)
						PubF.DrawSimpleTexture(TexHL_R_btn,(int)(0 + 623),(int)(460));
					
					// The page-back, select-up and select-down buttons depend on gCurHORNo rather
					// than gHorseListStartNo.
					if (gCurHORNo > 10)
						PubF.DrawSimpleTexture(TexHL_L_btn,(int)(0 + 370),(int)(460));
					
					if (gCurHORNo > 1)
						PubF.DrawSimpleTexture(TexHL_select_UP_btn,(int)(0 + 462),(int)(460));
					
					if (gCurHORNo < gUserNoofHorse)
						PubF.DrawSimpleTexture(TexHL_select_DOWN_btn,(int)(0 + 540),(int)(460));
				};
				
			};
			
		}

	//*
	//*
	//* Training
	//*
	//*
		
		public virtual void Draw_Training()
		{
			bool lXL = true;
			int lInt_1 = default(int);
			
			// The training panel is drawn only for a horse with no training in progress.
			if (gHORCurTrain[gCurHORNo] == 0)
			{
				if (gHorseTrainClose == lXL)
				{
					// Slides toward x −344 while closing and back to 0 while opening. The screen
					// is switched off only when the vector equals the end point exactly, so
					// VectorMove has to land precisely on its target.
					gHorseTrainVec = PubF.VectorMove(new Vector2(0, 0), new Vector2(-344, 0), gHorseTrainVec, 200, RunV.gTimeElapsed);
					
					if (gHorseTrainVec == new Vector2(-344, 0))
						gHorseTrainScreen = 0;
				}
				else
				{
					gHorseTrainVec = PubF.VectorMove(new Vector2(-344, 0), new Vector2(0, 0), gHorseTrainVec, 200, RunV.gTimeElapsed);
				};
				
				// Mode 1 and all other mode values use different background art and option sets.
				if (lTrainMode == 1)
				{
					//* P1 user Select training
					PubF.DrawSimpleTexture(TexTR_train_bg_P1,(int)(gHorseTrainVec.x),(int)(gHorseTrainVec.y));
				}
				else
				{
					//* P2 user click
					PubF.DrawSimpleTexture(TexTR_train_bg_P2,(int)(gHorseTrainVec.x),(int)(gHorseTrainVec.y));
				};
				
				// While renaming, InputHorseProcess draws the name row in place of the static
				// name.
				if (lShowKeyboard == lXL)
				{
					InputHorseProcess((int)gHorseTrainVec.x);
				}
				else
				{
					if (gHORStatus[gCurHORNo] == 0)
						PubF.DrawName(gHORName[gCurHORNo],(int)(gHorseTrainVec.x + 2), 14, 298, 36, 4, Color.yellow, PubF.gDefaultColor, 3);
					else
						PubF.DrawName(gHORName[gCurHORNo],(int)(gHorseTrainVec.x), 14, 298, 36, 4, Color.yellow, PubF.gDefaultColor, 4);
				};
				
				// The rename button is offered only to horses that are idle and not yet named
				// (status 0).
				if (gHORCurTrain[gCurHORNo] == 0)
					if (gHORStatus[gCurHORNo] == 0)
						PubF.DrawSimpleTexture(TexHI_button_name,(int)(gHorseTrainVec.x + 259),(int)(gHorseTrainVec.y + 13));
				
				// In mode 1, the normal-training tab is white and the special tab gray; mode 2
				// reverses this.
				if (lTrainMode == 1)	//* P1 User Select training
				{
	
					PubF.DrawText(TxtF.BTN_NormalTrain,(int)(gHorseTrainVec.x + 10), 60, 135, 48, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 4);
					PubF.DrawText(TxtF.BTN_SpecialTrain,(int)(gHorseTrainVec.x + 157), 60, 135, 48, TxtF.gFont_11_11_J, Color.gray, PubF.gDefaultColor, 4);
					
					PubF.DrawText(TxtF.BTN_Carrot,(int)(gHorseTrainVec.x + 127), 143, 117, 36, TxtF.gFont_08_08_J, Color.white, PubF.gDefaultColor, 4);
					PubF.DrawText(TxtF.BTN_TrainRun1,(int)(gHorseTrainVec.x + 127), 217, 117, 36, TxtF.gFont_08_08, Color.white, PubF.gDefaultColor, 4);
					PubF.DrawText(TxtF.BTN_EatGrass,(int)(gHorseTrainVec.x + 127), 289, 117, 36, TxtF.gFont_08_08, Color.white, PubF.gDefaultColor, 4);
					PubF.DrawTextWrap(TxtF.BTN_GateRun,(int)(gHorseTrainVec.x + 127), 363, 117, 36, TxtF.gFont_08_08_J, Color.white, PubF.gDefaultColor, 4);
					
					// gTRHCredit is indexed by training code, the same numbering as gHORCurTrain
					// in Draw_HorseList. Here, codes 4, 7, 6 and 12 match the four options in this
					// order.
					PubF.DrawText(PubF.CStr(TrainF.gTRHCredit[4]),(int)(gHorseTrainVec.x + 247), 144, 32, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
					PubF.DrawText(PubF.CStr(TrainF.gTRHCredit[7]),(int)(gHorseTrainVec.x + 247), 218, 32, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
					PubF.DrawText(PubF.CStr(TrainF.gTRHCredit[6]),(int)(gHorseTrainVec.x + 247), 290, 32, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
					PubF.DrawText(PubF.CStr(TrainF.gTRHCredit[12]),(int)(gHorseTrainVec.x + 247), 364, 32, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
					
					// Two trainer message lines are wrapped into stacked 250×50 boxes.
					PubF.DrawTextWrap(gTrainerMsg[0],(int)(gHorseTrainVec.x + 30), 445, 250, 50, TxtF.gFont_09_09, Color.black, PubF.gDefaultColor, 3);
					PubF.DrawTextWrap(gTrainerMsg[1],(int)(gHorseTrainVec.x + 30), 490, 250, 50, TxtF.gFont_09_09, Color.black, PubF.gDefaultColor, 3);
				}
				else	//* P2 User click training
				{
					PubF.DrawText(TxtF.BTN_NormalTrain,(int)(gHorseTrainVec.x + 10), 60, 135, 48, TxtF.gFont_11_11_J, Color.gray, PubF.gDefaultColor, 4);
					PubF.DrawText(TxtF.BTN_SpecialTrain,(int)(gHorseTrainVec.x + 157), 60, 135, 48, TxtF.gFont_11_11_J, Color.white, PubF.gDefaultColor, 4);
					
					PubF.DrawTextWrap(TxtF.BTN_TrainRun2,(int)(gHorseTrainVec.x + 127), 138, 117, 46, TxtF.gFont_08_08_J, Color.white, PubF.gDefaultColor, 4);
					PubF.DrawTextWrap(TxtF.BTN_TrainRun3,(int)(gHorseTrainVec.x + 127), 212, 117, 46, TxtF.gFont_08_08_J, Color.white, PubF.gDefaultColor, 4);
					PubF.DrawText(TxtF.BTN_FrontRun,(int)(gHorseTrainVec.x + 127), 289, 117, 36, TxtF.gFont_08_08, Color.white, PubF.gDefaultColor, 4);
					PubF.DrawText(TxtF.BTN_BackRun,(int)(gHorseTrainVec.x + 127), 363, 117, 36, TxtF.gFont_08_08, Color.white, PubF.gDefaultColor, 4);
					
					// Mode 2 shows the costs for codes 8, 9, 10 and 11.
					PubF.DrawText(PubF.CStr(TrainF.gTRHCredit[8]),(int)(gHorseTrainVec.x + 247), 144, 32, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
					PubF.DrawText(PubF.CStr(TrainF.gTRHCredit[9]),(int)(gHorseTrainVec.x + 247), 218, 32, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
					PubF.DrawText(PubF.CStr(TrainF.gTRHCredit[10]),(int)(gHorseTrainVec.x + 247), 290, 32, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
					PubF.DrawText(PubF.CStr(TrainF.gTRHCredit[11]),(int)(gHorseTrainVec.x + 247), 364, 32, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
					
					// A positive code from getSpecialTrain adds a sixth option at y 419. Its icon
					// follows the same code-to-food mapping as the list, for example code 5 →
					// food3.
					lInt_1 = getSpecialTrain(gHORSpecialTrain[gCurHORNo]);
					if (lInt_1 > 0)
					{
						int lSpecTrain;
						lSpecTrain = lInt_1;
						if (lSpecTrain == 5) 
						{
							PubF.DrawSimpleTexture(TexTR_train_food3,(int)(gHorseTrainVec.x + 7), 419);
							PubF.DrawText(TxtF.BTN_BigCarrot,(int)(gHorseTrainVec.x + 127), 437, 117, 36, TxtF.gFont_08_08_J, Color.white, PubF.gDefaultColor, 4);
						}
						else if (lSpecTrain == 18) 
						{
							PubF.DrawSimpleTexture(TexTR_train_food4,(int)(gHorseTrainVec.x + 7), 419);
							PubF.DrawText(TxtF.BTN_VTM,(int)(gHorseTrainVec.x + 127), 437, 117, 36, TxtF.gFont_08_08_J, Color.white, PubF.gDefaultColor, 4);
						}
						else if (lSpecTrain == 13) 
						{
							PubF.DrawSimpleTexture(TexTR_train_food5,(int)(gHorseTrainVec.x + 7), 419);
							PubF.DrawText(TxtF.BTN_Wheat,(int)(gHorseTrainVec.x + 127), 437, 117, 36, TxtF.gFont_08_08, Color.white, PubF.gDefaultColor, 4);
						}
						else if (lSpecTrain == 2) 
						{
							PubF.DrawSimpleTexture(TexTR_train_food6,(int)(gHorseTrainVec.x + 7), 419);
							PubF.DrawText(TxtF.BTN_Beer,(int)(gHorseTrainVec.x + 127), 437, 117, 36, TxtF.gFont_08_08_J, Color.white, PubF.gDefaultColor, 4);
						}
						else if (lSpecTrain == 3) 
						{
							PubF.DrawSimpleTexture(TexTR_train_food7,(int)(gHorseTrainVec.x + 7), 419);
							PubF.DrawText(TxtF.BTN_Mints,(int)(gHorseTrainVec.x + 127), 437, 117, 36, TxtF.gFont_08_08_J, Color.white, PubF.gDefaultColor, 4);
						}
						else if (lSpecTrain == 1) 
						{
							PubF.DrawSimpleTexture(TexTR_train_food8,(int)(gHorseTrainVec.x + 7), 419);
							PubF.DrawText(TxtF.BTN_Ginseng,(int)(gHorseTrainVec.x + 127), 437, 117, 36, TxtF.gFont_08_08, Color.white, PubF.gDefaultColor, 4);
						}
						
						
						// The cost is looked up directly by the special code, which relies on
						// gTRHCredit sharing the training-code numbering.
						PubF.DrawText(PubF.CStr(TrainF.gTRHCredit[lInt_1]),(int)(gHorseTrainVec.x + 247), 438, 32, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
					}
				};
				
				// lInt_1 is set only in the mode 2 branch, so the number tag can appear only in
				// that mode and only when a special training exists.
				if (lInt_1 > 0)
				{
					PubF.DrawSimpleTexture(TexHI_number_tag[1],(int)(gHorseTrainVec.x + 150), 54);
				};
				
				// The value of gPaidTrainButton picks the caption: 1, 2 or 3. The shine effect
				// plays only while gPaidTrainScreen is 0.
				if (gPaidTrainButton > 0)
				{
					PubF.DrawSimpleTexture(TexHI_btn_SpecTrain,(int)(gHorseTrainVec.x + 309), 511);
					
					if (gPaidTrainScreen == 0)
						PubF.DrawTextureShrink(TexHI_btn_SpecTrain_shine, RunV.gTimeElapsed, (int)(gHorseTrainVec.x + 309), 511, 1, 1);
					
					if (gPaidTrainButton == 1)
						PubF.DrawText(TxtF.TXT_FastTrain,(int)(gHorseTrainVec.x + 325), 522, 193, 40, TxtF.gFont_08_08_J, Color.yellow, PubF.gDefaultColor, 4);
					else if (gPaidTrainButton == 2)
						PubF.DrawText(TxtF.TXT_ExtendLife,(int)(gHorseTrainVec.x + 325), 522, 193, 40, TxtF.gFont_08_08_J, Color.yellow, PubF.gDefaultColor, 4);
					else if (gPaidTrainButton == 3)
						PubF.DrawText(TxtF.TXT_BlueFire,(int)(gHorseTrainVec.x + 325), 522, 193, 40, TxtF.gFont_08_08_J, Color.yellow, PubF.gDefaultColor, 4);
					
				}
				
				
				
			}
		}
		

	//*
	//*
	//* Equipment
	//*
	//*

		public virtual void Draw_Equip()
		{
			// Uses the same slide rule, gating and name row as Draw_Training, with its own vector
			// and screen flag.
			bool lXL = true;
			
			if (gHORCurTrain[gCurHORNo] == 0)
			{
				if (gHorseEquipClose == lXL)
				{
					gHorseEquipVec = PubF.VectorMove(new Vector2(0, 0), new Vector2(-344, 0), gHorseEquipVec, 200, RunV.gTimeElapsed);
					
					if (gHorseEquipVec == new Vector2(-344, 0))
						gHorseEquipScreen = 0;
				}
				else
				{
					gHorseEquipVec = PubF.VectorMove(new Vector2(-344, 0), new Vector2(0, 0), gHorseEquipVec, 200, RunV.gTimeElapsed);
				};
				
				// Unlike the training panel, a single background is used regardless of mode.
				PubF.DrawSimpleTexture(TexEQ_item_bg,(int)(gHorseEquipVec.x),(int)(gHorseEquipVec.y));
				
				if (lShowKeyboard == lXL)
				{
					InputHorseProcess((int)gHorseEquipVec.x);
				}
				else
				{
					if (gHORStatus[gCurHORNo] == 0)
						PubF.DrawName(gHORName[gCurHORNo],(int)(gHorseEquipVec.x + 2), 14, 298, 36, 4, Color.yellow, PubF.gDefaultColor, 3);
					else
						PubF.DrawName(gHORName[gCurHORNo],(int)(gHorseEquipVec.x), 14, 298, 36, 4, Color.yellow, PubF.gDefaultColor, 4);
				};
				
				if (gHORCurTrain[gCurHORNo] == 0)
					if (gHORStatus[gCurHORNo] == 0)
						PubF.DrawSimpleTexture(TexHI_button_name,(int)(gHorseEquipVec.x + 259),(int)(gHorseEquipVec.y + 13));
				
				//* Item -  A / B / C / D
				PubF.DrawText("Lv " + PubF.CStr(gHORHA[gCurHORNo]) + "/" + PubF.CStr(gHORItemALevel[gCurHORNo]),(int)(gHorseEquipVec.x + 186), 97, 94, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				// Each item row reads "Lv current/max" from the horse's H* and Item*Level arrays;
				// for example, values 3 and 5 give "Lv 3/5". The rows for items A to D sit about
				// 118 pixels apart, and each cost comes from getItemCredits(1..4).
				PubF.DrawText("Lv " + PubF.CStr(gHORHB[gCurHORNo]) + "/" + PubF.CStr(gHORItemBLevel[gCurHORNo]),(int)(gHorseEquipVec.x + 186), 215, 94, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				PubF.DrawText("Lv " + PubF.CStr(gHORHC[gCurHORNo]) + "/" + PubF.CStr(gHORItemCLevel[gCurHORNo]),(int)(gHorseEquipVec.x + 186), 334, 94, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				PubF.DrawText("Lv " + PubF.CStr(gHORHD[gCurHORNo]) + "/" + PubF.CStr(gHORItemDLevel[gCurHORNo]),(int)(gHorseEquipVec.x + 186), 454, 94, 36, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
				
				
				//* Item - A - Credits
				PubF.DrawText(getItemCredits(1),(int)(gHorseEquipVec.x + 186), 134, 94, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				
				//* Item - B - Credits
				PubF.DrawText(getItemCredits(2),(int)(gHorseEquipVec.x + 186), 252, 94, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				
				//* Item - C - Credits
				PubF.DrawText(getItemCredits(3),(int)(gHorseEquipVec.x + 186), 371, 94, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				
				//* Item - D - Credits
				PubF.DrawText(getItemCredits(4),(int)(gHorseEquipVec.x + 186), 491, 94, 36, TxtF.gFont_1_1_2, Color.yellow, PubF.gDefaultColor, 4);
				
			}
			
		}


}
