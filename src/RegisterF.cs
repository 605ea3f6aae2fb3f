/*
 * Draws a race-registration menu with a back button and four class boxes, and turns taps on them
 * into scene loads. Each OnGUI pass draws the background, dims the boxes the current horse does
 * not qualify for, flashes pressed buttons, and then draws at most one overlay. Input is handled
 * only when no overlay is showing and the initial hold delay has run out. MouseDown starts the
 * flash timers while the button is held, and MouseUp acts on release by setting the race-class
 * globals and requesting a load. RunV.gTimeElapsed is added to in Update and cleared at the end of
 * OnGUI, and every countdown here reads it.
 */
using System;
using UnityEngine;

[Serializable]
public class RegisterF : MonoBehaviour
{
   [NonSerialized]
   public static FlurryAndroid FlurryAccess;

   public bool lButtonUp;
   public Vector2 lPressPos;
   public bool isPress;
   /// <summary>
   /// Milliseconds to wait before input is accepted. It is set to 500 in the constructor and
   /// counted down in OnGUI, so a tap carried over from the previous screen is ignored.
   /// </summary>
   public float lPressHold;
   public Rect ButBack;
   public Rect ButG3;
   public Rect ButG2;
   public Rect ButG1;
   public Rect ButInt;
   /// <summary>
   /// Highlight timers in milliseconds. MouseDown sets one to 100 while its button is held, and
   /// Draw_ButtonShrink draws the light texture until the timer falls to 0 or below.
   /// </summary>
   public float lSHKBack;
   public float lSHKG3;
   public float lSHKG2;
   public float lSHKG1;
   public float lSHKInt;
   public Texture TexRC_register_bg;
   public Texture TexRC_register_box_light;
   public Texture TexHI_bottom_button_light;
   public Texture TexRC_dark_GI;
   public Texture TexRC_dark_GII;
   public Texture TexRC_dark_GIII;
   public Texture TexRC_dark_INT;

   public RegisterF()
   {
      lPressHold = 500;
   }

   public virtual void Start()
   {
      Init();
   }

   public virtual void Init()
   {
      SoundF.Prepare_AudioChannel(1);
      Init_Button();
      LoadPrivateTexture();
      MsgBoxF.gShowLoadingBar = false;
   }

   public virtual void Init_Button()
   {
      Input.ResetInputAxes();
      Input.multiTouchEnabled = false;
      PubF.gButLastStr = string.Empty;
      PubF.gButInterval = 0;
      // The highlight textures are drawn two units up and left of these origins. For example, the
      // ButG3 box starts at 73,25 and its light at 71,23, so a moved box needs both positions
      // changed.
      ButBack = new Rect(PubF.ALeft(866), PubF.ATop(13), PubF.AWidth(90), PubF.AHeight(54));
      ButG3 = new Rect(PubF.ALeft(73), PubF.ATop(25), PubF.AWidth(300), PubF.AHeight(232));
      ButG2 = new Rect(PubF.ALeft(477), PubF.ATop(25), PubF.AWidth(300), PubF.AHeight(232));
      ButG1 = new Rect(PubF.ALeft(73), PubF.ATop(304), PubF.AWidth(300), PubF.AHeight(232));
      ButInt = new Rect(PubF.ALeft(477), PubF.ATop(304), PubF.AWidth(300), PubF.AHeight(232));
   }

   public virtual void LoadPrivateTexture()
   {
      TexRC_register_bg = (Texture) Resources.Load("RC_register_bg");
      TexRC_register_box_light = (Texture) Resources.Load("RC_register_box_light");
      TexHI_bottom_button_light = (Texture) Resources.Load("HI_bottom_button_light");
      TexRC_dark_GI = (Texture) Resources.Load("RC_dark_GI");
      TexRC_dark_GII = (Texture) Resources.Load("RC_dark_GII");
      TexRC_dark_GIII = (Texture) Resources.Load("RC_dark_GIII");
      TexRC_dark_INT = (Texture) Resources.Load("RC_dark_INT");
   }

   public virtual void Update()
   {
      // OnGUI can run several times per frame and clears this value at its end. Only the first
      // OnGUI call after each Update sees the elapsed time, so the countdowns are not subtracted
      // more than once per frame.
      RunV.gTimeElapsed = RunV.gTimeElapsed + Time.deltaTime * 1000;
   }

