/*
 * Keeps a static table of up to four AudioSource slots attached to the scene object named
 * AudioChannel, plus shared clips loaded from Resources. Prepare_AudioChannel must run before
 * SoundPlay, because SoundPlay indexes the slots directly. gSoundOpen and gStopSound act as global
 * switches.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundF : MonoBehaviour
{
	public static bool gGateOpenSound;
	public static GameObject AudioChannel;
	public static AudioSource[] AudSource = new AudioSource[4];
	public static int gSoundOpen = 1;
	public static int gStopSound;
	public static AudioClip AudBETSelect;
	public static AudioClip AudBETCoin;
	public static AudioClip AudBETCancel;
	public static AudioClip AudHorseSound1;
	public static AudioClip AudHorseSound2;
	public static AudioClip AudHorseSound3;
	/// <summary>
	/// Adds one AudioSource to each slot from 0 up to lNoofChannel - 1. The count must not exceed
	/// 4, the array length, and every call adds new components to the object.
	/// </summary>
	public static void Prepare_AudioChannel(int lNoofChannel)
	{
		int lPos;
		AudioChannel = GameObject.Find("AudioChannel");
		lPos = 0;
		while (lPos < lNoofChannel)
		{
			AudSource[lPos] = (AudioSource) AudioChannel.AddComponent(typeof(AudioSource));
			++lPos;
		}
	}
	public static void Prepare_PubSound()
	{
		AudBETSelect = (AudioClip) Resources.Load("BETSelect", typeof(AudioClip));
		AudBETCoin = (AudioClip) Resources.Load("BETCoin", typeof(AudioClip));
		AudBETCancel = (AudioClip) Resources.Load("BETCancel", typeof(AudioClip));
		AudHorseSound1 = (AudioClip) Resources.Load("HorseSound1", typeof(AudioClip));
		AudHorseSound2 = (AudioClip) Resources.Load("HorseSound2", typeof(AudioClip));
	}
	public static void SoundPlay(int lChannel, AudioClip lSound, float lVolume, bool lLoop)
	{
		var lTrue = true;
		// Sound plays only when gSoundOpen is 1. When gStopSound is 1, every channel except 3 is
		// muted.
		if (gSoundOpen == 1)
		{
			bool lRun;
			lRun = true;
			if (lChannel != 3)
				if (gStopSound == 1)
					lRun = false;
			if (lRun == lTrue)
				if (!lLoop)
				{
					AudSource[lChannel].Stop();
					AudSource[lChannel].PlayOneShot(lSound, lVolume);
				}
				else
					if (!AudSource[lChannel].isPlaying)
					{
						AudSource[lChannel].clip = lSound;
						AudSource[lChannel].volume = lVolume;
						AudSource[lChannel].Play();
					}
					else
						if (AudSource[lChannel].volume != lVolume)
							AudSource[lChannel].volume = lVolume;
		}
	}
	public static void StopAllSound()
	{
		int lPos;
		lPos = 0;
		while (lPos < AudSource.Length)
		{
			// Skips slots that were never prepared.
			if (AudSource[lPos] != null)
				AudSource[lPos].Stop();
			++lPos;
		}
	}
}
