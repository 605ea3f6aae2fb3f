/*
 * Sets up scene objects and shared game helpers for HorseInfoF. The Prepare_ methods find named
 * scene objects and switch their shaders to unlit ones when PubF.gDisplayLevel is 0. They then
 * make groups of look-alike objects reuse one source object's materials through
 * SharedMaterialSameName. PostToFacebook is a state machine that advances one step per call,
 * driven by gPostStatus and New_ResultLogger.gFBLoginStatus: it shows a prompt, builds a record
 * message, logs in to post it, and may then grant 20 credits. The remaining statics check event
 * windows, save preferences, open the store link, draw fixed bars, and choose the starting flag
 * and language.
 */
using UnityEngine;
using System;

public partial class HorseInfoF : MonoBehaviour
{
		public virtual void Prepare_Building ()
		{
				GameObject lGameObject = null;
				
				// At display level 0 these objects get the cheaper unlit shader. At other levels
				// they keep the shader assigned in the scene.
				if (PubF.gDisplayLevel == 0) {
						GameObject.Find ("PlayGround_HK_SaiTin_Building/TV07").renderer.material.shader = Shader.Find ("Unlit/Texture");
						GameObject.Find ("PlayGround_HK_SaiTin_OutsideGround/OutSideGround02").renderer.materials [0].shader = Shader.Find ("Unlit/Texture");
						GameObject.Find ("PlayGround_HK_SaiTin_OutsideGround/OutSideGround02").renderer.materials [1].shader = Shader.Find ("Unlit/Texture");
						GameObject.Find ("PlayGround_HK_SaiTin_OutsideGround/OutSideGround03").renderer.materials [0].shader = Shader.Find ("Unlit/Texture");
						GameObject.Find ("PlayGround_HK_SaiTin_OutsideGround/OutSideGround03").renderer.materials [1].shader = Shader.Find ("Unlit/Texture");
				}
				lGameObject = GameObject.Find ("PlayGround_HK_SaiTin_OutsideGround/OutSideGround09");
				// The source is renamed before sharing, and its shader is changed first, so every
				// target built from it picks up the already-changed material.
				lGameObject.name = "OutSideGround09_Source";
				if (PubF.gDisplayLevel == 0)
						lGameObject.renderer.material.shader = Shader.Find ("Unlit/Texture");
				SharedMaterialSameName (lGameObject, "OutSideGround10", null);
				lGameObject = null;
				lGameObject = GameObject.Find ("PlayGround_HK_SaiTin_Building/no_point200MS");
				lGameObject.name = "no_point200MS_Source";
				if (PubF.gDisplayLevel == 0)
						lGameObject.renderer.material.shader = Shader.Find ("Unlit/Texture");
				SharedMaterialSameName (lGameObject, "no_point400MS", null);
				SharedMaterialSameName (lGameObject, "Range_Grass200", null);
				SharedMaterialSameName (lGameObject, "Range_Grass400", null);
				lGameObject = null;
		}
		
