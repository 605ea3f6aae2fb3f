/*
 * Shows a message box that slides up from (0,641) to a target position, with a portrait, one or
 * two lines of text and buttons that depend on the mode. gMessageMode 1 pages through gMessage two
 * entries at a time with Next, Prev and Back, and mode 2 asks Yes or No and stores the answer in
 * gMessageResult. Start must run first to load the frame textures, and LoadPeopleTexture before
 * the first draw to load the portraits. Draw_MsgBox is then called on every GUI pass. It picks the
 * buttons through ChangeMessageButton, moves and draws the box and its highlights, and after a
 * short hold polls MouseDown and MouseUp, which read and write the same static fields.
 */
using System;
using UnityEngine;

[Serializable]
public class MsgBoxF : MonoBehaviour
{
    [NonSerialized]
    public static bool lButtonUp;
    [NonSerialized]
    public static Vector2 lPressPos;
    /// <summary>
    /// Countdown that Draw_MsgBox lowers by RunV.gTimeElapsed; no press or release is read until it
    /// reaches zero. It is set back to 500 each time a new box is first drawn.
    /// </summary>
    [NonSerialized]
    public static float lPressHold = 500;
    [NonSerialized]
    public static bool isPress;
    [NonSerialized]
    public static string gLoadingScene = string.Empty;
    [NonSerialized]
    public static bool gShowLoadingBar;
    [NonSerialized]
    public static bool gMessageBoxClose;
    [NonSerialized]
    public static int gMessageMode;
    [NonSerialized]
    public static int gMessageButton;
    [NonSerialized]
    public static int gMessageResult;
    [NonSerialized]
    public static Vector2 gMessageBoxVec = new Vector2(0, 641);
    [NonSerialized]
    public static int gMessageNo = 1;
    [NonSerialized]
    public static string[] gMessage = new string[7];
    [NonSerialized]
    public static string gMessageRefreshDate;
    [NonSerialized]
    public static int gMessagePeople = 1;
    [NonSerialized]
    public static int gMessageGirl = 2;
    [NonSerialized]
    public static int gMessageTrainer = 3;
    [NonSerialized]
    public static Rect ButNextClose;
    [NonSerialized]
    public static Rect ButPrev;
    [NonSerialized]
    public static Rect ButYes;
    [NonSerialized]
    public static Rect ButNo;
    [NonSerialized]
    public static Texture2D TexLB_loading;
    [NonSerialized]
    public static Texture2D TexMB_box;
    [NonSerialized]
    public static Texture2D TexMB_Back_box;
    [NonSerialized]
    public static Texture2D TexMB_Next_box;
    [NonSerialized]
    public static Texture2D TexMB_Prev_box;
    [NonSerialized]
    public static Texture2D TexMB_Back_Next_Prev_box_light;
    [NonSerialized]
    public static Texture2D TexMB_YesNo_box;
    [NonSerialized]
    public static Texture2D TexMB_YesNo_No_light;
    [NonSerialized]
    public static Texture2D TexMB_YesNo_Yes_light;
    [NonSerialized]
    public static Texture2D TexMB_GirlPic;
    [NonSerialized]
    public static Texture2D TexMB_TrainerPic;
    [NonSerialized]
    public static float lSHKClose;
    [NonSerialized]
    public static float lSHKPrev;
    [NonSerialized]
    public static float lSHKNext;
    [NonSerialized]
    public static float lSHKYes;
    [NonSerialized]
    public static float lSHKNo;
    [NonSerialized]
    public static bool gFirstLoadPic = true;

    public static void Start()
    {
        TexLB_loading = (Texture2D)Resources.Load("LB_loading");
        TexMB_box = (Texture2D)Resources.Load("MB_box");
        TexMB_Back_box = (Texture2D)Resources.Load("MB_Back_box");
        TexMB_Back_Next_Prev_box_light = (Texture2D)Resources.Load("MB_Back_Next_Prev_box_light");
        TexMB_Next_box = (Texture2D)Resources.Load("MB_Next_box");
        TexMB_Prev_box = (Texture2D)Resources.Load("MB_Prev_box");
        TexMB_YesNo_box = (Texture2D)Resources.Load("MB_YesNo_box");
        TexMB_YesNo_No_light = (Texture2D)Resources.Load("MB_YesNo_No_light");
        TexMB_YesNo_Yes_light = (Texture2D)Resources.Load("MB_YesNo_Yes_light");
        // Same rectangles Draw_MsgBox builds for the default target y of 380.
        ButNextClose = new Rect(PubF.ALeft(689), PubF.ATop(488), PubF.AWidth(125), PubF.AHeight(53));
        ButPrev = new Rect(PubF.ALeft(564), PubF.ATop(488), PubF.AWidth(125), PubF.AHeight(53));
        ButYes = new Rect(PubF.ALeft(530), PubF.ATop(488), PubF.AWidth(140), PubF.AHeight(53));
        ButNo = new Rect(PubF.ALeft(674), PubF.ATop(488), PubF.AWidth(140), PubF.AHeight(53));
        gShowLoadingBar = false;
    }

