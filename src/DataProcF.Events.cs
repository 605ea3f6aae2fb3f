/*
 * Builds and sends several server requests (friend deletion, event dates, buying a horse from a
 * gift, redeeming a key code, cup ranking) and handles the replies to the first four. Each sender
 * stores a fresh gConnectCheckKey and gConnectTime, joins fields with PubF.gSep, encodes the
 * joined body with PubF.EncodeStr, prefixes it with a plain request code and separator, appends
 * PubF.gInd, and passes it to NetF.NetConnect. Each Result_ handler splits its reply with
 * PubF.getData into a status at index 0 and a payload at index 1. An empty status is success, "E"
 * carries an error code, "V" a version text, and "C" a timeout. Handlers read the same static
 * selections (UserInfoF.gDeleteRankNo, BuyHorseF.gSelectGift) that the sender used, so those must
 * not change between sending and handling the reply.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class DataProcF : MonoBehaviour
{
	public static void FriendDelete ()
	{
		// The body is built field by field. Field positions are fixed, so inserting or reordering
		// a field shifts every later one.
		var lSendData = string.Empty;
		// The check key and time are stored in shared statics as well as sent, and each sender
		// here overwrites them.
		gConnectCheckKey = PubF.RndStrNo ();
		gConnectTime = PubF.DateToStr (System.DateTime.Now);
		
		lSendData = string.Empty;
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.gVersion)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.CStr ((object)(PubF.gLang)))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.CStr ((object)(HorseInfoF.gUserID)))), (object)(PubF.gSep));
		// Sends the record user ID of the friend at UserInfoF.gDeleteRankNo. Result_FriendDelete
		// later clears that same index.
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.CStr ((object)(UserInfoF.gFBRecordUserID[UserInfoF.gDeleteRankNo])))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(gConnectCheckKey)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(gConnectTime)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		
		// Only the body is passed through PubF.EncodeStr. The request code "G04" and the trailing
		// PubF.gInd stay unencoded around it.
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition ("G04", (object)(PubF.gSep)), (object)(PubF.EncodeStr (lSendData))), (object)(PubF.gInd));
		
		// The port is chosen once, on first use while it is still 0: LangF.gDefaultRecordPort plus
		// PubF.Int of PubF.Rnd() scaled by 5. Later calls reuse the cached value, including
		// getCupChampRanking.
		if (gRecordPort == 0) gRecordPort = ((int)(LangF.gDefaultRecordPort + PubF.Int ((object)(PubF.Rnd () * 5))));
		// The last argument is the connection timeout given to NetF.NetConnect: 30 here, 60 for
		// the two horse-purchase requests.
		NetF.NetConnect (LangF.gSysIPAddress, gRecordPort, lSendData, 30);
		return;
	}

	public static void Result_FriendDelete (string lData)
	{
		var lPos = default(int);
		string lDD = string.Empty;
		var i = default(int);
		var j = default(int);
		// PubF.gGDArr is a shared static that every handler overwrites. Index 0 holds the status
		// and index 1 the remaining payload.
		PubF.gGDArr = PubF.getData (lData, PubF.gSep);
		lData = PubF.gGDArr [1];
		lDD = PubF.gGDArr [0];
		// On success, every per-friend field at gDeleteRankNo is reset: IDs and counters to 0,
		// strings to empty, the texture to null. SortFriendRecord is then called, which runs after
		// that slot has been emptied.
		if (lDD == string.Empty) {
			UserInfoF.gFBRecordUserID [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.gFBRecordFacebookID [UserInfoF.gDeleteRankNo] = string.Empty;
			UserInfoF.gFBRecordName [UserInfoF.gDeleteRankNo] = string.Empty;
			UserInfoF.gFBRecordTex [UserInfoF.gDeleteRankNo] = null;
			UserInfoF.gFBRecordINT [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.gFBRecordG1 [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.gFBRecordG2 [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.gFBRecordG3 [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.gFBRecordRace [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.gFBRecordJINT [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.gFBRecordJG1 [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.gFBRecordJG2 [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.gFBRecordJG3 [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.gFBRecordJRace [UserInfoF.gDeleteRankNo] = 0;
			UserInfoF.SortFriendRecord ();
		} else if (lDD == "E") {
			// Only error code "1" shows a message. Any other code leaves the message box
			// untouched.
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			object lM;
			lM = PubF.ArrayStr (PubF.gArr, 0, false);
			if (RuntimeServices.EqualityOperator (lM, "1")) {
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage [1] = TxtF.MSG_SystemError;
			}
		} else if (lDD == "C") {
			UnityEngine.Debug.Log ("Friend List Connecting Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage [1] = TxtF.MSG_Disconnect;
		}
		return;
	}

	public static void getEvents ()
	{
		// The event request sends no user data: four random fields, then the check key and time.
		var lSendData = string.Empty;
		gConnectCheckKey = PubF.RndStrNo ();
		gConnectTime = PubF.DateToStr (System.DateTime.Now);
		
		lSendData = string.Empty;
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(gConnectCheckKey)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(gConnectTime)), (object)(PubF.gSep));
		
		// The request code is whatever gConnectType holds, so it must be set before calling
		// getEvents.
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition (gConnectType, (object)(PubF.gSep)), (object)(PubF.EncodeStr (lSendData))), (object)(PubF.gInd));
		
		if (gRecordPort == 0) gRecordPort = ((int)(LangF.gDefaultRecordPort + PubF.Int ((object)(PubF.Rnd () * 5))));
		// This request goes to gOtherPort, which is not assigned in this method.
		NetF.NetConnect (LangF.gSysIPAddress, gOtherPort, lSendData, 30);
		return;
	}

	/// <summary>
	/// Only the success status is handled. Any other status returns without showing a message.
	/// </summary>
	public static void Result_getEvents (string lData)
	{
		var lPos = default(int);
		string lDD = string.Empty;
		PubF.gGDArr = PubF.getData (lData, PubF.gSep);
		lData = PubF.gGDArr [1];
		lDD = PubF.gGDArr [0];
		if (lDD == string.Empty) {
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			object lInfoDate;
			// Payload index 0 becomes PubF.gNewInfoUpdateDate and index 1 becomes
			// PubF.gNewEventUpdateDate. Each is coerced to string first if PubF.ArrayStr returned
			// another type.
			lInfoDate = PubF.ArrayStr (PubF.gArr, 0, false);
			if (!(lInfoDate is string)) lInfoDate = RuntimeServices.Coerce (lInfoDate, typeof (string));
			PubF.gNewInfoUpdateDate = (string)lInfoDate;
			object lEventDate;
			lEventDate = PubF.ArrayStr (PubF.gArr, 1, false);
			if (!(lEventDate is string)) lEventDate = RuntimeServices.Coerce (lEventDate, typeof (string));
			PubF.gNewEventUpdateDate = (string)lEventDate;
			// After both dates are stored, it calls getEventList with 2.
			getEventList (2);
		}
		return;
	}

	public static void BuyHorseFromGift ()
	{
		var lSendData = string.Empty;
		// The device identifier is cut to at most 100 characters with PubF.Left. The device name
		// in the body is cut to 50.
		PubF.gDeviceID = PubF.Left (SystemInfo.deviceUniqueIdentifier, 100);
		
		gConnectCheckKey = PubF.RndStrNo ();
		gConnectTime = PubF.DateToStr (System.DateTime.Now);
		
		lSendData = string.Empty;
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.gVersion)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.CStr ((object)(PubF.gLang)))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.gDeviceID)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.Left (PubF.gDevice, 50))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.CStr ((object)(HorseInfoF.gUserID)))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		// Sends the gift ID at BuyHorseF.gSelectGift. The success branch of
		// Result_BuyHorseFromGift then calls BuyHorseF.DeleteRow.
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.CStr ((object)(BuyHorseF.gGiftID[BuyHorseF.gSelectGift])))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(gConnectCheckKey)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(gConnectTime)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		
		// Logs the selected gift ID, and the next line logs the body before encoding.
		UnityEngine.Debug.Log (RuntimeServices.op_Addition ("BuyHorseF.gGiftID[BuyHorseF.gSelectGift]=", BuyHorseF.gGiftID[BuyHorseF.gSelectGift].ToString ()));
		
		UnityEngine.Debug.Log (RuntimeServices.op_Addition ("BuyHorse From Gift Send Data = ", (object)(lSendData)));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition ("B02B", (object)(PubF.gSep)), (object)(PubF.EncodeStr (lSendData))), (object)(PubF.gInd));
		// The purchase port is cached the same way as the record port, but from
		// LangF.gDefaultBuyHorsePort. KeyCodeToHorse shares it.
		if (gBuyHorsePort == 0) gBuyHorsePort = ((int)(LangF.gDefaultBuyHorsePort + PubF.Int ((object)(PubF.Rnd () * 5))));
		NetF.NetConnect (LangF.gSysIPAddress, gBuyHorsePort, lSendData, 60);
		return;
	}

	public static void Result_BuyHorseFromGift (string lData)
	{
		var lPos = default(int);
		string lDD = string.Empty;
		var i = default(int);
		PubF.gGDArr = PubF.getData (lData, PubF.gSep);
		lData = PubF.gGDArr [1];
		lDD = PubF.gGDArr [0];
		// On success, it refreshes credits, parses the payload, and sets gBuyHorseScreen to 0 and
		// gBuyHorseStatus to 1.
		if (lDD == string.Empty) {
			HorseInfoF.getUserCredits ();
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			BuyHorseF.gBuyHorseScreen = 0;
			BuyHorseF.gBuyHorseStatus = 1;
			// A horse is added only while gUserNoofHorse is below gNoofHorse. The count is raised
			// first, so the new horse fills slot gUserNoofHorse from payload index 2 onward, and
			// that slot becomes the current horse. For example, with 3 of 5 slots used, the horse
			// goes into slot 4.
			if (HorseInfoF.gUserNoofHorse < HorseInfoF.gNoofHorse) {
				HorseInfoF.gUserNoofHorse += 1;
				FillNewHorse (PubF.gArr, 2, HorseInfoF.gUserNoofHorse);
				HorseInfoF.SaveHorseInfo (HorseInfoF.gUserNoofHorse);
				HorseInfoF.ChangeCurHORNo (HorseInfoF.gUserNoofHorse);
				HorseInfoF.CalHorseListStartNo ();
				BuyHorseF.gKeyCodeToHorse = 0;
			}
			// These saves and the gift-row deletion run even when the horse limit blocked the
			// addition.
			HorseInfoF.SaveUserInfo ();
			HorseInfoF.ReEncodeData ();
			HorseInfoF.SaveSecurityInfo ();
			HorseInfoF.SaveSystemInfo ();
			HorseInfoF.DataSave ();
			BuyHorseF.DeleteRow ();
		} else if (lDD == "V") {
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			object lV;
			lV = PubF.ArrayStr (PubF.gArr, 0, true);
			object lVer;
			lVer = PubF.ArrayStr (PubF.gArr, 1, true);
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage [1] = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition (lV, " (ver. "), lVer), ")");
			HorseInfoF.gGetVersion = true;
			BuyHorseF.gBuyHorseStatus = 0;
		} else if (lDD == "E") {
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			object lM;
			lM = PubF.ArrayStr (PubF.gArr, 0, false);
			if (RuntimeServices.EqualityOperator (lM, "B")) {
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage [1] = TxtF.MSG_AccountBlock;
			} else if (RuntimeServices.EqualityOperator (lM, "1")) {
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage [1] = TxtF.MSG_SystemError;
			} else if ((RuntimeServices.EqualityOperator (lM, "3")) || (RuntimeServices.EqualityOperator (lM, "4"))) {
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage [1] = TxtF.MSG_BuyHorseFromGiftError;
			}
		} else if (lDD == "C") {
			UnityEngine.Debug.Log ("Connecting Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage [1] = TxtF.MSG_Disconnect;
		}
		return;
	}

	public static void KeyCodeToHorse ()
	{
		var lSendData = string.Empty;
		// It has the same device-ID truncation as BuyHorseFromGift, but the field order differs:
		// two random fields come before the version here.
		PubF.gDeviceID = PubF.Left (SystemInfo.deviceUniqueIdentifier, 100);
		
		gConnectCheckKey = PubF.RndStrNo ();
		gConnectTime = PubF.DateToStr (System.DateTime.Now);
		
		lSendData = string.Empty;
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.gVersion)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.CStr ((object)(PubF.gLang)))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.gDeviceID)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.Left (PubF.gDevice, 50))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.CStr ((object)(HorseInfoF.gUserID)))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		
		// The typed key code is appended as it is, with no conversion or trimming in this method.
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(BuyHorseF.gInputKeyCode)), (object)(PubF.gSep));
		
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(gConnectCheckKey)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(gConnectTime)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		
		UnityEngine.Debug.Log ("KeyCode Send Data prepared");
		// The request uses the code "B03", the purchase port and a 60 timeout, the same as the
		// gift purchase.
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition ("B03", (object)(PubF.gSep)), (object)(PubF.EncodeStr (lSendData))), (object)(PubF.gInd));
		if (gBuyHorsePort == 0) gBuyHorsePort = ((int)(LangF.gDefaultBuyHorsePort + PubF.Int ((object)(PubF.Rnd () * 5))));
		NetF.NetConnect (LangF.gSysIPAddress, gBuyHorsePort, lSendData, 60);
		return;
	}

	public static void Result_KeyCodeToHorse (string lData)
	{
		var lPos = default(int);
		string lDD = string.Empty;
		var i = default(int);
		PubF.gGDArr = PubF.getData (lData, PubF.gSep);
		lData = PubF.gGDArr [1];
		lDD = PubF.gGDArr [0];
		if (lDD == string.Empty) {
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			// Payload index 2 is read as a number for the gift's HHC number, and index 3 for its
			// ID. Both come back as double and are cast to int and long when stored.
			double lHHCNo = PubF.ArrayNum (PubF.gArr, 2);
			double lHHCID = PubF.ArrayNum (PubF.gArr, 3);
			UnityEngine.Debug.Log (RuntimeServices.op_Addition ("lHHCID=", lHHCID.ToString ()));
			// The gift arrays are used from index 1, and index 0 stays unused. Copying starts at 1
			// for that reason.
			long[] lOldGiftID = new long[((System.Array)(BuyHorseF.gGiftID)).Length];
			int[] lOldGiftHHCNo = new int[((System.Array)(BuyHorseF.gGiftHHCNo)).Length];
			i = 1;
			for (; i < lOldGiftID.Length; i++) {
				lOldGiftID [i] = BuyHorseF.gGiftID [i];
				lOldGiftHHCNo [i] = BuyHorseF.gGiftHHCNo [i];
			}
			// Both arrays are replaced by ones one element longer, and the old entries are copied
			// back into the same indexes. For example, with length 3 (gifts at 1 and 2), the new
			// length is 4 and the redeemed gift goes into index 3.
			BuyHorseF.gGiftID = new long[lOldGiftID.Length + 1];
			BuyHorseF.gGiftHHCNo = new int[lOldGiftHHCNo.Length + 1];
			i = 1;
			for (; i < lOldGiftID.Length; i++) {
				BuyHorseF.gGiftID [i] = lOldGiftID [i];
				BuyHorseF.gGiftHHCNo [i] = lOldGiftHHCNo [i];
			}
			// The new gift is written to the last index of each array. gGiftID and gGiftHHCNo are
			// assumed to have equal lengths, as the copy loops also require.
			BuyHorseF.gGiftID [((System.Array)(BuyHorseF.gGiftID)).Length - 1] = (long)(lHHCID);
			BuyHorseF.gGiftHHCNo [((System.Array)(BuyHorseF.gGiftHHCNo)).Length - 1] = (int)(lHHCNo);
			// Both the list start and the selection are reset to the first gift, not to the one
			// just added.
			BuyHorseF.gGiftStart = 1;
			BuyHorseF.gSelectGift = 1;
		} else if (lDD == "V") {
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			object lV;
			lV = PubF.ArrayStr (PubF.gArr, 0, true);
			object lVer;
			lVer = PubF.ArrayStr (PubF.gArr, 1, true);
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage [1] = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition (lV, " (ver. "), lVer), ")");
			HorseInfoF.gGetVersion = true;
			BuyHorseF.gBuyHorseStatus = 0;
		} else if (lDD == "E") {
			PubF.gArr = PubF.getData2 (lData, PubF.gSep);
			object lM;
			lM = PubF.ArrayStr (PubF.gArr, 0, false);
			if (RuntimeServices.EqualityOperator (lM, "B")) {
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage [1] = TxtF.MSG_AccountBlock;
			} else if (RuntimeServices.EqualityOperator (lM, "1")) {
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage [1] = TxtF.MSG_SystemError;
			} else if (RuntimeServices.EqualityOperator (lM, "2")) {
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage [1] = TxtF.MSG_KeyCodeNotFound;
			} else if (RuntimeServices.EqualityOperator (lM, "3")) {
				MsgBoxF.gMessageMode = 1;
				MsgBoxF.gMessagePeople = 1;
				MsgBoxF.gMessage [1] = TxtF.MSG_KeyCodeUsed;
			}
		} else if (lDD == "C") {
			UnityEngine.Debug.Log ("Connecting Time out");
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage [1] = TxtF.MSG_Disconnect;
		}
		return;
	}

	public static void getCupChampRanking ()
	{
		var lSendData = string.Empty;
		gConnectCheckKey = PubF.RndStrNo ();
		gConnectTime = PubF.DateToStr (System.DateTime.Now);
		
		lSendData = string.Empty;
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.RndShortStrNo ())), (object)(PubF.gSep));
		// Sends the ranking start position and the user's location ID ahead of the check key and
		// time.
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.CStr ((object)(UserInfoF.gRankingStart)))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(PubF.CStr ((object)(HorseInfoF.gUserLOCID)))), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(gConnectCheckKey)), (object)(PubF.gSep));
		lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (lSendData, (object)(gConnectTime)), (object)(PubF.gSep));
		
		// If gConnectType is exactly "R06", the request code "R06A" is sent. Any other value,
		// including empty, sends "R07A".
		if (gConnectType == "R06") lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition ("R06A", (object)(PubF.gSep)), (object)(PubF.EncodeStr (lSendData))), (object)(PubF.gInd)); else lSendData = RuntimeServices.op_Addition (RuntimeServices.op_Addition (RuntimeServices.op_Addition ("R07A", (object)(PubF.gSep)), (object)(PubF.EncodeStr (lSendData))), (object)(PubF.gInd));
		if (gRecordPort == 0) gRecordPort = ((int)(LangF.gDefaultRecordPort + PubF.Int ((object)(PubF.Rnd () * 5))));
		// Ranking requests use the cached record port with a 30 timeout, like FriendDelete.
		NetF.NetConnect (LangF.gSysIPAddress, gRecordPort, lSendData, 30);
		return;
	}
}