		public virtual void Prepare_Track ()
		{
				GameObject lGameObject = null;
				int i = 0;
				
				lGameObject = GameObject.Find ("PlayGround_HK_SaiTin_Track/Lugger_WinPoint_Grass");
				lGameObject.name = "Lugger_WinPoint_Grass_Source";
				if (PubF.gDisplayLevel == 0)
						lGameObject.renderer.material.shader = Shader.Find ("Unlit/Transparent");
				SharedMaterialSameName (lGameObject, "Lugger_WinPoint_Sand", null);
				SharedMaterialSameName (lGameObject, "Lugger_W_S01", null);
				SharedMaterialSameName (lGameObject, "Lugger_W_Sand_01", null);
				lGameObject = null;
				lGameObject = GameObject.Find ("PlayGround_HK_SaiTin_Track/Track_Grass11");
				lGameObject.name = "Track_Grass11_Source";
				if (PubF.gDisplayLevel == 0) {
						lGameObject.renderer.materials [0].shader = Shader.Find ("Unlit/Texture");
						lGameObject.renderer.materials [1].shader = Shader.Find ("Unlit/Texture");
				}
				// Right("0" + i, 2) pads to two digits, so i=12 gives "012", which becomes "12",
				// and a one-digit i=9 gives "09".
				for (i = 12; i <= 20; i++)
						SharedMaterialSameName (lGameObject, "Track_Grass" + PubF.Right ("0" + PubF.CStr (i), 2), null);
		
				lGameObject = null;
				lGameObject = GameObject.Find ("PlayGround_HK_SaiTin_Track/Track_Land08");
				lGameObject.name = "Track_Land08_Source";
				if (PubF.gDisplayLevel == 0) {
						lGameObject.renderer.materials [0].shader = Shader.Find ("Unlit/Texture");
						lGameObject.renderer.materials [1].shader = Shader.Find ("Unlit/Texture");
				}
				// Find only matches names not yet renamed. Track_Grass11 became the grass source
				// above and Track_Grass12 to 14 got _SM suffixes in the loop above, so this pass
				// can only pick up the other names in 09..14.
				for (i = 9; i <= 14; i++)
						SharedMaterialSameName (lGameObject, "Track_Grass" + PubF.Right ("0" + PubF.CStr (i), 2), null);
		
				lGameObject = null;
		}
		
		public virtual void Prepare_RestBG ()
		{
				GameObject lGameObject = null;
				int i = 0;
				
				if (PubF.gDisplayLevel == 0) {
						GameObject.Find ("Rest_BG/Barrier03").renderer.material.shader = Shader.Find ("Unlit/Texture");
						GameObject.Find ("Rest_BG/farmhouse").renderer.material.shader = Shader.Find ("Unlit/Texture");
						GameObject.Find ("Rest_BG/Plane01").renderer.material.shader = Shader.Find ("Unlit/Texture");
						// At display level 0 the object named "Particle System" is removed
						// outright rather than given a new shader.
						Destroy (GameObject.Find ("Particle System"));
				}
				lGameObject = GameObject.Find ("Rest_BG/Fences");
				lGameObject.name = "Fences_Source";
				if (PubF.gDisplayLevel == 0)
						lGameObject.renderer.material.shader = Shader.Find ("Unlit/Transparent");
				SharedMaterialSameName (lGameObject, "Fences01", null);
				lGameObject = null;
				lGameObject = GameObject.Find ("Rest_BG/HVBGTreeA_28");
				lGameObject.name = "HVBGTreeA_28_Source";
				if (PubF.gDisplayLevel == 0)
						lGameObject.renderer.material.shader = Shader.Find ("Unlit/Transparent");
				// Indexes 55, 60 and 73 are skipped, so objects with those suffixes keep their own
				// materials. Index 28 is the source itself, already renamed, so Find no longer
				// matches it.
				for (i = 28; i <= 74; i++) {
						if ((i != 55) && (i != 60) && (i != 73))
								SharedMaterialSameName (lGameObject, "HVBGTreeA_" + PubF.Right ("0" + PubF.CStr (i), 2), null);
				}
				lGameObject = null;
		}
		
		public virtual void Prepare_Stable ()
		{
				GameObject lGameObject = null;
				
				if (PubF.gDisplayLevel == 0) {
						GameObject.Find ("StablesBuilding001/HorseEatsetWood").renderer.material.shader = Shader.Find ("Unlit/Texture");
						GameObject.Find ("StablesGround").renderer.material.shader = Shader.Find ("Unlit/Texture");
				}
				lGameObject = GameObject.Find ("StablesBuilding001/Barrier03");
				lGameObject.name = "Barrier03_Source";
				if (PubF.gDisplayLevel == 0)
						lGameObject.renderer.material.shader = Shader.Find ("Unlit/Texture");
				SharedMaterialSameName (lGameObject, "Box116", null);
				lGameObject = null;
				// No shader change is made for the door source at any display level; the targets
				// only share its materials as they are.
				lGameObject = GameObject.Find ("StablesBuilding001/Door01");
				lGameObject.name = "Door01_Source";
				SharedMaterialSameName (lGameObject, "Door02", null);
				SharedMaterialSameName (lGameObject, "Door03", null);
				SharedMaterialSameName (lGameObject, "Door04", null);
				SharedMaterialSameName (lGameObject, "HorseEatsetWoodLine1", null);
				SharedMaterialSameName (lGameObject, "HorseEatsetWoodLine02", null);
				SharedMaterialSameName (lGameObject, "Object41", null);
				lGameObject = null;
				lGameObject = GameObject.Find ("StablesBuilding001/RoomBuilding01");
				lGameObject.name = "RoomBuilding01_Source";
				if (PubF.gDisplayLevel == 0)
						lGameObject.renderer.materials [0].shader = Shader.Find ("Unlit/Texture");
				SharedMaterialSameName (lGameObject, "RoomBuilding02", null);
		
				lGameObject = null;
		}
		
