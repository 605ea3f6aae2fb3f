using System;
using System.Collections;
using UnityEngine;

// Where the plug-ins' answers land: the Facebook login status, the billing plug-in's status, error,
// payload and order ID, and logObject, which lays a graph result out as one "~" line for FBF to read.
[Serializable]
public class New_ResultLogger : MonoBehaviour
{
	[NonSerialized] public static int gFBLoginStatus;//-1 Fail 0-Initial/Complete 1-Login 2-Initiating 3-Waiting 4-Permission
	[NonSerialized] public static int gInAppStatus;//-1 Error 5-Purchased
	[NonSerialized] public static int gInAppError;
	[NonSerialized] public static int gRLCount;
	[NonSerialized] public static string gRLStr = string.Empty;
	[NonSerialized] public static string gIABPayload = string.Empty;
	[NonSerialized] public static string gIABOrderID = string.Empty;

	static New_ResultLogger()
	{
		FacebookManager.sessionOpenedEvent += () => { if (gFBLoginStatus == 1 || gFBLoginStatus == 3) gFBLoginStatus = 2; };
		FacebookManager.loginFailedEvent += lError => { Debug.Log("Facebook login failed: " + lError); gFBLoginStatus = -1; };
		GoogleIABManager.purchaseSucceededEvent += (lSku, lPayload, lOrderID) => { gIABPayload = lPayload; gIABOrderID = lOrderID; gInAppStatus = 5; };
		GoogleIABManager.purchaseFailedEvent += lError => { Debug.Log("In-app failed: " + lError); gInAppError = 1; gInAppStatus = -1; };
	}

	public static void logObject(object lResult)
	{
		gRLStr = string.Empty;
		gRLCount = 0;
		logLine(lResult);
	}

	static void logLine(object lResult)
	{
		if (lResult is IDictionary)
			foreach (DictionaryEntry lEntry in (IDictionary)lResult)
			{
				gRLStr += lEntry.Key + "~";
				logLine(lEntry.Value);
			}
		else if (lResult is IList)
		{
			gRLCount += ((IList)lResult).Count;
			foreach (object lItem in (IList)lResult) logLine(lItem);
		}
		else
			gRLStr += lResult + "~";
	}
}
