/// <summary>
/// Shows an events screen: a table of each event's start and end dates, name and a green or red
/// light for whether it is running now, beside a column of Back, Refresh, FAQ and news buttons.
/// Update adds frame time in milliseconds to RunV.gTimeElapsed, and OnGUI spends that time on every
/// countdown (refresh wait, input lockout, button highlights) before zeroing it. OnGUI draws the
/// screen, then one overlay, then reads input through MouseDown and MouseUp, but only when no
/// overlay, message box or refresh countdown is active. Highlights come from MouseDown while a
/// finger is held, and actions come from MouseUp on release.
/// </summary>
[System.SerializableAttribute()]
public class SysInfoF : UnityEngine.MonoBehaviour {
    
    [System.NonSerializedAttribute()]
    public static EtceteraAndroid EtceteraAccess;
    
    /// <summary>
    /// Static, so it outlives this component; Init treats a null value as a reason to fetch the
    /// info again.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static UnityEngine.Texture gSysInfoTex;
    
    /// <summary>
    /// Language the cached info texture belongs to; Init compares it with PubF.gLang.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static int gSysInfoLang = 0;
    
    public bool lButtonUp = false;
    
    public UnityEngine.Vector2 lPressPos;
    
    public bool isPress = false;
    
    /// <summary>
    /// Milliseconds of input lockout after the screen opens; OnGUI counts it down only while no
    /// overlay is shown, so taps are read only after 500 ms of overlay-free time.
    /// </summary>
    public float lPressHold = 500f;
    
    public UnityEngine.Rect ButBack;
    
    public UnityEngine.Rect ButRefresh;
    
    public UnityEngine.Rect ButQuestion;
    
    public UnityEngine.Rect ButNews;
    
    /// <summary>
    /// Remaining highlight time in milliseconds for each button; MouseDown sets it to 100 and
    /// Draw_ButtonShrink counts it down.
    /// </summary>
    public float lSHKBack = 0f;
    
    public float lSHKRefresh = 0f;
    
    public float lSHKQuestion = 0f;
    
    public float lSHKNews = 0f;
    
    public UnityEngine.Texture TexSI_event_bg1;
    
    public UnityEngine.Texture TexSI_event_bg2;
    
    public UnityEngine.Texture TexSI_event_bg3;
    
    public UnityEngine.Texture TexSH_back_button_light;
    
    public UnityEngine.Texture TexHI_number_tag1;
    
    public UnityEngine.Texture TexSI_event_bg_light_G;
    
    public UnityEngine.Texture TexSI_event_bg_light_R;
    
    public UnityEngine.Texture TexUD_btn_REFRESH;
    
    public UnityEngine.Texture TexSI_btn_QUESTION;
    
    public UnityEngine.Texture TexUD_btn_NOTICE;
    
    /// <summary>
    /// Set by Init to 0 when the info must be fetched again, or to 3 when the cached info is still
    /// current.
    /// </summary>
    public int lGetSysInfoStatus;
    
    public UnityEngine.WWW lSysInfoWWW;
    
    /// <summary>
    /// Refresh wait in milliseconds; while it is positive the screen is dimmed and input is not
    /// read.
    /// </summary>
    public float lRefreshTime = 0;
    
    public virtual void Start() {
        this.Init();
    }
    
    public virtual void Init() {
        SoundF.Prepare_AudioChannel(1);
        this.Init_Button();
        this.LoadPrivateTexture();
        // Clears a loading bar left over from the previous screen; otherwise OnGUI would draw
        // dimmed and skip input.
        MsgBoxF.gShowLoadingBar = false;
        // A changed info update date, a missing cached texture or a language switch each force
        // status 0; status 3 is kept only when all three checks pass.
        if ((((PubF.gInfoUpdateDate != PubF.gNewInfoUpdateDate) 
                    || (SysInfoF.gSysInfoTex == null)) 
                    || (SysInfoF.gSysInfoLang != PubF.gLang))) {
            this.lGetSysInfoStatus = 0;
        }
        else {
            this.lGetSysInfoStatus = 3;
        }
        // Copies the newest event update date into the current one once this screen has opened.
        PubF.gEventUpdateDate = PubF.gNewEventUpdateDate;
    }
    
    // 按键定义
    public virtual void Init_Button() {
        // Resets input axes and turns off multi-touch so only one touch is tracked, and clears
        // PubF's last-button bookkeeping.
        UnityEngine.Input.ResetInputAxes();
        UnityEngine.Input.multiTouchEnabled = false;
        PubF.gButLastStr = "";
        PubF.gButInterval = 0;
        // 指定的按键区域
        this.ButBack = new UnityEngine.Rect(PubF.ALeft(866), PubF.ATop(13), PubF.AWidth(90), PubF.AHeight(54));
        this.ButRefresh = new UnityEngine.Rect(PubF.ALeft(866), PubF.ATop(79), PubF.AWidth(90), PubF.AHeight(54));
        this.ButQuestion = new UnityEngine.Rect(PubF.ALeft(866), PubF.ATop(145), PubF.AWidth(90), PubF.AHeight(54));
        this.ButNews = new UnityEngine.Rect(PubF.ALeft(866), PubF.ATop(211), PubF.AWidth(90), PubF.AHeight(54));
    }
    