		public virtual void Prepare_TrainingHorse ()
		{
				// Sizes every per-runner array the same: 2 slots at display level 0 and 4
				// otherwise. Code indexing these arrays must stay within that count.
				if (PubF.gDisplayLevel == 0) {
						
						TexHorse = new Texture2D[2];
						TexJockey = new Texture2D[2];
						TexHorseClothNo = new Texture2D[2];
						lRunHorse = new GameObject[2];
						lRunHorseRenderer = new GameObject[2];
						lRunJockey = new GameObject[2];
						lRunJockeyRenderer1 = new GameObject[2];
						lRunShadow = new GameObject[2];
				} else {
						TexHorse = new Texture2D[4];
						TexJockey = new Texture2D[4];
						TexHorseClothNo = new Texture2D[4];
						lRunHorse = new GameObject[4];
						lRunHorseRenderer = new GameObject[4];
						lRunJockey = new GameObject[4];
						lRunJockeyRenderer1 = new GameObject[4];
						lRunShadow = new GameObject[4];
				}
		}
		
		public virtual void SharedMaterialSameName (GameObject lSourceObj, string lName, GameObject lTargetObj)
		{
				GameObject lGameObject = null;
				int lCno = 0;
				
				// With a name, every scene object still carrying that exact name gets the source
				// materials. With an empty name, only lTargetObj does.
				if (lName != string.Empty) {
						lGameObject = null;
						lCno = 1;
						// GameObject.Find returns the first object with the name. Renaming each
						// match to lName_SM1, lName_SM2 and so on is what lets the next Find reach
						// a different object and lets the loop end once none are left; without the
						// rename it would find the same object forever.
						while (true) {
								lGameObject = GameObject.Find (lName);
								if (lGameObject == null) {
										break;
								}
								lGameObject.name = lName + "_SM" + lCno.ToString ();
								// Reading renderer.materials gives the source's own material
								// instances, so all targets share those instances. Later changes
								// to the source's materials therefore also show on the targets.
								lGameObject.renderer.sharedMaterials = lSourceObj.renderer.materials;
								lCno++;
						}
						lGameObject = null;
				} else {
						// In the single-target form the suffix is just "_SM" with no counter.
						lTargetObj.name = lTargetObj.name + "_SM";
						lTargetObj.renderer.sharedMaterials = lSourceObj.renderer.materials;
				}
		}
		
