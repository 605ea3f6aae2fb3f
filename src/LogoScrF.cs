using System;
using UnityEngine;

// The first scene: sets the platform up (device type, quality, skins), then loads HorseInfo, whose first pass boots the game.
[Serializable]
public class LogoScrF : MonoBehaviour
{
	[NonSerialized] public static bool gHorseInfoFirstLoad = true;

	public virtual void Start()
	{
		PubF.PlatformSetup();
		MsgBoxF.Start();
		MsgBoxF.gShowLoadingBar = true;
		MsgBoxF.gLoadingScene = "HorseInfo";
	}

	public virtual void OnGUI()
	{
		if (MsgBoxF.gShowLoadingBar) MsgBoxF.Draw_LoadingBar();
	}
}