    // 外部存取的贴图数据    
    public virtual void LoadPrivateTexture() {
        this.TexSI_event_bg1 = (UnityEngine.Texture)UnityEngine.Resources.Load("SI_event_bg1");
        this.TexSI_event_bg2 = (UnityEngine.Texture)UnityEngine.Resources.Load("SI_event_bg2");
        this.TexSI_event_bg3 = (UnityEngine.Texture)UnityEngine.Resources.Load("SI_event_bg3");
        this.TexSH_back_button_light = (UnityEngine.Texture)UnityEngine.Resources.Load("SH_back_button_light");
        this.TexHI_number_tag1 = (UnityEngine.Texture)UnityEngine.Resources.Load("HI_number_tag1");
        this.TexSI_event_bg_light_G = (UnityEngine.Texture)UnityEngine.Resources.Load("SI_event_bg_light_G");
        this.TexSI_event_bg_light_R = (UnityEngine.Texture)UnityEngine.Resources.Load("SI_event_bg_light_R");
        this.TexUD_btn_REFRESH = (UnityEngine.Texture)UnityEngine.Resources.Load("UD_btn_REFRESH");
        this.TexSI_btn_QUESTION = (UnityEngine.Texture)UnityEngine.Resources.Load("SI_btn_QUESTION");
        this.TexUD_btn_NOTICE = (UnityEngine.Texture)UnityEngine.Resources.Load("UD_btn_NOTICE");
    }
    
    public virtual void Update() {
        // Accumulates milliseconds since the last OnGUI pass; at 60 frames per second that is
        // about 16.7 per frame.
        RunV.gTimeElapsed = (RunV.gTimeElapsed + (UnityEngine.Time.deltaTime * 1000));
    }
    
    public virtual void OnGUI() {
        // 设置画面颜色
        if (((((DataProcF.gShowConnectBar == true) 
                    || (MsgBoxF.gShowLoadingBar == true)) 
                    || (this.lRefreshTime > 0)) 
                    == true)) {
            PubF.gDefaultColor = new UnityEngine.Color(0.3f, 0.3f, 0.3f, 1f);
        }
        else {
            PubF.gDefaultColor = UnityEngine.Color.white;
        }
        UnityEngine.GUI.color = PubF.gDefaultColor;
        // 画面内容
        this.Draw_Main();
        HorseInfoF.Draw_Credits();
        this.Draw_ButtonShrink();
        // 等待画面
        if (DataProcF.gShowConnectBar == true) {
            DataProcF.Draw_ConnectBar();
        }
        else {
            if (MsgBoxF.gShowLoadingBar == true) {
                MsgBoxF.Draw_LoadingBar();
            }
            else {
                if (MsgBoxF.gMessageMode > 0) {
                    MsgBoxF.Draw_MsgBox();
                }
            }
        }
        // 设置画面颜色
        UnityEngine.GUI.color = PubF.gDefaultColor;
        // 显示系统信息
        HorseInfoF.DisplaySystemInfo();
        // 等待画面
        if ((this.lRefreshTime > 0)) {
            this.lRefreshTime = (this.lRefreshTime - RunV.gTimeElapsed);
            DataProcF.Draw_ConnectBar2(RunV.gTimeElapsed);
            if ((this.lRefreshTime <= 0)) {
                DataProcF.gShowConnectBar = true;
                DataProcF.gConnectBarInterval = 0;
                DataProcF.gConnectType = "E01";
            }
        }
        // 触控时长
        if ((((DataProcF.gShowConnectBar == false) 
                    && (MsgBoxF.gShowLoadingBar == false)) 
                    && ((MsgBoxF.gMessageMode == 0) 
                    && (this.lRefreshTime <= 0)))) {
            if ((this.lPressHold <= 0)) {
                UnityEngine.GUI.color = UnityEngine.Color.white;
                // MouseDown returns the isPress flag it has just cleared, so MouseUp runs after it
                // on each pass. GUI colour stays white while input is handled.
                if ((this.MouseDown() != true)) {
                    this.MouseUp();
                }
                UnityEngine.GUI.color = PubF.gDefaultColor;
            }
            else {
                this.lPressHold = (this.lPressHold - RunV.gTimeElapsed);
            }
        }
        // Zeroing here means one OnGUI call spends each accumulated interval; later OnGUI calls in
        // the same frame see 0 and leave the timers unchanged.
        if ((RunV.gTimeElapsed > 0)) {
            RunV.gTimeElapsed = 0;
        }
    }
    
