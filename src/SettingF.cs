/*
 * A Unity settings screen built on immediate-mode GUI that shows the sound on/off, SD/HD display
 * and quit options, plus the current language and region flag. Start runs Init once: it prepares
 * the buttons, loads textures and hides the loading bar. Update adds frame time into the shared
 * RunV.gTimeElapsed counter. OnGUI draws the screen, then any overlay, then handles input, and
 * finally resets that counter. Input runs in two passes: MouseDown starts a short highlight timer
 * on pressed buttons, and MouseUp applies the action of at most one released button.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SettingF : MonoBehaviour
{
    /// <summary>
    /// Set true only in a MouseUp pass where Input.GetMouseButtonUp(0) reports that the left button
    /// was released.
    /// </summary>
    public bool lButtonUp;

    /// <summary>
    /// Pointer position tested against the button rects; (-100, -100) places it off-screen so that
    /// no button matches.
    /// </summary>
    public Vector2 lPressPos;

    /// <summary>
    /// Guard in MouseUp's chain of button checks: once one handler sets it, the later checks are
    /// skipped, so only one action runs per pass.
    /// </summary>
    public bool isPress;

    /// <summary>
    /// Milliseconds that OnGUI waits before it handles any input, counted down by
    /// RunV.gTimeElapsed.
    /// </summary>
    public float lPressHold;

    /// <summary>
    /// Hit rectangles converted from design coordinates by PubF.ALeft/ATop/AWidth/AHeight in
    /// Init_Button.
    /// </summary>
    public Rect ButBack;

    public Rect ButSoundOn;

    public Rect ButSoundOff;

    public Rect ButSD;

    public Rect ButHD;

    public Rect ButOff;

    /// <summary>
    /// Highlight countdowns in milliseconds: MouseDown sets one to 100, and Draw_ButtonShrink draws
    /// the highlight while the value is positive, reducing it each pass.
    /// </summary>
    public float lSHKBack;

    public float lSHKChinese;

    public float lSHKSimChinese;

    public float lSHKEnglish;

    public float lSHKJapanese;

    public float lSHKSoundOn;

    public float lSHKSoundOff;

    public float lSHKSD;

    public float lSHKHD;

    public float lSHKOff;

    public Texture TexSE_bg;

    public Texture TexSE_btn_chi_1;

    public Texture TexSE_btn_chi_2;

    public Texture TexSE_btn_eng;

    public Texture TexSE_btn_jpn;

    public Texture TexSE_btn_light;

    public Texture TexSE_btn_music_off;

    public Texture TexSE_btn_music_off_light;

    public Texture TexSE_btn_music_on;

    public Texture TexSE_btn_music_on_light;

    public Texture TexSE_btn_SDHD;

    public Texture TexSE_btn_OFF;

    public Texture TexSH_back_button_light;

    public Texture TexSH_buy_coins_bg;

    public Texture TexSH_buy_coins_btn_light;

    public Texture TexFlag;

    public bool lHaveChange;

    public SettingF()
    {
        // With 500 here, a screen that passes about 16 ms between OnGUI calls ignores input for
        // about 31 passes after it opens.
        lPressHold = 500;
    }

    public virtual void Start()
    {
        Init();
    }

    /// <summary>
    /// Hiding the loading bar last re-enables input in OnGUI, since input is handled only while no
    /// overlay is showing.
    /// </summary>
    public virtual void Init()
    {
        SoundF.Prepare_AudioChannel(1);
        Init_Button();
        Debug.Log(HorseInfoF.gUserLOCID.ToString());
        LoadPrivateTexture();
        MsgBoxF.gShowLoadingBar = false;
    }

    public virtual void Init_Button()
    {
        // Clears input state and the PubF press bookkeeping so that a touch carried over from the
        // previous screen does not count as a press here.
        Input.ResetInputAxes();
        Input.multiTouchEnabled = false;
        PubF.gButLastStr = string.Empty;
        PubF.gButInterval = 0;
        ButBack = new Rect(PubF.ALeft(866), PubF.ATop(13), PubF.AWidth(90), PubF.AHeight(54));
        ButSoundOn = new Rect(PubF.ALeft(454), PubF.ATop(104), PubF.AWidth(176), PubF.AHeight(150));
        ButSoundOff = new Rect(PubF.ALeft(640), PubF.ATop(104), PubF.AWidth(176), PubF.AHeight(150));
        ButSD = new Rect(PubF.ALeft(454), PubF.ATop(290), PubF.AWidth(364), PubF.AHeight(80));
        ButHD = new Rect(PubF.ALeft(454), PubF.ATop(383), PubF.AWidth(364), PubF.AHeight(80));
        ButOff = new Rect(PubF.ALeft(866), PubF.ATop(79), PubF.AWidth(90), PubF.AHeight(54));
    }

    /// <summary>
    /// Resources.Load returns null for a missing asset, and the as-cast also yields null on a type
    /// mismatch, so any of these fields may end up null.
    /// </summary>
    public virtual void LoadPrivateTexture()
    {
        TexSE_bg = Resources.Load("SE_bg") as Texture;
        TexSE_btn_chi_1 = Resources.Load("SE_btn_chi_1") as Texture;
        TexSE_btn_chi_2 = Resources.Load("SE_btn_chi_2") as Texture;
        TexSE_btn_eng = Resources.Load("SE_btn_eng") as Texture;
        TexSE_btn_jpn = Resources.Load("SE_btn_jpn") as Texture;
        TexSE_btn_light = Resources.Load("SE_btn_light") as Texture;
        TexSE_btn_music_off = Resources.Load("SE_btn_music_off") as Texture;
        TexSE_btn_music_off_light = Resources.Load("SE_btn_music_off_light") as Texture;
        TexSE_btn_music_on = Resources.Load("SE_btn_music_on") as Texture;
        TexSE_btn_music_on_light = Resources.Load("SE_btn_music_on_light") as Texture;
        TexSE_btn_SDHD = Resources.Load("SE_btn_SDHD") as Texture;
        TexSE_btn_OFF = Resources.Load("SE_btn_OFF") as Texture;
        TexSH_back_button_light = Resources.Load("SH_back_button_light") as Texture;
        TexSH_buy_coins_bg = Resources.Load("SH_buy_coins_bg") as Texture;
        TexSH_buy_coins_btn_light = Resources.Load("SH_buy_coins_btn_light") as Texture;
        // With no valid location ID, TexFlag keeps whatever value it already had and Draw_Main
        // skips it while it is null.
        if (HorseInfoF.gUserLOCID <= 0)
        {
            return;
        }
        // IDs 1 and 25 through 29 all share the flag_1 texture.
        if (HorseInfoF.gUserLOCID == 1 || HorseInfoF.gUserLOCID == 25 || HorseInfoF.gUserLOCID == 26 ||
            HorseInfoF.gUserLOCID == 27 || HorseInfoF.gUserLOCID == 28 || HorseInfoF.gUserLOCID == 29)
        {
            TexFlag = (Resources.Load("flag_1") as Texture);
            return;
        }
        // For other IDs the path is "flag_" followed by PubF.CStr of the ID; for ID 7 that is
        // "flag_" plus PubF.CStr(7).
        string path = "flag_" + PubF.CStr(HorseInfoF.gUserLOCID);
        TexFlag = (Resources.Load(path) as Texture);
    }

    public virtual void Update()
    {
        // Milliseconds accumulate here until OnGUI resets them, so every timer counts down by the
        // real time since the last GUI pass.
        RunV.gTimeElapsed += Time.deltaTime * 1000;
    }

    public virtual void OnGUI()
    {
        bool flag = true;
        // While the connect bar or the loading bar is showing, the whole screen is tinted dark
        // gray (0.3) behind it.
        if (DataProcF.gShowConnectBar == flag || MsgBoxF.gShowLoadingBar == flag)
        {
            PubF.gDefaultColor = new Color(0.3f, 0.3f, 0.3f, 1);
        }
        else
        {
            PubF.gDefaultColor = Color.white;
        }
        GUI.color = PubF.gDefaultColor;
        Draw_Main();
        HorseInfoF.Draw_Credits();
        Draw_ButtonShrink();
        // Overlays are drawn by priority: the connect bar, then the loading bar, then the message
        // box, and only one of them per pass.
        if (DataProcF.gShowConnectBar == flag)
        {
            DataProcF.Draw_ConnectBar();
        }
        else if (MsgBoxF.gShowLoadingBar == flag)
        {
            MsgBoxF.Draw_LoadingBar();
        }
        else if (MsgBoxF.gMessageMode > 0)
        {
            MsgBoxF.Draw_MsgBox();
        }
        GUI.color = PubF.gDefaultColor;
        HorseInfoF.DisplaySystemInfo();
        // Input is handled only when no overlay is visible and the initial press-hold delay has
        // run out.
        if (!DataProcF.gShowConnectBar && !MsgBoxF.gShowLoadingBar && MsgBoxF.gMessageMode == 0)
        {
            if (lPressHold > 0)
            {
                lPressHold -= RunV.gTimeElapsed;
            }
            else
            {
                // Buttons are hit-tested under a white GUI color, then the dimmed default color is
                // restored.
                GUI.color = Color.white;
                // MouseDown, as shown, sets isPress to false and returns it, so MouseUp runs on
                // every input pass.
                if (!MouseDown())
                {
                    MouseUp();
                }
                GUI.color = PubF.gDefaultColor;
            }
        }
        // OnGUI can run several times in a frame, and resetting here makes each later call see
        // zero elapsed time, so timers are not reduced twice.
        if (RunV.gTimeElapsed > 0)
        {
            RunV.gTimeElapsed = 0;
        }
    }

    public virtual void Draw_Main()
    {
        PubF.DrawSimpleTexture(TexSE_bg, 0, 0);
        HorseInfoF.DrawLogoBar();
        HorseInfoF.DrawButtonBar();
        PubF.DrawSimpleTexture(TexSE_btn_OFF, 860, 75);
        if (TexFlag != null)
        {
            PubF.DrawSimpleTexture(TexFlag, 45, 114);
        }
        // Language codes 1 to 4 select a label texture; any other value draws no language label.
        int num = PubF.gLang;
        if (num == 1)
        {
            PubF.DrawSimpleTexture(TexSE_btn_eng, 45, 184);
        }
        else if (num == 2)
        {
            PubF.DrawSimpleTexture(TexSE_btn_chi_1, 45, 184);
        }
        else if (num == 3)
        {
            PubF.DrawSimpleTexture(TexSE_btn_jpn, 45, 184);
        }
        else if (num == 4)
        {
            PubF.DrawSimpleTexture(TexSE_btn_chi_2, 45, 184);
        }
        // Display level 0 places the selection texture behind SD (y 300) and shows SD in white.
        // Any other level moves it behind HD (y 393) and grays out SD.
        if (PubF.gDisplayLevel == 0)
        {
            PubF.DrawSimpleTexture(TexSE_btn_SDHD, 464, 300);
            PubF.DrawText(TxtF.BTN_SD, 471, 305, 333, 50, TxtF.gFont_15_15, Color.white, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.BTN_HD, 471, 397, 333, 50, TxtF.gFont_15_15, Color.gray, PubF.gDefaultColor, 4);
        }
        else
        {
            PubF.DrawSimpleTexture(TexSE_btn_SDHD, 464, 393);
            PubF.DrawText(TxtF.BTN_SD, 471, 305, 333, 50, TxtF.gFont_15_15, Color.gray, PubF.gDefaultColor, 4);
            PubF.DrawText(TxtF.BTN_HD, 471, 397, 333, 50, TxtF.gFont_15_15, Color.white, PubF.gDefaultColor, 4);
        }
        // Only the active sound choice is drawn: 1 shows the on graphic at x 464, and any other
        // value shows the off graphic at x 635.
        if (SoundF.gSoundOpen == 1)
        {
            PubF.DrawSimpleTexture(TexSE_btn_music_on, 464, 114);
        }
        else
        {
            PubF.DrawSimpleTexture(TexSE_btn_music_off, 635, 114);
        }
        
        PubF.DrawText("ver. " + PubF.gVersion, 600, 520, 333, 50, TxtF.gFont_1_1_2, Color.white, PubF.gDefaultColor, 4);
    }

    public virtual void Draw_ButtonShrink()
    {
        // Each block draws its highlight and then subtracts the elapsed time; a timer set to 100
        // with about 16 ms per pass stays lit for about seven passes.
        if (lSHKBack > 0)
        {
            PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 14);
            lSHKBack -= RunV.gTimeElapsed;
        }
        if (lSHKEnglish > 0)
        {
            PubF.DrawSimpleTexture(TexSE_btn_light, 34, 290);
            lSHKEnglish -= RunV.gTimeElapsed;
        }
        if (lSHKChinese > 0)
        {
            PubF.DrawSimpleTexture(TexSE_btn_light, 34, 104);
            lSHKChinese -= RunV.gTimeElapsed;
        }
        if (lSHKJapanese > 0)
        {
            PubF.DrawSimpleTexture(TexSE_btn_light, 34, 383);
            lSHKJapanese -= RunV.gTimeElapsed;
        }
        if (lSHKSimChinese > 0)
        {
            PubF.DrawSimpleTexture(TexSE_btn_light, 34, 197);
            lSHKSimChinese -= RunV.gTimeElapsed;
        }
        if (lSHKSoundOn > 0)
        {
            PubF.DrawSimpleTexture(TexSE_btn_music_on_light, 454, 104);
            lSHKSoundOn -= RunV.gTimeElapsed;
        }
        if (lSHKSoundOff > 0)
        {
            PubF.DrawSimpleTexture(TexSE_btn_music_off_light, 635, 104);
            lSHKSoundOff -= RunV.gTimeElapsed;
        }
        if (lSHKSD > 0)
        {
            PubF.DrawSimpleTexture(TexSE_btn_light, 454, 290);
            lSHKSD -= RunV.gTimeElapsed;
        }
        if (lSHKHD > 0)
        {
            PubF.DrawSimpleTexture(TexSE_btn_light, 454, 383);
            lSHKHD -= RunV.gTimeElapsed;
        }
        if (lSHKOff > 0)
        {
            PubF.DrawSimpleTexture(TexSH_back_button_light, 863, 80);
            lSHKOff -= RunV.gTimeElapsed;
        }
    }

    public virtual void MouseUp()
    {
        bool flag = true;
        Event current = Event.current;
        this.lPressPos.x = current.mousePosition.x;
        this.lPressPos.y = current.mousePosition.y;
        this.lButtonUp = false;
        // A release reports its real position; otherwise lButtonUp stays false, and every button
        // check below fails.
        if (Input.GetMouseButtonUp(0))
        {
            this.lButtonUp = true;
        }
        else
        {
            // On device types 1 to 4, when the button is not held, the position is moved
            // off-screen so that no stale pointer position can match.
            if (PubF.gDeviceType >= 1 && PubF.gDeviceType <= 4 && !Input.GetMouseButton(0))
            {
                this.lPressPos.x = -100;
                this.lPressPos.y = -100;
            }
            PubF.gButUpLastStr = string.Empty;
        }
        this.isPress = false;
        // Back saves the settings and data, then shows the loading bar with the scene name
        // "HorseInfo"; the visible loading bar also blocks further input in OnGUI.
        if (!this.isPress && this.lButtonUp == flag && PubF.isButtonUp(ButBack, this.lPressPos.x, this.lPressPos.y, "ButBack", RunV.gTimeElapsed))
        {
            HorseInfoF.SaveSetting();
            HorseInfoF.DataSave();
            MsgBoxF.gShowLoadingBar = true;
            MsgBoxF.gLoadingScene = "HorseInfo";
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.isPress = true;
        }
        if (!this.isPress && this.lButtonUp == flag && PubF.isButtonUp(this.ButSoundOn, this.lPressPos.x, this.lPressPos.y, "ButSoundOn", RunV.gTimeElapsed))
        {
            // The new value only changes which graphic Draw_Main picks; nothing in this file
            // applies it to the audio channels.
            SoundF.gSoundOpen = 1;
            lHaveChange = true;
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.isPress = true;
        }
        if (!this.isPress && this.lButtonUp == flag && PubF.isButtonUp(this.ButSoundOff, this.lPressPos.x, this.lPressPos.y, "ButSoundOff", RunV.gTimeElapsed))
        {
            SoundF.gSoundOpen = 0;
            lHaveChange = true;
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.isPress = true;
        }
        if (!this.isPress && this.lButtonUp == flag && PubF.isButtonUp(this.ButSD, this.lPressPos.x, this.lPressPos.y, "ButSD", RunV.gTimeElapsed))
        {
            PubF.gDisplayLevel = 0;
            lHaveChange = true;
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.isPress = true;
        }
        if (!this.isPress && this.lButtonUp == flag && PubF.isButtonUp(this.ButHD, this.lPressPos.x, this.lPressPos.y, "ButHD", RunV.gTimeElapsed))
        {
            PubF.gDisplayLevel = 1;
            lHaveChange = true;
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.isPress = true;
        }
        // The quit button is ignored when PubF.gDeviceType is 1 or 2, and MouseDown skips its
        // highlight in the same cases.
        if (!this.isPress && PubF.gDeviceType != 1 && PubF.gDeviceType != 2 && this.lButtonUp == flag && PubF.isButtonUp(this.ButOff, this.lPressPos.x, this.lPressPos.y, "ButOff", RunV.gTimeElapsed))
        {
            Application.Quit();
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.isPress = true;
        }
    }

    public virtual bool MouseDown()
    {
        Event current = Event.current;
        // The position starts off-screen and is replaced only while the left button is held, so
        // nothing is highlighted when there is no press.
        this.lPressPos.x = -100;
        this.lPressPos.y = -100;
        if (Input.GetMouseButton(0))
        {
            this.lPressPos.x = current.mousePosition.x;
            this.lPressPos.y = current.mousePosition.y;
        }
        else
        {
            // Clearing the PubF press bookkeeping on release lets the next press start fresh.
            PubF.gButLastStr = string.Empty;
            PubF.gButInterval = 0;
        }
        this.isPress = false;
        // The checks are independent, so overlapping rectangles could light more than one button
        // in a pass.
        if (PubF.isButtonDown(this.ButBack, this.lPressPos.x, this.lPressPos.y))
        {
            lSHKBack = 100;
        }
        if (PubF.isButtonDown(this.ButSoundOn, this.lPressPos.x, this.lPressPos.y))
        {
            lSHKSoundOn = 100;
        }
        if (PubF.isButtonDown(this.ButSoundOff, this.lPressPos.x, this.lPressPos.y))
        {
            lSHKSoundOff = 100;
        }
        if (PubF.isButtonDown(this.ButSD, this.lPressPos.x, this.lPressPos.y))
        {
            lSHKSD = 100;
        }
        if (PubF.isButtonDown(this.ButHD, this.lPressPos.x, this.lPressPos.y))
        {
            lSHKHD = 100;
        }
        if (PubF.gDeviceType != 1 && PubF.gDeviceType != 2 && PubF.isButtonDown(this.ButOff, this.lPressPos.x, this.lPressPos.y))
        {
            lSHKOff = 100;
        }
        return this.isPress;
    }
}