		public static void PostToFacebook (int lPostType, int lHORNo)
		{
				bool lTemp = true;
				
				
				// A login status of -1 resets the whole flow: the credit flag and post status are
				// cleared, the user is logged out, and an error message is queued in MsgBoxF.
				if (New_ResultLogger.gFBLoginStatus == -1) {
						New_ResultLogger.gFBLoginStatus = 0;
						gPostFBProcessGet20Credits = false;
						gPostStatus = 0;
						FBF.FacebookLogout ();
			
						MsgBoxF.gMessageMode = 1;
						MsgBoxF.gMessagePeople = 1;
						MsgBoxF.gMessage [1] = TxtF.MSG_PostFacebookError;
				} else if (gPostStatus == 1)
						gPostStatus = 2;
				else if (gPostStatus == 2) {
						// lTemp is always true, so this tests gPostFBProcessGet20Credits itself.
						// When it is set, the flow moves straight to building the post. Otherwise
						// a prompt chosen by lPostType is shown and gPostFacebook is raised.
						if (gPostFBProcessGet20Credits == lTemp)
								gPostStatus = 3;
						else {
								MsgBoxF.gMessageMode = 2;
								MsgBoxF.gMessagePeople = 1;
								if (lPostType == 1)
										MsgBoxF.gMessage [1] = TxtF.MSG_PostFacebook;
								else if (lPostType == 2)
										MsgBoxF.gMessage [1] = TxtF.MSG_PostUserFacebook;
								else if (lPostType == 3)
										MsgBoxF.gMessage [1] = TxtF.MSG_PostCupWinFacebook;
					
								gPostFacebook = true;
						}
				} else if (gPostStatus == 3) {
						// Link, link name and image come from LangF and are set for every post
						// type. Only the message text varies.
						FBF.gFBPostMsg = string.Empty;
						FBF.gFBPostLink = LangF.gFBiconDirectLink;
						FBF.gFBPostLinkName = LangF.gFBDspName;
						FBF.gFBPostLinkToImage = LangF.gFBiconLink;
			
						if (lPostType == 1) {
								string lStr = string.Empty;
								// Each count is added only when above zero, with ", " between
								// parts. For example INT 0, GI 2, GII 0, GIII 1 gives "GI (2),
								// GIII (1)", and all zeros give an empty record.
								if (gHORINT [lHORNo] > 0)
										lStr = lStr + "INT (" + PubF.CStr (gHORINT [lHORNo]) + ")";
								if (gHORG1 [lHORNo] > 0) {
										if (lStr != string.Empty)
												lStr = lStr + ", ";
										lStr = lStr + "GI (" + PubF.CStr (gHORG1 [lHORNo]) + ")";
								}
								if (gHORG2 [lHORNo] > 0) {
										if (lStr != string.Empty)
												lStr = lStr + ", ";
										lStr = lStr + "GII (" + PubF.CStr (gHORG2 [lHORNo]) + ")";
								}
								if (gHORG3 [lHORNo] > 0) {
										if (lStr != string.Empty)
												lStr = lStr + ", ";
										lStr = lStr + "GIII (" + PubF.CStr (gHORG3 [lHORNo]) + ")";
								}
				
								FBF.gFBPostMsg = string.Empty;
								// Right(name, Len - 1) drops the first character of the stored
								// horse name before posting it.
								FBF.gFBPostMsg = FBF.gFBPostMsg + TxtF.TXT_HorseName + " : " + PubF.Right (gHORName [lHORNo], PubF.Len (gHORName [lHORNo]) - 1) + "\n";
								FBF.gFBPostMsg = FBF.gFBPostMsg + TxtF.TXT_HorseRecord + " : " + lStr + " \n";
						} else if (lPostType == 2) {
								// lZStr holds the trainer record and lJZStr the jockey record.
								// Both are built with the same skip-zero pattern as the horse
								// record.
								string lZStr = string.Empty;
								string lJZStr = string.Empty;						
								
								if (gUserINT > 0)
										lZStr = lZStr + "INT (" + PubF.CStr (gUserINT) + ")";
								if (gUserG1 > 0) {
										if (lZStr != string.Empty)
												lZStr = lZStr + ", ";
										lZStr = lZStr + "GI (" + PubF.CStr (gUserG1) + ")";
								}
								if (gUserG2 > 0) {
										if (lZStr != string.Empty)
												lZStr = lZStr + ", ";
										lZStr = lZStr + "GII (" + PubF.CStr (gUserG2) + ")";
								}
								if (gUserG3 > 0) {
										if (lZStr != string.Empty)
												lZStr = lZStr + ", ";
										lZStr = lZStr + "GIII (" + PubF.CStr (gUserG3) + ")";
								}
								
								if (gUserJINT > 0)
										lJZStr = lJZStr + "INT (" + PubF.CStr (gUserJINT) + ")";
								if (gUserJG1 > 0) {
										if (lJZStr != string.Empty)
												lJZStr = lJZStr + ", ";
										lJZStr = lJZStr + "GI (" + PubF.CStr (gUserJG1) + ")";
								}
								if (gUserJG2 > 0) {
										if (lJZStr != string.Empty)
												lJZStr = lJZStr + ", ";
										lJZStr = lJZStr + "GII (" + PubF.CStr (gUserJG2) + ")";
								}
								if (gUserJG3 > 0) {
										if (lJZStr != string.Empty)
												lJZStr = lJZStr + ", ";
										lJZStr = lJZStr + "GIII (" + PubF.CStr (gUserJG3) + ")";
								}
								
								FBF.gFBPostMsg = string.Empty;
								FBF.gFBPostMsg = FBF.gFBPostMsg + TxtF.TXT_UserName + " : " + PubF.Right (gUserName, PubF.Len (gUserName) - 1) + "\n";
								FBF.gFBPostMsg = FBF.gFBPostMsg + TxtF.TXT_TrainerRecord + " : " + lZStr + " \n";
					
								// The jockey line is added only when LangF.gOpenJockey is true.
								if (LangF.gOpenJockey == lTemp) {
										FBF.gFBPostMsg = FBF.gFBPostMsg + TxtF.TXT_JockeyRecord + " : " + lJZStr + " \n";
								}
						} else if (lPostType == 3) {
								int LN1 = 0;
								int LN2 = 0;
								int LN3 = 0;
								int LN4 = 0;
								int LN5 = 0;
								int LN6 = 0;
								int LN7 = 0;
								int LN8 = 0;
								int LN9 = 0;
								int LN10 = 0;
								int LN11 = 0;
								int LN12 = 0;
								int LN13 = 0;
								string lZStr = string.Empty;
								string lJZStr = string.Empty;
				
								// Races are scanned from index 1. Column 7 equal to "1" puts a
								// race in the INT group; otherwise column 6 values "8", "7" and
								// "6" put it in GI, G2 and G3. LN2, LN5, LN8 and LN11 count races
								// per group. The other counters count the races in that group
								// whose user or jockey race time is above zero.
								for (LN1 = 1; LN1 < gUserRaceTime.Length; LN1++) {
										if (object.Equals (ComHorseF.getRaceListValue (LN1, 7), "1")) {
												LN2++;
												if (gUserRaceTime [LN1] > 0)
														LN3++;
												if (gUserJRaceTime [LN1] > 0)
														LN4++;
										} else if (object.Equals (ComHorseF.getRaceListValue (LN1, 6), "8")) {
												LN5++;
												if (gUserRaceTime [LN1] > 0)
														LN6++;
												if (gUserJRaceTime [LN1] > 0)
														LN7++;
										} else if (object.Equals (ComHorseF.getRaceListValue (LN1, 6), "7")) {
												LN8++;
												if (gUserRaceTime [LN1] > 0)
														LN9++;
												if (gUserJRaceTime [LN1] > 0)
														LN10++;
										} else if (object.Equals (ComHorseF.getRaceListValue (LN1, 6), "6")) {
												LN11++;
												if (gUserRaceTime [LN1] > 0)
														LN12++;
												if (gUserJRaceTime [LN1] > 0)
														LN13++;
										}
								}
				
								// Each part reads as count-with-time/total, e.g. "INT (2/5)".
								// Unlike the earlier branches, zero parts are kept here, and the
								// labels are G2 and G3 rather than GII and GIII.
								lZStr = lZStr + "INT (" + PubF.CStr (LN3) + "/" + PubF.CStr (LN2) + ")";
								lZStr = lZStr + ", GI (" + PubF.CStr (LN6) + "/" + PubF.CStr (LN5) + ")";
								lZStr = lZStr + ", G2 (" + PubF.CStr (LN9) + "/" + PubF.CStr (LN8) + ")";
								lZStr = lZStr + ", G3 (" + PubF.CStr (LN12) + "/" + PubF.CStr (LN11) + ")";
								
								lJZStr = lJZStr + "INT (" + PubF.CStr (LN4) + "/" + PubF.CStr (LN2) + ")";
								lJZStr = lJZStr + ", GI (" + PubF.CStr (LN7) + "/" + PubF.CStr (LN5) + ")";
								lJZStr = lJZStr + ", G2 (" + PubF.CStr (LN10) + "/" + PubF.CStr (LN8) + ")";
								lJZStr = lJZStr + ", G3 (" + PubF.CStr (LN13) + "/" + PubF.CStr (LN11) + ")";
				
								FBF.gFBPostMsg = string.Empty;
								FBF.gFBPostMsg = FBF.gFBPostMsg + TxtF.TXT_UserName + " : " + PubF.Right (gUserName, PubF.Len (gUserName) - 1) + "\n";
								FBF.gFBPostMsg = FBF.gFBPostMsg + TxtF.TXT_TrainerRecord + " : " + lZStr + " \n";
				
								if (LangF.gOpenJockey == lTemp)
										FBF.gFBPostMsg = FBF.gFBPostMsg + TxtF.TXT_JockeyRecord + " : " + lJZStr + " \n";
						}
			
						// The post is sent as part of this login call. State 4 then waits for the
						// login status to return to 0.
						FBF.FacebookLogin (2, true, true);
			
						gPostStatus = 4;
				} else if ((gPostStatus == 4) && (New_ResultLogger.gFBLoginStatus == 0)) {
						gPostStatus = 0;
						if ((lPostType == 1) && (gPostFBProcessGet20Credits == lTemp)) {
								getUserCredits ();
								AddCredit (20);
								SaveUserInfo ();
								ReEncodeData ();
								SaveSecurityInfo ();
								SaveSystemInfo ();
								DataSave ();
						}
						gPostFBProcessGet20Credits = false;
				}
		}
		