    public static void Draw_LoadingBar()
    {
        GUI.color = Color.white;
        // Centres the texture in a 960x540 area; a texture 400 by 100 lands at (280,220).
        PubF.DrawSimpleTexture(TexLB_loading, (960 - TexLB_loading.width) / 2, (540 - TexLB_loading.height) / 2);
        GUI.color = PubF.gDefaultColor;
        // Loads the scene named in gLoadingScene on the same pass that draws the loading picture.
        Application.LoadLevel(gLoadingScene);
    }

    public static void LoadPeopleTexture()
    {
        // An index outside 1 to 6 (or 1 to 5 for trainers) falls back to the default, so 9 loads
        // the picture for girl 2.
        if (gMessageGirl < 1 || gMessageGirl > 6) gMessageGirl = 2;
        TexMB_GirlPic = (Texture2D)Resources.Load("MB_Girl" + PubF.CStr(gMessageGirl));
        if (gMessageTrainer < 1 || gMessageTrainer > 5) gMessageTrainer = 3;
        TexMB_TrainerPic = (Texture2D)Resources.Load("MB_Trainer" + PubF.CStr(gMessageTrainer));
    }

    public static void Draw_MsgBox()
    {
        // Default target, where the box rests with its top at y 380.
        Draw_MsgBox(new Vector2(0, 380));
    }

    public static void Draw_MsgBox(Vector2 lMsgBoxUpPos)
    {
        if (gFirstLoadPic == true)
        {
            gFirstLoadPic = false;
            lPressHold = 500;
            gMessageBoxClose = false;
            gMessageResult = 0;
        }
        // For the default target the buttons sit at 488, which is 108 below the top. Any other
        // target uses a fixed top of 568.
        if (lMsgBoxUpPos.y == 380)
        {
            ButNextClose = new Rect(PubF.ALeft(689), PubF.ATop(488), PubF.AWidth(125), PubF.AHeight(53));
            ButPrev = new Rect(PubF.ALeft(564), PubF.ATop(488), PubF.AWidth(125), PubF.AHeight(53));
            ButYes = new Rect(PubF.ALeft(530), PubF.ATop(488), PubF.AWidth(140), PubF.AHeight(53));
            ButNo = new Rect(PubF.ALeft(674), PubF.ATop(488), PubF.AWidth(140), PubF.AHeight(53));
        }
        else
        {
            ButNextClose = new Rect(PubF.ALeft(689), PubF.ATop(568), PubF.AWidth(125), PubF.AHeight(53));
            ButPrev = new Rect(PubF.ALeft(564), PubF.ATop(568), PubF.AWidth(125), PubF.AHeight(53));
            ButYes = new Rect(PubF.ALeft(530), PubF.ATop(568), PubF.AWidth(140), PubF.AHeight(53));
            ButNo = new Rect(PubF.ALeft(674), PubF.ATop(568), PubF.AWidth(140), PubF.AHeight(53));
        }
        ChangeMessageButton();
        // While open, the box moves from the hidden spot toward the target at speed 200 per
        // elapsed time. After a close request it moves back.
        if (!gMessageBoxClose)
            gMessageBoxVec = PubF.VectorMove(new Vector2(0, 641), lMsgBoxUpPos, gMessageBoxVec, 200, RunV.gTimeElapsed);
        else
        {
            gMessageBoxVec = PubF.VectorMove(lMsgBoxUpPos, new Vector2(0, 641), gMessageBoxVec, 200, RunV.gTimeElapsed);
            // Once the box is fully hidden, the state is reset for the next message.
            // gMessageResult is left as set, so the caller can still read the Yes/No answer; it is
            // only cleared on the next box's first draw.
            if (gMessageBoxVec == new Vector2(0, 641))
            {
                gMessageBoxClose = false;
                gMessageMode = 0;
                gMessageNo = 1;
                for (int i = 1; i < gMessage.Length; i++) gMessage[i] = string.Empty;
                gFirstLoadPic = true;
            }
        }
        PubF.DrawSimpleTexture(TexMB_box, (int)gMessageBoxVec.x, (int)gMessageBoxVec.y);
        // The portrait is drawn 44 units above the box top, scaled to its height with its width
        // kept in proportion.
        if (gMessagePeople == 2)
            GUI.DrawTexture(new Rect(PubF.ALeft(gMessageBoxVec.x), PubF.ATop(gMessageBoxVec.y - 44), TexMB_TrainerPic.width * PubF.AHeight(TexMB_TrainerPic.height) / TexMB_TrainerPic.height, PubF.AHeight(TexMB_TrainerPic.height)), TexMB_TrainerPic, ScaleMode.StretchToFill, true, 0);
        else
            GUI.DrawTexture(new Rect(PubF.ALeft(gMessageBoxVec.x), PubF.ATop(gMessageBoxVec.y - 44), TexMB_GirlPic.width * PubF.AHeight(TexMB_GirlPic.height) / TexMB_GirlPic.height, PubF.AHeight(TexMB_GirlPic.height)), TexMB_GirlPic, ScaleMode.StretchToFill, true, 0);
        // A single line gets one taller block at y+38. Two lines are split into blocks at y+30 and
        // y+65.
        if (gMessage[gMessageNo + 1] == string.Empty || gMessage[gMessageNo + 1] == null)
            PubF.DrawTextWrap(gMessage[gMessageNo], (int)(gMessageBoxVec.x + 240), (int)(gMessageBoxVec.y + 38), 560, 120, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 0);
        else
        {
            PubF.DrawTextWrap(gMessage[gMessageNo], (int)(gMessageBoxVec.x + 240), (int)(gMessageBoxVec.y + 30), 560, 100, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 0);
            PubF.DrawTextWrap(gMessage[gMessageNo + 1], (int)(gMessageBoxVec.x + 240), (int)(gMessageBoxVec.y + 65), 560, 100, TxtF.gFont_14_14, Color.white, PubF.gDefaultColor, 0);
        }
        // Code 1 shows Next, 2 Next and Prev, 3 Prev and Back, 4 Back only, and 5 the Yes/No pair.
        // Next and Back share the x+688 spot.
        if (gMessageButton == 1 || gMessageButton == 2)
            PubF.DrawSimpleTexture(TexMB_Next_box, (int)(gMessageBoxVec.x + 688), (int)(gMessageBoxVec.y + 107));
        if (gMessageButton == 2 || gMessageButton == 3)
            PubF.DrawSimpleTexture(TexMB_Prev_box, (int)(gMessageBoxVec.x + 563), (int)(gMessageBoxVec.y + 107));
        if (gMessageButton == 3 || gMessageButton == 4)
            PubF.DrawSimpleTexture(TexMB_Back_box, (int)(gMessageBoxVec.x + 688), (int)(gMessageBoxVec.y + 107));
        if (gMessageButton == 5)
            PubF.DrawSimpleTexture(TexMB_YesNo_box, (int)(gMessageBoxVec.x + 527), (int)(gMessageBoxVec.y + 107));
        Draw_ButtonShrink();
        // MouseDown always returns false, so once the hold runs out MouseUp runs after it on every
        // pass.
        if (lPressHold > 0) lPressHold -= RunV.gTimeElapsed;
        else if (!MouseDown()) MouseUp();
    }