   public virtual void OnGUI()
   {
      bool lYes = true;
      // The screen is tinted 0.3 grey while the connect bar or the loading bar is up. The tint is
      // applied again after the overlay so later drawing matches it.
      if (DataProcF.gShowConnectBar == lYes || MsgBoxF.gShowLoadingBar == lYes) PubF.gDefaultColor = new Color(0.3f, 0.3f, 0.3f, (float) 1); else PubF.gDefaultColor = Color.white;
      GUI.color = PubF.gDefaultColor;
      Draw_Main();
      HorseInfoF.Draw_Credits();
      Draw_ButtonShrink();
      // Only one overlay is drawn, in priority order: connect bar, then loading bar, then message
      // box.
      if (DataProcF.gShowConnectBar == lYes) DataProcF.Draw_ConnectBar(); else if (MsgBoxF.gShowLoadingBar == lYes) MsgBoxF.Draw_LoadingBar(); else if (MsgBoxF.gMessageMode > 0) MsgBoxF.Draw_MsgBox();
      GUI.color = PubF.gDefaultColor;
      HorseInfoF.DisplaySystemInfo();
      if (DataProcF.gShowConnectBar == false && MsgBoxF.gShowLoadingBar == false && MsgBoxF.gMessageMode == 0)
      {
         // With 60 frames per second, about 16.7 ms is subtracted each frame, so the 500 ms hold
         // lasts roughly 30 frames.
         if (lPressHold > 0) lPressHold -= RunV.gTimeElapsed; else
         {
            GUI.color = Color.white;
            // MouseDown resets isPress to false and never sets it, so MouseUp runs on every pass
            // once the hold has expired.
            if (MouseDown() == false)
            {
               MouseUp();
            }
            GUI.color = PubF.gDefaultColor;
         }
      }
      if (RunV.gTimeElapsed > 0) RunV.gTimeElapsed = 0;
   }

   public virtual void Draw_Main()
   {
      PubF.DrawSimpleTexture(TexRC_register_bg, 0, 0);
      // The G3 box is never dimmed. The other three boxes are dimmed under the same checks that
      // MouseDown and MouseUp use to block them.
      if (CheckRegisterClass(7, 0) == false) PubF.DrawSimpleTexture(TexRC_dark_GII, 479, 26);
      if (CheckRegisterClass(8, 0) == false) PubF.DrawSimpleTexture(TexRC_dark_GI, 74, 305);
      if (CheckRegisterClass(8, 1) == false) PubF.DrawSimpleTexture(TexRC_dark_INT, 479, 305);
      HorseInfoF.Display_UserInfoBar();
   }

   public virtual void Draw_ButtonShrink()
   {
      if (lSHKBack > 0)
      {
         PubF.DrawSimpleTexture(TexHI_bottom_button_light, 863, 14);
         lSHKBack = lSHKBack - RunV.gTimeElapsed;
      }
      if (lSHKG3 > 0)
      {
         PubF.DrawSimpleTexture(TexRC_register_box_light, 71, 23);
         lSHKG3 = lSHKG3 - RunV.gTimeElapsed;
      }
      if (lSHKG2 > 0)
      {
         PubF.DrawSimpleTexture(TexRC_register_box_light, 475, 23);
         lSHKG2 = lSHKG2 - RunV.gTimeElapsed;
      }
      if (lSHKG1 > 0)
      {
         PubF.DrawSimpleTexture(TexRC_register_box_light, 71, 302);
         lSHKG1 = lSHKG1 - RunV.gTimeElapsed;
      }
      if (lSHKInt > 0)
      {
         PubF.DrawSimpleTexture(TexRC_register_box_light, 475, 302);
         lSHKInt = lSHKInt - RunV.gTimeElapsed;
      }
   }

