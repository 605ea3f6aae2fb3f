/*
 * Handles pointer presses on the horse information screen, and loads and saves a record of storage
 * keys plus the startup settings. MouseDown runs once per call with the left-button position. It
 * returns early for several modal states. Otherwise it sets countdown fields (the lSHK… fields,
 * set to 100) for buttons under the pointer, shows training hints after a long hold, and turns
 * stable touches into queued horse actions. getUIKey, NewUIKey, getSystemInfo and SaveSystemInfo
 * keep one separator-joined record at fixed field positions. That record is stored under a random
 * key, and the key's name is kept encoded under "UI". Every storage call picks NewPlayerPrefs or
 * PlayerPrefs by PubF.gNewSave. getSetting calls CheckNewSave first, which fixes gNewSave and
 * fills the shared PubF.gArr before settings are read by index.
 */
using System;
using Boo.Lang.Runtime;
using PreviewLabs;
using UnityEngine;
using UnityScript.Lang;
public partial class HorseInfoF : MonoBehaviour
{
    /// <summary>
    /// Returns isPress, which this method only ever sets to false. Callers learn of a press through
    /// the lSHK… fields set to 100, the lSHKTrainItem and lSHKEquipItem arrays, and the global
    /// screen fields changed directly.
    /// </summary>
    public virtual bool MouseDown()
    {
        // num13 becomes 1 only when a training item passes its mode check this call. When it stays
        // 0, the training hint hold timer is cleared.
        int num13 = 0;
        // Always true. It is used only as the right-hand side of boolean comparisons below.
        bool isAnyRelieved = true;
        int num6;
        Event current = Event.current;
        // With no button held, the hit tests below receive the off-screen point (-100, -100)
        // instead of a stale position.
        this.lPressPos.x = -100;
        this.lPressPos.y = -100;
        // The button state comes from Input, but the coordinates come from Event.current, so they
        // are GUI coordinates with the origin at the top left.
        if (Input.GetMouseButton(0))
        {
            this.lPressPos.x = current.mousePosition.x;
            this.lPressPos.y = current.mousePosition.y;
        }
        else
        {
            // On release, PubF's last-button string and interval are reset to empty and zero.
            PubF.gButLastStr = string.Empty;
            PubF.gButInterval = 0;
        }
        this.isPress = false;
        // Any nonzero gInAppStatus blocks every hit test for this call.
        if (New_ResultLogger.gInAppStatus != 0)
        {
            return this.isPress;
        }
        // While gDrawAdv is true, presses are likewise ignored.
        if (gDrawAdv == isAnyRelieved)
        {
            return this.isPress;
        }
        // With no gUserLOCID, no connect bar and no refresh button, only the flag picker responds.
        // Left needs lStartFlagNo > 0, and right needs lStartFlagNo < Texflag.Length - 2. For
        // example, with 10 flag textures, right stops once lStartFlagNo reaches 8. The early
        // return keeps every other button inactive.
        if (gUserLOCID == 0L && !DataProcF.gShowConnectBar && !gRefreshButton)
        {
            if (this.lStartFlagNo > 0 && PubF.isButtonDown(this.ButFlagLeft, this.lPressPos.x, this.lPressPos.y))
            {
                this.lSHKFlagLeft = 100;
            }
            if (this.lStartFlagNo < (this.Texflag.Length - 2) && PubF.isButtonDown(this.ButFlagRight, this.lPressPos.x, this.lPressPos.y))
            {
                this.lSHKFlagRight = 100;
            }
            if (PubF.isButtonDown(this.ButFlagConfirm, this.lPressPos.x, this.lPressPos.y))
            {
                this.lSHKFlagConfirm = 100;
            }
            return this.isPress;
        }
        // Values 1, 2 and 3 choose which yes/no button pair is tested, but all three feed the same
        // lSHKPaidYes and lSHKPaidNo fields. Any positive value returns afterwards, so a value
        // above 3 blocks all input without testing anything.
        if (gPaidTrainScreen > 0)
        {
            if (gPaidTrainScreen == 1)
            {
                if (PubF.isButtonDown(this.ButPaidTranYes, this.lPressPos.x, this.lPressPos.y))
                {
                    this.lSHKPaidYes = 100;
                }
                if (PubF.isButtonDown(this.ButPaidTranNo, this.lPressPos.x, this.lPressPos.y))
                {
                    this.lSHKPaidNo = 100;
                }
            }
            if (gPaidTrainScreen == 2)
            {
                if (PubF.isButtonDown(this.ButPaidExtendYes, this.lPressPos.x, this.lPressPos.y))
                {
                    this.lSHKPaidYes = 100;
                }
                if (PubF.isButtonDown(this.ButPaidExtendNo, this.lPressPos.x, this.lPressPos.y))
                {
                    this.lSHKPaidNo = 100;
                }
            }
            if (gPaidTrainScreen == 3)
            {
                if (PubF.isButtonDown(this.ButPaidFireYes, this.lPressPos.x, this.lPressPos.y))
                {
                    this.lSHKPaidYes = 100;
                }
                if (PubF.isButtonDown(this.ButPaidFireNo, this.lPressPos.x, this.lPressPos.y))
                {
                    this.lSHKPaidNo = 100;
                }
            }
            return this.isPress;
        }
        // These tests are independent ifs rather than an else-chain. Each button under the pointer
        // gets its own countdown.
        if (PubF.isButtonDown(this.ButUserRecord, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKUserRecord = 100;
        }
        if (PubF.isButtonDown(this.ButShop, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKShop = 100;
        }
        if (PubF.isButtonDown(this.ButSetup, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKSetup = 100;
        }
        if (PubF.isButtonDown(this.ButInfo, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKInfo = 100;
        }
        if (PubF.isButtonDown(this.ButQuestion, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKButton4 = 100;
        }
        // The refresh button only responds while gRefreshButton is true.
        if (gRefreshButton == isAnyRelieved && PubF.isButtonDown(this.ButRefresh, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKRefresh = 100;
        }
        if (PubF.isButtonDown(this.ButPurchase, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKPurchase = 100;
        }
        // Detail, train, equip, race and retire all require the current horse's gHORCurTrain entry
        // to be 0 and at least one horse owned.
        if (gHORCurTrain[gCurHORNo] == 0 && gUserNoofHorse > 0 && PubF.isButtonDown(this.ButHorseDetail, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKHorseDetail = 100;
        }
        if (gHORCurTrain[gCurHORNo] == 0 && gUserNoofHorse > 0 && PubF.isButtonDown(this.ButTrain, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKTrain = 100;
        }
        if (gHORCurTrain[gCurHORNo] == 0 && gUserNoofHorse > 0 && PubF.isButtonDown(this.ButEquip, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKItem = 100;
        }
        if (gHORCurTrain[gCurHORNo] == 0 && gUserNoofHorse > 0 && PubF.isButtonDown(this.ButRace, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKRace = 100;
        }
        if (gHORCurTrain[gCurHORNo] == 0 && gUserNoofHorse > 0 && PubF.isButtonDown(this.ButRetire, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKRetire = 100;
        }
        // The two detail pages switch gHorseDetailScreen immediately and play the select sound,
        // instead of going through a countdown field. Each button only works from the other page.
        if (gHorseInfoSubScreen == 1)
        {
            if (gHorseDetailScreen == 2 && PubF.isButtonDown(this.ButHorseDetailPage1, this.lPressPos.x, this.lPressPos.y))
            {
                gHorseDetailScreen = 1;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            }
            if (gHorseDetailScreen == 1 && PubF.isButtonDown(this.ButHorseDetailPage2, this.lPressPos.x, this.lPressPos.y))
            {
                gHorseDetailScreen = 2;
                SoundF.SoundPlay(0, SoundF.AudBETSelect, 1, false);
            }
        }
        // Horse numbers start at 1, so previous needs gCurHORNo > 1 and next needs gCurHORNo <
        // gUserNoofHorse.
        if (gCurHORNo > 1 && PubF.isButtonDown(this.ButHorsePrev, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKHorsePrev = 100;
        }
        if (gCurHORNo < gUserNoofHorse && PubF.isButtonDown(this.ButHorseNext, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKHorseNext = 100;
        }
        if (gHorseListScreen == 0 && PubF.isButtonDown(this.ButHorseList, this.lPressPos.x, this.lPressPos.y))
        {
            this.lSHKHorseList = 100;
        }
        // List row i shows horse gHorseListStartNo + i - 1. For example, with start 11, row 3 is
        // horse 13. Rows past gUserNoofHorse are ignored, and the first row hit selects its horse
        // through ChangeCurHORNo and ends the scan.
        if (gHorseListScreen == 1)
        {
            for (int i = 1; i < this.ButHorseListNo.Length; i++)
            {
                if ((gHorseListStartNo + i) - 1 <= gUserNoofHorse && PubF.isButtonDown(this.ButHorseListNo[i], this.lPressPos.x, this.lPressPos.y))
                {
                    ChangeCurHORNo((gHorseListStartNo + i) - 1);
                    break;
                }
            }
            // Page up depends on the current horse number being above 10, not on the list start.
            // Page down needs a horse beyond gHorseListStartNo + 9, the number shown on the tenth
            // row.
            if (gCurHORNo > 10 && PubF.isButtonDown(this.ButHorsePageUp, this.lPressPos.x, this.lPressPos.y))
            {
                this.lSHKHorsePageUp = 100;
            }
            if (gUserNoofHorse > (gHorseListStartNo + 9) && PubF.isButtonDown(this.ButHorsePageDown, this.lPressPos.x, this.lPressPos.y))
            {
                this.lSHKHorsePageDown = 100;
            }
            // Move up and move down use the same bounds as previous and next, plus a check that at
            // least one horse is owned.
            if (gCurHORNo > 1 && gUserNoofHorse > 0 && PubF.isButtonDown(this.ButHorseMoveUp, this.lPressPos.x, this.lPressPos.y))
            {
                this.lSHKHorseMoveUp = 100;
            }
            if (gCurHORNo < gUserNoofHorse && gUserNoofHorse > 0 && PubF.isButtonDown(this.ButHorseMoveDown, this.lPressPos.x, this.lPressPos.y))
            {
                this.lSHKHorseMoveDown = 100;
            }
        }
        // Rename is offered on the detail, train and equip screens only. The horse must not be
        // training and must have a gHORStatus of 0.
        if (gHorseInfoSubScreen == 1 || gHorseTrainScreen == 1 || gHorseEquipScreen == 1)
        {
            if (gHORCurTrain[gCurHORNo] == 0 && gHORStatus[gCurHORNo] == 0 && gUserNoofHorse > 0 && PubF.isButtonDown(this.ButChangeName, this.lPressPos.x, this.lPressPos.y))
            {
                this.lSHKChangeName = 100;
            }
        }
        if (gHorseTrainScreen == 1 && gHORCurTrain[gCurHORNo] == 0)
        {
            num13 = 0;
            for (int j = 1; j < this.ButTrainItem.Length; j++)
            {
                if (PubF.isButtonDown(this.ButTrainItem[j], this.lPressPos.x, this.lPressPos.y))
                {
                    // num6 is the special training kind that getSpecialTrain derives from the
                    // horse's gHORSpecialTrain value. It decides whether item 5 exists in mode 2.
                    num6 = getSpecialTrain(gHORSpecialTrain[gCurHORNo]);
                    // Mode 1 allows items 1 to 4. Mode 2 allows items 1 to 5 when num6 > 0,
                    // otherwise 1 to 4. Pressing a disallowed item leaves the loop with nothing
                    // flagged, so the hold timer is cleared below.
                    if (this.lTrainMode == 1 && j > 4)
                    {
                        break;
                    }
                    if (this.lTrainMode == 2)
                    {
                        if (num6 > 0 && j > 5)
                        {
                            break;
                        }
                        if ((num6 == 0 && j > 4))
                        {
                            break;
                        }
                    }
                    num13 = 1;
                    this.lSHKTrainItem[j] = 100;
                    // The hint appears only after a continuous hold: elapsed time adds up each
                    // call until it reaches 0x3e8. The timer is not cleared after the message is
                    // set, so the message fields are written again on every later call while the
                    // hold lasts.
                    this.lTrainMsgInterval += RunV.gTimeElapsed;
                    if (this.lTrainMsgInterval >= 0x3e8)
                    {
                        // The message box fields are set here for MsgBoxF to display. Slot 2 is
                        // only written for the two-line hints.
                        MsgBoxF.gMessageMode = 1;
                        MsgBoxF.gMessagePeople = 2;
                        if (this.lTrainMode == 1)
                        {
                            if (j == 1)
                            {
                                MsgBoxF.gMessage[1] = TxtF.MSG_Carrot;
                            }
                            else if (j == 2)
                            {
                                MsgBoxF.gMessage[1] = TxtF.MSG_TrainRun1;
                            }
                            else if (j == 3)
                            {
                                MsgBoxF.gMessage[1] = TxtF.MSG_EatGrass1;
                                MsgBoxF.gMessage[2] = TxtF.MSG_EatGrass2;
                            }
                            else if (j == 4)
                            {
                                MsgBoxF.gMessage[1] = TxtF.MSG_GateRun1;
                                MsgBoxF.gMessage[2] = TxtF.MSG_GateRun2;
                            }
                        }
                        else if (j == 1)
                        {
                            // Any lTrainMode other than 1 takes this second set of messages. Item
                            // 5 can only reach it in mode 2 with a special kind.
                            MsgBoxF.gMessage[1] = TxtF.MSG_TrainRun2;
                        }
                        else if (j == 2)
                        {
                            MsgBoxF.gMessage[1] = TxtF.MSG_TrainRun3;
                        }
                        else if (j == 3)
                        {
                            MsgBoxF.gMessage[1] = TxtF.MSG_FrontRun1;
                            MsgBoxF.gMessage[2] = TxtF.MSG_FrontRun2;
                        }
                        else if (j == 4)
                        {
                            MsgBoxF.gMessage[1] = TxtF.MSG_BackRun1;
                            MsgBoxF.gMessage[2] = TxtF.MSG_BackRun2;
                        }
                        else if (j == 5)
                        {
                            // Only the listed num6 values pick an item 5 message. Any other value
                            // leaves gMessage[1] unchanged.
                            int num = num6;
                            if (num == 5)
                            {
                                MsgBoxF.gMessage[1] = TxtF.MSG_BigCarrot;
                            }
                            else if (num == 0x12)
                            {
                                MsgBoxF.gMessage[1] = TxtF.MSG_VTM;
                            }
                            else if (num == 13)
                            {
                                MsgBoxF.gMessage[1] = TxtF.MSG_Wheat;
                            }
                            else if (num == 2)
                            {
                                MsgBoxF.gMessage[1] = TxtF.MSG_Beer;
                            }
                            else if (num == 3)
                            {
                                MsgBoxF.gMessage[1] = TxtF.MSG_Mints;
                            }
                            else if (num == 1)
                            {
                                MsgBoxF.gMessage[1] = TxtF.MSG_Ginseng;
                            }
                        }
                        // This break runs only once the hint is set. Before the threshold, the
                        // loop goes on, and a later item under the same point is also flagged and
                        // adds elapsed time a second time.
                        break;
                    }
                }
            }
            // The paid special training button exists only while gPaidTrainButton is positive.
            if (gPaidTrainButton > 0 && PubF.isButtonDown(this.ButPaidSpec, this.lPressPos.x, this.lPressPos.y))
            {
                this.lSHKPaidSpec = 100;
            }
            // Releasing, or moving off every allowed item, resets the hold so the next hint needs
            // a new full hold.
            if (num13 == 0)
            {
                this.lTrainMsgInterval = 0;
            }
        }
        // Every equip slot under the pointer gets its countdown; there is no break.
        if (gHorseEquipScreen == 1)
        {
            for (int k = 1; k < this.ButEquipItem.Length; k++)
            {
                if (PubF.isButtonDown(this.ButEquipItem[k], this.lPressPos.x, this.lPressPos.y))
                {
                    this.lSHKEquipItem[k] = 100;
                }
            }
        }
        // Touching the horse needs a selected horse, the list closed, gHORAllowTrain above 4, and
        // gHORCurTrain outside 6 to 12.
        if (gCurHORNo > 0 && gHorseListScreen == 0 && gHORAllowTrain[gCurHORNo] > 4 && ((gHORCurTrain[gCurHORNo] < 6 || gHORCurTrain[gCurHORNo] > 12)))
        {
            if (PubF.isButtonDown(this.ButTouchArea, this.lPressPos.x, this.lPressPos.y))
            {
                // The hand icon is centred on the pointer. GUI.DrawTexture only draws during
                // Unity's OnGUI pass, so this method must be called from there.
                GUI.DrawTexture(new Rect(this.lPressPos.x - (this.TexHI_icon_hand.width / 2), this.lPressPos.y - (this.TexHI_icon_hand.height / 2), (float) this.TexHI_icon_hand.width, (float) this.TexHI_icon_hand.height), this.TexHI_icon_hand, ScaleMode.StretchToFill, true, 0f);
            }
            // After a touch sets lTouchAction, the heart icon is drawn only while the touched
            // horse is still the current one. Its timer still runs for any horse, and at 0x7d0 it
            // clears the action, the horse and the timer.
            if (this.lTouchAction == 1)
            {
                if (this.lTouchHORNo == gCurHORNo)
                {
                    PubF.DrawSimpleTexture(this.TexHI_icon_love, 0x1b2, 0x5c);
                }
                this.lTouchActionInterval += RunV.gTimeElapsed;
                if (this.lTouchActionInterval >= 0x7d0)
                {
                    this.lTouchAction = 0;
                    this.lTouchHORNo = 0;
                    this.lTouchActionInterval = 0;
                }
            }
        }
        // Touch reactions queue only when the horse's gStableAction string is empty. Once an
        // action is appended, the whole block is skipped until something else empties that string.
        // Only the first region hit, in this else-if order, counts.
        if ((((gCurHORNo > 0 && gHorseListScreen == 0) && (gStableAction[gCurHORNo] == string.Empty)) && (gHORAllowTrain[gCurHORNo] > 4)))
        {
            if (PubF.isButtonDown(this.ButTouchRLeg, this.lPressPos.x, this.lPressPos.y))
            {
                // While a leg is held, lTouchInterval counts down by elapsed time. At zero or
                // below, one action is appended.
                this.lTouchInterval -= RunV.gTimeElapsed;
                if (this.lTouchInterval <= 0)
                {
                    // For example, if Rnd returns 0.3, then 0.3 × 5 = 1.5, Int gives 1, and
                    // lHorseAction[5] is appended. Any other integer picks lHorseAction[4].
                    if (PubF.Int(PubF.Rnd() * 5f) == 1f)
                    {
                        // RuntimeServices.op_Addition is the Boo runtime's + operator, applied
                        // here to the two strings.
                        gStableAction[gCurHORNo] = RuntimeServices.op_Addition(gStableAction[gCurHORNo], this.lHorseAction[5]);
                    }
                    else
                    {
                        gStableAction[gCurHORNo] = RuntimeServices.op_Addition(gStableAction[gCurHORNo], this.lHorseAction[4]);
                    }
                    // The next reaction waits 1000 plus Int(Rnd × 1000). For example, with Rnd
                    // 0.25 the wait is 1250.
                    this.lTouchInterval = PubF.Int(PubF.Rnd() * 1000f) + 0x3e8;
                    // On the same condition form, with 20 in place of 5, the touch also starts the
                    // heart icon for this horse.
                    if (PubF.Int(PubF.Rnd() * 20f) == 1f)
                    {
                        this.lTouchAction = 1;
                        this.lTouchHORNo = gCurHORNo;
                    }
                }
            }
            else if (PubF.isButtonDown(this.ButTouchLLeg, this.lPressPos.x, this.lPressPos.y))
            {
                this.lTouchInterval -= RunV.gTimeElapsed;
                if (this.lTouchInterval <= 0)
                {
                    if (PubF.Int(PubF.Rnd() * 5f) == 1f)
                    {
                        gStableAction[gCurHORNo] = RuntimeServices.op_Addition(gStableAction[gCurHORNo], this.lHorseAction[5]);
                    }
                    else
                    {
                        gStableAction[gCurHORNo] = RuntimeServices.op_Addition(gStableAction[gCurHORNo], this.lHorseAction[4]);
                    }
                    this.lTouchInterval = PubF.Int(PubF.Rnd() * 1000f) + 0x3e8;
                    if (PubF.Int(PubF.Rnd() * 20f) == 1f)
                    {
                        this.lTouchAction = 1;
                        this.lTouchHORNo = gCurHORNo;
                    }
                }
            }
            else if (PubF.isButtonDown(this.ButTouchRBody, this.lPressPos.x, this.lPressPos.y))
            {
                // The right side of the body always appends lHorseAction[6]. The heart test uses
                // 12 instead of 20.
                this.lTouchInterval -= RunV.gTimeElapsed;
                if (this.lTouchInterval <= 0)
                {
                    gStableAction[gCurHORNo] = RuntimeServices.op_Addition(gStableAction[gCurHORNo], this.lHorseAction[6]);
                    this.lTouchInterval = PubF.Int(PubF.Rnd() * 1000f) + 0x3e8;
                    if (PubF.Int(PubF.Rnd() * 12f) == 1f)
                    {
                        this.lTouchAction = 1;
                        this.lTouchHORNo = gCurHORNo;
                    }
                }
            }
            else if (PubF.isButtonDown(this.ButTouchLBody, this.lPressPos.x, this.lPressPos.y))
            {
                // The left side of the body appends lHorseAction[7]. It tests the heart before
                // resetting the wait, unlike the other regions, but the end state is the same.
                this.lTouchInterval -= RunV.gTimeElapsed;
                if (this.lTouchInterval <= 0)
                {
                    gStableAction[gCurHORNo] = RuntimeServices.op_Addition(gStableAction[gCurHORNo], this.lHorseAction[7]);
                    if (PubF.Int(PubF.Rnd() * 12f) == 1f)
                    {
                        this.lTouchAction = 1;
                        this.lTouchHORNo = gCurHORNo;
                    }
                    this.lTouchInterval = PubF.Int(PubF.Rnd() * 1000f) + 0x3e8;
                }
            }
            else if (PubF.isButtonDown(this.ButTouchHead, this.lPressPos.x, this.lPressPos.y))
            {
                // The head appends lHorseAction[3] and starts the heart when Int(Rnd × 8) is 1.
                // Otherwise it appends lHorseAction[1] or [2], chosen by Int(Rnd × 2) + 1.
                this.lTouchInterval -= RunV.gTimeElapsed;
                if (this.lTouchInterval <= 0)
                {
                    if (PubF.Int(PubF.Rnd() * 8f) == 1f)
                    {
                        gStableAction[gCurHORNo] = RuntimeServices.op_Addition(gStableAction[gCurHORNo], this.lHorseAction[3]);
                        this.lTouchAction = 1;
                        this.lTouchHORNo = gCurHORNo;
                    }
                    else
                    {
                        gStableAction[gCurHORNo] = RuntimeServices.op_Addition(gStableAction[gCurHORNo], this.lHorseAction[(int) (PubF.Int(PubF.Rnd() * 2f) + 1f)]);
                    }
                    this.lTouchInterval = PubF.Int(PubF.Rnd() * 1000f) + 0x3e8;
                }
            }
        }
        return this.isPress;
    }


    // Get existing EncKeyUI or Generate EncKeyUI
    public static void getUIKey()
    {
        bool flag = true;
        // Both branches do the same work against a different store, chosen by PubF.gNewSave.
        if (PubF.gNewSave == flag)
        {
            // "UI" holds the encoded name of the key record. The record is loaded only when both
            // "UI" and the key it names exist.
            if (NewPlayerPrefs.HasKey("UI"))
            {
                HorseInfoF.gSaveUIKey = PubF.DecodeStr(NewPlayerPrefs.GetString("UI", string.Empty));
                if (NewPlayerPrefs.HasKey(HorseInfoF.gSaveUIKey))
                {
                    // The key record is loaded before getSecurityInfo, which is called straight
                    // after it.
                    HorseInfoF.getSystemInfo();
                    HorseInfoF.getSecurityInfo();
                }
                else
                {
                    // NewUIKey first calls DeleteAll on the chosen store. A missing key record
                    // therefore discards everything saved there and rebuilds it.
                    HorseInfoF.NewUIKey();
                }
            }
            else
            {
                HorseInfoF.NewUIKey();
            }
        }
        else if (PlayerPrefs.HasKey("UI"))
        {
            HorseInfoF.gSaveUIKey = PubF.DecodeStr(PlayerPrefs.GetString("UI", string.Empty));
            if (PlayerPrefs.HasKey(HorseInfoF.gSaveUIKey))
            {
                HorseInfoF.getSystemInfo();
                HorseInfoF.getSecurityInfo();
            }
            else
            {
                HorseInfoF.NewUIKey();
            }
        }
        else
        {
            HorseInfoF.NewUIKey();
        }
    }

    // Generate new EncKeyUI
    public static void NewUIKey()
    {
        bool flag = true;
        if (PubF.gNewSave == flag)
        {
            // DeleteAll clears every key in the chosen store, including "UI" and "HorseData".
            NewPlayerPrefs.DeleteAll();
        }
        else
        {
            PlayerPrefs.DeleteAll();
        }
        // The order matters. NewSystemInfo creates every key name and writes "UI",
        // SaveSecurityInfo runs next, SaveSystemInfo writes the record that lists those names, and
        // DataSave runs last.
        HorseInfoF.NewSystemInfo();
        HorseInfoF.SaveSecurityInfo();
        HorseInfoF.SaveSystemInfo();
        HorseInfoF.DataSave();
    }

    /// <summary>
    /// Draws 10-character keys from PubF.RndKey until one is not already present in the active
    /// store. HasKey only sees keys already written.
    /// </summary>
    public static string genSaveKey()
    {
        bool flag = true;
        string str = string.Empty;
        str = PubF.RndKey(10);
        if (PubF.gNewSave == flag)
        {
            while (NewPlayerPrefs.HasKey(str))
            {
                str = PubF.RndKey(10);
            }
        }
        else
        {
            while (PlayerPrefs.HasKey(str))
            {
                str = PubF.RndKey(10);
            }
        }
        return str;
    }

    // Get User Info
    public static void getSystemInfo()
    {
        bool flag = true;
        string data = string.Empty;
        string str2 = string.Empty;
        if (PubF.gNewSave == flag)
        {
            data = PubF.DecodeStr(NewPlayerPrefs.GetString(HorseInfoF.gSaveUIKey, string.Empty));
        }
        else
        {
            data = PubF.DecodeStr(PlayerPrefs.GetString(HorseInfoF.gSaveUIKey, string.Empty));
        }
        // The fields are read by fixed index, counting from 0 in the order SaveSystemInfo writes
        // them. They line up only when gSaveUserRecKey has 61 slots, gSaveHorseKey 51 and
        // gSaveUserJRecKey 61, with slot 0 unused. Under that layout, record keys fill fields 3 to
        // 62 and horse keys fields 68 to 117.
        PubF.gArr = PubF.getData2(data, PubF.gSep);
        for (int i = 1; i < HorseInfoF.gSaveUserRecKey.Length; i++)
        {
            var obj_value = PubF.ArrayStr(PubF.gArr, 3 + (i - 1), false);
            if (!(obj_value is String)) obj_value = (String)RuntimeServices.Coerce(obj_value, typeof(String));
            HorseInfoF.gSaveUserRecKey[i] = (string)obj_value;
        }
        // Field 64 is where SaveSystemInfo writes PubF.gDeviceID, so str2 receives the saved
        // device ID.
        var object_value6 = PubF.ArrayStr(PubF.gArr, 0x40, false);
        if (!(object_value6 is String)) object_value6 = (String)RuntimeServices.Coerce(object_value6, typeof(String));
        str2 = (string)object_value6;
        var object_value7 = PubF.ArrayStr(PubF.gArr, 0x42, false);
        if (!(object_value7 is String)) object_value7 = (String)RuntimeServices.Coerce(object_value7, typeof(String));
        HorseInfoF.gSaveUserKey = (string)object_value7;
        for (int j = 1; j < HorseInfoF.gSaveHorseKey.Length; j++)
        {
            var obj_value = PubF.ArrayStr(PubF.gArr, 0x44 + (j - 1), false);
            if (!(obj_value is String)) obj_value = (String)RuntimeServices.Coerce(obj_value, typeof(String));
            HorseInfoF.gSaveHorseKey[j] = (string)obj_value;
        }
        for (int k = 1; k < HorseInfoF.gSaveUserJRecKey.Length; k++)
        {
            // 0x79 is field 121, the first of the 60 keys at fields 121 to 180. Field 0xb7 (183)
            // then holds the key read next.
            var obj_value = PubF.ArrayStr(PubF.gArr, 0x79 + (k - 1), false);
            if (!(obj_value is String)) obj_value = (String)RuntimeServices.Coerce(obj_value, typeof(String));
            HorseInfoF.gSaveUserJRecKey[k] = (string)obj_value;
        }
        var object_value17 = PubF.ArrayStr(PubF.gArr, 0xb7, false);
        if (!(object_value17 is String)) object_value17 = (String)RuntimeServices.Coerce(object_value17, typeof(String));
        HorseInfoF.gSaveSecurityKey = (string)object_value17;
        bool flag2 = true;
        // An empty user key field is treated as an unusable record. NewUIKey then wipes the store
        // and builds a fresh one.
        if (HorseInfoF.gSaveUserKey == string.Empty)
        {
            flag2 = false;
        }

        if (!flag2)
        {
            HorseInfoF.NewUIKey();
        }
    }

    // Get only Credits of User
    public static long getSystemInfoCredits()
    {
        bool flag = true;
        string data = string.Empty;
        long num = 0L;
        if (PubF.gNewSave == flag)
        {
            data = PubF.DecodeStr(NewPlayerPrefs.GetString(HorseInfoF.gSaveUIKey, string.Empty));
        }
        else
        {
            data = PubF.DecodeStr(PlayerPrefs.GetString(HorseInfoF.gSaveUIKey, string.Empty));
        }
        // This overwrites the shared PubF.gArr, so anything still reading fields loaded by
        // CheckNewSave must finish first.
        PubF.gArr = PubF.getData2(data, PubF.gSep);
        // 0xb9 is field 185, where SaveSystemInfo writes gCredits.
        num = (long) PubF.ArrayNum(PubF.gArr, 0xb9);
        return num;
    }

    // Generate User info
    public static void NewSystemInfo()
    {
        bool flag = true;
        // A new record key name is generated and its encoded form is stored under "UI" straight
        // away.
        HorseInfoF.gSaveUIKey = HorseInfoF.genSaveKey();
        if (PubF.gNewSave == flag)
        {
            NewPlayerPrefs.SetString("UI", PubF.EncodeStr(HorseInfoF.gSaveUIKey));
        }
        else
        {
            PlayerPrefs.SetString("UI", PubF.EncodeStr(HorseInfoF.gSaveUIKey));
        }
        HorseInfoF.gSaveUserKey = HorseInfoF.genSaveKey();
        for (int i = 1; i < HorseInfoF.gSaveHorseKey.Length; i++)
        {
            var obj_value = HorseInfoF.genSaveKey();
            if (!(obj_value is String)) obj_value = (String)RuntimeServices.Coerce(obj_value, typeof(String));
            HorseInfoF.gSaveHorseKey[i] = (string)obj_value;
        }
        for (int j = 1; j < HorseInfoF.gSaveUserRecKey.Length; j++)
        {
            var obj_value = HorseInfoF.genSaveKey();
            if (!(obj_value is String)) obj_value = (String)RuntimeServices.Coerce(obj_value, typeof(String));
            HorseInfoF.gSaveUserRecKey[j] = (string)obj_value;
        }
        for (int k = 1; k < HorseInfoF.gSaveUserJRecKey.Length; k++)
        {
            var obj_value = HorseInfoF.genSaveKey();
            if (!(obj_value is String)) obj_value = (String)RuntimeServices.Coerce(obj_value, typeof(String));
            HorseInfoF.gSaveUserJRecKey[k] = (string)obj_value;
        }
        HorseInfoF.gSaveSecurityKey = HorseInfoF.genSaveKey();
        for (int m = 1; m < HorseInfoF.gSaveHorseKey.Length; m++)
        {
            // Each horse key gets a random filler string of length 50 + Int(Rnd × 301). For
            // example, Rnd 0.5 gives 150 + 50 = 200 characters.
            int length = (int) (PubF.Int(PubF.Rnd() * 301f) + 50f);
            if (PubF.gNewSave == flag)
            {
                NewPlayerPrefs.SetString(HorseInfoF.gSaveHorseKey[m], PubF.EncodeStr(PubF.RndKey(length)));
            }
            else
            {
                PlayerPrefs.SetString(HorseInfoF.gSaveHorseKey[m], PubF.EncodeStr(PubF.RndKey(length)));
            }
        }
        // SaveUserRecord and SaveUserJRecord run for every slot after all the key names above
        // exist, since they write under those names.
        for (int n = 1; n < HorseInfoF.gSaveUserRecKey.Length; n++)
        {
            HorseInfoF.SaveUserRecord(n, true);
        }
        for (int num5 = 1; num5 < HorseInfoF.gSaveUserJRecKey.Length; num5++)
        {
            HorseInfoF.SaveUserJRecord(num5, true);
        }
    }


    // Save User Info
    public static void SaveSystemInfo()
    {
        bool flag = true;
        string str = string.Empty;
        // Every key is framed by random short fields, so the positions are fixed by count, not by
        // content. Fields 0 to 2 are random, then come the record keys, random, device ID, random,
        // user key, random, horse keys, three random, the second record keys, two random, security
        // key, random, credits, and a final random field.
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        for (int i = 1; i < HorseInfoF.gSaveUserRecKey.Length; i++)
        {
            str = str + HorseInfoF.gSaveUserRecKey[i] + PubF.gSep;
        }
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        str = str + PubF.gDeviceID + PubF.gSep;
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        str = str + HorseInfoF.gSaveUserKey + PubF.gSep;
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        for (int j = 1; j < HorseInfoF.gSaveHorseKey.Length; j++)
        {
            str = str + HorseInfoF.gSaveHorseKey[j] + PubF.gSep;
        }
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        for (int k = 1; k < HorseInfoF.gSaveUserJRecKey.Length; k++)
        {
            str = str + HorseInfoF.gSaveUserJRecKey[k] + PubF.gSep;
        }
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        str = str + HorseInfoF.gSaveSecurityKey + PubF.gSep;
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        str = str + PubF.CStr(HorseInfoF.gCredits) + PubF.gSep;
        str = str + PubF.RndShortStrNo() + PubF.gSep;
        // On one of two Int outcomes, the record moves to a fresh key. The new copy is written
        // first, then "UI" is pointed at it, and only then is the old key deleted. Stopping
        // between any two steps still leaves "UI" naming a record that exists.
        if (PubF.Int(PubF.Rnd() * 2f) == 1f)
        {
            string gSaveUIKey = HorseInfoF.gSaveUIKey;
            HorseInfoF.gSaveUIKey = HorseInfoF.genSaveKey();
            if (PubF.gNewSave == flag)
            {
                NewPlayerPrefs.SetString(HorseInfoF.gSaveUIKey, PubF.EncodeStr(str));
                NewPlayerPrefs.SetString("UI", PubF.EncodeStr(HorseInfoF.gSaveUIKey));
                NewPlayerPrefs.DeleteKey(gSaveUIKey);
            }
            else
            {
                PlayerPrefs.SetString(HorseInfoF.gSaveUIKey, PubF.EncodeStr(str));
                PlayerPrefs.SetString("UI", PubF.EncodeStr(HorseInfoF.gSaveUIKey));
                PlayerPrefs.DeleteKey(gSaveUIKey);
            }
        }
        else if (PubF.gNewSave == flag)
        {
            // Otherwise the record is overwritten in place under the current key.
            NewPlayerPrefs.SetString(HorseInfoF.gSaveUIKey, PubF.EncodeStr(str));
        }
        else
        {
            PlayerPrefs.SetString(HorseInfoF.gSaveUIKey, PubF.EncodeStr(str));
        }
    }

    // Check if device is new or not
    public static void CheckNewSave()
    {
        bool flag = true;
        string data = string.Empty;
        if (PubF.gNewSave == flag)
        {
            // At this point the store is whichever one gNewSave chose before this call.
            data = PubF.DecodeStr(NewPlayerPrefs.GetString("HorseData", string.Empty));
        }
        else
        {
            data = PubF.DecodeStr(PlayerPrefs.GetString("HorseData", string.Empty));
        }
        PubF.gArr = PubF.getData2(data, PubF.gSep);
        // Any non-empty "HorseData" leaves gNewSave false. The newer store is chosen only on
        // device types 3 or 4 with no saved data.
        PubF.gNewSave = false;
        if (data == string.Empty)
        {
            if ((PubF.gDeviceType == 3) || (PubF.gDeviceType == 4))
            {
                PubF.gNewSave = true;
            }
        }
        if (PubF.gNewSave == flag)
        {
            // The test write and DataSave prove that NewPlayerPrefs works. Any exception falls
            // back to PlayerPrefs.
            try
            {
                NewPlayerPrefs.SetString("Testing", "Testing");
                HorseInfoF.DataSave();
                // PubF.gArr is reloaded from what DataSave just wrote, so getSetting reads the
                // newly saved fields.
                PubF.gArr = PubF.getData2(PubF.DecodeStr(NewPlayerPrefs.GetString("HorseData", string.Empty)), PubF.gSep);
            }
            catch (Exception)
            {
                PubF.gNewSave = false;
            }
        }
    }

    // Get Setting info
    public static void getSetting()
    {
        bool flag = true;
        HorseInfoF.CheckNewSave();
        // A language field of 0 means no saved setting. The language then comes from the system
        // language or LangF.gDefaultLang, and sound is switched on.
        PubF.gLang = (int) PubF.ArrayNum(PubF.gArr, 2);
        if (PubF.gLang == 0)
        {
            if (LangF.gDefaultVersion == flag)
            {
                if (Application.systemLanguage == SystemLanguage.Chinese)
                {
                    PubF.gLang = 2;
                }
                else if (Application.systemLanguage == SystemLanguage.Japanese)
                {
                    PubF.gLang = 3;
                }
                else
                {
                    PubF.gLang = 1;
                }
            }
            else
            {
                PubF.gLang = LangF.gDefaultLang;
            }
            SoundF.gSoundOpen = 1;
        }
        else
        {
            // With a saved language, the display level and sound come from fields 3 and 4. A
            // non-default version still forces LangF.gDefaultLang.
            PubF.gDisplayLevel = (int) PubF.ArrayNum(PubF.gArr, 3);
            SoundF.gSoundOpen = (int) PubF.ArrayNum(PubF.gArr, 4);
            if (!LangF.gDefaultVersion)
            {
                PubF.gLang = LangF.gDefaultLang;
            }
        }
        MsgBoxF.gMessageGirl = (int) PubF.ArrayNum(PubF.gArr, 6);
        MsgBoxF.gMessageTrainer = (int) PubF.ArrayNum(PubF.gArr, 7);
        var object_value = PubF.ArrayStr(PubF.gArr, 8, false);
        if (!(object_value is String)) object_value = (String)RuntimeServices.Coerce(object_value, typeof(String));
        MsgBoxF.gMessageRefreshDate = (string)object_value;
        var object_value2 = PubF.ArrayStr(PubF.gArr, 9, false);
        if (!(object_value2 is String)) object_value2 = (String)RuntimeServices.Coerce(object_value2, typeof(String));
        PubF.gInfoUpdateDate = (string)object_value2;
        var object_value3 = PubF.ArrayStr(PubF.gArr, 10, false);
        if (!(object_value3 is String)) object_value3 = (String)RuntimeServices.Coerce(object_value3, typeof(String));
        PubF.gEventUpdateDate = (string)object_value3;
        // Fields 11 to 15 fill gSchID slots 1 to 5.
        HorseInfoF.gSchID[1] = (int) PubF.ArrayNum(PubF.gArr, 11);
        HorseInfoF.gSchID[2] = (int) PubF.ArrayNum(PubF.gArr, 12);
        HorseInfoF.gSchID[3] = (int) PubF.ArrayNum(PubF.gArr, 13);
        HorseInfoF.gSchID[4] = (int) PubF.ArrayNum(PubF.gArr, 14);
        HorseInfoF.gSchID[5] = (int) PubF.ArrayNum(PubF.gArr, 15);
        // Zero picks mean no saved choice. The fixed pair 2 and 3 is stored along with today's
        // date prefix.
        if ((MsgBoxF.gMessageGirl == 0) || (MsgBoxF.gMessageTrainer == 0))
        {
            MsgBoxF.gMessageGirl = 2;
            MsgBoxF.gMessageTrainer = 3;
            MsgBoxF.gMessageRefreshDate = PubF.Left(PubF.DateToStr(DateTime.Now), 10);
            HorseInfoF.SaveSetting();
            HorseInfoF.DataSave();
        }
        else if (MsgBoxF.gMessageRefreshDate != PubF.Left(PubF.DateToStr(DateTime.Now), 10))
        {
            MsgBoxF.gMessageGirl = (int) (PubF.Int(PubF.Rnd() * 6f) + 1f);
            MsgBoxF.gMessageTrainer = (int) (PubF.Int(PubF.Rnd() * 5f) + 1f);
            MsgBoxF.gMessageRefreshDate = PubF.Left(PubF.DateToStr(DateTime.Now), 10);
            HorseInfoF.SaveSetting();
            HorseInfoF.DataSave();
        }
        // Textures load only after the final girl and trainer values are set.
        MsgBoxF.LoadPeopleTexture();
    }
}