    public static void ChangeMessageButton()
    {
        // Mode 1 on page 1 shows Back if gMessage[3] is empty, else Next. On page 5 the index
        // check sees 5+2 equal the array length 7 and picks Prev+Back without reading past the
        // end. On page 3, Prev+Back shows when gMessage[5] is empty and Next+Prev otherwise. Mode
        // 2 always shows Yes/No, and mode 0 shows nothing.
        if (gMessageMode == 0)
            gMessageButton = 0;
        else if (gMessageMode == 1)
            if (gMessageNo == 1)
                if (gMessage[gMessageNo + 2] == string.Empty || gMessage[gMessageNo + 2] == null)
                    gMessageButton = 4;
                else
                    gMessageButton = 1;
            else if (gMessageNo + 2 == gMessage.Length)
                gMessageButton = 3;
            else if (gMessage[gMessageNo + 2] == string.Empty || gMessage[gMessageNo + 2] == null)
                gMessageButton = 3;
            else
                gMessageButton = 2;
        else if (gMessageMode == 2)
            gMessageButton = 5;
    }

    public static void MouseUp()
    {
        Event lEvent = Event.current;
        lPressPos.x = lEvent.mousePosition.x;
        lPressPos.y = lEvent.mousePosition.y;
        lButtonUp = false;
        // Counts as a click only in the frame the left button is released.
        if (Input.GetMouseButtonUp(0)) lButtonUp = true;
        else
        {
            // For device types 1 to 4 with nothing held, the position is moved off-screen so a
            // stale touch point can't hit a button.
            if (PubF.gDeviceType >= 1 && PubF.gDeviceType <= 4 && !Input.GetMouseButton(0))
            {
                lPressPos.x = -100;
                lPressPos.y = -100;
            }
            PubF.gButUpLastStr = string.Empty;
        }
        // isPress lets at most one button act per pass.
        isPress = false;
        if (gMessageMode == 1)
        {
            if (!isPress && lButtonUp == true && PubF.isButtonUp(ButNextClose, lPressPos.x, lPressPos.y, "ButNextClose", RunV.gTimeElapsed))
            {
                // The right-hand button advances a page when Next is shown. Otherwise it is Back
                // and starts the slide out.
                if (gMessageButton == 1 || gMessageButton == 2)
                    gMessageNo += 2;
                else
                    gMessageBoxClose = true;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            // Prev is only live when it is drawn, for codes 2 and 3.
            if (!isPress)
                if (gMessageButton == 2 || gMessageButton == 3)
                    if (lButtonUp == true && PubF.isButtonUp(ButPrev, lPressPos.x, lPressPos.y, "ButPrev", RunV.gTimeElapsed))
                    {
                        gMessageNo -= 2;
                        SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                        isPress = true;
                    }
        }
        else if (gMessageMode == 2)
        {
            // Yes stores 1 and No stores 2, and both close the box.
            if (!isPress && lButtonUp == true && PubF.isButtonUp(ButYes, lPressPos.x, lPressPos.y, "ButYes", RunV.gTimeElapsed))
            {
                gMessageResult = 1;
                gMessageBoxClose = true;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
            if (!isPress && lButtonUp == true && PubF.isButtonUp(ButNo, lPressPos.x, lPressPos.y, "ButNo", RunV.gTimeElapsed))
            {
                gMessageResult = 2;
                gMessageBoxClose = true;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
                isPress = true;
            }
        }
    }

    public static bool MouseDown()
    {
        Event lEvent = Event.current;
        // The off-screen default means nothing is hit unless the left button is held this frame.
        lPressPos.x = -100;
        lPressPos.y = -100;
        if (Input.GetMouseButton(0))
        {
            lPressPos.x = lEvent.mousePosition.x;
            lPressPos.y = lEvent.mousePosition.y;
        }
        else
        {
            // Releasing the button clears PubF's held-button tracking.
            PubF.gButLastStr = string.Empty;
            PubF.gButInterval = 0;
        }
        isPress = false;
        if (gMessageMode == 1)
        {
            // The Close and Next timers draw the same lit frame at the same spot, so the choice
            // only picks which counter runs.
            if (PubF.isButtonDown(ButNextClose, lPressPos.x, lPressPos.y))
                if (gMessageButton == 2 || gMessageButton == 3)
                    lSHKClose = 100;
                else
                    lSHKNext = 100;
            if (gMessageButton == 2 || gMessageButton == 3)
                if (PubF.isButtonDown(ButPrev, lPressPos.x, lPressPos.y))
                    lSHKPrev = 100;
        }
        else if (gMessageMode == 2)
        {
            if (PubF.isButtonDown(ButYes, lPressPos.x, lPressPos.y))
                lSHKYes = 100;
            if (PubF.isButtonDown(ButNo, lPressPos.x, lPressPos.y))
                lSHKNo = 100;
        }
        // Always false, since nothing in this method sets isPress true.
        return isPress;
    }

    public static void Draw_ButtonShrink()
    {
        // Each timer draws its lit frame over the button while it is positive, then counts down by
        // the frame's elapsed time.
        if (lSHKClose > 0)
        {
            PubF.DrawSimpleTexture(TexMB_Back_Next_Prev_box_light, (int)(gMessageBoxVec.x + 688), (int)(gMessageBoxVec.y + 107));
            lSHKClose -= RunV.gTimeElapsed;
        }
        if (lSHKPrev > 0)
        {
            PubF.DrawSimpleTexture(TexMB_Back_Next_Prev_box_light, (int)(gMessageBoxVec.x + 563), (int)(gMessageBoxVec.y + 107));
            lSHKPrev -= RunV.gTimeElapsed;
        }
        if (lSHKNext > 0)
        {
            PubF.DrawSimpleTexture(TexMB_Back_Next_Prev_box_light, (int)(gMessageBoxVec.x + 688), (int)(gMessageBoxVec.y + 107));
            lSHKNext -= RunV.gTimeElapsed;
        }
        if (lSHKYes > 0)
        {
            PubF.DrawSimpleTexture(TexMB_YesNo_Yes_light, (int)(gMessageBoxVec.x + 527), (int)(gMessageBoxVec.y + 107));
            lSHKYes -= RunV.gTimeElapsed;
        }
        if (lSHKNo > 0)
        {
            PubF.DrawSimpleTexture(TexMB_YesNo_No_light, (int)(gMessageBoxVec.x + 669), (int)(gMessageBoxVec.y + 107));
            lSHKNo -= RunV.gTimeElapsed;
        }
    }
}
