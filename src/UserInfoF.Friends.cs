/*
 * Ranks friend records kept in parallel static arrays indexed by slot 1 to 100, finds a slot by
 * user ID, checks a typed member ID, and draws a list of gift horses. SortFriendRecord fills
 * gFBRecordSortID as a rank-to-slot table using the key set chosen by gFDRecordMode.
 * ChangeFriendMode sets that mode and then either requests data by setting DataProcF's connect
 * fields to "G01" or re-sorts at once if gFDListReady is set. The member methods report results by
 * setting MsgBoxF or DataProcF fields rather than by returning values.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

public partial class UserInfoF : MonoBehaviour
{
	/// <summary>
	/// Computes each occupied slot's rank by counting how many other occupied slots rank ahead of
	/// it, so each slot is compared against all 100 slots (about 10,000 comparisons). Index 0 of
	/// every array is never read or written, so the arrays need at least 101 entries.
	/// </summary>
	public static void SortFriendRecord()
	{
		int a = default(int);
		int b = default(int);
		int e = default(int);
		// Clears the rank table first because ranks past the number of occupied slots are never
		// written, and stale slot numbers from an earlier sort would otherwise remain there. A
		// mode outside 0 to 5 leaves the table all zeros.
		for (a = 1; a <= 100; a++)
		{
			gFBRecordSortID[a] = 0;
		}
		// Mode 0 compares INT, then G1, G2, G3 and Race, each with the higher value ranking first.
		if (gFDRecordMode == 0)
		{
			for (a = 1; a <= 100; a++)
			{
				// A slot that no other slot beats keeps rank 1.
				e = 1;
				if (gFBRecordUserID[a] > 0)
				{
					for (b = 1; b <= 100; b++)
					{
						// Slots with a user ID of 0 or less count as empty and are neither ranked
						// nor counted against others.
						if (a != b && gFBRecordUserID[b] > 0)
						{
							if (gFBRecordINT[b] > gFBRecordINT[a])
							{
								e++;
							}
							else
							{
								if (gFBRecordINT[b] < gFBRecordINT[a])
								{
									// When b is lower on the deciding key, b ranks behind a, so
									// later keys are not checked and e stays unchanged.
									continue;
								}
								if (gFBRecordG1[b] > gFBRecordG1[a])
								{
									e++;
								}
								else
								{
									if (gFBRecordG1[b] < gFBRecordG1[a])
									{
										continue;
									}
									if (gFBRecordG2[b] > gFBRecordG2[a])
									{
										e++;
									}
									else
									{
										if (gFBRecordG2[b] < gFBRecordG2[a])
										{
											continue;
										}
										if (gFBRecordG3[b] > gFBRecordG3[a])
										{
											e++;
										}
										else
										{
											if (gFBRecordG3[b] < gFBRecordG3[a])
											{
												continue;
											}
											if (gFBRecordRace[b] > gFBRecordRace[a])
											{
												e++;
											}
											else
											{
												if (gFBRecordRace[b] < gFBRecordRace[a])
												{
													continue;
												}
												// When every key is equal, the smaller user ID ranks
												// first. Distinct user IDs therefore give distinct
												// ranks 1..n, and no rank position is overwritten.
												if (gFBRecordUserID[b] < gFBRecordUserID[a])
												{
													e++;
												}
											}
										}
									}
								}
							}
						}
					}
					// Example: slots 1, 2 and 3 have INT 5, 7 and 5, user IDs 30, 10 and 20, and
					// all other keys equal. Slot 2 gets e=1. Slot 1 is beaten by slot 2 and by the
					// smaller ID 20, so e=3. Slot 3 is beaten only by slot 2, so e=2. The table
					// ends as [1]=2, [2]=3, [3]=1.
					gFBRecordSortID[e] = a;
				}
			}
		}
		else if (gFDRecordMode == 1)
		{
			// Mode 1 uses the same ordering as mode 0 but reads the J arrays: JINT, JG1, JG2, JG3
			// and JRace.
			for (a = 1; a <= 100; a++)
			{
				e = 1;
				if (gFBRecordUserID[a] > 0)
				{
					for (b = 1; b <= 100; b++)
					{
						if (a != b && gFBRecordUserID[b] > 0)
						{
							if (gFBRecordJINT[b] > gFBRecordJINT[a])
							{
								e++;
							}
							else
							{
								if (gFBRecordJINT[b] < gFBRecordJINT[a])
								{
									continue;
								}
								if (gFBRecordJG1[b] > gFBRecordJG1[a])
								{
									e++;
								}
								else
								{
									if (gFBRecordJG1[b] < gFBRecordJG1[a])
									{
										continue;
									}
									if (gFBRecordJG2[b] > gFBRecordJG2[a])
									{
										e++;
									}
									else
									{
										if (gFBRecordJG2[b] < gFBRecordJG2[a])
										{
											continue;
										}
										if (gFBRecordJG3[b] > gFBRecordJG3[a])
										{
											e++;
										}
										else
										{
											if (gFBRecordJG3[b] < gFBRecordJG3[a])
											{
												continue;
											}
											if (gFBRecordJRace[b] > gFBRecordJRace[a])
											{
												e++;
											}
											else
											{
												if (gFBRecordJRace[b] < gFBRecordJRace[a])
												{
													continue;
												}
												if (gFBRecordUserID[b] < gFBRecordUserID[a])
												{
													e++;
												}
											}
										}
									}
								}
							}
						}
					}
					gFBRecordSortID[e] = a;
				}
			}
		}
		else if (gFDRecordMode == 2)
		{
			// Mode 2 orders by ChampG1, ChampG2, ChampG3 and ChampRace, with no INT key.
			for (a = 1; a <= 100; a++)
			{
				e = 1;
				if (gFBRecordUserID[a] > 0)
				{
					for (b = 1; b <= 100; b++)
					{
						if (a != b && gFBRecordUserID[b] > 0)
						{
							if (gFBRecordChampG1[b] > gFBRecordChampG1[a])
							{
								e++;
							}
							else
							{
								if (gFBRecordChampG1[b] < gFBRecordChampG1[a])
								{
									continue;
								}
								if (gFBRecordChampG2[b] > gFBRecordChampG2[a])
								{
									e++;
								}
								else
								{
									if (gFBRecordChampG2[b] < gFBRecordChampG2[a])
									{
										continue;
									}
									if (gFBRecordChampG3[b] > gFBRecordChampG3[a])
									{
										e++;
									}
									else
									{
										if (gFBRecordChampG3[b] < gFBRecordChampG3[a])
										{
											continue;
										}
										if (gFBRecordChampRace[b] > gFBRecordChampRace[a])
										{
											e++;
										}
										else
										{
											if (gFBRecordChampRace[b] < gFBRecordChampRace[a])
											{
												continue;
											}
											if (gFBRecordUserID[b] < gFBRecordUserID[a])
											{
												e++;
											}
										}
									}
								}
							}
						}
					}
					gFBRecordSortID[e] = a;
				}
			}
		}
		else if (gFDRecordMode == 3)
		{
			// Mode 3 is mode 2 applied to the ChampJ arrays.
			for (a = 1; a <= 100; a++)
			{
				e = 1;
				if (gFBRecordUserID[a] > 0)
				{
					for (b = 1; b <= 100; b++)
					{
						if (a != b && gFBRecordUserID[b] > 0)
						{
							if (gFBRecordChampJG1[b] > gFBRecordChampJG1[a])
							{
								e++;
							}
							else
							{
								if (gFBRecordChampJG1[b] < gFBRecordChampJG1[a])
								{
									continue;
								}
								if (gFBRecordChampJG2[b] > gFBRecordChampJG2[a])
								{
									e++;
								}
								else
								{
									if (gFBRecordChampJG2[b] < gFBRecordChampJG2[a])
									{
										continue;
									}
									if (gFBRecordChampJG3[b] > gFBRecordChampJG3[a])
									{
										e++;
									}
									else
									{
										if (gFBRecordChampJG3[b] < gFBRecordChampJG3[a])
										{
											continue;
										}
										if (gFBRecordChampJRace[b] > gFBRecordChampJRace[a])
										{
											e++;
										}
										else
										{
											if (gFBRecordChampJRace[b] < gFBRecordChampJRace[a])
											{
												continue;
											}
											if (gFBRecordUserID[b] < gFBRecordUserID[a])
											{
												e++;
											}
										}
									}
								}
							}
						}
					}
					gFBRecordSortID[e] = a;
				}
			}
		}
		else if (gFDRecordMode == 4)
		{
			// Mode 4 puts CupChampTotal first, then CupChampINT and CupChampG1 to G3. It has no
			// Race key before the user ID tie-break.
			for (a = 1; a <= 100; a++)
			{
				e = 1;
				if (gFBRecordUserID[a] > 0)
				{
					for (b = 1; b <= 100; b++)
					{
						if (a != b && gFBRecordUserID[b] > 0)
						{
							if (gFBRecordCupChampTotal[b] > gFBRecordCupChampTotal[a])
							{
								e++;
							}
							else
							{
								if (gFBRecordCupChampTotal[b] < gFBRecordCupChampTotal[a])
								{
									continue;
								}
								if (gFBRecordCupChampINT[b] > gFBRecordCupChampINT[a])
								{
									e++;
								}
								else
								{
									if (gFBRecordCupChampINT[b] < gFBRecordCupChampINT[a])
									{
										continue;
									}
									if (gFBRecordCupChampG1[b] > gFBRecordCupChampG1[a])
									{
										e++;
									}
									else
									{
										if (gFBRecordCupChampG1[b] < gFBRecordCupChampG1[a])
										{
											continue;
										}
										if (gFBRecordCupChampG2[b] > gFBRecordCupChampG2[a])
										{
											e++;
										}
										else
										{
											if (gFBRecordCupChampG2[b] < gFBRecordCupChampG2[a])
											{
												continue;
											}
											if (gFBRecordCupChampG3[b] > gFBRecordCupChampG3[a])
											{
												e++;
											}
											else
											{
												if (gFBRecordCupChampG3[b] < gFBRecordCupChampG3[a])
												{
													continue;
												}
												if (gFBRecordUserID[b] < gFBRecordUserID[a])
												{
													e++;
												}
											}
										}
									}
								}
							}
						}
					}
					gFBRecordSortID[e] = a;
				}
			}
		}
		else if (gFDRecordMode == 5)
		{
			// Mode 5 is mode 4 applied to the CupChampJ arrays.
			for (a = 1; a <= 100; a++)
			{
				e = 1;
				if (gFBRecordUserID[a] > 0)
				{
					for (b = 1; b <= 100; b++)
					{
						if (a != b && gFBRecordUserID[b] > 0)
						{
							if (gFBRecordCupChampJTotal[b] > gFBRecordCupChampJTotal[a])
							{
								e++;
							}
							else
							{
								if (gFBRecordCupChampJTotal[b] < gFBRecordCupChampJTotal[a])
								{
									continue;
								}
								if (gFBRecordCupChampJINT[b] > gFBRecordCupChampJINT[a])
								{
									e++;
								}
								else
								{
									if (gFBRecordCupChampJINT[b] < gFBRecordCupChampJINT[a])
									{
										continue;
									}
									if (gFBRecordCupChampJG1[b] > gFBRecordCupChampJG1[a])
									{
										e++;
									}
									else
									{
										if (gFBRecordCupChampJG1[b] < gFBRecordCupChampJG1[a])
										{
											continue;
										}
										if (gFBRecordCupChampJG2[b] > gFBRecordCupChampJG2[a])
										{
											e++;
										}
										else
										{
											if (gFBRecordCupChampJG2[b] < gFBRecordCupChampJG2[a])
											{
												continue;
											}
											if (gFBRecordCupChampJG3[b] > gFBRecordCupChampJG3[a])
											{
												e++;
											}
											else
											{
												if (gFBRecordCupChampJG3[b] < gFBRecordCupChampJG3[a])
												{
													continue;
												}
												if (gFBRecordUserID[b] < gFBRecordUserID[a])
												{
													e++;
												}
											}
										}
									}
								}
							}
						}
					}
					gFBRecordSortID[e] = a;
				}
			}
		}
	}

	/// <summary>
	/// Returns the first slot from 1 upward whose user ID equals lUserID, scanning to the array's
	/// full length rather than stopping at 100. It returns 0 when nothing matches or when lUserID
	/// is 0 or negative, so 0 means "not found".
	/// </summary>
	public static int FindNameandFBID(long lUserID)
	{
		int a = default(int);
		int b = default(int);
		b = 0;
		for (a = 1; a < gFBRecordUserID.Length; a++)
		{
			if (lUserID > 0 && gFBRecordUserID[a] == lUserID)
			{
				b = a;
				break;
			}
		}
		return b;
	}

	/// <summary>
	/// Checks gInputMemberID locally before any request is made. Only a passing ID sets the connect
	/// fields to "G03"; any failure shows a single-button message instead.
	/// </summary>
	public virtual void ConfirmInputMember()
	{
		bool b = true;
		bool a = true;
		// The checks run in order and stop at the first failure: the ID must be non-empty, pass
		// PubF.CheckMemberID, and be at most 20 long. Then PubF.Mid at position 6 must give "."
		// and PubF.Val of the last Len-6 characters must be nonzero.
		if (gInputMemberID == string.Empty)
		{
			a = false;
		}
		else if (!PubF.CheckMemberID(gInputMemberID))
		{
			a = false;
		}
		else if (PubF.Len(gInputMemberID) > 20)
		{
			a = false;
		}
		else if (PubF.Mid(gInputMemberID, 6, 1) != "." || PubF.Val(PubF.Right(gInputMemberID, PubF.Len(gInputMemberID) - 6)) == 0)
		{
			a = false;
		}
		if (a == b)
		{
			// Resetting the interval together with the flag starts the connect bar afresh for the
			// "G03" request.
			DataProcF.gShowConnectBar = true;
			DataProcF.gConnectBarInterval = 0;
			DataProcF.gConnectType = "G03";
		}
		else
		{
			// Mode 1 with one person is the message form used for a rejected ID. DeleteMember uses
			// mode 2 instead.
			MsgBoxF.gMessageMode = 1;
			MsgBoxF.gMessagePeople = 1;
			MsgBoxF.gMessage[1] = TxtF.MSG_MemberIDNotFound;
		}
	}

	/// <summary>
	/// Only marks a deletion as pending and raises a mode 2 message with the delete text; no member
	/// data is changed here.
	/// </summary>
	public virtual void DeleteMember()
	{
		lSelectDeleteMember = true;
		MsgBoxF.gMessageMode = 2;
		MsgBoxF.gMessagePeople = 1;
		MsgBoxF.gMessage[1] = TxtF.MSG_DeleteMember;
	}

	/// <summary>
	/// Draws a frame and up to 20 horse names in two columns of ten. Every position is shifted down
	/// 50 pixels when lCupChamp is false (frame 67 becomes 117, name row base 129 becomes 179).
	/// </summary>
	public virtual void DrawGiftHorseList(string lHorseList, bool lCupChamp)
	{
		bool g = true;
		UnityScript.Lang.Array a = new UnityScript.Lang.Array();
		int b = default(int);
		int e = default(int);
		// Loads the texture on first use and reuses the stored reference on later draws.
		if (TexUD_btn_6star_select_box == null)
		{
			TexUD_btn_6star_select_box = (Texture)Resources.Load("UD_btn_6star_select_box");
		}
		if (lCupChamp == g)
		{
			PubF.DrawSimpleTexture(TexUD_btn_6star_select_box, 65, 67);
		}
		else
		{
			PubF.DrawSimpleTexture(TexUD_btn_6star_select_box, 65, 117);
		}
		// Entries are separated by "~". An entry whose Val falls outside 1 to gComHorse.Length-1
		// is skipped but still uses its row, so the positions of later names do not shift.
		a = PubF.getData2(lHorseList, "~");
		for (b = 0; b < a.length; b++)
		{
			object f = a[b];
			if (!(f is string))
			{
				f = Boo.Lang.Runtime.RuntimeServices.Coerce(f, typeof(string));
			}
			// Entries that are not strings are coerced to string first, so PubF.Val always
			// receives text.
			e = (int)PubF.Val((string)f);
			if (e >= 1 && e < ComHorseF.gComHorse.Length)
			{
				// Entries 0 to 9 go in the left column at x 106 with y = base + (b-1)*42. For cup
				// champions, entry 0 lands at 87 and entry 1 at 129.
				if (b <= 9)
				{
					if (lCupChamp == g)
					{
						PubF.DrawName(PubF.CStr(PubF.gLang) + ComHorseF.getHorseValue(e, PubF.gHorseArrID), 106, 129 + (b - 1) * 42, 281, 37, 2, Color.yellow, PubF.gDefaultColor, 4);
					}
					else
					{
						PubF.DrawName(PubF.CStr(PubF.gLang) + ComHorseF.getHorseValue(e, PubF.gHorseArrID), 106, 179 + (b - 1) * 42, 281, 37, 2, Color.yellow, PubF.gDefaultColor, 4);
					}
				}
				else if (b <= 19)
				{
					// Entries 10 to 19 go in the right column at x 395 with y = base + (b-11)*42,
					// so entry 10 lines up with entry 0. Entries from 20 on are not drawn.
					if (lCupChamp == g)
					{
						PubF.DrawName(PubF.CStr(PubF.gLang) + ComHorseF.getHorseValue(e, PubF.gHorseArrID), 395, 129 + (b - 11) * 42, 281, 37, 2, Color.yellow, PubF.gDefaultColor, 4);
					}
					else
					{
						PubF.DrawName(PubF.CStr(PubF.gLang) + ComHorseF.getHorseValue(e, PubF.gHorseArrID), 395, 179 + (b - 11) * 42, 281, 37, 2, Color.yellow, PubF.gDefaultColor, 4);
					}
				}
			}
		}
	}

	/// <summary>
	/// Clears lSelectFriendRanking whenever the mode changes.
	/// </summary>
	public virtual void ChangeFriendMode(int lMode)
	{
		gFDRecordMode = lMode;
		lSelectFriendRanking = false;
		// Until the list is ready the ranking cannot be built, so a "G01" request is raised. Once
		// the list is ready, switching modes re-sorts the existing arrays without any request.
		if (!gFDListReady)
		{
			DataProcF.gShowConnectBar = true;
			DataProcF.gConnectBarInterval = 0;
			DataProcF.gConnectType = "G01";
		}
		else
		{
			SortFriendRecord();
		}
	}

	public virtual void Main()
	{
	}
}
