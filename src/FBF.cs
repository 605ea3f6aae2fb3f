/*
 * Runs Facebook operations on Android as a state machine that is polled once per frame.
 * FacebookLogin starts a request by setting the selected operation, resetting its sub-status and
 * setting New_ResultLogger.gFBLoginStatus; Update then advances that status one step per frame.
 * The operations are posting a message (type 2), reading the user's id and name (3), capturing a
 * screenshot (4) and listing friends who have the app (5). Asynchronous requests report back
 * through the handler methods, which set the sub-status and set the shared status to 0 on success
 * or -1 on failure. Waits count gFBTimeoutInterval down in milliseconds, and all results live in
 * static fields for callers to poll.
 */
using UnityEngine;
using System.Collections.Generic;
using Prime31;

[System.Serializable]
public class FBF : MonoBehaviour
{
	[System.NonSerialized]
	public static FacebookAndroid FacebookAccess;//for open using non ONGUI code
	/// <summary>
	/// Selected operation: 2 post, 3 get ID, 4 screenshot, 5 friends. Update reads it only while
	/// the status is 4.
	/// </summary>
	[System.NonSerialized]
	public static int gFBType;
	/// <summary>
	/// Post sub-state: 0 waits one frame, 1 sends, 2 waits for FBPostImageHandler, 3 success, 4
	/// failure.
	/// </summary>
	[System.NonSerialized]
	public static int gFBPostStatus;
	[System.NonSerialized]
	public static int gFBGetIDStatus;
	[System.NonSerialized]
	public static int gFBCapScrStatus;
	[System.NonSerialized]
	public static int gFBGetFriendStatus;
	[System.NonSerialized]
	public static long gFBNoofFriend;
	/// <summary>
	/// Counts application pauses seen during statuses 1 and 3. The login timeout only counts down
	/// once this reaches 2.
	/// </summary>
	[System.NonSerialized]
	public static int gFBLoginBox;
	/// <summary>
	/// PNG bytes of the last screenshot read by the type 4 path.
	/// </summary>
	[System.NonSerialized]
	public static byte[] gFBbytes;

	[System.NonSerialized]
	public static bool gFBDisplayMsgBox;