		public static bool CheckEvent (int lEvent)
		{
				int LN1 = 0;
				bool lZZ = false;
				
				lZZ = false;
				// Only the first slot from index 1 with a non-empty start date and a matching
				// event id is checked, because the loop breaks there whether or not the window is
				// active. True is returned only when now falls inside that slot's start and end.
				for (LN1 = 1; LN1 < gEventActualStartDate.Length; LN1++) {
						if ((gEventStartDate [LN1] != string.Empty) && (gEventEvent [LN1] == lEvent)) {
								if (gEventActualStartDate [LN1] <= DateTime.Now && gEventActualEndDate [LN1] >= DateTime.Now)
										lZZ = true;
								break;
						}
				}
				
				return lZZ;
		}
		
		public static void DataSave ()
		{
				bool lTemp = true;
		
				// Picks the storage backend: PreviewLabs NewPlayerPrefs when gNewSave is true,
				// Unity PlayerPrefs otherwise.
				if (PubF.gNewSave == lTemp)
						PreviewLabs.NewPlayerPrefs.Flush ();
				else
						PlayerPrefs.Save ();
		}
		
		public static void LinkToStore ()
		{
				// Opens the configured store link and then quits the application right away.
				Application.OpenURL (LangF.gAndroidDownloadLink);
				Application.Quit ();
		}
		
		
		public static void DrawLogoBar ()
		{
				// Draws at fixed coordinates (0, 571). The position does not depend on the screen
				// size.
				PubF.DrawSimpleTexture (TexPU_logo_bar, 0, 571);
		}
		
