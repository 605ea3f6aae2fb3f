using System;
using System.Threading;
using Xunit;

// The client's own request path (DataProcF → NetF → DataProcess → Result_*) against the game server stand-in.
[Collection("InProcessGame")]
public class GameServerTests
{
	// As DataProcF.Connect_Process does: send, let NetF's Update drive the socket, then DataProcess.
	public static int Request(string lType, Action lSend)
	{
		DataProcF.gConnectType = lType;
		lSend();
		var lNet = new NetF();
		for (var lStart = DateTime.Now; NetF.gNetStatus != 0 && (DateTime.Now - lStart).TotalSeconds < 20; Thread.Sleep(10))
		{
			UnityEngine.Time.deltaTime = 0.01f;
			lNet.Update();
		}
		int lError = NetF.gNetError;
		DataProcF.DataProcess(lType, lError);
		return lError;
	}

	// A new device's first load, as HorseInfo's Init does it
	public static void NewDevice()
	{
		GameHost.EnsureServer();
		UnityEngine.Application.persistentDataPath = GameHost.NewDataDir();
		ComHorseF.LoadComShirt(); ComHorseF.LoadComHorse(); ComHorseF.LoadComJockey(); ComHorseF.LoadRaceList();
		HorseInfoF.getSetting();
		HorseInfoF.getUIKey();
		HorseInfoF.ChangeLang();
	}

	[Fact]
	public void LoginAsANewUserThenAsTheKnownUser()
	{
		NewDevice();
		Assert.Equal(0, Request("U01", DataProcF.UserLogin));
		long lUserID = HorseInfoF.gUserID;
		Assert.True(lUserID > 0);
		Assert.Equal(1, HorseInfoF.gUserNoofHorse);           // the starter horse
		Assert.Equal(2000, HorseInfoF.gCredits);
		Assert.Equal(TxtF.MSG_NewUser1, MsgBoxF.gMessage[1]);
		MsgBoxF.gMessage[1] = string.Empty;
		Assert.Equal(0, Request("U01", DataProcF.UserLogin));
		Assert.Equal(lUserID, HorseInfoF.gUserID);
		Assert.Equal(1, HorseInfoF.gUserNoofHorse);
		Assert.NotEqual(TxtF.MSG_NewUser1, MsgBoxF.gMessage[1]);
	}
}