	[System.NonSerialized]
	public static string gFBPostMsg=string.Empty;
	[System.NonSerialized]
	public static string gFBPostLink=string.Empty;
	[System.NonSerialized]
	public static string gFBPostLinkName=string.Empty;
	[System.NonSerialized]
	public static string gFBPostLinkToImage=string.Empty;
	[System.NonSerialized]
	public static string gFBPostCaption=string.Empty;
	public string lDataPath=string.Empty;
	[System.NonSerialized]
	public static string[] gFBFriendID=new string[0];
	[System.NonSerialized]
	public static float gFBTimeoutInterval=2500;
	public float lCaptureInterval=0;
	public float lShrinkInterval=0;
	public int lShrink=0;
	//*****************************
	[System.NonSerialized]
	public static string gFBMeID=string.Empty;
	[System.NonSerialized]
    public static string gFBMeName=string.Empty;
	[System.NonSerialized]
	public static string gFBMeEmail=string.Empty;
	public Vector2 lPressPos;
	public bool isPress;
	public float lPressHold; 
	public bool lButtonUp;
	public float lTimeElapsed;	
	//*****************************
	[System.NonSerialized]
	public static string[] gPerm=new string[2];	
	[System.NonSerialized]
	public static string[] permissions=new string[1];
	//*****************************
	[System.NonSerialized]
	public static string gWinError=string.Empty;
	//*****************************
	public static void FacebookLogin(int lType,bool lDisplayMsgBox,bool lLogin) 
	{
		bool b2=true;
		// A new request is ignored unless the status is 0. The sub-statuses are reset here so that
		// Update begins each operation at its first step.
		if (New_ResultLogger.gFBLoginStatus==0)//0-Initial/Complete 1-Login 2-Initiating 3-Waiting 4-Permission 
		{
			gFBType=lType;
			gFBDisplayMsgBox=lDisplayMsgBox;
			gFBLoginBox=0;
			gFBPostStatus=0;
			gFBGetIDStatus=1;
			gFBCapScrStatus=0;
			gFBGetFriendStatus=1;
			
			if (gFBType==4)//post screenshot
			{
				New_ResultLogger.gFBLoginStatus=4;
			}
			else if (lLogin==b2)
			{
				New_ResultLogger.gFBLoginStatus=1;
				//*****************************
				permissions[0]="publish_actions";
				FacebookAndroid.loginWithPublishPermissions(permissions);
				//*****************************	
				gFBTimeoutInterval=2500;
			}
			else
				New_ResultLogger.gFBLoginStatus=4;
		}		
	}
	//*****************************
	public void  Update (){
		// Frame time in milliseconds, for example 16.7 at 60 fps. Every countdown uses it, and
		// OnGUI sets it back to 0 after drawing.
		lTimeElapsed=Time.deltaTime*1000;
		if (New_ResultLogger.gFBLoginStatus==1)//1-Login
		{
			// The timeout only runs after two pauses, so a login screen that is never left keeps
			// the status at 1.
			if (gFBLoginBox>=2)
				FBTimeoutLogout();
		}
		else if (New_ResultLogger.gFBLoginStatus==2)//2-Initiating
		{
			List <object> lObjPerm=new List<object>();
			
        	lObjPerm=FacebookAndroid.getSessionPermissions();
			
			bool lHavePerm=false;
			foreach(object i in lObjPerm)
			{
				// Permissions arrive as objects, and only an exact "publish_actions" string
				// matches.
				if (object.Equals(i,"publish_actions"))
				{
					lHavePerm=true;
					HorseInfoF.gTempStr+="lHavePerm=true";
					break;
				}
			}				
			if (lHavePerm==false)
			{
				HorseInfoF.gTempStr+="lHavePerm=false";
				permissions[0]="publish_actions";
				// Without publish permission, the code asks again and waits in status 3 with a
				// fresh 2500 ms timeout and a reset pause counter.
				FacebookAndroid.reauthorizeWithPublishPermissions(permissions,FacebookSessionDefaultAudience.Friends);
				
				New_ResultLogger.gFBLoginStatus=3;
				gFBLoginBox=0;
				gFBTimeoutInterval=2500;
			}
			else
			{
				New_ResultLogger.gFBLoginStatus=4;
			}
		}
		else if (New_ResultLogger.gFBLoginStatus==3)//3-Waiting
		{
			if (gFBLoginBox>=2)
				FBTimeoutLogout();
		}
		else if (New_ResultLogger.gFBLoginStatus==4)//4-Permission
		{
			// These type checks are separate ifs, but gFBType holds one value, so only one block
			// runs per frame.
			if (gFBType==2)//Post message
			{
				if (gFBPostStatus==0)
				{
					gFBPostStatus=1;
				}
				else if (gFBPostStatus==1)
				{
					Prime31.Facebook.instance.postMessageWithLinkAndLinkToImage(gFBPostMsg,
						gFBPostLink,					
						gFBPostLinkName,
						gFBPostLinkToImage,
						gFBPostCaption,
						FBPostImageHandler
						);					
					gFBPostStatus=2;
					// At 16.7 ms per frame, 20000 ms is about 1200 frames before FBTimeoutLogout
					// gives up, unless FBPostImageHandler moves the sub-status to 3 or 4 first.
					gFBTimeoutInterval=20000;
				}
				else if (gFBPostStatus==2)
				{
					FBTimeoutLogout();				
				}
				else if (gFBPostStatus==3)
				{
					New_ResultLogger.gFBLoginStatus=0;
				}
				else if (gFBPostStatus==4)
				{
					New_ResultLogger.gFBLoginStatus=-1;
				}
			}			
			if (gFBType==3)//get ID
			{
				if (gFBGetIDStatus==1)
				{
					gFBMeID=string.Empty;
					gFBMeName=string.Empty;
					gFBMeEmail=string.Empty;
					Prime31.Facebook.instance.graphRequest( "me?fields=id,name",FBGetIDHandler );
					gFBGetIDStatus=2;
					gFBTimeoutInterval=15000;
				}
				else if (gFBGetIDStatus==2)
				{
					// Same countdown as FBTimeoutLogout, but it ends in failure without logging
					// out.
					gFBTimeoutInterval-=lTimeElapsed;
					if (gFBTimeoutInterval<=0)
					{	
						gFBGetIDStatus=4;
						New_ResultLogger.gFBLoginStatus=-1;	
					}
				}
				else if (gFBGetIDStatus==3)
				{
					New_ResultLogger.gFBLoginStatus=0;
				}				
				else if (gFBGetIDStatus==4)
				{
					New_ResultLogger.gFBLoginStatus=-1;
				}
			}			
			if (gFBType==4)//Capture screen shot
			{
				if (gFBCapScrStatus==0)
				{	
					// The old file is deleted first, so its later presence shows that the new
					// capture was written.
					lDataPath=Application.persistentDataPath+"/TempScrShot.png";
					if (System.IO.File.Exists(lDataPath)==true)
						System.IO.File.Delete(lDataPath);					
					Application.CaptureScreenshot("TempScrShot.png");
					gFBCapScrStatus=1;
					lCaptureInterval=0;
				}
				else if (gFBCapScrStatus==1)
				{
					lCaptureInterval=lCaptureInterval+lTimeElapsed;
					// The capture is not on disk at once. The file is checked from 1000 ms onward
					// and the operation fails at 5000 ms; at 16.7 ms per frame, checks start
					// around frame 60.
					if (lCaptureInterval>=5000)
					{	
						gFBCapScrStatus=3;
						New_ResultLogger.gFBLoginStatus=-1;
					}
					else if (lCaptureInterval>=1000)
					{
						if (System.IO.File.Exists(lDataPath)==true)
						{
							gFBbytes=System.IO.File.ReadAllBytes(lDataPath);						
							gFBCapScrStatus=2;
							New_ResultLogger.gFBLoginStatus=0;
						}						
					}
				}
			}
			if (gFBType==5)//Get Friend ID
			{
				if (gFBGetFriendStatus==1)
				{
					// Each friend's installed flag is requested so that FBGetFriendHandler can
					// keep only friends who have the app.
					Prime31.Facebook.instance.graphRequest( "me/friends?fields=id,installed",FBGetFriendHandler );
					gFBGetFriendStatus=2;
					gFBTimeoutInterval=15000;
				}
				else if (gFBGetFriendStatus==2)
				{
					gFBTimeoutInterval-=lTimeElapsed;
					if (gFBTimeoutInterval<=0)
					{	
						gFBGetFriendStatus=4;
						New_ResultLogger.gFBLoginStatus=-1;	
					}
				}
				else if (gFBGetFriendStatus==3)
				{
					New_ResultLogger.gFBLoginStatus=0;
				}				
				else if (gFBGetFriendStatus==4)
				{
					New_ResultLogger.gFBLoginStatus=-1;
				}
			}
		}
	}
	//*****************************
	public static void FacebookInit (string lAppID)
	{
		FacebookAndroid.init(false);
	} 
	//*****************************
	public static void FacebookLogout ()
	{
		FacebookAndroid.logout();
	} 	
	//*****************************
	public void  FBPostImageHandler ( string error , object  result  ){
		// A null error means success; setting the status to 0 lets FacebookLogin accept the next
		// request.
		if (error==null)
		{
			gFBPostStatus=3;
			Debug.Log("Post Image Success");
			New_ResultLogger.gFBLoginStatus=0;
		}
		else
		{
			gFBPostStatus=4;
			Debug.Log("FBPostImageHandler="+error);
			New_ResultLogger.gFBLoginStatus=-1;
		}
	}	
	//*****************************  
	public void FBGetIDHandler ( string error, object result ){
		Debug.Log("FBGetIDHandler"+error);
		if (error==null)
		{
			Debug.Log ("FBGetIDHandler no error");
			New_ResultLogger.logObject(result);
			string lStr=string.Empty;
			// gRLStr is consumed token by token: getData splits off the head ([0]) and keeps the
			// rest ([1]). When the head is "id" or "name", the following token is taken as its
			// value.
			while (PubF.inStr(New_ResultLogger.gRLStr,"~")>0)
			{
				PubF.gGDArr=PubF.getData(New_ResultLogger.gRLStr,"~");
				New_ResultLogger.gRLStr=PubF.gGDArr[1];
				lStr=PubF.gGDArr[0];			
				
				if (lStr=="id")
				{
					PubF.gGDArr=PubF.getData(New_ResultLogger.gRLStr,"~");
					New_ResultLogger.gRLStr=PubF.gGDArr[1];
					gFBMeID=PubF.gGDArr[0];					
				}
				else if (lStr=="name")
				{
					PubF.gGDArr=PubF.getData(New_ResultLogger.gRLStr,"~");
					New_ResultLogger.gRLStr=PubF.gGDArr[1];
					gFBMeName=PubF.gGDArr[0];										
				}
			}	
			Debug.Log("gRLStr="+New_ResultLogger.gRLStr+" / "+gFBMeID+" / "+gFBMeName);
			// A response without an id counts as failure even though the request itself succeeded.
			if (gFBMeID==string.Empty)
			{
				New_ResultLogger.gFBLoginStatus=-1;
				gFBGetIDStatus=4;
			}
			else
			{
				New_ResultLogger.gFBLoginStatus=0;
				gFBGetIDStatus=3;//continue			
			}
		}
		else
		{
			Debug.Log ("FBGetIDHandler error");
			if (error==string.Empty)
				Debug.Log ("error=empty");
			
			New_ResultLogger.gFBLoginStatus=-1;
			gFBGetIDStatus=4;
		}
	}
	//*****************************  
	public void FBGetFriendHandler(string error, object result)
	{
		Debug.Log("FBGetFriendHandler"+error);
		if (error==null)
		{
			New_ResultLogger.logObject(result);			
			Debug.Log("gRLCount="+New_ResultLogger.gRLCount);
			Debug.Log("gRLStr="+New_ResultLogger.gRLStr);
			// With no results, gFBFriendID and gFBNoofFriend keep their previous values, but the
			// request still ends in success.
			if (New_ResultLogger.gRLCount>0)
			{
				// Both arrays are one-based and sized from gRLCount, with index 0 unused.
				string[] id=new string[New_ResultLogger.gRLCount+1];
				string[] installed=new string[New_ResultLogger.gRLCount+1];				
				long i,DataCounter=0;
				string lStr=string.Empty;
				int liType=0;
				while (PubF.inStr(New_ResultLogger.gRLStr,"~")>0)
				{
					PubF.gGDArr=PubF.getData(New_ResultLogger.gRLStr,"~");
					New_ResultLogger.gRLStr=PubF.gGDArr[1];
					lStr=PubF.gGDArr[0];									
					if (lStr=="id")
					{
						// liType counts the ids seen so far, so each "installed" value is stored
						// against the most recent id. For ids A, B, C where only A and C carry
						// installed "True", the result is gFBFriendID = [null, A, C] and
						// gFBNoofFriend = 2.
						liType++;
						PubF.gGDArr=PubF.getData(New_ResultLogger.gRLStr,"~");
						New_ResultLogger.gRLStr=PubF.gGDArr[1];					
						id[liType]=PubF.gGDArr[0];				
					}
					else if (lStr=="installed")
					{
						PubF.gGDArr=PubF.getData(New_ResultLogger.gRLStr,"~");
						New_ResultLogger.gRLStr=PubF.gGDArr[1];					
						installed[liType]=PubF.gGDArr[0];										
					}
				}
				// The first pass counts installed friends to size gFBFriendID, and the second pass
				// fills it.
				liType=0;
				for (i=1;i<id.Length;i++)
				{
					if (installed[i]=="True")
						liType++;
				}
				gFBFriendID=new string[liType+1];
				DataCounter=0;
				for (i=1;i<id.Length;i++)
				{
					if (installed[i]=="True")
					{
						DataCounter++;
						gFBFriendID[DataCounter]=id[i];					
						Debug.Log("OK"+gFBFriendID[DataCounter]);
					}
				}
				gFBNoofFriend=liType;	
				Debug.Log("OK"+gFBNoofFriend);
			}
			New_ResultLogger.gFBLoginStatus=0;
			gFBGetFriendStatus=3;//continue			
			
		}
		else
		{					
			New_ResultLogger.gFBLoginStatus=-1;
			gFBGetFriendStatus=4;
		}		
	}
	//*****************************  
	public void FBTimeoutLogout()
	{	
		// Called once per frame while waiting. When the remaining time reaches zero, the session
		// is logged out and the status is set to -1.
		gFBTimeoutInterval-=lTimeElapsed;
		if (gFBTimeoutInterval<=0)
		{	
			FacebookAndroid.logout();
			if (New_ResultLogger.gFBLoginStatus==4 && gFBPostStatus==2)
				New_ResultLogger.gFBLoginStatus=-1;
			else
				New_ResultLogger.gFBLoginStatus=-1;
			
			Debug.Log("FBTimeoutLogout="+New_ResultLogger.gFBLoginStatus);
		}
	}
	//*****************************  
	public void OnApplicationPause ()
	{
		Debug.Log ("OnApplicationPause");
		// A pause during login or waiting marks the platform login screen taking focus; Update
		// needs two pauses before the timeout runs.
		if (New_ResultLogger.gFBLoginStatus==1 || New_ResultLogger.gFBLoginStatus==3)
		{
			gFBLoginBox++;
			Debug.Log ("gFBLoginBox=true="+gFBLoginBox);
		}
	}
	//*****************************  
	public void OnGUI ()
	{
		if (New_ResultLogger.gFBLoginStatus==0)//0-Initial/Complete 1-Login 2-Initiating 3-Waiting 4-Permission 
		{
		}
		else
		{
			// A screenshot-only request, where no capture file exists yet, draws no bar.
			if (New_ResultLogger.gFBLoginStatus==4 && gFBPostStatus<=1 && System.IO.File.Exists(lDataPath)==false)
			{
			}//skip display msg box if only capture screenshot
			else
				if (gFBDisplayMsgBox==true && New_ResultLogger.gFBLoginStatus!=-1)
					DataProcF.Draw_ConnectBar2(lTimeElapsed);			
		}
		
		// OnGUI can run several times per frame (layout and repaint), so zeroing here gives
		// Draw_ConnectBar2 the frame time only once.
		if (lTimeElapsed>0)
			lTimeElapsed=0;
	}
	//*****************************  
	public void  MouseUp (){
		Event e=Event.current;
		lPressPos.x=e.mousePosition.x; 
		lPressPos.y=e.mousePosition.y;
		lButtonUp=false;
		// Without a left-button release and with no touches, the position is set to -100, which
		// blocks the reset below.
		if (Input.GetMouseButtonUp(0))
			lButtonUp=true;
		else if (Input.touchCount==0)
		{
			lPressPos.x=-100;
			lPressPos.y=-100;
		}		
		isPress=false;
		if (isPress==false)
		{
			if (lButtonUp==true)
				if (lPressPos.x!=-100)
					if (lPressPos.x!=-100)
			{
				// A left-button release at a real position sets the status back to 0, which also
				// lets FacebookLogin accept a new request.
				New_ResultLogger.gFBLoginStatus=0;
				isPress=true;
			}
		}
	}
}
