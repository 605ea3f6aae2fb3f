/*
 * Runs an in-app purchase as a chain of status codes kept in InAppF.gBuyStatus. BuyItemPrepare
 * sets 1 and raises the connect bar with type "P01". PurchaseStart sets 3, turns the item number
 * into a store product id and starts the purchase. PurchaseFinished reads the result left in
 * New_ResultLogger and moves to 4 on success or back to 0 on error. ConfirmPayment sets 5 with
 * type "P02". No method calls another, so the order depends on whatever code reads these shared
 * static fields.
 */
using UnityEngine;
using System;

[Serializable]
public class BuyProcessF : MonoBehaviour
{
  /// <summary>
  /// Only sets shared flags; no store or network call is made here.
  /// </summary>
  public static void BuyItemPrepare(int lItemNo)
  {
    InAppF.gBuyStatus = 1;
    InAppF.gBuyItem = lItemNo;
    DataProcF.gShowConnectBar = true;
    DataProcF.gConnectBarInterval = 0;
    DataProcF.gConnectType = "P01";
  }

  /// <summary>
  /// Sets status 3 before the lookup, so the status is 3 even when no product id matches.
  /// </summary>
  public static void PurchaseStart()
  {
    string lProduct = "";

    InAppF.gBuyStatus = 3;

    switch (InAppF.gBuyItem)
    {
      // Items 11 to 13 use fixed suffixes whatever the offer or registration state; only item 11
      // logs its id.
      case 11:
        lProduct = "ihr" + LangF.gAndroidInAppStr + "_099_train";        
        Debug.Log("lProduct=" + lProduct);
        break;
      case 12:
        lProduct = "ihr" + LangF.gAndroidInAppStr + "_099_extend";        
        break;
      case 13:
        lProduct = "ihr" + LangF.gAndroidInAppStr + "_099_fire";        
        break;
      default:
        // Items 1 to 10 pick a suffix family in priority order. If HorseInfoF.gOfferX3Time, read
        // as a date, is later than now, the x3 set is used. Otherwise the x2 set is used if
        // gUserFirstReg is above 0, and the _v3 set if not. Items 1 to 5 are credits and 6 to 10
        // diamonds, with the same price codes. Example: item 2, expired offer, gUserFirstReg 0
        // gives "ihr" + gAndroidInAppStr + "_899_credits_v3".
        if (PubF.StrToDate(HorseInfoF.gOfferX3Time) > DateTime.Now)
        {
          switch (InAppF.gBuyItem)
          {
            case 1:
              lProduct = "ihr" + LangF.gAndroidInAppStr + "_399_creditsx3";
              break;
            case 2:
              lProduct = "ihr" + LangF.gAndroidInAppStr + "_899_creditsx3";
              break;
            case 3:
              lProduct = "ihr" + LangF.gAndroidInAppStr + "_1599_creditsx3";
              break;
            case 4:
              lProduct = "ihr" + LangF.gAndroidInAppStr + "_2799_creditsx3";
              break;
            case 5:
              lProduct = "ihr" + LangF.gAndroidInAppStr + "_9999_creditsx3";
              break;
            case 6:
              lProduct = "ihr" + LangF.gAndroidInAppStr + "_399_diamondsx3";
              break;
            case 7:
              lProduct = "ihr" + LangF.gAndroidInAppStr + "_899_diamondsx3";
              break;
            case 8:
              lProduct = "ihr" + LangF.gAndroidInAppStr + "_1599_diamondsx3";
              break;
            case 9:
              lProduct = "ihr" + LangF.gAndroidInAppStr + "_2799_diamondsx3";
              break;
            case 10:
              lProduct = "ihr" + LangF.gAndroidInAppStr + "_9999_diamondsx3";
              break;
          }
        }
        else
        {
          if (HorseInfoF.gUserFirstReg>0)
          {
            switch (InAppF.gBuyItem)
            {
              case 1:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_399_creditsx2";
                break;
              case 2:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_899_creditsx2";
                break;
              case 3:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_1599_creditsx2";
                break;
              case 4:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_2799_creditsx2";
                break;
              case 5:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_9999_creditsx2";
                break;
              case 6:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_399_diamondsx2";
                break;
              case 7:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_899_diamondsx2";
                break;
              case 8:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_1599_diamondsx2";
                break;
              case 9:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_2799_diamondsx2";
                break;
              case 10:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_9999_diamondsx2";
                break;
            }
          }
          else
          {
            switch (InAppF.gBuyItem)
            {
              case 1:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_399_credits_v3";
                break;
              case 2:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_899_credits_v3";
                break;
              case 3:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_1599_credits_v3";
                break;
              case 4:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_2799_credits_v3";
                break;
              case 5:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_9999_credits_v3";
                break;
              case 6:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_399_diamonds_v3";
                break;
              case 7:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_899_diamonds_v3";
                break;
              case 8:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_1599_diamonds_v3";
                break;
              case 9:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_2799_diamonds_v3";
                break;
              case 10:
                lProduct = "ihr" + LangF.gAndroidInAppStr + "_9999_diamonds_v3";
                break;
            }
          }
        }

        break;
    }
    // Copied before the empty check, so the payload is set even when no purchase starts.
    InAppF.gInAppAndroidPayLoad = InAppF.gBuyRndNo;
    // An item number outside 1 to 13 leaves lProduct empty, so StartInApp is skipped and
    // gBuyStatus stays at 3.
    if (lProduct != String.Empty)
    {
      InAppF.StartInApp(lProduct, 1, true);
    }
  }