    public virtual void Draw_Main() {
        int i = 0;
        //-- 底图 --
        PubF.DrawSimpleTexture(this.TexSI_event_bg1, 0, 0);
        // 排行榜
        i = 1;
        // Nine row backgrounds are stacked 42 apart, with y from 174 to 510, and the footer sits
        // at 549.
        for (i = 1; (i <= 9); i = (i + 1)) {
            PubF.DrawSimpleTexture(this.TexSI_event_bg2, 0, (174 + ((i - 1) * 42)));
        }
        PubF.DrawSimpleTexture(this.TexSI_event_bg3, 0, 549);
        HorseInfoF.DrawLogoBar();
        HorseInfoF.DrawButtonBar();
        // 刷新按钮
        PubF.DrawSimpleTexture(this.TexUD_btn_REFRESH, 860, 75);
        // 一般服务
        if ((PubF.gStopIOSBabi == 0)) {
            PubF.DrawSimpleTexture(this.TexSI_btn_QUESTION, 860, 141);
            PubF.DrawSimpleTexture(this.TexUD_btn_NOTICE, 860, 207);
        }
        PubF.DrawText("HKT=GMT+8", 40, 89, 833, 37, TxtF.gFont_08_1_2, UnityEngine.Color.white, PubF.gDefaultColor, 0);
        PubF.DrawText(TxtF.TXT_Events, 8, 8, 833, 37, TxtF.gFont_14_14, UnityEngine.Color.red, PubF.gDefaultColor, 4);
        // Rows start at index 1 and skip entries with an empty start date. Row i sits at y = 135 +
        // (i - 1) * 42, so i = 3 lands at 219. The end-date, event and actual-date arrays use the
        // same i.
        for (i = 1; (i < HorseInfoF.gEventStartDate.Length); i = (i + 1)) {
            if ((HorseInfoF.gEventStartDate[i] != "")) {
                PubF.DrawText(HorseInfoF.gEventStartDate[i], 20, (135 + ((i - 1) * 42)), 191, 37, TxtF.gFont_08_1_2, UnityEngine.Color.white, PubF.gDefaultColor, 4);
                PubF.DrawText(HorseInfoF.gEventEndDate[i], 219, (135 + ((i - 1) * 42)), 191, 37, TxtF.gFont_08_1_2, UnityEngine.Color.white, PubF.gDefaultColor, 4);
                // Event codes outside 1 to EVE_Event.Length - 1 leave the name cell blank instead
                // of indexing out of range.
                if (((HorseInfoF.gEventEvent[i] >= 1) 
                            && (HorseInfoF.gEventEvent[i] < TxtF.EVE_Event.Length))) {
                    PubF.DrawText(TxtF.EVE_Event[HorseInfoF.gEventEvent[i]], 421, (135 + ((i - 1) * 42)), 340, 37, TxtF.gFont_08_08, UnityEngine.Color.yellow, PubF.gDefaultColor, 3);
                }
                // The light is green when the local clock lies inside the actual start and end,
                // both inclusive, and red otherwise, including for events not yet started.
                if (((System.DateTime.Now >= HorseInfoF.gEventActualStartDate[i]) 
                            && (System.DateTime.Now <= HorseInfoF.gEventActualEndDate[i]))) {
                    PubF.DrawSimpleTexture(this.TexSI_event_bg_light_G, 765, (131 + ((i - 1) * 42)));
                }
                else {
                    PubF.DrawSimpleTexture(this.TexSI_event_bg_light_R, 765, (131 + ((i - 1) * 42)));
                }
            }
        }
    }
    
    /// <summary>
    /// Each highlight is drawn while its timer is positive and loses the frame's elapsed time. A
    /// 100 ms timer stays visible for about six frames at 60 fps after the finger leaves.
    /// </summary>
    public virtual void Draw_ButtonShrink() {
        // 回到主画面
        if ((this.lSHKBack > 0)) {
            PubF.DrawSimpleTexture(this.TexSH_back_button_light, 863, 14);
            this.lSHKBack = (this.lSHKBack - RunV.gTimeElapsed);
        }
        // 刷新按钮
        if ((this.lSHKRefresh > 0)) {
            PubF.DrawSimpleTexture(this.TexSH_back_button_light, 863, 80);
            this.lSHKRefresh = (this.lSHKRefresh - RunV.gTimeElapsed);
        }
        // 一般服务
        if ((PubF.gStopIOSBabi == 0)) {
            if ((this.lSHKQuestion > 0)) {
                PubF.DrawSimpleTexture(this.TexSH_back_button_light, 863, 146);
                this.lSHKQuestion = (this.lSHKQuestion - RunV.gTimeElapsed);
            }
            if ((this.lSHKNews > 0)) {
                PubF.DrawSimpleTexture(this.TexSH_back_button_light, 863, 212);
                this.lSHKNews = (this.lSHKNews - RunV.gTimeElapsed);
            }
        }
    }
    
