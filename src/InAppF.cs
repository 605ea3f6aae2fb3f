using System;
using UnityEngine;

// The in-app purchase flow over the Google billing plug-in: BuyProcessF.PurchaseStart asks for a SKU here,
// the plug-in's answer lands in New_ResultLogger, and BuyProcessF.PurchaseFinished carries it on to P02.
[Serializable]
public class InAppF : MonoBehaviour
{
	[NonSerialized] public static int gBuyStatus;//0-Entry 1-P01 3-Billing 4-Paid 5-P02 6-Finish_Payment 7-U02
	[NonSerialized] public static int gBuyItem;
	[NonSerialized] public static int gPaymentConfirm;
	[NonSerialized] public static bool gPaymentRetry;
	[NonSerialized] public static int gBuyWaitTime;
	[NonSerialized] public static float gBuyWaitRefresh;
	[NonSerialized] public static string[] gBuyReceiptNo = new string[20];
	[NonSerialized] public static string gBuyRndNo = string.Empty;
	[NonSerialized] public static string gBuyPayload = string.Empty;
	[NonSerialized] public static string gBuyOrderID = string.Empty;
	[NonSerialized] public static string gInAppAndroidPayLoad = string.Empty;

	public static void StartInApp(string lProduct, int lQuantity, bool lConsume)
	{
		New_ResultLogger.gInAppStatus = 0;
		New_ResultLogger.gInAppError = 0;
		GoogleIAB.purchaseProduct(lProduct, gInAppAndroidPayLoad);
	}

	public static void DrawInAppBox(float lTimeElapsed)
	{
		DataProcF.Draw_ConnectBar2(lTimeElapsed);
	}
}

public class InAppStatus
{
	public const int Entry = 0;
	public const int Finish_Payment = 6;
}

public class EBuyHorseStatus
{
	public const int Entry = 0;
	public const int Finish = 1;
}

public enum EBuyItem
{
	UpgradeRider = 11,
	UpgradeHorse = 12,
	UpgradeHX = 13
}