  /// <summary>
  /// Acts only on status -1 (error) or 5 (success). For any other status it changes nothing except
  /// HorseInfoF.gTempStr.
  /// </summary>
  public static void PurchaseFinished()
  {
    Int32 lNo;

    // Captures the error code before the branches below clear it.
    HorseInfoF.gTempStr = PubF.CStr(New_ResultLogger.gInAppError);

    if (New_ResultLogger.gInAppStatus == -1)
    {
      // Error codes 1 to 5 reset status and error to 0. Any other code leaves status at -1, so the
      // next call takes this branch again and sets the message again.
      if (New_ResultLogger.gInAppError == 1)
      {
        New_ResultLogger.gInAppStatus = 0;
        New_ResultLogger.gInAppError = 0;
      }

      if (New_ResultLogger.gInAppError == 2)
      {
        New_ResultLogger.gInAppStatus = 0;
        New_ResultLogger.gInAppError = 0;
      }

      if (New_ResultLogger.gInAppError == 3)
      {
        New_ResultLogger.gInAppStatus = 0;
        New_ResultLogger.gInAppError = 0;
      }

      if (New_ResultLogger.gInAppError == 4)
      {
        New_ResultLogger.gInAppStatus = 0;
        New_ResultLogger.gInAppError = 0;
      }

      if (New_ResultLogger.gInAppError == 5)
      {
        New_ResultLogger.gInAppStatus = 0;
        New_ResultLogger.gInAppError = 0;
      }

      // Every error, whatever its code, shows the buy error message and drops gBuyStatus back to
      // 0.
      MsgBoxF.gMessageMode = 1;
      MsgBoxF.gMessagePeople = 1;
      MsgBoxF.gMessage[1] = TxtF.MSG_BuyError;
      InAppF.gBuyStatus = 0;

      Debug.Log("Inapp Error");
    }
    else if (New_ResultLogger.gInAppStatus == 5)
    {
      Debug.Log("Buy Finish");

      // Old order id, payload and every receipt slot are cleared first. Receipt slots are left
      // empty here, not refilled.
      InAppF.gBuyOrderID = string.Empty;
      InAppF.gBuyPayload = string.Empty;
      for (lNo = 0; lNo < InAppF.gBuyReceiptNo.Length; lNo++)
      {
        InAppF.gBuyReceiptNo[lNo] = string.Empty;
      }
      // Order id and payload from the logger pass through PubF.Left with a limit of 100.
      InAppF.gBuyOrderID = PubF.Left(New_ResultLogger.gIABOrderID, 100);
      InAppF.gBuyPayload = PubF.Left(New_ResultLogger.gIABPayload, 100);

      // Clearing the logger keeps a later call from handling this same result again.
      New_ResultLogger.gInAppStatus = 0;
      New_ResultLogger.gInAppError = 0;

      // Status 4 is the step ConfirmPayment follows.
      InAppF.gBuyStatus = 4;
    }
  }

  /// <summary>
  /// Same flag pattern as BuyItemPrepare, with status 5 and type "P02". It does not check that
  /// gBuyStatus is 4 first.
  /// </summary>
  public static void ConfirmPayment()
  {
    InAppF.gBuyStatus = 5;
    DataProcF.gShowConnectBar = true;
    DataProcF.gConnectBarInterval = 0;
    DataProcF.gConnectType = "P02";
  }
}
