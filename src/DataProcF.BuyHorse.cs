/*
 * Builds purchase-related requests for a server and handles the replies: buying a horse, preparing
 * and confirming an in-app item purchase, and sending user record totals. Each send method stores
 * a fresh check key and time in shared static fields, joins the fields with PubF.gSep, encodes the
 * body, puts a four-character command code in front, appends PubF.gInd, and passes the result to
 * NetF.NetConnect. Each Result_ method splits its reply into a result code and a body. An empty
 * code means success, and the other codes fill the message box fields and reset the purchase
 * status. The item flow depends on call order: confirm sends the gBuyRndNo that the prepare reply
 * stored.
 */
using UnityEngine;
using System;

public partial class DataProcF : MonoBehaviour
{
	// B01F
	public static void BuyHorse()
	{
		string lData = string.Empty;
        
        // The device identifier is cut to at most 100 characters before it goes into the message.
        PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);

        //Connect Check Key for Result Check
        gConnectCheckKey = PubF.RndStrNo();
        //Current Time Check
        gConnectTime = PubF.DateToStr(DateTime.Now);

        // Fields follow a fixed order, and each one, including the last, is followed by gSep.
        // Random short numbers fill the first three places and the last one, around the real
        // values.
        lData = string.Empty;
		lData = lData + PubF.RndShortStrNo() + PubF.gSep;
		lData = lData + PubF.RndShortStrNo() + PubF.gSep;
        lData = lData + PubF.RndShortStrNo() + PubF.gSep;
        lData = lData + PubF.gVersion + PubF.gSep;
		lData = lData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lData = lData + PubF.gDeviceID + PubF.gSep;
		lData = lData + PubF.Left(PubF.gDevice, 50) + PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserID) + PubF.gSep;
		lData = lData + gConnectCheckKey + PubF.gSep;
		lData = lData + gConnectTime + PubF.gSep;
		lData = lData + PubF.RndShortStrNo() + PubF.gSep;

        Debug.Log("BuyHorse Send Data = " + lData);
		// The body is logged before encoding, so the log shows it readable. Only the body is
		// encoded; the command code B01F and its separator stay plain, and gInd ends the message.
		lData = "B01F" + PubF.gSep + PubF.EncodeStr(lData) + PubF.gInd;
		// The port is picked only while gBuyHorsePort is still 0. It is LangF.gDefaultBuyHorsePort
		// plus PubF.Int(PubF.Rnd()*5), and later calls reuse the stored value.
		if (gBuyHorsePort == 0) gBuyHorsePort = (int)(LangF.gDefaultBuyHorsePort + PubF.Int(PubF.Rnd()*5));
		NetF.NetConnect(LangF.gSysIPAddress, gBuyHorsePort, lData, 60);
	}
	
	// B01F
	public static void Result_BuyHorse(string lData)
	{
		string resultCode = string.Empty;

		// PubF.gGDArr is a shared static array, so each reply overwrites it. Element 0 holds the
		// result code and element 1 the body.
		PubF.gGDArr = PubF.getData(lData, PubF.gSep);
		lData = PubF.gGDArr[1];
		resultCode = PubF.gGDArr[0];
        if (resultCode == string.Empty)
        {
            HorseInfoF.getUserCredits();

            // In a success body, field 3 holds the coin balance and the new horse's data starts at
            // field 4.
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            HorseInfoF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 3);

            // Status is set to Finish before the horse-limit check, so the purchase still finishes
            // when the stable is full, but no horse is added.
            BuyHorseF.gBuyHorseStatus = EBuyHorseStatus.Finish;

            // A horse is added only below the gNoofHorse limit. For example, with 2 owned and a
            // limit of 3, the count becomes 3, slot 3 is filled from the reply, saved, made
            // current, and the list start is recalculated.
            if (HorseInfoF.gUserNoofHorse < HorseInfoF.gNoofHorse)
            {
                HorseInfoF.gUserNoofHorse++;

                FillNewHorse(PubF.gArr, 4, HorseInfoF.gUserNoofHorse);
                HorseInfoF.SaveHorseInfo(HorseInfoF.gUserNoofHorse);
                HorseInfoF.ChangeCurHORNo(HorseInfoF.gUserNoofHorse);
                HorseInfoF.CalHorseListStartNo();
            }

            // These saves run on every success, even when no horse was added, so the new coin
            // balance is always stored. The same save order is used wherever this file persists
            // data.
            HorseInfoF.SaveUserInfo();
            HorseInfoF.ReEncodeData();
            HorseInfoF.SaveSecurityInfo();
            HorseInfoF.SaveSystemInfo();
            HorseInfoF.DataSave();
        }
        else if (resultCode == "V")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            // Fields 0 and 1 build a text such as "X (ver. Y)" for the message box, and
            // gGetVersion is flagged.
            object newVersion = PubF.ArrayStr(PubF.gArr, 0, true);
            object newVersion_Revision = PubF.ArrayStr(PubF.gArr, 1, true);

            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = newVersion + " (ver. "+ newVersion_Revision+ ")";
            HorseInfoF.gGetVersion = true;

            BuyHorseF.gBuyHorseStatus = EBuyHorseStatus.Entry;
            return;
        }
        else if (resultCode == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);

            // Error codes come from field 0: "B" shows the account block message, "1" a system
            // error, and "2" a coin shortage. For "2", field 1 carries the balance, which is
            // saved. Any other code shows no message but still resets the status.
            object errorCode = PubF.ArrayStr(PubF.gArr, 0, false);
            if (object.Equals(errorCode, "B"))
            {
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_AccountBlock;
            }
            else if (object.Equals(errorCode, "1"))
            {
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
            }
            else if (object.Equals(errorCode, "2"))
            {
                HorseInfoF.getUserCredits();
                HorseInfoF.gCoin = (long)PubF.ArrayNum(PubF.gArr, 1); 
                HorseInfoF.SaveUserInfo();
                HorseInfoF.ReEncodeData();
                HorseInfoF.SaveSecurityInfo();
                HorseInfoF.SaveSystemInfo();
                HorseInfoF.DataSave();

                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_NoCoin1;
            }

            BuyHorseF.gBuyHorseStatus = EBuyHorseStatus.Entry;

            return;
        }
        else if (resultCode == "C")
        {
            // Code "C" is logged as a connection timeout and returns the buy screen to Entry.
            Debug.Log("Connecting Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;

            BuyHorseF.gBuyHorseStatus = EBuyHorseStatus.Entry;

            return;
        }
	}

     /// <summary>
     /// Sends the P01C request, which includes the device type and the selected InAppF.gBuyItem.
     /// This request must run before BuyItemConfirm.
     /// </summary>
     public static void BuyItemPrepare()
    {
        string lData = string.Empty;

        PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);

        //Connect Check Key for Result Check
        gConnectCheckKey = PubF.RndStrNo();
        //Current Time Check
        gConnectTime = PubF.DateToStr(DateTime.Now);

        lData = string.Empty;
        lData = lData + PubF.RndShortStrNo() + PubF.gSep;
        lData = lData + PubF.RndShortStrNo() + PubF.gSep;
        lData = lData + PubF.gVersion + PubF.gSep;
        lData = lData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lData = lData + PubF.gDeviceID + PubF.gSep;
        lData = lData + PubF.Left(PubF.gDevice, 50) + PubF.gSep;
        lData = lData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lData = lData + PubF.CStr(HorseInfoF.gUserID) + PubF.gSep;
        lData = lData + PubF.RndShortStrNo() + PubF.gSep;
        lData = lData + PubF.CStr(InAppF.gBuyItem) + PubF.gSep;
        lData = lData + PubF.RndShortStrNo() + PubF.gSep;
        lData = lData + PubF.RndShortStrNo() + PubF.gSep;
        lData = lData + gConnectCheckKey + PubF.gSep;
        lData = lData + gConnectTime + PubF.gSep;
        lData = lData + PubF.RndShortStrNo() + PubF.gSep;

        Debug.Log("Buy Item Prepare Send Data = " + lData);
        lData = "P01C" + PubF.gSep + PubF.EncodeStr(lData) + PubF.gInd;
        // gOtherPort is shared with RefreshUser, so whichever of the two sends first picks the
        // port for both.
        if (gOtherPort == 0) gOtherPort = (int)(LangF.gDefaultOtherPort + PubF.Int(PubF.Rnd() * 5));
        NetF.NetConnect(LangF.gSysIPAddress, gOtherPort, lData, 20);
    }
	
	public static void Result_BuyItemPrepare(string lData)
    {
        string resultCode = string.Empty;

        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        resultCode = PubF.gGDArr[0];
        if (resultCode == string.Empty)
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            // Field 4 holds the random number for this purchase, which BuyItemConfirm sends back.
            // Field 7 holds the first-registration flag, and field 8 holds the minutes until an
            // offer ends.
            InAppF.gBuyRndNo = (string)PubF.ArrayStr(PubF.gArr, 4, false);
            HorseInfoF.gUserFirstReg = (int)PubF.ArrayNum(PubF.gArr, 7);
            long longOfferEndDateLen = (long)PubF.ArrayNum(PubF.gArr, 8);
            HorseInfoF.gOfferX3Time = string.Empty;
            // A positive minute count becomes an end time; for example, 90 gives now plus 90
            // minutes, stored as a string. Zero or a negative value leaves gOfferX3Time empty.
            if (longOfferEndDateLen > 0)
            {
                DateTime DateEntry = DateTime.Now;
                DateEntry = DateEntry.AddMinutes((double)longOfferEndDateLen);
                HorseInfoF.gOfferX3Time = PubF.DateToStr(DateEntry);
            }

            // The store purchase starts only when the prepare reply is a success.
            BuyProcessF.PurchaseStart();
        }
        else if (resultCode == "S")
        {
            // Code "S" means the shop is stopped. It resets the buy status and shows the stop
            // message.
            InAppF.gBuyStatus = InAppStatus.Entry;
            
            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_StopShop;
        }  
        else if (resultCode == "V")
        {
            // Unlike the horse purchase, the buy status is reset before the version message is
            // built.
            InAppF.gBuyStatus = InAppStatus.Entry;

            PubF.gArr = PubF.getData2(lData, PubF.gSep);
            object newVersion = PubF.ArrayStr(PubF.gArr, 0, true);
            object newVersion_Revision = PubF.ArrayStr(PubF.gArr, 1, true);

            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = newVersion + " (ver. " + newVersion_Revision + ")";
            HorseInfoF.gGetVersion = true;
        }
        else if (resultCode == "E")
        {
            // Only "B" and "1" produce messages here; there is no coin-balance case for item
            // purchases.
            InAppF.gBuyStatus = InAppStatus.Entry;

            PubF.gArr = PubF.getData2(lData, PubF.gSep);

            object errorCode = PubF.ArrayStr(PubF.gArr, 0, false);
            if (object.Equals(errorCode, "B"))
            {
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_AccountBlock;
            }
            else if (object.Equals(errorCode, "1"))
            {
                //SystemError
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_SystemError;
            }
        }
        else if (resultCode == "C")
        {
            Debug.Log("Buy Item Connecting Time out");
            InAppF.gBuyStatus = InAppStatus.Entry;

            MsgBoxF.gMessageMode = 1;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
        }
    }

    /// <summary>
    /// Sends P02D with the purchase details, the stored random number, the order ID, the payload,
    /// and 20 receipt pieces. InAppF.gBuyReceiptNo must therefore have at least 20 elements. There
    /// are no random filler fields in this message.
    /// </summary>
    public static void BuyItemConfirm()
    {
        string lData = string.Empty;

        PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);

        //Connect Check Key for Result Check
        gConnectCheckKey = PubF.RndStrNo();
        //Current Time Check
        gConnectTime = PubF.DateToStr(DateTime.Now);

        lData = string.Empty;
        lData = lData + PubF.gVersion + PubF.gSep;
        lData = lData + PubF.CStr(PubF.gLang) + PubF.gSep;
        lData = lData + PubF.gDeviceID + PubF.gSep;
        lData = lData + PubF.Left(PubF.gDevice, 50) + PubF.gSep;
        lData = lData + PubF.CStr(HorseInfoF.gUserID) + PubF.gSep;
        lData = lData + PubF.CStr(PubF.gDeviceType) + PubF.gSep;
        lData = lData + PubF.CStr(InAppF.gBuyItem) + PubF.gSep;
        lData = lData + InAppF.gBuyRndNo + PubF.gSep;
        lData = lData + InAppF.gBuyOrderID + PubF.gSep;
        lData = lData + InAppF.gBuyPayload + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[0] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[1] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[2] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[3] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[4] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[5] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[6] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[7] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[8] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[9] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[10] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[11] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[12] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[13] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[14] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[15] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[16] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[17] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[18] + PubF.gSep;
        lData = lData + InAppF.gBuyReceiptNo[19] + PubF.gSep;
        lData = lData + gConnectCheckKey + PubF.gSep;
        lData = lData + gConnectTime + PubF.gSep;

        // Only a label is logged here, not the body, unlike the other send methods.
        Debug.Log("Buy Item Confirm Send Data");
        lData = "P02D" + PubF.gSep + PubF.EncodeStr(lData) + PubF.gInd;
        if (gPaymentPort == 0) gPaymentPort = (int)(LangF.gDefaultPaymentPort + PubF.Int(PubF.Rnd() * 5));
        // The payment port is picked and kept in the same way as the other ports.
        NetF.NetConnect(LangF.gSysIPAddress, gPaymentPort, lData, 30);
    }

    public static void Result_BuyItemConfirm(string lData)
    {
        string resultCode = string.Empty;

        PubF.gGDArr = PubF.getData(lData, PubF.gSep);
        lData = PubF.gGDArr[1];
        resultCode = PubF.gGDArr[0];
        if (resultCode == string.Empty)
        {
            // For the three upgrade items, the current horse is reloaded from its check string.
            // The purchase number is then stored in the per-horse array that matches the item, and
            // the horse and security data are saved.
            if (InAppF.gBuyItem == (int)EBuyItem.UpgradeRider || InAppF.gBuyItem == (int)EBuyItem.UpgradeHorse || InAppF.gBuyItem == (int)EBuyItem.UpgradeHX)
            {
                HorseInfoF.getHorseFromCheckStr(HorseInfoF.gCurHORNo);

                if (InAppF.gBuyItem == (int)EBuyItem.UpgradeRider)
                    HorseInfoF.gHORBuyTrainRndNo[HorseInfoF.gCurHORNo] = InAppF.gBuyRndNo;
                else if (InAppF.gBuyItem == (int)EBuyItem.UpgradeHorse)
                    HorseInfoF.gHORBuyExtendRndNo[HorseInfoF.gCurHORNo] = InAppF.gBuyRndNo;
                else if (InAppF.gBuyItem == (int)EBuyItem.UpgradeHX)
                    HorseInfoF.gHORBuyFireRndNo[HorseInfoF.gCurHORNo] = InAppF.gBuyRndNo;

                HorseInfoF.SaveHorseInfo(HorseInfoF.gCurHORNo);
                HorseInfoF.ReEncodeData();
                HorseInfoF.SaveSecurityInfo();
                HorseInfoF.SaveSystemInfo();
                HorseInfoF.DataSave();
            }
            else
            {
                // Any non-upgrade item clears the first-registration flag and the horse gift
                // number.
                HorseInfoF.gUserFirstReg = 0;
                HorseInfoF.gHorseGiftNo = 0;
            }

            // Finish_Payment marks the payment as accepted by the server.
            InAppF.gBuyStatus = InAppStatus.Finish_Payment;
        }
        else if (resultCode == "E")
        {
            PubF.gArr = PubF.getData2(lData, PubF.gSep);

            object errorCode = PubF.ArrayStr(PubF.gArr, 0, false);
            if (object.Equals(errorCode, "B"))
            {
                InAppF.gBuyStatus = InAppStatus.Entry;

                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_AccountBlock;
            }
            else if (object.Equals(errorCode, "1"))
            {
                // Error "1" still sets Finish_Payment and, for non-upgrade items, clears the
                // first-registration flag, the same as a success.
                InAppF.gBuyStatus = InAppStatus.Finish_Payment;
                if (InAppF.gBuyItem != (int)EBuyItem.UpgradeRider && InAppF.gBuyItem != (int)EBuyItem.UpgradeHorse && InAppF.gBuyItem != (int)EBuyItem.UpgradeHX)
                    HorseInfoF.gUserFirstReg = 0;
            }
        }
        else if (resultCode == "C")
        {
            // gPaymentConfirm counts timeout retries. At values 0, 1 and 2 it increments, sets
            // gPaymentRetry and shows the retry message. Once it reaches 3, the disconnect message
            // is shown and the counter no longer increases.
            if (InAppF.gPaymentConfirm < 3)
            {
                InAppF.gBuyStatus = InAppStatus.Entry;

                InAppF.gPaymentConfirm++;
                InAppF.gPaymentRetry = true;

                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_PaymentRetry;
            }
            else {
                InAppF.gBuyStatus = InAppStatus.Entry;

                Debug.Log("Connecting Time out");
                MsgBoxF.gMessageMode = 1;
                MsgBoxF.gMessagePeople = 1;
                MsgBoxF.gMessage[1] = TxtF.MSG_Disconnect;
            }
        }
    }

	/// <summary>
	/// Reads the user record, caps each total, saves it, then sends U02F with the current credits.
	/// </summary>
	public static void RefreshUser()
	{
		string lData = string.Empty;
		
		PubF.gDeviceID = PubF.Left(SystemInfo.deviceUniqueIdentifier, 100);

		HorseInfoF.getUserRecordStr();
		// Each win, placing and loss total is capped at 999999; for example, 1234567 becomes
		// 999999. The cap runs before SaveUserRecordStr, so the stored record is capped too.
		if (HorseInfoF.gUserINT > 999999) HorseInfoF.gUserINT = 999999;
		if (HorseInfoF.gUserG1 > 999999) HorseInfoF.gUserG1 = 999999;
		if (HorseInfoF.gUserG2 > 999999) HorseInfoF.gUserG2 = 999999;
		if (HorseInfoF.gUserG3 > 999999) HorseInfoF.gUserG3 = 999999;
		if (HorseInfoF.gUserFirst > 999999) HorseInfoF.gUserFirst = 999999;
		if (HorseInfoF.gUserSecond > 999999) HorseInfoF.gUserSecond = 999999;
		if (HorseInfoF.gUserThird > 999999) HorseInfoF.gUserThird = 999999;
		if (HorseInfoF.gUserLost > 999999) HorseInfoF.gUserLost = 999999;
		
		if (HorseInfoF.gUserJINT > 999999) HorseInfoF.gUserJINT = 999999;
		if (HorseInfoF.gUserJG1 > 999999) HorseInfoF.gUserJG1 = 999999;
		if (HorseInfoF.gUserJG2 > 999999) HorseInfoF.gUserJG2 = 999999;
		if (HorseInfoF.gUserJG3 > 999999) HorseInfoF.gUserJG3 = 999999;
		if (HorseInfoF.gUserJFirst > 999999) HorseInfoF.gUserJFirst = 999999;
        if (HorseInfoF.gUserJSecond > 999999) HorseInfoF.gUserJSecond = 999999;
        if (HorseInfoF.gUserJThird > 999999) HorseInfoF.gUserJThird = 999999;
        if (HorseInfoF.gUserJLost > 999999) HorseInfoF.gUserJLost = 999999;
		
		HorseInfoF.SaveUserRecordStr();

        //Connect Check Key for Result Check
        gConnectCheckKey = PubF.RndStrNo();
        //Current Time Check
        gConnectTime = PubF.DateToStr(DateTime.Now);

        lData = string.Empty;
		lData = lData + PubF.RndShortStrNo() + PubF.gSep;
		lData = lData + PubF.RndShortStrNo() + PubF.gSep;
		lData = lData + PubF.RndShortStrNo() + PubF.gSep;
		lData = lData + PubF.RndShortStrNo() + PubF.gSep;
		lData = lData + PubF.gVersion + PubF.gSep;
		lData = lData + PubF.CStr(PubF.gLang) + PubF.gSep;
		lData = lData + PubF.gDeviceID + PubF.gSep;
		lData = lData + PubF.Left(PubF.gDevice, 50) + PubF.gSep;
		lData = lData + PubF.RndShortStrNo() + PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gUserID) + PubF.gSep;
		lData = lData + PubF.RndShortStrNo() + PubF.gSep;
		// The literal "Start" and "End" fields surround the credits value in the body.
		lData = lData + "Start" + PubF.gSep;
		lData = lData + PubF.CStr(HorseInfoF.gCredits) + PubF.gSep;
		lData = lData + "End" + PubF.gSep;
		lData = lData + gConnectCheckKey + PubF.gSep;
		lData = lData + gConnectTime + PubF.gSep;
		lData = lData + PubF.RndShortStrNo() + PubF.gSep;

        Debug.Log("RefreshUser Send Data = " + lData);
		lData = "U02F" + PubF.gSep + PubF.EncodeStr(lData) + PubF.gInd;
		// This uses the same shared gOtherPort as BuyItemPrepare.
		if (gOtherPort == 0) gOtherPort = (int)(LangF.gDefaultOtherPort + PubF.Int(PubF.Rnd()*5));
		NetF.NetConnect(LangF.gSysIPAddress, gOtherPort, lData, 20);
	}
}