    /// <summary>
    /// Acts on a release. The checks run in the order Back, Refresh, FAQ, news, and isPress skips
    /// the later checks once one fires, so a release triggers at most one action.
    /// </summary>
    public virtual void MouseUp() {
        UnityEngine.Event e = UnityEngine.Event.current;
        // 指定坐标
        this.lPressPos.x = e.mousePosition.x;
        this.lPressPos.y = e.mousePosition.y;
        // 鼠标是否有放开
        this.lButtonUp = false;
        if (UnityEngine.Input.GetMouseButtonUp(0)) {
            this.lButtonUp = true;
        }
        else {
            // 在 Mobile 上加这段
            if ((((PubF.gDeviceType >= 1) 
                        && (PubF.gDeviceType <= 4)) 
                        && (UnityEngine.Input.GetMouseButton(0) == false))) {
                this.lPressPos.x = -100;
                this.lPressPos.y = -100;
            }
            PubF.gButUpLastStr = "";
        }
        this.isPress = false;
        if (((this.isPress == false) 
                    && ((this.lButtonUp == true) 
                    && (PubF.isButtonUp(this.ButBack, this.lPressPos.x, this.lPressPos.y, "ButBack", RunV.gTimeElapsed) == true)))) {
            // Back raises the loading bar with ShopF.gBackScreen as the target instead of
            // switching scenes here; on the next frames this also dims the screen and blocks
            // input.
            MsgBoxF.gShowLoadingBar = true;
            MsgBoxF.gLoadingScene = ShopF.gBackScreen;
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.isPress = true;
        }
        if (((this.isPress == false) 
                    && ((this.lButtonUp == true) 
                    && (PubF.isButtonUp(this.ButRefresh, this.lPressPos.x, this.lPressPos.y, "ButRefresh", RunV.gTimeElapsed) == true)))) {
            // Starts the 8000 ms refresh countdown that OnGUI runs down before raising the connect
            // bar.
            this.lRefreshTime = 8000;
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.isPress = true;
        }
        if (((this.isPress == false) 
                    && ((PubF.gStopIOSBabi == 0) 
                    && ((this.lButtonUp == true) 
                    && (PubF.isButtonUp(this.ButQuestion, this.lPressPos.x, this.lPressPos.y, "ButQuestion", RunV.gTimeElapsed) == true))))) {
            // Opens gInfoLink with the query mod=faq in a web view; the news button below uses
            // mod=news.
            EtceteraAndroid.showWebView((PubF.gInfoLink + "?mod=faq"));
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.isPress = true;
        }
        if (((this.isPress == false) 
                    && ((PubF.gStopIOSBabi == 0) 
                    && ((this.lButtonUp == true) 
                    && (PubF.isButtonUp(this.ButNews, this.lPressPos.x, this.lPressPos.y, "ButNews", RunV.gTimeElapsed) == true))))) {
            EtceteraAndroid.showWebView((PubF.gInfoLink + "?mod=news"));
            SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            this.isPress = true;
        }
    }
    
    /// <summary>
    /// Runs before MouseUp on each pass and only sets highlight timers; no action fires here.
    /// </summary>
    public virtual bool MouseDown() {
        UnityEngine.Event e = UnityEngine.Event.current;
        // The default position (-100, -100) lies outside all four rects, so with no button held
        // nothing is highlighted and PubF's last-button state is cleared.
        this.lPressPos.x = -100;
        this.lPressPos.y = -100;
        if (UnityEngine.Input.GetMouseButton(0)) {
            this.lPressPos.x = e.mousePosition.x;
            this.lPressPos.y = e.mousePosition.y;
        }
        else {
            PubF.gButLastStr = "";
            PubF.gButInterval = 0;
        }
        this.isPress = false;
        // Each check is independent. Holding over a button resets its timer to 100 ms on every
        // pass, so the light stays on for the whole hold.
        if ((PubF.isButtonDown(this.ButBack, this.lPressPos.x, this.lPressPos.y) == true)) {
            this.lSHKBack = 100;
        }
        if ((PubF.isButtonDown(this.ButRefresh, this.lPressPos.x, this.lPressPos.y) == true)) {
            this.lSHKRefresh = 100;
        }
        if ((PubF.isButtonDown(this.ButQuestion, this.lPressPos.x, this.lPressPos.y) == true)) {
            this.lSHKQuestion = 100;
        }
        if ((PubF.isButtonDown(this.ButNews, this.lPressPos.x, this.lPressPos.y) == true)) {
            this.lSHKNews = 100;
        }
        return this.isPress;
    }
}