		public static void DrawButtonBar ()
		{
				// DrawButtonBar and DrawButtonBar2 draw at the same spot (856, 0) and differ only
				// in texture.
				PubF.DrawSimpleTexture (TexPU_list_bar, 856, 0);
		}
		
		public static void DrawButtonBar2 ()
		{
				PubF.DrawSimpleTexture (TexPU_list_bar2, 856, 0);
		}
		
		public virtual void InitFlag ()
		{
				// Runs once: lInitFlag blocks later calls. Slot 0 of lFlagName is left unset and
				// slots 1 to 24 are filled.
				if (lInitFlag == false) {
						lInitFlag = true;
						
						// The leading digit of each name matches what getLocationLang returns for
						// that slot in the default version, e.g. slot 11 gives 3 and slot 5 gives
						// 4.
						lFlagName [1] = "2香港";
						lFlagName [2] = "1Argentina";
						lFlagName [3] = "1Australia";
						lFlagName [4] = "1Brazil";
						lFlagName [5] = "4中国";
						lFlagName [6] = "1Hungary";
						lFlagName [7] = "1India";
						lFlagName [8] = "1Ireland";
						lFlagName [9] = "1Israel";
						lFlagName [10] = "1Italy";
						lFlagName [11] = "3日本";
						lFlagName [12] = "1Malaysia";
						lFlagName [13] = "1Portugal";
						lFlagName [14] = "1Romania";
						lFlagName [15] = "1Russia";
						lFlagName [16] = "1Saudi Arabia";
						lFlagName [17] = "1Singapore";
						lFlagName [18] = "1South Korea";
						lFlagName [19] = "1Spain";
						lFlagName [20] = "1Thailand";
						lFlagName [21] = "1Turkey";
						lFlagName [22] = "1United Kingdom";
						lFlagName [23] = "1United States";
						lFlagName [24] = "1Uruguay";
						
						// Maps the device language to a one-based flag slot. Any language not
						// listed falls back to slot 23.
						if (Application.systemLanguage == SystemLanguage.Chinese)
								lStartFlagNo = 1;
						else if (Application.systemLanguage == SystemLanguage.Hugarian)
								lStartFlagNo = 6;
						else if (Application.systemLanguage == SystemLanguage.Icelandic)
								lStartFlagNo = 8;
						else if (Application.systemLanguage == SystemLanguage.Italian)
								lStartFlagNo = 10;
						else if (Application.systemLanguage == SystemLanguage.Japanese)
								lStartFlagNo = 11;
						else if (Application.systemLanguage == SystemLanguage.Portuguese)
								lStartFlagNo = 13;
						else if (Application.systemLanguage == SystemLanguage.Romanian)
								lStartFlagNo = 14;
						else if (Application.systemLanguage == SystemLanguage.Russian)
								lStartFlagNo = 15;
						else if (Application.systemLanguage == SystemLanguage.Arabic)
								lStartFlagNo = 16;
						else if (Application.systemLanguage == SystemLanguage.Korean)
								lStartFlagNo = 18;
						else if (Application.systemLanguage == SystemLanguage.Spanish)
								lStartFlagNo = 19;
						else if (Application.systemLanguage == SystemLanguage.Thai)
								lStartFlagNo = 20;
						else if (Application.systemLanguage == SystemLanguage.Turkish)
								lStartFlagNo = 21;
						else
								lStartFlagNo = 23;
						// lStartFlagNo is kept zero-based, while getLocationLang takes the
						// one-based slot, hence the +1. Japanese, for example, picks slot 11,
						// stores 10, and getLocationLang(11) returns language 3.
						lStartFlagNo--;
						PubF.gLang = getLocationLang (lStartFlagNo + 1);
						ChangeLang ();
						
				}
		}
		
		public static int getLocationLang (int lLOCID)
		{
				bool lTemp = true;
				int lZZ = 0;
				
				// In the default version the language comes from the location id: 1 and 25 to 29
				// give 2, 11 gives 3, 5 gives 4, and anything else gives 1.
				if (LangF.gDefaultVersion == lTemp) {
						switch (lLOCID) {
						case 1:
						case 25:
						case 26:
						case 27:
						case 28:
						case 29:
								lZZ = 2;
								break;
						case 11:
								lZZ = 3;
								break;                      
						case 5:
								lZZ = 4; //Chinese
								break;
						default:
								lZZ = 1;
								break;
						}
				} else {
						// Outside the default version lLOCID is ignored. As a side effect
						// gUserLOCID is overwritten with the special location id, and the fixed
						// default language is returned.
						gUserLOCID = LangF.gSpecialLOCID;
						lZZ = LangF.gDefaultLang;
				}
				
				return lZZ;
		}
}