   public virtual void MouseUp()
   {
      bool lYes = true;
      Event e = Event.current;
      lPressPos.x = e.mousePosition.x;
      lPressPos.y = e.mousePosition.y;
      lButtonUp = false;
      // On device types 1 to 4, when the button is not held, the position is moved off-screen to
      // -100,-100 so that no rectangle matches.
      if (Input.GetMouseButtonUp(0)) 
      {
         lButtonUp = true;
      }
      else 
      {
         if ((PubF.gDeviceType >= 1 && PubF.gDeviceType <= 4) && (Input.GetMouseButton(0) == false)) 
         {
            lPressPos.x = -100;
            lPressPos.y = -100;
         }
         PubF.gButUpLastStr = string.Empty;
      }
      isPress = false;
      // Each check requires isPress to still be false, so at most one button acts per release. The
      // order is Back, G3, G2, G1, Int.
      if (isPress == false && lButtonUp == lYes && PubF.isButtonUp(ButBack, lPressPos.x, lPressPos.y, "ButBack", RunV.gTimeElapsed)) 
      {
         MsgBoxF.gShowLoadingBar = true;
         MsgBoxF.gLoadingScene = "HorseInfo";
         SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
         isPress = true;
      }
      if (isPress == false && lButtonUp == lYes && PubF.isButtonUp(ButG3, lPressPos.x, lPressPos.y, "ButG3", RunV.gTimeElapsed)) 
      {
         // The boxes map to classes 6, 7 and 8, and ButInt is class 8 with gRacINT set to 1.
         RunV.gRacClass = 6;
         RunV.gRacINT = 0;
         MsgBoxF.gShowLoadingBar = true;
         MsgBoxF.gLoadingScene = "RaceList";
         SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
         isPress = true;
      }
      if (isPress == false && CheckRegisterClass(7, 0) == lYes && lButtonUp == lYes && PubF.isButtonUp(ButG2, lPressPos.x, lPressPos.y, "ButG2", RunV.gTimeElapsed)) 
      {
         RunV.gRacClass = 7;
         RunV.gRacINT = 0;
         MsgBoxF.gShowLoadingBar = true;
         MsgBoxF.gLoadingScene = "RaceList";
         SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
         isPress = true;
      }
      if (isPress == false && CheckRegisterClass(8, 0) == lYes && lButtonUp == lYes && PubF.isButtonUp(ButG1, lPressPos.x, lPressPos.y, "ButG1", RunV.gTimeElapsed)) 
      {
         RunV.gRacClass = 8;
         RunV.gRacINT = 0;
         MsgBoxF.gShowLoadingBar = true;
         MsgBoxF.gLoadingScene = "RaceList";
         SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
         isPress = true;
      }
      if (isPress == false && CheckRegisterClass(8, 1) == lYes && lButtonUp == lYes && PubF.isButtonUp(ButInt, lPressPos.x, lPressPos.y, "ButInt", RunV.gTimeElapsed)) 
      {
         RunV.gRacClass = 8;
         RunV.gRacINT = 1;
         MsgBoxF.gShowLoadingBar = true;
         MsgBoxF.gLoadingScene = "RaceList";
         SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
         isPress = true;
      }
   }

   /// <summary>
   /// The checks use the current horse's stats. Class 8 with INT needs a nonzero gHORG1 and at
   /// least 130 points. Plain class 8 needs at least 3 in gHORFirst and at least 100 points. Class
   /// 7 needs a nonzero gHORFirst. Any other class, such as 6, always passes. For example, a horse
   /// with gHORFirst 2 and 150 points passes class 7 but fails class 8.
   /// </summary>
   public virtual bool CheckRegisterClass(int lClass, int lINT)
   {
      bool Result = true;
      if (lClass == 8 && lINT == 1) 
      {
         if (HorseInfoF.gHORG1[HorseInfoF.gCurHORNo] == 0 || HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] < 130) Result = false;
      }
      else if (lClass == 8) 
      {
         if (HorseInfoF.gHORFirst[HorseInfoF.gCurHORNo] < 3 || HorseInfoF.gHORPoint[HorseInfoF.gCurHORNo] < 100) Result = false;
      }
      else if (lClass == 7) 
      {
         if (HorseInfoF.gHORFirst[HorseInfoF.gCurHORNo] == 0) Result = false;
      }
      return Result;
   }

   public virtual bool MouseDown()
   {
      bool lYes = true;
      Event e = Event.current;
      // The position defaults off-screen so that nothing matches unless the button is held. On
      // release, the button-tracking state in PubF is cleared.
      lPressPos.x = -100;
      lPressPos.y = -100;
      if (Input.GetMouseButton(0)) 
      {
         lPressPos.x = e.mousePosition.x;
         lPressPos.y = e.mousePosition.y;
      }
      else 
      {
         PubF.gButLastStr = string.Empty;
         PubF.gButInterval = 0;
      }
      isPress = false;
      if (PubF.isButtonDown(ButBack, lPressPos.x, lPressPos.y))
      {
lSHKBack = 100;
}
      if (PubF.isButtonDown(ButG3, lPressPos.x, lPressPos.y))
      {
lSHKG3 = 100;
}
      // Locked boxes are skipped here, so they never flash when pressed.
      if (CheckRegisterClass(7, 0) == lYes && PubF.isButtonDown(ButG2, lPressPos.x, lPressPos.y))
      {
lSHKG2 = 100;
}
      if (CheckRegisterClass(8, 0) == lYes && PubF.isButtonDown(ButG1, lPressPos.x, lPressPos.y))
      {
lSHKG1 = 100;
}
      if (CheckRegisterClass(8, 1) == lYes && PubF.isButtonDown(ButInt, lPressPos.x, lPressPos.y))
      {
lSHKInt = 100;
}
      return isPress;
   }

   public virtual void OnApplicationPause()
   {
   }

   public virtual void OnApplicationQuit()
   {
   }

   public virtual void Main()
   {
   }
}
