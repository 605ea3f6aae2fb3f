/*
 * Simulates a race among numbered horses, with every method static and all state in the shared
 * RunV arrays, indexed from 1 to gRacNoofRacingHorse. PrepareDistance lays out checkpoint tables,
 * InitRunVariable places horses in their lanes, and getComputerHorse with CalHorseRunningValue
 * fills and adjusts each horse's stats; later methods read those tables, so they must be filled
 * first. ComputerControl picks action code strings per horse, and the movement routines limit
 * forward and sideways moves by box overlap with other horses, recording pending drift rather than
 * moving lanes directly. Speed, power and top power feed one another through AddSpeed,
 * ChangeTopPowerDependonSpeed and ChangeMaxSpeedDependonTopPower, while CalRacTime, StoreReplayStr
 * and the text helpers turn state into times, replay frames and labels. The Check* collision
 * methods report the blocking horse through RunV globals, so callers must read those right after
 * the call.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Every member except the empty constructor and Main is static, so no instance holds any race
/// data; all of it lives in RunV.
/// </summary>
[Serializable]
public class RunF : MonoBehaviour
{
    public RunF()
    {
    }

    /// <summary>
    /// Maps a race distance to a fixed time string and converts it with PubF.TimeToNumber. Only
    /// eight distances have their own string; any other value, 2400 included, falls to the last
    /// branch. The tests are exact float equality, so a distance such as 1600.5 also takes the
    /// default.
    /// </summary>
    public static long getRacLastTime(float lDistance, int lWeather)
    {
        string lStrTime = string.Empty;
        if (lDistance == 1000)
        {
            lStrTime = "01:02:00.0";
        }
        else if (lDistance == 1200)
        {
            lStrTime = "01:13:00.0";
        }
        else if (lDistance == 1400)
        {
            lStrTime = "01:28:00.0";
        }
        else if (lDistance == 1600)
        {
            lStrTime = "01:45:00.0";
        }
        else if (lDistance == 1650)
        {
            lStrTime = "01:50:00.0";
        }
        else if (lDistance == 1800)
        {
            lStrTime = "01:58:00.0";
        }
        else if (lDistance == 2000)
        {
            lStrTime = "02:15:00.0";
        }
        else if (lDistance == 2200)
        {
            lStrTime = "02:30:00.0";
        }
        else
        {
            lStrTime = "02:45:00.0";
        }

        return PubF.TimeToNumber(lStrTime);
    }

    /// <summary>
    /// Formats a time count as minutes:seconds.fraction, or seconds.fraction under a minute; the
    /// divisions by 1000 and 60 treat lTime as thousandths of a second. Worked case: 83456 gives 83
    /// whole seconds, so 1 minute, 23 seconds and a fraction of 456; with lRoundUp 2, and PubF.Left
    /// keeping leading characters, the result is "1:23.45". Zero and negative input return an empty
    /// string.
    /// </summary>
    public static string DispRacTime(long lTime, int lRoundUp)
    {
        int lTemp;
        lTemp = 0;
        int lTemp1;
        lTemp1 = 0;
        int lTemp2;
        lTemp2 = 0;
        string lStrTemp = string.Empty;
        string lStrTemp1 = string.Empty;
        string lStrTemp2 = string.Empty;
        string lTimeStr = string.Empty;
        // The zero test casts to int first, and any value at or below -1 also counts as no time.
        if (((int)lTime == 0) || (lTime <= -1))
        {
            lTimeStr = string.Empty;
        }
        else
        {
            // lTime / 1000 is long integer division, so the fraction is gone before Mathf.Floor
            // sees it: 83456 gives 83, then 83 / 60 gives 1 minute.
            lTemp = (int)(Mathf.Floor((float)((lTime / 1000) / 60)));
            lStrTemp = lTemp.ToString();
            // Whole seconds modulo 60 give the seconds past the minute; 83 % 60 is 23.
            lTemp1 = (int)(((int)(Mathf.Floor((float)(lTime / 1000))) % 60));
            lStrTemp1 = lTemp1.ToString();
            // The fraction is taken in float: 83.456 minus its floor, times 1000, gives about 456,
            // which PubF.Int turns into a whole number.
            lTemp2 = (int)PubF.Int((object)((((lTime / 1000f) - (Mathf.Floor(lTime / 1000f))) * 1000)));
            // Prefixing "000" and keeping 3 characters through PubF.Right gives a three-digit
            // field when Right keeps trailing characters, so 45 thousandths show as "045" rather
            // than "45".
            lStrTemp2 = PubF.Right(RuntimeServices.op_Addition("000", lTemp2.ToString()), 3);
            // Only times of a minute or more show the minute part and pad seconds to two digits;
            // below a minute the seconds stay unpadded, as in "7.05".
            if (lTemp > 0)
            {
                lStrTemp1 = PubF.Right(RuntimeServices.op_Addition("0", lStrTemp1.ToString()), 2);
                // lRoundUp is how many of the three fraction digits are kept; every call in
                // CalRacTime passes 2.
                lTimeStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(lStrTemp, ":"), lStrTemp1), "."), PubF.Left(lStrTemp2, lRoundUp));
            }
            else
            {
                lTimeStr = RuntimeServices.op_Addition(RuntimeServices.op_Addition(lStrTemp1, "."), PubF.Left(lStrTemp2, lRoundUp));
            }
        }

        return lTimeStr;
    }

    /// <summary>
    /// Scales a maximum speed by a factor picked from the land code and race distance; pairs not
    /// listed return lMaxSpeed unchanged. The int cast truncates the product, so 980 on land 1 at
    /// 1600 gives 980 * 0.959 = 939.82, returned as 939. CalHorseRunningValue writes the result
    /// back into gRacHORMaxSpeed.
    /// </summary>
    public static int CalMaxSpeedDependDistance(int lLand, int lRacDistance, int lMaxSpeed)
    {
        int lRetSpd;
        lRetSpd = default(int);
        lRetSpd = lMaxSpeed;
        if (lLand == 1)
        {
            switch (lRacDistance)
            {
            case 1000:
                // On land 1, 1000 is the only distance that raises speed; longer distances lower
                // it step by step, down to 0.89 at 2400.
                lRetSpd = (int)(lMaxSpeed * 1.005f);
                break;
            case 1400:
                lRetSpd = (int)(lMaxSpeed * 0.968f);
                break;
            case 1600:
                lRetSpd = (int)(lMaxSpeed * 0.959f);
                break;
            case 1800:
                lRetSpd = (int)(lMaxSpeed * 0.937f);
                break;
            case 2000:
                lRetSpd = (int)(lMaxSpeed * 0.915f);
                break;
            case 2200:
                lRetSpd = (int)(lMaxSpeed * 0.9025f);
                break;
            case 2400:
                lRetSpd = (int)(lMaxSpeed * 0.89f);
                break;
            }
        }
        else if (lLand == 2)
        {
            // Land 2 at 1000 and 1200 multiplies by 1, so those cases give the same result as the
            // default of no change.
            switch (lRacDistance)
            {
            case 1000:
                lRetSpd = (lMaxSpeed * 1);
                break;
            case 1200:
                lRetSpd = (lMaxSpeed * 1);
                break;
            case 1650:
                lRetSpd = (int)(lMaxSpeed * 0.97f);
                break;
            case 1800:
                lRetSpd = (int)(lMaxSpeed * 0.95f);
                break;
            case 2200:
                lRetSpd = (int)(lMaxSpeed * 0.9025f);
                break;
            }
        }
        else if (lLand == 3)
        {
            // Land 3 raises speed at 1200 and lowers it from 1650 on.
            switch (lRacDistance)
            {
            case 1200:
                lRetSpd = (int)(lMaxSpeed * 1.012f);
                break;
            case 1650:
                lRetSpd = (int)(lMaxSpeed * 0.96f);
                break;
            case 1800:
                lRetSpd = (int)(lMaxSpeed * 0.95f);
                break;
            case 2000:
                lRetSpd = (int)(lMaxSpeed * 0.94f);
                break;
            }
        }

        return lRetSpd;
    }

    /// <summary>
    /// Moves lCur toward lNew by one step of lFlag * lTimeElapsed * 0.001 and never past it;
    /// lSecond 0 jumps straight to lNew, and equal values return lCur unchanged. With lFlag from
    /// CalFlagBySecond(10, 20, 2) = 5 and lTimeElapsed 500, a call on lCur 10 returns 12.5, and
    /// four such calls reach 20.
    /// </summary>
    public static float CalNewCur(float lNew, float lCur, float lFlag, float lSecond, float lTimeElapsed)
    {
        if (lSecond == 0)
        {
            lCur = lNew;
        }
        else if (lCur > lNew)
        {
            // Both directions clamp at lNew, so a large time step lands exactly on the target
            // instead of overshooting it.
            lCur -= (((lFlag * lTimeElapsed) * 0.001f));
            if (lCur < lNew)
            {
                lCur = lNew;
            }
        }
        else if (lCur < lNew)
        {
            lCur += (((lFlag * lTimeElapsed) * 0.001f));
            if (lCur > lNew)
            {
                lCur = lNew;
            }
        }

        return lCur;
    }

    /// <summary>
    /// Returns the absolute change per unit of lSecond, the rate CalNewCur multiplies by elapsed
    /// time; the sign is dropped because CalNewCur picks the direction itself. lSecond 0 returns 0
    /// without dividing, and CalNewCur snaps to the target in that case anyway.
    /// </summary>
    public static float CalFlagBySecond(float lOld, float lNew, float lSecond)
    {
        float lRetFlag;
        lRetFlag = default(float);
        if (lSecond == 0)
        {
            lRetFlag = 0;
        }
        else
        {
            lRetFlag = (Mathf.Abs(lOld - lNew)) / lSecond;
        }

        return lRetFlag;
    }

    /// <summary>
    /// Draws a running method as PubF.Int(PubF.Rnd() * 4) plus 1, so a draw of 2 gives method 3.
    /// The value is returned as a float and cast to int by getComputerHorse.
    /// </summary>
    public static float getRNDRunningMethod()
    {
        return (PubF.Int((object)(PubF.Rnd() * 4))) + 1;
    }

    /// <summary>
    /// Draws a position value by grade, then shifts it by running method. Grades 6 and 7 pick 1 or
    /// 2 from a draw of 2; grade 5 gets 1 only when a draw of 4 lands on 1, grade 4 a draw of 6,
    /// and other grades a draw of 8; a miss leaves 0 for the redraw below. Methods 2, 3 and 4 add
    /// 1, 3 and 5.
    /// </summary>
    public static int getRNDRMPos(int lGrade, int lRunningMethod)
    {
        int ln;
        ln = default(int);
        ln = 0;
        switch (lGrade)
        {
        case 6:
        case 7:
            if (PubF.Int((object)(PubF.Rnd() * 2)) == 1)
            {
                ln = 1;
            }
            else
            {
                ln = 2;
            }

            break;
        case 5:
            if (PubF.Int((object)(PubF.Rnd() * 4)) == 1)
            {
                ln = 1;
            }

            break;
        case 4:
            if (PubF.Int((object)(PubF.Rnd() * 6)) == 1)
            {
                ln = 1;
            }

            break;
        default:
            if (PubF.Int((object)(PubF.Rnd() * 8)) == 1)
            {
                ln = 1;
            }

            break;
        }

        // A 0 left by the grade switch becomes 2 plus PubF.Int(PubF.Rnd() * 2); grade 4 with a
        // miss, a redraw of 0 and method 3 ends at 5.
        if (ln == 0)
        {
            ln = (int)((PubF.Int((object)(PubF.Rnd() * 2))) + 2);
        }

        // Method 1, and any value outside 1 to 4, keeps ln as it is.
        switch (lRunningMethod)
        {
        case 1:
            break;
        case 2:
            ln++;
            break;
        case 3:
            ln = ln + 3;
            break;
        case 4:
            ln = ln + 5;
            break;
        }

        return ln;
    }

    /// <summary>
    /// Looks up a starting power by exact distance; the pairs 1000 and 1200, and 1650 and 1800,
    /// share values, and any other distance returns 0. getComputerHorse stores this in
    /// gRacHORMaxPower, which CalHorseRunningValue copies into gRacRunCurPower.
    /// </summary>
    public static float getDefaultMaxPower(float lDistance)
    {
        float lPower;
        lPower = default(float);
        if ((lDistance == 1000) || (lDistance == 1200))
        {
            lPower = 135000;
        }
        else if (lDistance == 1400)
        {
            lPower = 150000;
        }
        else if (lDistance == 1600)
        {
            lPower = 178000;
        }
        else if ((lDistance == 1650) || (lDistance == 1800))
        {
            lPower = 200000;
        }
        else if (lDistance == 2000)
        {
            lPower = 220000;
        }
        else if (lDistance == 2200)
        {
            lPower = 243000;
        }
        else if (lDistance == 2400)
        {
            lPower = 265000;
        }

        return lPower;
    }

    /// <summary>
    /// Returns "F" only when PubF.Int(PubF.Rnd() * 30) is 0 and "M" for every other draw value.
    /// </summary>
    public static string getRNDSex()
    {
        string lSex;
        if (PubF.Int((object)(PubF.Rnd() * 30)) == 0)
        {
            lSex = "F";
        }
        else
        {
            lSex = "M";
        }

        return lSex;
    }

    /// <summary>
    /// Buckets an average speed change into codes 1 to 8: 1 above 80, 2 above 30, 3 above 0, 6 from
    /// -30 to under -10, 7 from -90 to under -30, and 8 below -90. The band from -10 to 0 is split
    /// by how far lCurPos sits below lRMPos and by lFastSpeed, giving 4, 5 or 6.
    /// </summary>
    public static int getSpeedStatus(float lAvgSpeed, float lFastSpeed, float lCurPos, int lRMPos)
    {
        int lSpdStatus;
        lSpdStatus = default(int);
        if (lAvgSpeed > 80)
        {
            lSpdStatus = 1;
        }
        else if (lAvgSpeed > 30)
        {
            lSpdStatus = 2;
        }
        else if (lAvgSpeed > 0)
        {
            lSpdStatus = 3;
        }
        else if ((lAvgSpeed >= -10) && (lAvgSpeed <= 0))
        {
            // The closer lCurPos is to lRMPos, the wider the tolerance: four or more below, only
            // -1 to 0 can give 4 and down to -6 gives 5; the last branch accepts down to -5 and
            // -10. Worked case: lAvgSpeed -3, lCurPos 2, lRMPos 5 fails the first test, passes
            // lRMPos - 3, misses -2 to 0 and ends as 5.
            if (lCurPos <= (lRMPos - 4))
            {
                if ((lAvgSpeed >= -1) && (lAvgSpeed <= 0))
                {
                    // Within the tight band, lFastSpeed 0 gives 4 and any other value gives 5.
                    if (lFastSpeed == 0)
                    {
                        lSpdStatus = 4;
                    }
                    else
                    {
                        lSpdStatus = 5;
                    }
                }
                else if ((lAvgSpeed >= -6) && (lAvgSpeed <= -1))
                {
                    lSpdStatus = 5;
                }
                else
                {
                    lSpdStatus = 6;
                }
            }
            else if (lCurPos <= (lRMPos - 3))
            {
                if ((lAvgSpeed >= -2) && (lAvgSpeed <= 0))
                {
                    if (lFastSpeed == 0)
                    {
                        lSpdStatus = 4;
                    }
                    else
                    {
                        lSpdStatus = 5;
                    }
                }
                else if ((lAvgSpeed >= -7) && (lAvgSpeed <= -2))
                {
                    lSpdStatus = 5;
                }
                else
                {
                    lSpdStatus = 6;
                }
            }
            else if (lCurPos <= (lRMPos - 2))
            {
                if ((lAvgSpeed >= -3) && (lAvgSpeed <= 0))
                {
                    if (lFastSpeed == 0)
                    {
                        lSpdStatus = 4;
                    }
                    else
                    {
                        lSpdStatus = 5;
                    }
                }
                else if ((lAvgSpeed >= -8) && (lAvgSpeed <= -3))
                {
                    lSpdStatus = 5;
                }
                else
                {
                    lSpdStatus = 6;
                }
            }
            else if (lCurPos <= (lRMPos - 1))
            {
                if ((lAvgSpeed >= -4) && (lAvgSpeed <= 0))
                {
                    if (lFastSpeed == 0)
                    {
                        lSpdStatus = 4;
                    }
                    else
                    {
                        lSpdStatus = 5;
                    }
                }
                else if ((lAvgSpeed >= -9) && (lAvgSpeed <= -4))
                {
                    lSpdStatus = 5;
                }
                else
                {
                    lSpdStatus = 6;
                }
            }
            else
            {
                // The last band covers -10 to 0 in full with two ranges, so every value reaching
                // here gets 4 or 5 and none gets 6.
                if ((lAvgSpeed >= -5) && (lAvgSpeed <= 0))
                {
                    if (lFastSpeed == 0)
                    {
                        lSpdStatus = 4;
                    }
                    else
                    {
                        lSpdStatus = 5;
                    }
                }
                else if ((lAvgSpeed >= -10) && (lAvgSpeed <= -5))
                {
                    lSpdStatus = 5;
                }
            }
        }
        else if ((lAvgSpeed >= -30) && (lAvgSpeed <= -10))
        {
            // -10 itself never reaches this branch, because the band from -10 to 0 above claims it
            // first.
            lSpdStatus = 6;
        }
        else if ((lAvgSpeed >= -90) && (lAvgSpeed <= -30))
        {
            lSpdStatus = 7;
        }
        else
        {
            // Below -90, and any value that fails every comparison, such as NaN, ends as 8.
            lSpdStatus = 8;
        }

        return lSpdStatus;
    }

    /// <summary>
    /// Reports whether current speed has fallen a fixed margin below the horse's own
    /// gRacHORMaxSpeed: 220 for the very slow test, 160 otherwise. With a max of 980 the thresholds
    /// are 760 and 820, so a horse that passes the very slow test also passes the other one.
    /// </summary>
    public static bool CheckHorseTooSlow(int lHorseNo, bool lCheckVeryVerySlow)
    {
        bool lbCheck = true;
        bool lbRet;
        lbRet = default(bool);
        lbRet = false;
        if (lCheckVeryVerySlow == lbCheck)
        {
            if ((RunV.gRacRunCurSpeed[lHorseNo]) <= ((RunV.gRacHORMaxSpeed[lHorseNo]) - 220))
            {
                lbRet = true;
            }
        }
        else
        {
            if ((RunV.gRacRunCurSpeed[lHorseNo]) <= ((RunV.gRacHORMaxSpeed[lHorseNo]) - 160))
            {
                lbRet = true;
            }
        }

        return lbRet;
    }

    /// <summary>
    /// Scores pacing against the same position bands as getSpeedStatus: any positive lAvgSpeed
    /// costs 4 points, a small drop gives 3 when lFastSpeed is 0 and 1 otherwise, a moderate drop
    /// gives 1, and anything lower gives -2. There is no outer band here, so -50 also scores -2.
    /// </summary>
    public static int getPacingStatusPoint(float lAvgSpeed, float lFastSpeed, float lCurPos, int lRMPos)
    {
        int lPoint;
        lPoint = default(int);
        // Each step closer to lRMPos widens both thresholds by 1; at lRMPos - 2, -3 still counts
        // as a small drop and -8 as moderate.
        if (lCurPos <= (lRMPos - 4))
        {
            if (lAvgSpeed > 0)
            {
                lPoint = -4;
            }
            else if ((lAvgSpeed >= -1) && (lAvgSpeed <= 0))
            {
                if (lFastSpeed == 0)
                {
                    lPoint = 3;
                }
                else
                {
                    lPoint = 1;
                }
            }
            else if ((lAvgSpeed >= -6) && (lAvgSpeed <= -1))
            {
                lPoint = 1;
            }
            else
            {
                lPoint = -2;
            }
        }
        else if (lCurPos <= (lRMPos - 3))
        {
            if (lAvgSpeed > 0)
            {
                lPoint = -4;
            }
            else if ((lAvgSpeed >= -2) && (lAvgSpeed <= 0))
            {
                if (lFastSpeed == 0)
                {
                    lPoint = 3;
                }
                else
                {
                    lPoint = 1;
                }
            }
            else if ((lAvgSpeed >= -7) && (lAvgSpeed <= -2))
            {
                lPoint = 1;
            }
            else
            {
                lPoint = -2;
            }
        }
        else if (lCurPos <= (lRMPos - 2))
        {
            if (lAvgSpeed > 0)
            {
                lPoint = -4;
            }
            else if ((lAvgSpeed >= -3) && (lAvgSpeed <= 0))
            {
                if (lFastSpeed == 0)
                {
                    lPoint = 3;
                }
                else
                {
                    lPoint = 1;
                }
            }
            else if ((lAvgSpeed >= -8) && (lAvgSpeed <= -3))
            {
                lPoint = 1;
            }
            else
            {
                lPoint = -2;
            }
        }
        else if (lCurPos <= (lRMPos - 1))
        {
            if (lAvgSpeed > 0)
            {
                lPoint = -4;
            }
            else if ((lAvgSpeed >= -4) && (lAvgSpeed <= 0))
            {
                if (lFastSpeed == 0)
                {
                    lPoint = 3;
                }
                else
                {
                    lPoint = 1;
                }
            }
            else if ((lAvgSpeed >= -9) && (lAvgSpeed <= -4))
            {
                lPoint = 1;
            }
            else
            {
                lPoint = -2;
            }
        }
        else
        {
            if (lAvgSpeed > 0)
            {
                lPoint = -4;
            }
            else if ((lAvgSpeed >= -5) && (lAvgSpeed <= 0))
            {
                if (lFastSpeed == 0)
                {
                    lPoint = 3;
                }
                else
                {
                    lPoint = 1;
                }
            }
            else if ((lAvgSpeed >= -10) && (lAvgSpeed <= -5))
            {
                lPoint = 1;
            }
            else
            {
                lPoint = -2;
            }
        }

        return lPoint;
    }

    /// <summary>
    /// Chooses action code strings for a horse from its track position and stores them in
    /// gRacUserAction. For a computer horse the race is cut into stages by gRacFirstDistance[1],
    /// gRacRunDistance[3] and gRacControlLFEnd, each with its own target speed and lane rules, and
    /// past the last stage ComputerClickHorse takes over. For any other horse only lane moves are
    /// added, and only when no action is queued. The target speed is gRacRunCurMaxSpeed minus an
    /// adjustment, so a larger adjustment means a slower target.
    /// </summary>
    public static void ComputerControl(int lHorseNo, bool lisRound, bool lComputerHorse)
    {
        bool lbCheck = true;
        int lStraightLR;
        lStraightLR = default(int);
        int lTempLeftHorseNo;
        lTempLeftHorseNo = default(int);
        int lTempRightHorseNo;
        lTempRightHorseNo = default(int);
        float lTemp;
        lTemp = default(float);
        int lFirst400Sort;
        lFirst400Sort = default(int);
        float lRemindSpeed;
        lRemindSpeed = default(float);
        // lbCheck is simply true, so comparing a flag with it is the same as testing the flag.
        if (lComputerHorse == lbCheck)
        {
            // Computer horses start each call with an empty action, so each stage picks afresh;
            // the other branch never clears the action.
            RunV.gRacUserAction[lHorseNo] = string.Empty;
            // Start stage, from 0 to gRacFirstDistance[1]: the target is gRacRunCurMaxSpeed minus
            // gRacHorRunningMethodAdj1, pushed with the big-power code when well below it. Stage
            // bounds share their end points, so a horse exactly at gRacFirstDistance[1] is handled
            // here.
            if ((RunV.gRacRunHor[lHorseNo] >= 0) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacFirstDistance[1]))
            {
                RunV.gRacUserAction[lHorseNo] = ComputerPushHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - (RunV.gRacHorRunningMethodAdj1[lHorseNo]), true);
                // The stop helper runs only when push returned nothing, so one call never yields
                // both codes; between target - 5 and target neither fires.
                if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                {
                    RunV.gRacUserAction[lHorseNo] = ComputerStopHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - (RunV.gRacHorRunningMethodAdj1[lHorseNo]), false);
                }
            }
            else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacFirstDistance[1]) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[3]))
            {
                // Second stage, from gRacFirstDistance[1] to gRacRunDistance[3]: lane moves first,
                // then pace control. Lane moves happen only while speed is within 160 of
                // gRacRunCurMaxSpeed.
                if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                {
                    if ((RunV.gRacRunCurSpeed[lHorseNo]) >= ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 160))
                    {
                        // Up to gRacRunDistance[1] the move is restricted: a gap over 40 from a
                        // probe of 80 gives the double code, and any gap within 40 the single one.
                        if ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacRunDistance[1]))
                        {
                            // CheckRightHorse returns how much of the requested shift is free, so
                            // more than 40 of 80 means at least 41 units are clear.
                            if ((CheckRightHorse(lHorseNo, 80)) > 40)
                            {
                                RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, true, 2);
                            }
                            else if ((CheckRightHorse(lHorseNo, 40)) > 0)
                            {
                                RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, true, 1);
                            }
                        }
                        else if ((RunV.gRacUserActionStopLR[lHorseNo]) == 0)
                        {
                            if ((CheckRightHorse(lHorseNo, 40)) > 0)
                            {
                                RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, false, 2);
                            }
                        }
                    }
                }

                // Between gRacFirstDistance[2] and [4], a horse with a rank stored in
                // gRacRunFirst400Pos nudges gRacHorRunningMethodAdj1 each call: running behind
                // that rank lowers it by 3, down to 115, for a faster target; running ahead raises
                // it by 3, up to 135; on the rank it resets to 131. From 128, a horse one rank
                // behind gets 125 and a target 3 units faster.
                if ((((RunV.gRacUserAction[lHorseNo]) == (string.Empty)) && ((RunV.gRacRunFirst400Pos[lHorseNo]) > 0)) && ((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacFirstDistance[2])) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacFirstDistance[4])))
                {
                    // SortHorseHOR gives 1 to the horse furthest along, so a larger number means
                    // further back.
                    lFirst400Sort = SortHorseHOR(lHorseNo);
                    if ((lFirst400Sort) > (RunV.gRacRunFirst400Pos[lHorseNo]))
                    {
                        RunV.gRacHorRunningMethodAdj1[lHorseNo] = (RunV.gRacHorRunningMethodAdj1[lHorseNo]) - 3;
                        if ((RunV.gRacHorRunningMethodAdj1[lHorseNo]) < 115)
                        {
                            RunV.gRacHorRunningMethodAdj1[lHorseNo] = 115;
                        }
                    }
                    else if ((lFirst400Sort) < (RunV.gRacRunFirst400Pos[lHorseNo]))
                    {
                        RunV.gRacHorRunningMethodAdj1[lHorseNo] = (RunV.gRacHorRunningMethodAdj1[lHorseNo]) + 3;
                        if ((RunV.gRacHorRunningMethodAdj1[lHorseNo]) > 135)
                        {
                            RunV.gRacHorRunningMethodAdj1[lHorseNo] = 135;
                        }
                    }
                    else
                    {
                        RunV.gRacHorRunningMethodAdj1[lHorseNo] = 131;
                    }

                    RunV.gRacUserAction[lHorseNo] = ComputerPushHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - (RunV.gRacHorRunningMethodAdj1[lHorseNo]), true);
                    if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                    {
                        RunV.gRacUserAction[lHorseNo] = ComputerStopHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - (RunV.gRacHorRunningMethodAdj1[lHorseNo]), false);
                    }
                }

                // Fallback when no lane or pace action has been chosen yet; this also covers
                // horses with no stored rank.
                if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                {
                    if ((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacFirstDistance[2]))
                    {
                        // lRemindSpeed adds 10 to the subtracted adjustment, lowering the target
                        // by 10, when the horse ranked just ahead is more than 400 units further
                        // along.
                        lRemindSpeed = 0;
                        lFirst400Sort = SortHorseHOR(lHorseNo);
                        if ((lFirst400Sort) > 1)
                        {
                            // Rank minus one, turned back into a horse number by FindHorsePos, is
                            // the horse directly ahead; the leader at rank 1 skips this.
                            lFirst400Sort--;
                            int lTempPos;
                            lTempPos = default(int);
                            lTempPos = FindHorsePos(lFirst400Sort);
                            if (((RunV.gRacRunHor[lTempPos]) - (RunV.gRacRunHor[lHorseNo])) > 400)
                            {
                                lRemindSpeed = 10;
                            }
                        }
                    }

                    if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                    {
                        // Up to gRacFirstDistance[4] the target uses gRacHorRunningMethodAdj1 and
                        // allows the big-power code; after it, gRacHorRunningMethodAdj2 with
                        // single codes only.
                        if ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacFirstDistance[4]))
                        {
                            RunV.gRacUserAction[lHorseNo] = ComputerPushHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - ((RunV.gRacHorRunningMethodAdj1[lHorseNo]) + lRemindSpeed), true);
                            if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                            {
                                RunV.gRacUserAction[lHorseNo] = ComputerStopHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - ((RunV.gRacHorRunningMethodAdj1[lHorseNo]) + lRemindSpeed), false);
                            }
                        }
                        else
                        {
                            RunV.gRacUserAction[lHorseNo] = ComputerPushHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - (RunV.gRacHorRunningMethodAdj2[lHorseNo]), false);
                            if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                            {
                                RunV.gRacUserAction[lHorseNo] = ComputerStopHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - (RunV.gRacHorRunningMethodAdj2[lHorseNo]), false);
                            }
                        }
                    }
                }
            }
            else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[3]) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacControlLFEnd))
            {
                // Third stage, from gRacRunDistance[3] to gRacControlLFEnd. From
                // gRacControlLFStart on, the lane is set by gRacRunTRPos and gRacRunVer; before
                // that window the horse drifts right when there is room.
                if ((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacControlLFStart))
                {
                    // gRacRunTRPos 1 moves right above Ver 164 and otherwise only when boxed in; 2
                    // moves left below 164 and right above 330; 3 moves left below 330. Any other
                    // value uses the gRacHorRunningMethodLeftMove rule further down.
                    if ((RunV.gRacRunTRPos[lHorseNo]) == 1)
                    {
                        if ((RunV.gRacRunVer[lHorseNo]) > 164)
                        {
                            // A full 10 means no horse limits the shift; otherwise gCRHRetHorseNo,
                            // set by this same CheckRightHorse call, names the blocker, and the
                            // move is still ordered when that blocker is computer-controlled. The
                            // global must be read before another CheckRightHorse call overwrites
                            // it.
                            if ((CheckRightHorse(lHorseNo, 10)) == 10)
                            {
                                RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, true, 2);
                            }
                            else
                            {
                                lTempRightHorseNo = RunV.gCRHRetHorseNo;
                                if ((lTempRightHorseNo) > 0)
                                {
                                    if ((RunV.gRacComputerControl[lTempRightHorseNo]) == lbCheck)
                                    {
                                        RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, true, 2);
                                    }
                                }
                            }
                        }
                        else if (((CheckFrontHorseDistance(lHorseNo)) <= 1280) && ((CheckRightHorse(lHorseNo, 10)) == 10))
                        {
                            // At or below Ver 164 the horse moves right only when the nearest
                            // horse ahead in its band is within 1280 and the right side is fully
                            // clear; CheckFrontHorseDistance returns 2000 when nobody is ahead,
                            // which fails the test.
                            RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, false, 2);
                        }
                    }
                    else if ((RunV.gRacRunTRPos[lHorseNo]) == 2)
                    {
                        if ((RunV.gRacRunVer[lHorseNo]) < 164)
                        {
                            // Below Ver 164 the horse moves left, but only when a horse within
                            // 1280 ahead hems it in.
                            if ((CheckFrontHorseDistance(lHorseNo)) <= 1280)
                            {
                                if ((CheckLeftHorse(lHorseNo, 10)) == 10)
                                {
                                    RunV.gRacUserAction[lHorseNo] = ComputerLeftHorse(lHorseNo, lisRound, true, 2);
                                }
                                else
                                {
                                    lTempLeftHorseNo = RunV.gCLHRetHorseNo;
                                    if ((lTempLeftHorseNo) > 0)
                                    {
                                        if ((RunV.gRacComputerControl[lTempLeftHorseNo]) == lbCheck)
                                        {
                                            RunV.gRacUserAction[lHorseNo] = ComputerLeftHorse(lHorseNo, lisRound, true, 2);
                                        }
                                    }
                                }
                            }
                        }
                        else if ((RunV.gRacRunVer[lHorseNo]) > 330)
                        {
                            if ((CheckRightHorse(lHorseNo, 10)) == 10)
                            {
                                RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, true, 2);
                            }
                            else
                            {
                                lTempRightHorseNo = RunV.gCRHRetHorseNo;
                                if ((lTempRightHorseNo) > 0)
                                {
                                    if ((RunV.gRacComputerControl[lTempRightHorseNo]) == lbCheck)
                                    {
                                        RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, true, 2);
                                    }
                                }
                            }
                        }
                    }
                    else if ((RunV.gRacRunTRPos[lHorseNo]) == 3)
                    {
                        // Position 3 moves left only while Ver is under 330 and a horse ahead is
                        // within 1280.
                        if ((((CheckFrontHorseDistance(lHorseNo)) <= 1280) && ((RunV.gRacRunVer[lHorseNo]) < 330)))
                        {
                            if ((CheckLeftHorse(lHorseNo, 10)) == 10)
                            {
                                RunV.gRacUserAction[lHorseNo] = ComputerLeftHorse(lHorseNo, lisRound, true, 2);
                            }
                            else
                            {
                                lTempLeftHorseNo = RunV.gCLHRetHorseNo;
                                if ((lTempLeftHorseNo) > 0)
                                {
                                    if ((RunV.gRacComputerControl[lTempLeftHorseNo]) == lbCheck)
                                    {
                                        RunV.gRacUserAction[lHorseNo] = ComputerLeftHorse(lHorseNo, lisRound, true, 2);
                                    }
                                }
                            }
                        }
                    }
                    else if ((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacHorRunningMethodLeftMove[lHorseNo]))
                    {
                        // Without a gRacRunTRPos rule, the left move waits until the horse passes
                        // its own gRacHorRunningMethodLeftMove point, set by CalHorseRunningValue
                        // to gRacControlLFStart plus a random offset. The front gap allowed is 960
                        // for ranks 1 to 6 and 640 further back.
                        lFirst400Sort = SortHorseHOR(lHorseNo);
                        if ((((lFirst400Sort) <= 6) && ((CheckFrontHorseDistance(lHorseNo)) <= 960)) || ((((lFirst400Sort) > 6) && ((CheckFrontHorseDistance(lHorseNo)) <= 640))))
                        {
                            if ((CheckLeftHorse(lHorseNo, 10)) == 10)
                            {
                                RunV.gRacUserAction[lHorseNo] = ComputerLeftHorse(lHorseNo, lisRound, true, 2);
                            }
                            else
                            {
                                lTempLeftHorseNo = RunV.gCLHRetHorseNo;
                                if ((lTempLeftHorseNo) > 0)
                                {
                                    if ((RunV.gRacComputerControl[lTempLeftHorseNo]) == lbCheck)
                                    {
                                        RunV.gRacUserAction[lHorseNo] = ComputerLeftHorse(lHorseNo, lisRound, true, 2);
                                    }
                                }
                            }
                        }
                    }
                }
                else if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                {
                    // More than 10000 before the window, a horse within 160 of its cap and not
                    // held by gRacUserActionStopLR moves right, unrestricted, when CheckRightHorse
                    // finds any room in 40.
                    if ((RunV.gRacRunHor[lHorseNo]) < ((RunV.gRacControlLFStart) - 10000))
                    {
                        if ((RunV.gRacRunCurSpeed[lHorseNo]) >= ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 160))
                        {
                            if (((RunV.gRacUserActionStopLR[lHorseNo]) == 0) && ((CheckRightHorse(lHorseNo, 40)) > 0))
                            {
                                RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, false, 2);
                            }
                        }
                    }
                    else
                    {
                        if ((((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacControlLFStart)) && ((RunV.gRacRunCurSpeed[lHorseNo]) >= ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 160)) && ((RunV.gRacUserActionStopLR[lHorseNo]) == 0)))
                        {
                            // In the last 10000 before the window, lTemp is the room on the right;
                            // CheckFrontHorse is then probed with Ver shifted by -lTemp, where the
                            // horse would end up, and the move goes ahead only when that lane is
                            // clear for the full 600.
                            lTemp = CheckRightHorse(lHorseNo, 40);
                            if ((lTemp) > 0)
                            {
                                if ((CheckFrontHorse(lHorseNo, 600, ((lTemp) * -1))) == 600)
                                {
                                    RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, false, 2);
                                }
                            }
                        }
                    }
                }

                // Same rank tracking as the second stage, but on gRacRunLast800Pos and
                // gRacHorRunningMethodAdj3, from gRacRunDistance[3] up to gRacControlLFStart.
                if ((((RunV.gRacUserAction[lHorseNo]) == (string.Empty)) && ((RunV.gRacRunLast800Pos[lHorseNo]) > 0)) && ((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRunDistance[3])) && ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacControlLFStart)))
                {
                    lFirst400Sort = SortHorseHOR(lHorseNo);
                    if ((lFirst400Sort) > (RunV.gRacRunLast800Pos[lHorseNo]))
                    {
                        RunV.gRacHorRunningMethodAdj3[lHorseNo] = (RunV.gRacHorRunningMethodAdj3[lHorseNo]) - 3;
                        if ((RunV.gRacHorRunningMethodAdj3[lHorseNo]) < 115)
                        {
                            RunV.gRacHorRunningMethodAdj3[lHorseNo] = 115;
                        }
                    }
                    else if ((lFirst400Sort) < (RunV.gRacRunLast800Pos[lHorseNo]))
                    {
                        RunV.gRacHorRunningMethodAdj3[lHorseNo] = (RunV.gRacHorRunningMethodAdj3[lHorseNo]) + 3;
                        if ((RunV.gRacHorRunningMethodAdj3[lHorseNo]) > 135)
                        {
                            RunV.gRacHorRunningMethodAdj3[lHorseNo] = 135;
                        }
                    }
                    else
                    {
                        RunV.gRacHorRunningMethodAdj3[lHorseNo] = 131;
                    }

                    RunV.gRacUserAction[lHorseNo] = ComputerPushHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - (RunV.gRacHorRunningMethodAdj3[lHorseNo]), true);
                    if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                    {
                        RunV.gRacUserAction[lHorseNo] = ComputerStopHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - (RunV.gRacHorRunningMethodAdj3[lHorseNo]), false);
                    }
                }

                // Fallback pace control with gRacHorRunningMethodAdj3; inside the window this is
                // the only pace rule, since the block above stops at gRacControlLFStart.
                if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                {
                    RunV.gRacUserAction[lHorseNo] = ComputerPushHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - (RunV.gRacHorRunningMethodAdj3[lHorseNo]), true);
                    if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
                    {
                        RunV.gRacUserAction[lHorseNo] = ComputerStopHorse(lHorseNo, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - (RunV.gRacHorRunningMethodAdj3[lHorseNo]), false);
                    }
                }
            }
            else
            {
                // Past gRacControlLFEnd, and for a position below 0, ComputerClickHorse writes
                // gRacUserAction itself, so its return value is not kept here.
                ComputerClickHorse(lHorseNo, RunV.gRacComputerDefaultHitLR[lHorseNo]);
            }
        }
        else if ((RunV.gRacUserAction[lHorseNo]) == (string.Empty))
        {
            // For a horse not under computer control: lane moves only, only when no action is
            // queued, in three stretches that mirror the computer rules up to gRacControlLFStart.
            // No push, stop or click is issued here.
            if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacFirstDistance[1]) && (RunV.gRacRunHor[lHorseNo] <= RunV.gRacRunDistance[1]))
            {
                if ((RunV.gRacRunCurSpeed[lHorseNo]) >= ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 160))
                {
                    if ((CheckRightHorse(lHorseNo, 80)) > 40)
                    {
                        RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, true, 2);
                    }
                    else if ((CheckRightHorse(lHorseNo, 40)) > 0)
                    {
                        RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, true, 1);
                    }
                }
            }
            else if ((RunV.gRacRunHor[lHorseNo] >= RunV.gRacRunDistance[1]) && (RunV.gRacRunHor[lHorseNo] <= ((RunV.gRacControlLFStart) - 10000)))
            {
                if ((((RunV.gRacRunCurSpeed[lHorseNo]) >= ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 160)) && ((RunV.gRacUserActionStopLR[lHorseNo]) == 0)))
                {
                    if ((CheckRightHorse(lHorseNo, 40)) > 0)
                    {
                        RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, false, 2);
                    }
                }
            }
            else if (((RunV.gRacRunHor[lHorseNo] >= ((RunV.gRacControlLFStart) - 10000)) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacControlLFStart))) && ((RunV.gRacRunCurSpeed[lHorseNo]) >= ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 160)) && ((RunV.gRacUserActionStopLR[lHorseNo]) == 0))
            {
                lTemp = CheckRightHorse(lHorseNo, 40);
                if ((lTemp) > 0)
                {
                    if ((CheckFrontHorse(lHorseNo, 600, ((lTemp) * -1))) == 600)
                    {
                        RunV.gRacUserAction[lHorseNo] = ComputerRightHorse(lHorseNo, lisRound, false, 2);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns 8 percent of gRacHORMaxSpeed while the horse is inside a gRacRoundDistance stretch,
    /// else 0. Land 1 uses stretch 1 to 2 for distances 2000 to 2400 and 3 to 4 for others, except
    /// 1000, which gets none; land 3 uses both stretches; other lands none. With a max of 980 the
    /// result is 980 * 8 / 100 = 78 in integer arithmetic.
    /// </summary>
    public static int RoundReduceSpeedAdj(int lHorseNo)
    {
        int lAdjP;
        lAdjP = default(int);
        lAdjP = 0;
        switch (RunV.gRacLand)
        {
        case 1:
            if ((RunV.gRacDistance) != 1000)
            {
                if ((RunV.gRacDistance >= 2000) && (RunV.gRacDistance <= 2400))
                {
                    if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRoundDistance[1])) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacRoundDistance[2])))
                    {
                        lAdjP = 8;
                    }
                }
                else
                {
                    if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRoundDistance[3])) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacRoundDistance[4])))
                    {
                        lAdjP = 8;
                    }
                }
            }

            break;
        case 3:
            if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRoundDistance[1])) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacRoundDistance[2])))
            {
                lAdjP = 8;
            }
            else if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRoundDistance[3])) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacRoundDistance[4])))
            {
                lAdjP = 8;
            }

            break;
        }

        if ((lAdjP) <= 0)
        {
            return 0;
        }
        else
        {
            return ((RunV.gRacHORMaxSpeed[lHorseNo]) * lAdjP) / 100;
        }
    }

    /// <summary>
    /// Returns "11", or "1" when lAllowBigPower is false, when current speed is more than 20 below
    /// lAllowMaxSpeed, "1" when it is more than 5 below, and an empty string otherwise. With a
    /// target of 850: speed 820 gives "11", 840 gives "1", 846 gives an empty string.
    /// </summary>
    public static string ComputerPushHorse(int lHorseNo, float lAllowMaxSpeed, bool lAllowBigPower)
    {
        bool lbCheck = true;
        string lStrRet = string.Empty;
        lStrRet = string.Empty;
        if ((RunV.gRacRunCurSpeed[lHorseNo]) < (lAllowMaxSpeed - 20))
        {
            if (lAllowBigPower == lbCheck)
            {
                lStrRet = "11";
            }
            else
            {
                lStrRet = "1";
            }
        }
        else if ((RunV.gRacRunCurSpeed[lHorseNo]) < (lAllowMaxSpeed - 5))
        {
            lStrRet = "1";
        }

        return lStrRet;
    }

    /// <summary>
    /// Mirror of ComputerPushHorse on the fast side: "44" or "4" at 10 or more above
    /// lAllowMaxSpeed, "4" for anything above it, and an empty string at or below it. The two leave
    /// a dead band from target - 5 to target where neither acts.
    /// </summary>
    public static string ComputerStopHorse(int lHorseNo, float lAllowMaxSpeed, bool lAllowBigPower)
    {
        bool lbCheck = true;
        string lStrRet = string.Empty;
        lStrRet = string.Empty;
        if ((RunV.gRacRunCurSpeed[lHorseNo]) >= (lAllowMaxSpeed + 10))
        {
            if (lAllowBigPower == lbCheck)
            {
                lStrRet = "44";
            }
            else
            {
                lStrRet = "4";
            }
        }
        else if ((RunV.gRacRunCurSpeed[lHorseNo]) > (lAllowMaxSpeed))
        {
            lStrRet = "4";
        }

        return lStrRet;
    }

    /// <summary>
    /// Builds a left-move code, "22" for the larger move and "2" for the smaller. A 1000 race on
    /// any land but 2 returns an empty string, so no lane moves happen there. Unrestricted, the
    /// code depends on free room: over 40 of 80 gives "22", any room in 40 gives "2", none gives
    /// empty. Restricted, lPower 1 gives "2" and anything else "22", with no room check.
    /// </summary>
    public static string ComputerLeftHorse(int lHorseNo, bool lisRound, bool lRestrict, int lPower)
    {
        string lStrRet = string.Empty;
        lStrRet = string.Empty;
        if ((RunV.gRacDistance != 1000) || (((RunV.gRacLand) == 2) && ((RunV.gRacDistance) == 1000)))
        {
            if (lRestrict == false)
            {
                if ((CheckLeftHorse(lHorseNo, 80)) > 40)
                {
                    lStrRet = "22";
                }
                else if ((CheckLeftHorse(lHorseNo, 40)) > 0)
                {
                    lStrRet = "2";
                }
            }
            else
            {
                if (lPower == 1)
                {
                    lStrRet = "2";
                }
                else
                {
                    lStrRet = "22";
                }
            }
        }

        return lStrRet;
    }

    /// <summary>
    /// Right-side twin of ComputerLeftHorse, returning "33" or "3" and checking room with
    /// CheckRightHorse.
    /// </summary>
    public static string ComputerRightHorse(int lHorseNo, bool lisRound, bool lRestrict, int lPower)
    {
        string lStrRet = string.Empty;
        lStrRet = string.Empty;
        if ((RunV.gRacDistance != 1000) || (((RunV.gRacLand) == 2) && ((RunV.gRacDistance) == 1000)))
        {
            if (lRestrict == false)
            {
                if ((CheckRightHorse(lHorseNo, 80)) > 40)
                {
                    lStrRet = "33";
                }
                else if ((CheckRightHorse(lHorseNo, 40)) > 0)
                {
                    lStrRet = "3";
                }
            }
            else
            {
                if (lPower == 1)
                {
                    lStrRet = "3";
                }
                else
                {
                    lStrRet = "33";
                }
            }
        }

        return lStrRet;
    }

    /// <summary>
    /// Chooses a final-stretch click code, "6" or "5", and paces clicks with
    /// gRacHorTempClickInterval. The code is written twice into gRacUserAction, or an empty string
    /// on a call without a click, and returned once. The last code is kept in
    /// gRacHorTempLastClickLR for when both sides are blocked.
    /// </summary>
    public static string ComputerClickHorse(int lHorseNo, int lDefaultLR)
    {
        bool lbCheck = true;
        string lStrRet = string.Empty;
        bool lbClick;
        lbClick = default(bool);
        bool lbWait = true;
        int lClickCount = 0;
        lStrRet = string.Empty;
        // lbWait turns false once the horse is in a gRacLastDistance segment whose click count is
        // above 0, testing the segment nearest the finish first; gRacLastDistance[1] is the
        // largest position, 10000 short of the end.
        if ((((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacLastDistance[1])) && ((RunV.gRacRunLast100Click[lHorseNo]) > 0)))
        {
            lbWait = false;
        }
        else if ((((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacLastDistance[2])) && ((RunV.gRacRunLast200Click[lHorseNo]) > 0)))
        {
            lbWait = false;
        }
        else if ((((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacLastDistance[3])) && ((RunV.gRacRunLast300Click[lHorseNo]) > 0)))
        {
            lbWait = false;
        }
        else if ((((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacLastDistance[4])) && ((RunV.gRacRunLast400Click[lHorseNo]) > 0)))
        {
            lbWait = false;
        }

        // While waiting, a click is forced up to gRacLastDistance[4], and later only when
        // gRacRunCurTopPower clears a threshold that drops nearer the finish: 260 at 6000 past
        // gRacLastDistance[2], down to 120 at 19000. For distance 1600, a horse at 150000 with 225
        // fails the 260 and 240 tests and clicks on the 220 one.
        if (lbWait == lbCheck)
        {
            if ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacLastDistance[4]))
            {
                lbClick = true;
            }
            else if ((((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacLastDistance[2]) + 6000)) && ((RunV.gRacRunCurTopPower[lHorseNo]) >= 260)))
            {
                lbClick = true;
            }
            else if ((((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacLastDistance[2]) + 8000)) && ((RunV.gRacRunCurTopPower[lHorseNo]) >= 240)))
            {
                lbClick = true;
            }
            else if ((((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacLastDistance[2]) + 10000)) && ((RunV.gRacRunCurTopPower[lHorseNo]) >= 220)))
            {
                lbClick = true;
            }
            else if ((((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacLastDistance[2]) + 12000)) && ((RunV.gRacRunCurTopPower[lHorseNo]) >= 200)))
            {
                lbClick = true;
            }
            else if ((((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacLastDistance[2]) + 14000)) && ((RunV.gRacRunCurTopPower[lHorseNo]) >= 180)))
            {
                lbClick = true;
            }
            else if ((((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacLastDistance[2]) + 16000)) && ((RunV.gRacRunCurTopPower[lHorseNo]) >= 160)))
            {
                lbClick = true;
            }
            else if ((((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacLastDistance[2]) + 18000)) && ((RunV.gRacRunCurTopPower[lHorseNo]) >= 140)))
            {
                lbClick = true;
            }
            else if ((((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacLastDistance[2]) + 19000)) && ((RunV.gRacRunCurTopPower[lHorseNo]) >= 120)))
            {
                lbClick = true;
            }
        }
        else
        {
            lbClick = false;
        }

        // A click happens when the interval has run out or lbClick forces one; otherwise the
        // interval just counts down.
        if (((RunV.gRacHorTempClickInterval[lHorseNo]) <= 0) || (lbClick == lbCheck))
        {
            // lDefaultLR 1 starts from "6" and anything else from "5"; ComputerControl passes
            // gRacComputerDefaultHitLR, which CalFrontMove sets to 1 after a right shift and 2
            // after a left one.
            if ((lDefaultLR) == 1)
            {
                lStrRet = "6";
            }
            else
            {
                lStrRet = "5";
            }

            // With probes of 20 on both sides: if both are limited, the previous code is repeated
            // when one is stored; if only the left is limited the code is "6", if only the right,
            // "5"; with both free the default stays.
            if (((CheckLeftHorse(lHorseNo, 20)) < 20) && ((CheckRightHorse(lHorseNo, 20)) < 20))
            {
                if ((RunV.gRacHorTempLastClickLR[lHorseNo]) != (string.Empty))
                {
                    lStrRet = RunV.gRacHorTempLastClickLR[lHorseNo];
                }
            }
            else
            {
                if ((CheckLeftHorse(lHorseNo, 20)) < 20)
                {
                    lStrRet = "6";
                }
                else if ((CheckRightHorse(lHorseNo, 20)) < 20)
                {
                    lStrRet = "5";
                }
            }

            RunV.gRacHorTempLastClickLR[lHorseNo] = lStrRet;
            // While waiting the interval is set to 1, so without a forced click the next call
            // counts it down to 0 and the one after clicks: every second call.
            if (lbWait == lbCheck)
            {
                RunV.gRacHorTempClickInterval[lHorseNo] = 1;
            }
            else
            {
                if ((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacLastDistance[1]))
                {
                    lClickCount = RunV.gRacRunLast100Click[lHorseNo];
                }
                else if ((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacLastDistance[2]))
                {
                    lClickCount = RunV.gRacRunLast200Click[lHorseNo];
                }
                else if ((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacLastDistance[3]))
                {
                    lClickCount = RunV.gRacRunLast300Click[lHorseNo];
                }
                else if ((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacLastDistance[4]))
                {
                    lClickCount = RunV.gRacRunLast400Click[lHorseNo];
                }

                // In a counted segment the interval is increased rather than set, so fractions
                // carry over. With 1.5 per click the pattern from 0 is click, wait, wait, click,
                // wait, giving two clicks every five calls; 1 gives every second call; 0.3 clicks
                // on most calls, skipping one each time the sum turns positive.
                if ((lClickCount) == 3)
                {
                    RunV.gRacHorTempClickInterval[lHorseNo] = (RunV.gRacHorTempClickInterval[lHorseNo]) + 0.3f;
                }
                else if ((lClickCount) == 2)
                {
                    RunV.gRacHorTempClickInterval[lHorseNo] = (RunV.gRacHorTempClickInterval[lHorseNo]) + 1;
                }
                else
                {
                    RunV.gRacHorTempClickInterval[lHorseNo] = (RunV.gRacHorTempClickInterval[lHorseNo]) + 1.5f;
                }
            }
        }
        else
        {
            // Without a click the interval falls by 1, and only while positive, so it can stop
            // below 0: 0.5 becomes -0.5.
            if ((RunV.gRacHorTempClickInterval[lHorseNo]) > 0)
            {
                RunV.gRacHorTempClickInterval[lHorseNo] = (RunV.gRacHorTempClickInterval[lHorseNo]) - 1;
            }
        }

        // The doubled code, such as "66", goes to gRacUserAction; an empty code stays empty.
        RunV.gRacUserAction[lHorseNo] = RuntimeServices.op_Addition(lStrRet, lStrRet);
        return lStrRet;
    }

    /// <summary>
    /// Adds gRacTimeFlag to sectional time counters. lHorseNo 0 updates race-wide totals, using the
    /// position of whichever horse is furthest along; any other number updates that horse's
    /// gRacRunTime1 to 6 and, for the player's horse, the display strings. Sections depend on
    /// distance: 1000, 1400, 1800 and 2200 start with a 20000 section, then 40000 ones; 1200, 1600,
    /// 2000 and 2400 use 40000 throughout; 1650 starts with 45000.
    /// </summary>
    public static void CalRacTime(int lHorseNo)
    {
        long lMaxHor;
        lMaxHor = default(long);
        int li;
        li = default(int);
        if (lHorseNo == 0)
        {
            lMaxHor = 0;
            // The leader is the horse with the largest gRacRunHor; with every horse at 0, lMaxHor
            // stays 0.
            for (li = 1; li <= RunV.gNoofRacingHorse; li++)
            {
                if ((RunV.gRacRunHor[li]) > lMaxHor)
                {
                    lMaxHor = (long)RunV.gRacRunHor[li];
                }
            }

            // gRacTotalTime grows on every race-wide call, even when no section matches, such as
            // at position 0 on the 20000-first distances or past the last section.
            RunV.gRacTotalTime += RunV.gRacTimeFlag;
        }
        else
        {
            lMaxHor = (long)RunV.gRacRunHor[lHorseNo];
            if ((RunV.gRacUserControlHorse) == lHorseNo)
            {
                RunV.gRacRunUserTime += RunV.gRacTimeFlag;
            }
        }

        if ((RunV.gRacDistance == 1000) || (RunV.gRacDistance == 1400) || (RunV.gRacDistance == 1800) || (RunV.gRacDistance == 2200))
        {
            // Worked case for 1400, length 140000 on this scale: a leader at 110000 falls in the
            // 100000 to 140000 band and adds to section 4, allowed because 1400 >= 1400; section 5
            // needs 1800 or more.
            if ((lMaxHor > 0) && (lMaxHor <= 20000))
            {
                if (lHorseNo == 0)
                {
                    RunV.gRacTime[1] += RunV.gRacTimeFlag;
                    RunV.gRacTimeStr[1] = DispRacTime(RunV.gRacTime[1], 2);
                }
                else
                {
                    RunV.gRacRunTime1[lHorseNo] += RunV.gRacTimeFlag;
                    if ((RunV.gRacUserControlHorse) == lHorseNo)
                    {
                        RunV.gRacRunTimeStr1 = DispRacTime(RunV.gRacRunTime1[lHorseNo], 2);
                    }
                }
            }
            else if ((lMaxHor > 20000) && (lMaxHor <= 60000))
            {
                if (lHorseNo == 0)
                {
                    RunV.gRacTime[2] += RunV.gRacTimeFlag;
                    RunV.gRacTimeStr[2] = DispRacTime(RunV.gRacTime[2], 2);
                }
                else
                {
                    RunV.gRacRunTime2[lHorseNo] += RunV.gRacTimeFlag;
                    if ((RunV.gRacUserControlHorse) == lHorseNo)
                    {
                        RunV.gRacRunTimeStr2 = DispRacTime(RunV.gRacRunTime2[lHorseNo], 2);
                    }
                }
            }
            else if ((lMaxHor > 60000) && (lMaxHor <= 100000))
            {
                if (lHorseNo == 0)
                {
                    RunV.gRacTime[3] += RunV.gRacTimeFlag;
                    RunV.gRacTimeStr[3] = DispRacTime(RunV.gRacTime[3], 2);
                }
                else
                {
                    RunV.gRacRunTime3[lHorseNo] += RunV.gRacTimeFlag;
                    if ((RunV.gRacUserControlHorse) == lHorseNo)
                    {
                        RunV.gRacRunTimeStr3 = DispRacTime(RunV.gRacRunTime3[lHorseNo], 2);
                    }
                }
            }
            else if ((lMaxHor > 100000) && (lMaxHor <= 140000))
            {
                if (lHorseNo == 0)
                {
                    if ((RunV.gRacDistance) >= 1400)
                    {
                        RunV.gRacTime[4] += RunV.gRacTimeFlag;
                        RunV.gRacTimeStr[4] = DispRacTime(RunV.gRacTime[4], 2);
                    }
                }
                else
                {
                    if ((RunV.gRacDistance) >= 1400)
                    {
                        RunV.gRacRunTime4[lHorseNo] += RunV.gRacTimeFlag;
                        if ((RunV.gRacUserControlHorse) == lHorseNo)
                        {
                            RunV.gRacRunTimeStr4 = DispRacTime(RunV.gRacRunTime4[lHorseNo], 2);
                        }
                    }
                }
            }
            else if ((lMaxHor > 140000) && (lMaxHor <= 180000))
            {
                if (lHorseNo == 0)
                {
                    if ((RunV.gRacDistance) >= 1800)
                    {
                        RunV.gRacTime[5] += RunV.gRacTimeFlag;
                        RunV.gRacTimeStr[5] = DispRacTime(RunV.gRacTime[5], 2);
                    }
                }
                else
                {
                    if ((RunV.gRacDistance) >= 1800)
                    {
                        RunV.gRacRunTime5[lHorseNo] += RunV.gRacTimeFlag;
                        if ((RunV.gRacUserControlHorse) == lHorseNo)
                        {
                            RunV.gRacRunTimeStr5 = DispRacTime(RunV.gRacRunTime5[lHorseNo], 2);
                        }
                    }
                }
            }
            else if ((lMaxHor > 180000) && (lMaxHor <= 220000))
            {
                if (lHorseNo == 0)
                {
                    if ((RunV.gRacDistance) >= 2200)
                    {
                        RunV.gRacTime[6] += RunV.gRacTimeFlag;
                        RunV.gRacTimeStr[6] = DispRacTime(RunV.gRacTime[6], 2);
                    }
                }
                else
                {
                    if ((RunV.gRacDistance) >= 2200)
                    {
                        RunV.gRacRunTime6[lHorseNo] += RunV.gRacTimeFlag;
                        if ((RunV.gRacUserControlHorse) == lHorseNo)
                        {
                            RunV.gRacRunTimeStr6 = DispRacTime(RunV.gRacRunTime6[lHorseNo], 2);
                        }
                    }
                }
            }
        }
        else if ((RunV.gRacDistance == 1200) || (RunV.gRacDistance == 1600) || (RunV.gRacDistance == 2000) || (RunV.gRacDistance == 2400))
        {
            // These bands start at 0 and share their end points; a position of exactly 40000 goes
            // to section 1 because that test comes first.
            if ((lMaxHor >= 0) && (lMaxHor <= 40000))
            {
                if (lHorseNo == 0)
                {
                    RunV.gRacTime[1] += RunV.gRacTimeFlag;
                    RunV.gRacTimeStr[1] = DispRacTime(RunV.gRacTime[1], 2);
                }
                else
                {
                    RunV.gRacRunTime1[lHorseNo] += RunV.gRacTimeFlag;
                    if ((RunV.gRacUserControlHorse) == lHorseNo)
                    {
                        RunV.gRacRunTimeStr1 = DispRacTime(RunV.gRacRunTime1[lHorseNo], 2);
                    }
                }
            }
            else if ((lMaxHor >= 40000) && (lMaxHor <= 80000))
            {
                if (lHorseNo == 0)
                {
                    RunV.gRacTime[2] += RunV.gRacTimeFlag;
                    RunV.gRacTimeStr[2] = DispRacTime(RunV.gRacTime[2], 2);
                }
                else
                {
                    RunV.gRacRunTime2[lHorseNo] += RunV.gRacTimeFlag;
                    if ((RunV.gRacUserControlHorse) == lHorseNo)
                    {
                        RunV.gRacRunTimeStr2 = DispRacTime(RunV.gRacRunTime2[lHorseNo], 2);
                    }
                }
            }
            else if ((lMaxHor >= 80000) && (lMaxHor <= 120000))
            {
                if (lHorseNo == 0)
                {
                    RunV.gRacTime[3] += RunV.gRacTimeFlag;
                    RunV.gRacTimeStr[3] = DispRacTime(RunV.gRacTime[3], 2);
                }
                else
                {
                    RunV.gRacRunTime3[lHorseNo] += RunV.gRacTimeFlag;
                    if ((RunV.gRacUserControlHorse) == lHorseNo)
                    {
                        RunV.gRacRunTimeStr3 = DispRacTime(RunV.gRacRunTime3[lHorseNo], 2);
                    }
                }
            }
            else if ((lMaxHor >= 120000) && (lMaxHor <= 160000))
            {
                if (lHorseNo == 0)
                {
                    if ((RunV.gRacDistance) >= 1600)
                    {
                        RunV.gRacTime[4] += RunV.gRacTimeFlag;
                        RunV.gRacTimeStr[4] = DispRacTime(RunV.gRacTime[4], 2);
                    }
                }
                else
                {
                    if ((RunV.gRacDistance) >= 1600)
                    {
                        RunV.gRacRunTime4[lHorseNo] += RunV.gRacTimeFlag;
                        if ((RunV.gRacUserControlHorse) == lHorseNo)
                        {
                            RunV.gRacRunTimeStr4 = DispRacTime(RunV.gRacRunTime4[lHorseNo], 2);
                        }
                    }
                }
            }
            else if ((lMaxHor >= 160000) && (lMaxHor <= 200000))
            {
                if (lHorseNo == 0)
                {
                    if ((RunV.gRacDistance) >= 2000)
                    {
                        RunV.gRacTime[5] += RunV.gRacTimeFlag;
                        RunV.gRacTimeStr[5] = DispRacTime(RunV.gRacTime[5], 2);
                    }
                }
                else
                {
                    if ((RunV.gRacDistance) >= 2000)
                    {
                        RunV.gRacRunTime5[lHorseNo] += RunV.gRacTimeFlag;
                        if ((RunV.gRacUserControlHorse) == lHorseNo)
                        {
                            RunV.gRacRunTimeStr5 = DispRacTime(RunV.gRacRunTime5[lHorseNo], 2);
                        }
                    }
                }
            }
            else if ((lMaxHor >= 200000) && (lMaxHor <= 240000))
            {
                if (lHorseNo == 0)
                {
                    if ((RunV.gRacDistance) >= 2400)
                    {
                        RunV.gRacTime[6] += RunV.gRacTimeFlag;
                        RunV.gRacTimeStr[6] = DispRacTime(RunV.gRacTime[6], 2);
                    }
                }
                else
                {
                    if ((RunV.gRacDistance) >= 2400)
                    {
                        RunV.gRacRunTime6[lHorseNo] += RunV.gRacTimeFlag;
                        if ((RunV.gRacUserControlHorse) == lHorseNo)
                        {
                            RunV.gRacRunTimeStr6 = DispRacTime(RunV.gRacRunTime6[lHorseNo], 2);
                        }
                    }
                }
            }
        }
        else if (RunV.gRacDistance == 1650)
        {
            // 1650 has four sections: 45000, then three of 40000, ending at 165000.
            if ((lMaxHor >= 0) && (lMaxHor <= 45000))
            {
                if (lHorseNo == 0)
                {
                    RunV.gRacTime[1] += RunV.gRacTimeFlag;
                    RunV.gRacTimeStr[1] = DispRacTime(RunV.gRacTime[1], 2);
                }
                else
                {
                    RunV.gRacRunTime1[lHorseNo] += RunV.gRacTimeFlag;
                    if ((RunV.gRacUserControlHorse) == lHorseNo)
                    {
                        RunV.gRacRunTimeStr1 = DispRacTime(RunV.gRacRunTime1[lHorseNo], 2);
                    }
                }
            }
            else if ((lMaxHor >= 45000) && (lMaxHor <= 85000))
            {
                if (lHorseNo == 0)
                {
                    RunV.gRacTime[2] += RunV.gRacTimeFlag;
                    RunV.gRacTimeStr[2] = DispRacTime(RunV.gRacTime[2], 2);
                }
                else
                {
                    RunV.gRacRunTime2[lHorseNo] += RunV.gRacTimeFlag;
                    if ((RunV.gRacUserControlHorse) == lHorseNo)
                    {
                        RunV.gRacRunTimeStr2 = DispRacTime(RunV.gRacRunTime2[lHorseNo], 2);
                    }
                }
            }
            else if ((lMaxHor >= 85000) && (lMaxHor <= 125000))
            {
                if (lHorseNo == 0)
                {
                    RunV.gRacTime[3] += RunV.gRacTimeFlag;
                    RunV.gRacTimeStr[3] = DispRacTime(RunV.gRacTime[3], 2);
                }
                else
                {
                    RunV.gRacRunTime3[lHorseNo] += RunV.gRacTimeFlag;
                    if ((RunV.gRacUserControlHorse) == lHorseNo)
                    {
                        RunV.gRacRunTimeStr3 = DispRacTime(RunV.gRacRunTime3[lHorseNo], 2);
                    }
                }
            }
            else if ((lMaxHor >= 125000) && (lMaxHor <= 165000))
            {
                if (lHorseNo == 0)
                {
                    RunV.gRacTime[4] += RunV.gRacTimeFlag;
                    RunV.gRacTimeStr[4] = DispRacTime(RunV.gRacTime[4], 2);
                }
                else
                {
                    RunV.gRacRunTime4[lHorseNo] += RunV.gRacTimeFlag;
                    if ((RunV.gRacUserControlHorse) == lHorseNo)
                    {
                        RunV.gRacRunTimeStr4 = DispRacTime(RunV.gRacRunTime4[lHorseNo], 2);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Raises current speed by lAddFlag toward lMaxSpeed while the horse has top power and power
    /// left and has not finished. The clamp after the add also applies when speed was already above
    /// lMaxSpeed, so a lowered cap pulls speed down to it: speed 960 with a cap of 950 ends at 950
    /// with nothing added.
    /// </summary>
    public static void AddSpeed(int lHorseNo, float lAddFlag, float lMaxSpeed)
    {
        if ((RunV.gRacRunCurTopPower[lHorseNo]) > 0)
        {
            if ((RunV.gRacRunCurPower[lHorseNo]) > 0)
            {
                if (false == (RunV.gRacRunFinish[lHorseNo]))
                {
                    if ((RunV.gRacRunCurSpeed[lHorseNo]) < lMaxSpeed)
                    {
                        RunV.gRacRunCurSpeed[lHorseNo] = (RunV.gRacRunCurSpeed[lHorseNo]) + lAddFlag;
                    }

                    if ((RunV.gRacRunCurSpeed[lHorseNo]) > lMaxSpeed)
                    {
                        RunV.gRacRunCurSpeed[lHorseNo] = lMaxSpeed;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lowers current speed, never below gRacHORMaxSpeed - 500. A lReduceFinalValue of 0 means
    /// subtract lReduceFlag; any other value sets the speed directly. With a max of 980 the floor
    /// is 480, so a final value of 300 still ends at 480.
    /// </summary>
    public static void ReduceSpeed(int lHorseNo, float lReduceFlag, float lReduceFinalValue)
    {
        if (lReduceFinalValue == 0)
        {
            if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacHORMaxSpeed[lHorseNo]) - 500))
            {
                RunV.gRacRunCurSpeed[lHorseNo] = (RunV.gRacRunCurSpeed[lHorseNo]) - lReduceFlag;
            }
        }
        else
        {
            RunV.gRacRunCurSpeed[lHorseNo] = lReduceFinalValue;
        }

        if ((RunV.gRacRunCurSpeed[lHorseNo]) < ((RunV.gRacHORMaxSpeed[lHorseNo]) - 500))
        {
            RunV.gRacRunCurSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 500;
        }
    }

    /// <summary>
    /// Scales a speed step for a horse inside a gRacRoundDistance stretch by (half-round length -
    /// Ver * k * gPI) / half-round length, with k 0.3, 0.4 or 0.5 by sub-stretch, then raises
    /// anything below 20 to 20. Worked case: half-round 10000, Ver 500, k 0.5 and gPI 3.14 give 785
    /// off, a factor of 0.9215, so a step of 50 becomes about 46.
    /// </summary>
    public static float ReduceSpeedRound(int lHorseNo, float lAddSpeed)
    {
        bool lbCheck = true;
        bool lbCheck1;
        lbCheck1 = default(bool);
        lbCheck1 = false;
        // The stretch test is the same as in RoundReduceSpeedAdj; lands and distances that fail it
        // keep the step and only get the floor.
        switch (RunV.gRacLand)
        {
        case 1:
            if ((RunV.gRacDistance) != 1000)
            {
                if ((RunV.gRacDistance >= 2000) && (RunV.gRacDistance <= 2400))
                {
                    if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRoundDistance[1])) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacRoundDistance[2])))
                    {
                        lbCheck1 = true;
                    }
                }
                else
                {
                    if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRoundDistance[3])) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacRoundDistance[4])))
                    {
                        lbCheck1 = true;
                    }
                }
            }

            break;
        case 3:
            if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRoundDistance[1])) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacRoundDistance[2])))
            {
                lbCheck1 = true;
            }
            else if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRoundDistance[3])) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacRoundDistance[4])))
            {
                lbCheck1 = true;
            }

            break;
        }

        if (lbCheck1 == lbCheck)
        {
            switch (RunV.gRacLand)
            {
            case 1:
                // Land 1 from 2000 uses k 0.3 for the first 10000 past gRacRoundDistance[1]; both
                // cases then use 0.4 from gRacControlLFStart to 5000 before gRacControlLFEnd, 0.3
                // for the last 5000, and 0.5 elsewhere. A larger k or Ver gives a smaller factor.
                if ((RunV.gRacDistance) >= 2000)
                {
                    if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRoundDistance[1])) && ((RunV.gRacRunHor[lHorseNo]) <= ((RunV.gRacRoundDistance[1]) + 10000)))
                    {
                        lAddSpeed *= (((RunV.gRunGrassHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.3f * (RunV.gPI)) / (RunV.gRunGrassHalfRoundLenght));
                    }
                    else if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacControlLFStart)) && ((RunV.gRacRunHor[lHorseNo]) <= ((RunV.gRacControlLFEnd) - 5000)))
                    {
                        lAddSpeed *= (((RunV.gRunGrassHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.4f * (RunV.gPI)) / (RunV.gRunGrassHalfRoundLenght));
                    }
                    else if (((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacControlLFEnd) - 5000)) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacControlLFEnd)))
                    {
                        lAddSpeed *= (((RunV.gRunGrassHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.3f * (RunV.gPI)) / (RunV.gRunGrassHalfRoundLenght));
                    }
                    else
                    {
                        lAddSpeed *= (((RunV.gRunGrassHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.5f * (RunV.gPI)) / (RunV.gRunGrassHalfRoundLenght));
                    }
                }
                else
                {
                    if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacControlLFStart)) && ((RunV.gRacRunHor[lHorseNo]) <= ((RunV.gRacControlLFEnd) - 5000)))
                    {
                        lAddSpeed *= (((RunV.gRunGrassHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.4f * (RunV.gPI)) / (RunV.gRunGrassHalfRoundLenght));
                    }
                    else if (((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacControlLFEnd) - 5000)) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacControlLFEnd)))
                    {
                        lAddSpeed *= (((RunV.gRunGrassHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.3f * (RunV.gPI)) / (RunV.gRunGrassHalfRoundLenght));
                    }
                    else
                    {
                        lAddSpeed *= (((RunV.gRunGrassHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.5f * (RunV.gPI)) / (RunV.gRunGrassHalfRoundLenght));
                    }
                }

                break;
            case 3:
                // Land 3 uses the dirt half-round length, and applies the first-10000 rule from
                // 1650 up rather than from 2000.
                if ((RunV.gRacDistance) >= 1650)
                {
                    if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRoundDistance[1])) && ((RunV.gRacRunHor[lHorseNo]) <= ((RunV.gRacRoundDistance[1]) + 10000)))
                    {
                        lAddSpeed *= (((RunV.gRunDirtHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.3f * (RunV.gPI)) / (RunV.gRunDirtHalfRoundLenght));
                    }
                    else if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacControlLFStart)) && ((RunV.gRacRunHor[lHorseNo]) <= ((RunV.gRacControlLFEnd) - 5000)))
                    {
                        lAddSpeed *= (((RunV.gRunDirtHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.4f * (RunV.gPI)) / (RunV.gRunDirtHalfRoundLenght));
                    }
                    else if (((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacControlLFEnd) - 5000)) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacControlLFEnd)))
                    {
                        lAddSpeed *= (((RunV.gRunDirtHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.3f * (RunV.gPI)) / (RunV.gRunDirtHalfRoundLenght));
                    }
                    else
                    {
                        lAddSpeed *= (((RunV.gRunDirtHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.5f * (RunV.gPI)) / (RunV.gRunDirtHalfRoundLenght));
                    }
                }
                else
                {
                    if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacControlLFStart)) && ((RunV.gRacRunHor[lHorseNo]) <= ((RunV.gRacControlLFEnd) - 5000)))
                    {
                        lAddSpeed *= (((RunV.gRunDirtHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.4f * (RunV.gPI)) / (RunV.gRunDirtHalfRoundLenght));
                    }
                    else if (((RunV.gRacRunHor[lHorseNo]) >= ((RunV.gRacControlLFEnd) - 5000)) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacControlLFEnd)))
                    {
                        lAddSpeed *= (((RunV.gRunDirtHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.3f * (RunV.gPI)) / (RunV.gRunDirtHalfRoundLenght));
                    }
                    else
                    {
                        lAddSpeed *= (((RunV.gRunDirtHalfRoundLenght) - (RunV.gRacRunVer[lHorseNo]) * 0.5f * (RunV.gPI)) / (RunV.gRunDirtHalfRoundLenght));
                    }
                }

                break;
            }
        }

        // The floor of 20 holds on every path, so a large Ver can never drive the step to zero or
        // below.
        if ((lAddSpeed) < 20)
        {
            lAddSpeed = 20;
        }

        return lAddSpeed;
    }

    /// <summary>
    /// Inside the gRacControlLFStart to gRacControlLFEnd window, adds leftward drift to
    /// gRacRunRemindLeft, more the closer current speed is to gRacRunCurMaxSpeed: 24 units within
    /// 50, stepping down to 4 within 140, nothing beyond. The step is scaled by 1.5 -
    /// gRacHORTurnRound / 100, so a horse with 100 gets 12 near its cap. A 1000 race on any land
    /// but 2 gets no drift.
    /// </summary>
    public static void BallOut(int lHorseNo)
    {
        if ((RunV.gRacDistance != 1000) || (((RunV.gRacLand) == 2) && ((RunV.gRacDistance) == 1000)))
        {
            float lFlag;
            lFlag = default(float);
            if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacControlLFStart)) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacControlLFEnd)))
            {
                lFlag = 0;
                lFlag += 1.5f - ((RunV.gRacHORTurnRound[lHorseNo]) / 100);
                if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 50))
                {
                    // The sum is cast to int, dropping any fraction the scaling adds.
                    RunV.gRacRunRemindLeft[lHorseNo] = (int)((RunV.gRacRunRemindLeft[lHorseNo]) + 24 * lFlag);
                }
                else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 100))
                {
                    RunV.gRacRunRemindLeft[lHorseNo] = (int)((RunV.gRacRunRemindLeft[lHorseNo]) + 20 * lFlag);
                }
                else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 110))
                {
                    RunV.gRacRunRemindLeft[lHorseNo] = (int)((RunV.gRacRunRemindLeft[lHorseNo]) + 16 * lFlag);
                }
                else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 120))
                {
                    RunV.gRacRunRemindLeft[lHorseNo] = (int)((RunV.gRacRunRemindLeft[lHorseNo]) + 12 * lFlag);
                }
                else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 130))
                {
                    RunV.gRacRunRemindLeft[lHorseNo] = (int)((RunV.gRacRunRemindLeft[lHorseNo]) + 8 * lFlag);
                }
                else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacRunCurMaxSpeed[lHorseNo]) - 140))
                {
                    RunV.gRacRunRemindLeft[lHorseNo] = (int)((RunV.gRacRunRemindLeft[lHorseNo]) + 4 * lFlag);
                }
            }
        }
    }

    /// <summary>
    /// Subtracts from current power and clamps at 0; a horse already at 0 is left alone, and
    /// AddSpeed and HorseClick add no speed once it is there.
    /// </summary>
    public static void ReduceCurPower(int lHorseNo, float lReduceFlag)
    {
        if ((RunV.gRacRunCurPower[lHorseNo]) > 0)
        {
            RunV.gRacRunCurPower[lHorseNo] = (RunV.gRacRunCurPower[lHorseNo]) - lReduceFlag;
            if ((RunV.gRacRunCurPower[lHorseNo]) < 0)
            {
                RunV.gRacRunCurPower[lHorseNo] = 0;
            }
        }
    }

    /// <summary>
    /// Drains or refills gRacRunCurTopPower by how close current speed is to gRacHORMaxSpeed. Above
    /// max - 130 the change is (speed - (max - 130)) / 130 times a negative rate of 20, 15, 10 or
    /// 5, the rate shrinking at lower speed and later on the track. Below max - 130 it refills,
    /// capped at 3, 5 or 10. The result never goes below 0.
    /// </summary>
    public static void ChangeTopPowerDependonSpeed(int lHorseNo)
    {
        float lReduce;
        lReduce = default(float);
        lReduce = 0;
        // Worked case: max 980 and speed 910, within 80, so before gRacControlLFStart the change
        // is (910 - 850) / 130 * -20 = -9.23.
        if ((RunV.gRacRunCurSpeed[lHorseNo]) >= ((RunV.gRacHORMaxSpeed[lHorseNo]) - 80))
        {
            if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacControlLFStart))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -20);
            }
            else
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -15);
            }
        }
        else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacHORMaxSpeed[lHorseNo]) - 85))
        {
            if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacControlLFStart))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -20);
            }
            else
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -15);
            }
        }
        else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacHORMaxSpeed[lHorseNo]) - 90))
        {
            if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacControlLFStart))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -20);
            }
            else
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -15);
            }
        }
        else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacHORMaxSpeed[lHorseNo]) - 95))
        {
            if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacControlLFStart))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -15);
            }
            else
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -10);
            }
        }
        else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacHORMaxSpeed[lHorseNo]) - 100))
        {
            if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacControlLFStart))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -15);
            }
            else
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -10);
            }
        }
        else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacHORMaxSpeed[lHorseNo]) - 110))
        {
            // From 110 below max, the rate also depends on gRacRunDistance[3]: 15 before it, 10 up
            // to gRacControlLFStart, 5 after.
            if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacRunDistance[3]))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -15);
            }
            else if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacControlLFStart))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -10);
            }
            else
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -5);
            }
        }
        else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacHORMaxSpeed[lHorseNo]) - 120))
        {
            if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacRunDistance[3]))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -15);
            }
            else if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacControlLFStart))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -10);
            }
            else
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -5);
            }
        }
        else if ((RunV.gRacRunCurSpeed[lHorseNo]) > ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130))
        {
            if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacRunDistance[3]))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -15);
            }
            else if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacControlLFStart))
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -10);
            }
            else
            {
                lReduce = ((((RunV.gRacRunCurSpeed[lHorseNo]) - ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130)) / 130) * -5);
            }
        }
        else if ((RunV.gRacRunCurSpeed[lHorseNo]) < ((RunV.gRacHORMaxSpeed[lHorseNo]) - 160))
        {
            // More than 160 below max: after gRacFirstDistance[1] + 5000 the refill is capped at
            // 3; earlier it is capped at 5 when top power already exceeds gRacRunTopPower by over
            // 30, else at 10. Speed 780 with max 980 refills (820 - 780) / 130 * 3 = 0.92 late in
            // the race.
            if ((RunV.gRacRunHor[lHorseNo]) > ((RunV.gRacFirstDistance[1]) + 5000))
            {
                lReduce = ((((((RunV.gRacHORMaxSpeed[lHorseNo]) - 160) - (RunV.gRacRunCurSpeed[lHorseNo])) / 130) * 3));
                if ((lReduce) >= 3)
                {
                    lReduce = 3;
                }
            }
            else if ((RunV.gRacRunCurTopPower[lHorseNo]) > ((RunV.gRacRunTopPower[lHorseNo]) + 30))
            {
                lReduce = ((((((RunV.gRacHORMaxSpeed[lHorseNo]) - 160) - (RunV.gRacRunCurSpeed[lHorseNo])) / 130) * 5));
                if ((lReduce) >= 5)
                {
                    lReduce = 5;
                }
            }
            else
            {
                lReduce = ((((((RunV.gRacHORMaxSpeed[lHorseNo]) - 160) - (RunV.gRacRunCurSpeed[lHorseNo])) / 130) * 10));
                if ((lReduce) >= 10)
                {
                    lReduce = 10;
                }
            }
        }
        else
        {
            // Between 160 and 130 below max the refill is measured from max - 130 and capped at 3;
            // exactly max - 130 changes nothing.
            if ((RunV.gRacRunCurSpeed[lHorseNo]) < ((RunV.gRacHORMaxSpeed[lHorseNo]) - 130))
            {
                lReduce = ((((((RunV.gRacHORMaxSpeed[lHorseNo]) - 130) - (RunV.gRacRunCurSpeed[lHorseNo])) / 130) * 3));
                if ((lReduce) >= 3)
                {
                    lReduce = 3;
                }
            }
        }

        RunV.gRacRunCurTopPower[lHorseNo] = (RunV.gRacRunCurTopPower[lHorseNo]) + lReduce;
        if ((RunV.gRacRunCurTopPower[lHorseNo]) < 0)
        {
            RunV.gRacRunCurTopPower[lHorseNo] = 0;
        }
    }

    /// <summary>
    /// Sets gRacRunCurMaxSpeed from the share of gRacRunTopPower left in gRacRunCurTopPower: 95
    /// percent or more keeps the full gRacHORMaxSpeed, each 5-point drop costs 5 more down to 60
    /// off at 35 percent, then 10 more per step, reaching 120 off under 10 percent. With 200 of 300
    /// left (66.7 percent) the cap is max - 30. A gRacRunTopPower of 0 or less leaves the share at
    /// 0 and the cap at max - 120.
    /// </summary>
    public static void ChangeMaxSpeedDependonTopPower(int lHorseNo)
    {
        float lTopPowerPoint;
        lTopPowerPoint = default(float);
        if ((RunV.gRacRunTopPower[lHorseNo]) > 0)
        {
            lTopPowerPoint = ((RunV.gRacRunCurTopPower[lHorseNo]) / (RunV.gRacRunTopPower[lHorseNo])) * 100;
        }

        if (lTopPowerPoint >= 95)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo];
        }
        else if (lTopPowerPoint >= 90)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 5;
        }
        else if (lTopPowerPoint >= 85)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 10;
        }
        else if (lTopPowerPoint >= 80)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 15;
        }
        else if (lTopPowerPoint >= 75)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 20;
        }
        else if (lTopPowerPoint >= 70)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 25;
        }
        else if (lTopPowerPoint >= 65)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 30;
        }
        else if (lTopPowerPoint >= 60)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 35;
        }
        else if (lTopPowerPoint >= 55)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 40;
        }
        else if (lTopPowerPoint >= 50)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 45;
        }
        else if (lTopPowerPoint >= 45)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 50;
        }
        else if (lTopPowerPoint >= 40)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 55;
        }
        else if (lTopPowerPoint >= 35)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 60;
        }
        else if (lTopPowerPoint >= 30)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 70;
        }
        else if (lTopPowerPoint >= 25)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 80;
        }
        else if (lTopPowerPoint >= 20)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 90;
        }
        else if (lTopPowerPoint >= 15)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 100;
        }
        else if (lTopPowerPoint >= 10)
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 110;
        }
        else
        {
            RunV.gRacRunCurMaxSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 120;
        }
    }

    /// <summary>
    /// Like ReduceCurPower but on top power, clamped at 0; CalFrontMove uses it to take top power
    /// from horses involved in a block.
    /// </summary>
    public static void ReduceTopPower(int lHorseNo, float lPower)
    {
        if ((RunV.gRacRunCurTopPower[lHorseNo]) > 0)
        {
            RunV.gRacRunCurTopPower[lHorseNo] = (RunV.gRacRunCurTopPower[lHorseNo]) - lPower;
            if ((RunV.gRacRunCurTopPower[lHorseNo]) < 0)
            {
                RunV.gRacRunCurTopPower[lHorseNo] = 0;
            }
        }
    }

    /// <summary>
    /// Returns the gap in gRacRunHor to the nearest horse strictly ahead whose vertical band
    /// overlaps this horse's, each band running from Ver to Ver + gRunHorseActualHeight, or 2000
    /// when there is none. A horse level on gRacRunHor is not counted. ComputerControl compares the
    /// result with 1280, 960 and 640.
    /// </summary>
    public static float CheckFrontHorseDistance(int lHorseNo)
    {
        float lMyTopHor;
        lMyTopHor = default(float);
        float lMyBottomHor;
        lMyBottomHor = default(float);
        float lHsTopHor;
        lHsTopHor = default(float);
        float lHsBottomHor;
        lHsBottomHor = default(float);
        float lRetHor;
        lRetHor = default(float);
        int li;
        li = default(int);
        lMyTopHor = RunV.gRacRunVer[lHorseNo];
        lMyBottomHor = (lMyTopHor) + (RunV.gRunHorseActualHeight);
        lRetHor = -1;
        for (li = 1; li <= RunV.gNoofRacingHorse; li++)
        {
            if ((lHorseNo) != li)
            {
                lHsTopHor = RunV.gRacRunVer[li];
                lHsBottomHor = (lHsTopHor) + (RunV.gRunHorseActualHeight);
                if ((((lHsTopHor <= lMyBottomHor) && (lHsBottomHor >= lMyTopHor)) || ((lMyTopHor <= lHsBottomHor) && (lMyBottomHor >= lHsTopHor))))
                {
                    if ((RunV.gRacRunHor[li]) > (RunV.gRacRunHor[lHorseNo]))
                    {
                        if (((lRetHor == -1) || ((RunV.gRacRunHor[li]) - (RunV.gRacRunHor[lHorseNo])) < lRetHor))
                        {
                            lRetHor = (RunV.gRacRunHor[li]) - (RunV.gRacRunHor[lHorseNo]);
                        }
                    }
                }
            }
        }

        if (lRetHor == -1)
        {
            lRetHor = 2000;
        }

        return lRetHor;
    }

    /// <summary>
    /// Advances the horse by as much of lMove as CheckFrontHorse allows; when the move was cut
    /// short behind a slower horse, gRacRunRemindFrontNext is set to 60. gCFHRetHorseNo is read
    /// straight after the call, before any later collision check resets it.
    /// </summary>
    public static void HorseFrontMove(int lHorseNo, float lMove)
    {
        float lCanMove;
        lCanMove = default(float);
        int lContactHorseNo;
        lContactHorseNo = default(int);
        lCanMove = CheckFrontHorse(lHorseNo, lMove, 0);
        lContactHorseNo = RunV.gCFHRetHorseNo;
        if ((lCanMove) > 0)
        {
            RunV.gRacRunHor[lHorseNo] = (RunV.gRacRunHor[lHorseNo]) + lCanMove;
        }

        // A shortened move always comes with a nonzero gCFHRetHorseNo, because CheckFrontHorse
        // lowers the move and records the horse in the same step.
        if ((lCanMove != lMove) && ((RunV.gRacRunCurSpeed[lHorseNo]) > (RunV.gRacRunCurSpeed[lContactHorseNo])))
        {
            RunV.gRacRunRemindFrontNext[lHorseNo] = 60;
        }
    }

    /// <summary>
    /// Limits a forward move so this horse's nose stops one unit short of the rear of any horse
    /// whose band overlaps it, the rear being gRacRunHor minus gRunHorseActualWidth. lAdjVer shifts
    /// this horse's band so callers can test a neighbouring lane. Worked case: nose 1000, move 50,
    /// a horse at 1300 with width 280 has its rear at 1020, so the move becomes 19.
    /// </summary>
    public static float CheckFrontHorse(int lHorseNo, float lMove, float lAdjVer)
    {
        int lRetIndex;
        lRetIndex = default(int);
        float lMyStart;
        lMyStart = default(float);
        float lMyEnd;
        lMyEnd = default(float);
        float lMyTopHor;
        lMyTopHor = default(float);
        float lMyBottomHor;
        lMyBottomHor = default(float);
        float lHsStart;
        lHsStart = default(float);
        float lHsEnd;
        lHsEnd = default(float);
        float lHsTopHor;
        lHsTopHor = default(float);
        float lHsBottomHor;
        lHsBottomHor = default(float);
        float lRetMove;
        lRetMove = default(float);
        int li;
        li = default(int);
        // Both globals are reset first, so a call that finds nothing reports horse 0 and a count
        // of 0.
        RunV.gCFHRetHorseNo = 0;
        RunV.gCFHNoofFrontHorse = 0;
        lRetMove = lMove;
        lMyStart = RunV.gRacRunHor[lHorseNo];
        lMyEnd = lMyStart - RunV.gRunHorseActualWidth;
        lMyTopHor = (RunV.gRacRunVer[lHorseNo]) + lAdjVer;
        lMyBottomHor = (lMyTopHor) + (RunV.gRunHorseActualHeight);
        lRetIndex = 0;
        for (li = 1; li <= RunV.gNoofRacingHorse; li++)
        {
            if ((lHorseNo) != li)
            {
                lHsStart = RunV.gRacRunHor[li];
                lHsEnd = lHsStart - RunV.gRunHorseActualWidth;
                lHsTopHor = RunV.gRacRunVer[li];
                lHsBottomHor = (lHsTopHor) + (RunV.gRunHorseActualHeight);
                if ((((lHsTopHor <= lMyBottomHor) && (lHsBottomHor >= lMyTopHor)) || ((lMyTopHor <= lHsBottomHor) && (lMyBottomHor >= lHsTopHor))))
                {
                    // Only horses whose rear is still ahead of the nose are tested; one already
                    // alongside is ignored here, and a limit below 0 is raised to 0.
                    if ((((lMyStart + lMove) >= lHsEnd) && (lMyStart < lHsEnd)))
                    {
                        if (lRetMove > (lHsEnd - lMyStart - 1))
                        {
                            lRetMove = lHsEnd - lMyStart - 1;
                            if ((lRetMove) < 0)
                            {
                                lRetMove = 0;
                            }
                            // gCFHRetHorseNo ends as the horse that gave the tightest limit.
                            lRetIndex = li;
                        }

                        // The count includes every horse in reach, not only the tightest one.
                        RunV.gCFHNoofFrontHorse++;
                    }
                }
            }
        }

        RunV.gCFHRetHorseNo = lRetIndex;
        return lRetMove;
    }

    /// <summary>
    /// Resolves a block ahead found by CheckFrontHorse, by stage. Past gRacRunDistance[4] it picks
    /// one of four ways round: this horse left (1) or right (2), or the front horse pushed left (3)
    /// or right (4). From gRacRunDistance[1] to gRacControlLFStart a clearly faster horse swerves
    /// left, perhaps making horses on that side give way; inside the window only a too-slow front
    /// horse is pushed. Moves go through CalLeftMove and CalRightMove, which record pending drift
    /// rather than change Ver.
    /// </summary>
    public static void CalFrontMove(int lHorseNo, float lMove, bool lisRound)
    {
        bool lbCheck = true;
        float lFrontMove;
        lFrontMove = default(float);
        int lNoofWayToMove;
        lNoofWayToMove = default(int);
        int lFrontHorse;
        lFrontHorse = default(int);
        bool lbShowLookoutImage;
        lbShowLookoutImage = default(bool);
        int lTempLeftMoveCheck;
        lTempLeftMoveCheck = default(int);
        int lTempLeftHorseNo;
        lTempLeftHorseNo = default(int);
        int lTempfront2Horse;
        lTempfront2Horse = default(int);
        int lTempRightMoveCheck;
        lTempRightMoveCheck = default(int);
        int lTemp;
        lTemp = default(int);
        bool lbStopMove;
        lbStopMove = default(bool);
        lbShowLookoutImage = false;
        // The front horse and count are copied at once, before later CheckFrontHorse probes
        // overwrite the shared globals.
        lFrontMove = CheckFrontHorse(lHorseNo, lMove, 0);
        lFrontHorse = RunV.gCFHRetHorseNo;
        lNoofWayToMove = RunV.gCFHNoofFrontHorse;
        if ((lFrontHorse) > 0)
        {
            int lMethod;
            float lLeftValue;
            if ((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRunDistance[4]))
            {
                lMethod = default(int);
                lLeftValue = default(float);
                float lRightValue;
                lRightValue = default(float);
                lMethod = 0;
                // lLeftValue is the sideways shift that would clear the front horse going left,
                // lRightValue going right, each with a margin of 5, and both are capped at
                // gRunHorseActualHeight + 5. With height 80, Ver 300 and the front horse at 320:
                // left is 80 + 20 + 5 = 105, capped to 85; right is 80 - 20 + 5 = 65.
                if ((RunV.gRacRunVer[lHorseNo]) <= (RunV.gRacRunVer[lFrontHorse]))
                {
                    lLeftValue = (RunV.gRunHorseActualHeight) + ((RunV.gRacRunVer[lFrontHorse]) - (RunV.gRacRunVer[lHorseNo])) + 5;
                }
                else
                {
                    lLeftValue = (RunV.gRunHorseActualHeight) - ((RunV.gRacRunVer[lHorseNo]) - (RunV.gRacRunVer[lFrontHorse])) + 5;
                }

                if ((RunV.gRacRunVer[lHorseNo]) <= (RunV.gRacRunVer[lFrontHorse]))
                {
                    lRightValue = (RunV.gRunHorseActualHeight) - ((RunV.gRacRunVer[lFrontHorse]) - (RunV.gRacRunVer[lHorseNo])) + 5;
                }
                else
                {
                    lRightValue = (RunV.gRunHorseActualHeight) + ((RunV.gRacRunVer[lHorseNo]) - (RunV.gRacRunVer[lFrontHorse])) + 5;
                }

                if (lLeftValue > ((RunV.gRunHorseActualHeight) + 5))
                {
                    lLeftValue = (RunV.gRunHorseActualHeight) + 5;
                }

                if (lRightValue > ((RunV.gRunHorseActualHeight) + 5))
                {
                    lRightValue = (RunV.gRunHorseActualHeight) + 5;
                }

                // When going right would take Ver below 1, the front horse is pushed left if it
                // has full room, else this horse goes left if it has full room, else the front
                // horse is pushed anyway.
                if ((lMethod == 0) && ((RunV.gRacRunVer[lHorseNo]) < (RunV.gRacRunVer[lFrontHorse])) && ((((RunV.gRacRunVer[lHorseNo]) - lRightValue) < 1)))
                {
                    if ((CheckLeftHorse(lFrontHorse, (int)lRightValue)) == lRightValue)
                    {
                        lMethod = 3;
                    }
                    else if ((CheckLeftHorse(lHorseNo, (int)lLeftValue)) == lLeftValue)
                    {
                        lMethod = 1;
                    }
                    else
                    {
                        lMethod = 3;
                    }
                }
                else if ((lMethod == 0) && ((RunV.gRacRunVer[lHorseNo]) >= (RunV.gRacRunVer[lFrontHorse])) && ((((RunV.gRacRunVer[lHorseNo]) - lRightValue) < 1)))
                {
                    // This horse is at or above the front horse's Ver and cannot go right, so it
                    // goes left.
                    lMethod = 1;
                }
                else if ((lMethod == 0) && ((RunV.gRacRunVer[lHorseNo]) < (RunV.gRacRunVer[lFrontHorse])))
                {
                    // With this horse at a smaller Ver than the front horse: a clear right lane
                    // for a 320 look-ahead comes first, then pushing the front horse left, then
                    // going left with a clear 320 look-ahead, and finally going right regardless.
                    if (((CheckRightHorse(lHorseNo, (int)lRightValue)) == lRightValue) && ((CheckFrontHorse(lHorseNo, 320, ((lRightValue) * -1))) == 320))
                    {
                        lMethod = 2;
                    }
                    else if ((CheckLeftHorse(lFrontHorse, (int)lRightValue)) == lRightValue)
                    {
                        lMethod = 3;
                    }
                    else if (((CheckLeftHorse(lHorseNo, (int)lLeftValue)) == lLeftValue) && ((CheckFrontHorse(lHorseNo, 320, lLeftValue)) == 320))
                    {
                        lMethod = 1;
                    }
                    else
                    {
                        lMethod = 2;
                    }
                }
                else if (((CheckLeftHorse(lHorseNo, (int)lLeftValue)) == lLeftValue) && ((CheckFrontHorse(lHorseNo, 320, lLeftValue)) == 320))
                {
                    // At or above the front horse's Ver: going left with a clear look-ahead comes
                    // first, then pushing the front horse right, then going right with a clear
                    // look-ahead, falling back to going left.
                    lMethod = 1;
                }
                else if (((CheckRightHorse(lFrontHorse, (int)lLeftValue)) == lLeftValue))
                {
                    lMethod = 4;
                }
                else if (((CheckRightHorse(lHorseNo, (int)lRightValue)) == lRightValue) && ((CheckFrontHorse(lHorseNo, 320, ((lRightValue) * -1))) == 320))
                {
                    lMethod = 2;
                }
                else
                {
                    lMethod = 1;
                }

                if (lMethod == 0)
                {
                    lMethod = 1;
                }

                // A front horse 220 or more below its max is pushed left by 200 and loses 50 top
                // power; one 160 or more below is pushed by 150 and loses 20. The chosen method is
                // then skipped for this call.
                if ((CheckHorseTooSlow(lFrontHorse, true)) == lbCheck)
                {
                    CalLeftMove(lFrontHorse, 200, true, false);
                    ReduceTopPower(lFrontHorse, 50);
                }
                else if ((CheckHorseTooSlow(lFrontHorse, false)) == lbCheck)
                {
                    CalLeftMove(lFrontHorse, 150, true, false);
                    ReduceTopPower(lFrontHorse, 20);
                }
                else
                {
                    switch (lMethod)
                    {
                    case 1:
                        // A player's horse follows its own last sideways click first: codes 1 and
                        // 3 from HorseClick go right, 2 and 4 go left. Computer horses always take
                        // the method's direction and remember it in gRacComputerDefaultHitLR for
                        // ComputerClickHorse.
                        if ((RunV.gRacComputerControl[lHorseNo]) == false)
                        {
                            if (((RunV.gRacUserActionLRClick[lHorseNo]) == 1) || ((RunV.gRacUserActionLRClick[lHorseNo]) == 3))
                            {
                                CalRightMove(lHorseNo, (int)lRightValue, false, false);
                                break;
                            }
                        }

                        if ((RunV.gRacComputerControl[lHorseNo]) == false)
                        {
                            if (((RunV.gRacUserActionLRClick[lHorseNo]) == 2) || ((RunV.gRacUserActionLRClick[lHorseNo]) == 4))
                            {
                                CalLeftMove(lHorseNo, (int)lLeftValue, false, false);
                                break;
                            }
                        }

                        CalLeftMove(lHorseNo, (int)lLeftValue, false, false);
                        RunV.gRacComputerDefaultHitLR[lHorseNo] = 2;
                        break;
                    case 2:
                        if ((RunV.gRacComputerControl[lHorseNo]) == false)
                        {
                            if (((RunV.gRacUserActionLRClick[lHorseNo]) == 1) || ((RunV.gRacUserActionLRClick[lHorseNo]) == 3))
                            {
                                CalRightMove(lHorseNo, (int)lRightValue, false, false);
                                break;
                            }
                        }

                        if ((RunV.gRacComputerControl[lHorseNo]) == false)
                        {
                            if (((RunV.gRacUserActionLRClick[lHorseNo]) == 2) || ((RunV.gRacUserActionLRClick[lHorseNo]) == 4))
                            {
                                CalLeftMove(lHorseNo, (int)lLeftValue, false, false);
                                break;
                            }
                        }

                        CalRightMove(lHorseNo, (int)lRightValue, false, false);
                        RunV.gRacComputerDefaultHitLR[lHorseNo] = 1;
                        break;
                    case 3:
                        // Methods 3 and 4 move the front horse instead, by lRightValue to the left
                        // or lLeftValue to the right, and set that horse's remembered side.
                        CalLeftMove(lFrontHorse, (int)lRightValue, false, false);
                        RunV.gRacComputerDefaultHitLR[lFrontHorse] = 2;
                        break;
                    case 4:
                        CalRightMove(lFrontHorse, (int)lLeftValue, false, false);
                        RunV.gRacComputerDefaultHitLR[lFrontHorse] = 1;
                        break;
                    }
                }
            }
            else if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacRunDistance[1])) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacControlLFStart)))
            {
                // Middle stage: a front horse that is not too slow is passed only when this horse
                // is faster by at least 5 for a player or 15 for a computer horse.
                if ((CheckHorseTooSlow(lFrontHorse, false)) == false)
                {
                    lTemp = 0;
                    if ((RunV.gRacComputerControl[lHorseNo]) == false)
                    {
                        lTemp = 5;
                    }
                    else
                    {
                        lTemp = 15;
                    }

                    if ((((RunV.gRacRunCurSpeed[lHorseNo]) - (RunV.gRacRunCurSpeed[lFrontHorse])) >= lTemp) && (((RunV.gRacRunCurSpeed[lHorseNo]) - lTemp) >= (RunV.gRacRunCurSpeed[lFrontHorse])))
                    {
                        if ((RunV.gRacRunVer[lHorseNo]) <= (RunV.gRacRunVer[lFrontHorse]))
                        {
                            // The same left shift as in the final stretch, but with a margin of 1
                            // and no cap.
                            lLeftValue = (RunV.gRunHorseActualHeight) + ((RunV.gRacRunVer[lFrontHorse]) - (RunV.gRacRunVer[lHorseNo])) + 1;
                        }
                        else
                        {
                            lLeftValue = (RunV.gRunHorseActualHeight) - ((RunV.gRacRunVer[lHorseNo]) - (RunV.gRacRunVer[lFrontHorse])) + 1;
                        }

                        lbStopMove = false;
                        // This call is made for its side effects: gCLHRetHorseNo and
                        // gCLHNoofLeftHorse tell which horse, if any, sits in the way on the left.
                        CheckLeftHorse(lHorseNo, (int)lLeftValue);
                        lTempLeftHorseNo = RunV.gCLHRetHorseNo;
                        lTempLeftMoveCheck = RunV.gCLHNoofLeftHorse;

                        // Nobody on the left: the swerve goes ahead and image 5 is queued for 6
                        // counts, unless image 5 or 6 is already showing.
                        if ((lTempLeftMoveCheck) == 0)
                        {
                            lbStopMove = true;
                            if (((RunV.gRacUserLeftImageCount[lHorseNo]) == 0) || ((((RunV.gRacUserImagePrev[lHorseNo]) != 5) && ((RunV.gRacUserImagePrev[lHorseNo]) != 6))))
                            {
                                RunV.gRacUserLeftImageCount[lHorseNo] = 6;
                                RunV.gRacUserImageNext[lHorseNo] = 5;
                                RunV.gRacUserImagePrev[lHorseNo] = 5;
                            }
                        }
                        else if ((lTempLeftMoveCheck) >= 1)
                        {
                            // The horse on the left can itself make way: it is held with
                            // gRacUserActionStopLR 5, this horse pays 1 top power, and image 6 is
                            // queued. This CheckLeftHorse call also points gCLHRetHorseNo at the
                            // horse beyond it, which the else branch reads.
                            if ((CheckLeftHorse(lTempLeftHorseNo, (int)lLeftValue)) == lLeftValue)
                            {
                                lbStopMove = true;
                                RunV.gRacUserActionStopLR[lTempLeftHorseNo] = 5;
                                ReduceTopPower(lHorseNo, 1);
                                if (((RunV.gRacUserLeftImageCount[lHorseNo]) == 0) || ((((RunV.gRacUserImagePrev[lHorseNo]) != 5) && ((RunV.gRacUserImagePrev[lHorseNo]) != 6))))
                                {
                                    RunV.gRacUserLeftImageCount[lHorseNo] = 6;
                                    RunV.gRacUserImageNext[lHorseNo] = 6;
                                    RunV.gRacUserImagePrev[lHorseNo] = 6;
                                }
                            }
                            else
                            {
                                lTempfront2Horse = RunV.gCLHRetHorseNo;
                                lTempRightMoveCheck = RunV.gCLHNoofLeftHorse;
                                // Two horses make way: both are held and the cost is 2 top power.
                                // If they cannot, and the forward move was cut by 3 or more, only
                                // the lookout flag is set and no swerve happens.
                                if ((CheckLeftHorse(lTempfront2Horse, (int)lLeftValue)) == lLeftValue)
                                {
                                    lbStopMove = true;
                                    RunV.gRacUserActionStopLR[lTempLeftHorseNo] = 5;
                                    RunV.gRacUserActionStopLR[lTempfront2Horse] = 5;
                                    ReduceTopPower(lHorseNo, 2);
                                    if (((RunV.gRacUserLeftImageCount[lHorseNo]) == 0) || ((((RunV.gRacUserImagePrev[lHorseNo]) != 5) && ((RunV.gRacUserImagePrev[lHorseNo]) != 6))))
                                    {
                                        RunV.gRacUserLeftImageCount[lHorseNo] = 6;
                                        RunV.gRacUserImageNext[lHorseNo] = 6;
                                        RunV.gRacUserImagePrev[lHorseNo] = 6;
                                    }
                                }
                                else if ((lMove - lFrontMove) >= 3)
                                {
                                    lbShowLookoutImage = true;
                                }
                            }
                        }

                        // The swerve itself; the swerving horse is then held too, which keeps
                        // ComputerControl from ordering right moves for it while
                        // gRacUserActionStopLR is nonzero.
                        if (lbStopMove == lbCheck)
                        {
                            CalLeftMove(lHorseNo, (int)lLeftValue, false, false);
                            RunV.gRacUserActionStopLR[lHorseNo] = 5;
                        }
                    }
                }
                else if ((CheckHorseTooSlow(lFrontHorse, true)) == lbCheck)
                {
                    // A very slow front horse in this stage is moved out of the field: Ver set to
                    // 800, 1000 taken off its position, speed cut by 150 and top power by 200.
                    RunV.gRacRunVer[lFrontHorse] = (float)(800);
                    RunV.gRacRunHor[lFrontHorse] = (RunV.gRacRunHor[lFrontHorse]) - 1000;
                    ReduceSpeed(lFrontHorse, 150, 0);
                    ReduceTopPower(lFrontHorse, 200);
                }
                else if ((CheckHorseTooSlow(lFrontHorse, false)) == lbCheck)
                {
                    // A merely slow front horse is pushed 100 left, held and loses 10 top power,
                    // and this horse gets image 6 for 5 counts.
                    CalLeftMove(lFrontHorse, 100, true, false);
                    if (((RunV.gRacUserLeftImageCount[lHorseNo]) == 0) || ((((RunV.gRacUserImagePrev[lHorseNo]) != 5) && ((RunV.gRacUserImagePrev[lHorseNo]) != 6))))
                    {
                        RunV.gRacUserLeftImageCount[lHorseNo] = 5;
                        RunV.gRacUserImageNext[lHorseNo] = 6;
                        RunV.gRacUserImagePrev[lHorseNo] = 6;
                    }

                    RunV.gRacUserActionStopLR[lFrontHorse] = 5;
                    ReduceTopPower(lFrontHorse, 10);
                }
            }
            else if (((RunV.gRacRunHor[lHorseNo]) >= (RunV.gRacControlLFStart)) && ((RunV.gRacRunHor[lHorseNo]) <= (RunV.gRacControlLFEnd)))
            {
                // Inside the window only the slow front horse case acts, with the same push and
                // costs but no image.
                if ((CheckHorseTooSlow(lFrontHorse, false)) == lbCheck)
                {
                    CalLeftMove(lFrontHorse, 100, true, false);
                    RunV.gRacUserActionStopLR[lFrontHorse] = 5;
                    ReduceTopPower(lFrontHorse, 10);
                }
            }
        }

        // The lookout image is queued last, with the same rule as the other images: an image
        // already showing is not restarted.
        if (lbShowLookoutImage == lbCheck)
        {
            if (((RunV.gRacUserLeftImageCount[lHorseNo]) == 0) || ((RunV.gRacUserImagePrev[lHorseNo]) != 4))
            {
                RunV.gRacUserLeftImageCount[lHorseNo] = 5;
                RunV.gRacUserImageNext[lHorseNo] = 4;
                RunV.gRacUserImagePrev[lHorseNo] = 4;
            }
        }
    }

    /// <summary>
    /// Moves the horse right, which lowers gRacRunVer, by the amount CheckRightHorse allows, 0 when
    /// fully blocked.
    /// </summary>
    public static void HorseRightMove(int lHorseNo, int lMove, bool lReducePower)
    {
        int lCanMove;
        lCanMove = default(int);
        lCanMove = CheckRightHorse(lHorseNo, lMove);
        RunV.gRacRunVer[lHorseNo] = (RunV.gRacRunVer[lHorseNo]) - lCanMove;
    }

    /// <summary>
    /// Returns how much of a rightward shift of lMove, toward smaller Ver, is free. Only horses
    /// alongside along the track count; for each, this horse's band moved by lMove is tested
    /// against theirs, and for moves longer than one height the band moved by exactly one height is
    /// tested too, so no horse can be jumped over. The limit keeps this horse's top one unit below
    /// the other's bottom; gCRHRetHorseNo is the tightest blocker, gCRHNoofRightHorse the count.
    /// </summary>
    public static int CheckRightHorse(int lHorseNo, int lMove)
    {
        bool lbCheck = true;
        int lRetMove;
        lRetMove = default(int);
        float lMyStart;
        lMyStart = default(float);
        float lMyEnd;
        lMyEnd = default(float);
        float lMyTopHor;
        lMyTopHor = default(float);
        float lMyBottomHor;
        lMyBottomHor = default(float);
        float lHsStart;
        lHsStart = default(float);
        float lHsEnd;
        lHsEnd = default(float);
        float lHsTopHor;
        lHsTopHor = default(float);
        float lHsBottomHor;
        lHsBottomHor = default(float);
        bool lbCheck1;
        lbCheck1 = default(bool);
        int li;
        li = default(int);
        RunV.gCRHRetHorseNo = 0;
        RunV.gCRHNoofRightHorse = 0;
        lMyStart = RunV.gRacRunHor[lHorseNo];
        lMyEnd = lMyStart - RunV.gRunHorseActualWidth;
        lMyTopHor = RunV.gRacRunVer[lHorseNo];
        lMyBottomHor = (lMyTopHor) + (RunV.gRunHorseActualHeight);
        lRetMove = lMove;
        for (li = 1; li <= RunV.gNoofRacingHorse; li++)
        {
            if ((lHorseNo) != li)
            {
                lHsStart = RunV.gRacRunHor[li];
                lHsEnd = lHsStart - RunV.gRunHorseActualWidth;
                lHsTopHor = RunV.gRacRunVer[li];
                lHsBottomHor = (lHsTopHor) + (RunV.gRunHorseActualHeight);
                // Alongside means the bodies, each from gRacRunHor - gRunHorseActualWidth to
                // gRacRunHor, overlap along the track.
                if ((((lHsEnd <= lMyStart) && (lHsStart >= lMyEnd)) || ((lMyEnd <= lHsStart) && (lMyStart >= lHsEnd))))
                {
                    lbCheck1 = false;
                    if ((((lMyTopHor - lMove) <= lHsBottomHor) && ((lMyBottomHor - lMove) >= lHsTopHor)))
                    {
                        lbCheck1 = true;
                    }

                    if ((((lbCheck1 == false) && (lMove > (RunV.gRunHorseActualHeight))) && ((lMyTopHor - RunV.gRunHorseActualHeight) <= lHsBottomHor) && ((lMyBottomHor - RunV.gRunHorseActualHeight) >= lHsTopHor)))
                    {
                        lbCheck1 = true;
                    }

                    if ((lbCheck1 == lbCheck))
                    {
                        // Worked case: top 500, height 80, other band 380 to 460, move 50: 450 <=
                        // 460 and 530 >= 380 overlap, so the limit is 500 - 461 = 39. A horse
                        // already overlapping gives a negative limit, raised to 0.
                        if (lRetMove > (lMyTopHor - (lHsBottomHor + 1)))
                        {
                            lRetMove = (int)(lMyTopHor - (lHsBottomHor + 1));
                            if ((lRetMove) < 0)
                            {
                                lRetMove = 0;
                            }
                            RunV.gCRHRetHorseNo = li;
                        }

                        RunV.gCRHNoofRightHorse++;
                    }
                }
            }
        }

        // Last, the shift is cut so that Ver does not pass gRunRaceCourseTop.
        if (((RunV.gRacRunVer[lHorseNo]) - lRetMove) <= (RunV.gRunRaceCourseTop))
        {
            if (lRetMove > ((RunV.gRacRunVer[lHorseNo]) - (RunV.gRunRaceCourseTop)))
            {
                lRetMove = (int)((RunV.gRacRunVer[lHorseNo]) - (RunV.gRunRaceCourseTop));
            }
        }

        return lRetMove;
    }

    /// <summary>
    /// Passes a rightward push through up to four horses and records the result in
    /// gRacRunRemindRightNext; no Ver changes here. The part of lMove this horse cannot make
    /// becomes the hit on its blocker, that blocker's unmade part hits the next one, and so on.
    /// Each stored value is only ever raised.
    /// </summary>
    public static void CalRightMove(int lHorseNo, int lMove, bool lBoomAllLeftHorse, bool lNoCheckBoomLR)
    {
        bool lbCheck = true;
        int lCanMove;
        lCanMove = default(int);
        int lHindHorse1;
        lHindHorse1 = default(int);
        int lHindHorse2;
        lHindHorse2 = default(int);
        int lHindHorse3;
        lHindHorse3 = default(int);
        int lHindHorse4;
        lHindHorse4 = default(int);
        int lMyHitValue;
        lMyHitValue = default(int);
        int lMove2;
        lMove2 = default(int);
        int lHitValue2;
        lHitValue2 = default(int);
        int lMove3;
        lMove3 = default(int);
        int lHitValue3;
        lHitValue3 = default(int);
        int lHitValue4;
        lHitValue4 = default(int);
        int lResult;
        lResult = default(int);
        lCanMove = CheckRightHorse(lHorseNo, lMove);
        lHindHorse1 = RunV.gCRHRetHorseNo;
        if ((lHindHorse1) > 0)
        {
            // When lNoCheckBoomLR is true the hit is scaled by CheckHorseBoomLR and floored, so a
            // factor of 1.0 keeps it and 0.5 halves it.
            lMyHitValue = lMove - lCanMove;
            if (lNoCheckBoomLR == lbCheck)
            {
                lMyHitValue = (int)(Mathf.Floor((lMyHitValue) * CheckHorseBoomLR(lHorseNo)));
            }

            if ((lMyHitValue) > 0)
            {
                lResult = CheckRightHorse(lHindHorse1, lMyHitValue);
                lHindHorse2 = RunV.gCRHRetHorseNo;
                if ((lHindHorse2) > 0)
                {
                    lHitValue2 = (lMyHitValue) - lResult;
                    if ((lHitValue2) > 0)
                    {
                        lMove2 = CheckRightHorse(lHindHorse2, lHitValue2);
                        lHindHorse3 = RunV.gCRHRetHorseNo;
                        if ((lHindHorse3) > 0)
                        {
                            lHitValue3 = (lHitValue2) - lMove2;
                            if ((lHitValue3) > 0)
                            {
                                lMove3 = CheckRightHorse(lHindHorse3, lHitValue3);
                                lHindHorse4 = RunV.gCRHRetHorseNo;
                                if ((lHindHorse4) > 0)
                                {
                                    lHitValue4 = (lHitValue3) - lMove3;
                                }
                            }
                        }
                    }
                }
            }
        }

        // The deepest link reached decides which entries are written. Worked case: lMove 40 with
        // 10 free gives a hit of 30; the blocker can make 20, passing 10 to a second horse that
        // moves freely; the second horse is raised to 10, the first to 30, and this horse to 40.
        if (((lHindHorse4) > 0) && ((lHitValue4) > 0))
        {
            if ((lHitValue4) > (RunV.gRacRunRemindRightNext[lHindHorse4]))
            {
                RunV.gRacRunRemindRightNext[lHindHorse4] = lHitValue4;
            }

            if ((lHitValue3) > (RunV.gRacRunRemindRightNext[lHindHorse3]))
            {
                RunV.gRacRunRemindRightNext[lHindHorse3] = lHitValue3;
            }

            if ((lHitValue2) > (RunV.gRacRunRemindRightNext[lHindHorse2]))
            {
                RunV.gRacRunRemindRightNext[lHindHorse2] = lHitValue2;
            }

            if ((lMyHitValue) > (RunV.gRacRunRemindRightNext[lHindHorse1]))
            {
                RunV.gRacRunRemindRightNext[lHindHorse1] = lMyHitValue;
            }

            if ((lMove) > (RunV.gRacRunRemindRightNext[lHorseNo]))
            {
                RunV.gRacRunRemindRightNext[lHorseNo] = lMove;
            }
        }
        else if (((lHindHorse3) > 0) && ((lHitValue3) > 0))
        {
            if ((lHitValue3) > (RunV.gRacRunRemindRightNext[lHindHorse3]))
            {
                RunV.gRacRunRemindRightNext[lHindHorse3] = lHitValue3;
            }

            if ((lHitValue2) > (RunV.gRacRunRemindRightNext[lHindHorse2]))
            {
                RunV.gRacRunRemindRightNext[lHindHorse2] = lHitValue2;
            }

            if ((lMyHitValue) > (RunV.gRacRunRemindRightNext[lHindHorse1]))
            {
                RunV.gRacRunRemindRightNext[lHindHorse1] = lMyHitValue;
            }

            if ((lMove) > (RunV.gRacRunRemindRightNext[lHorseNo]))
            {
                RunV.gRacRunRemindRightNext[lHorseNo] = lMove;
            }
        }
        else if (((lHindHorse2) > 0) && ((lHitValue2) > 0))
        {
            if ((lHitValue2) > (RunV.gRacRunRemindRightNext[lHindHorse2]))
            {
                RunV.gRacRunRemindRightNext[lHindHorse2] = lHitValue2;
            }

            if ((lMyHitValue) > (RunV.gRacRunRemindRightNext[lHindHorse1]))
            {
                RunV.gRacRunRemindRightNext[lHindHorse1] = lMyHitValue;
            }

            if ((lMove) > (RunV.gRacRunRemindRightNext[lHorseNo]))
            {
                RunV.gRacRunRemindRightNext[lHorseNo] = lMove;
            }
        }
        else if (((lHindHorse1) > 0) && ((lMyHitValue) > 0))
        {
            if ((lMyHitValue) > (RunV.gRacRunRemindRightNext[lHindHorse1]))
            {
                RunV.gRacRunRemindRightNext[lHindHorse1] = lMyHitValue;
            }

            if ((lMove) > (RunV.gRacRunRemindRightNext[lHorseNo]))
            {
                RunV.gRacRunRemindRightNext[lHorseNo] = lMove;
            }
        }
        else
        {
            // With no blocker the whole lMove is recorded for this horse; with a blocker but a hit
            // that floors to 0, nothing is recorded.
            if ((((lHindHorse1) == 0) && ((lMove) > (RunV.gRacRunRemindRightNext[lHorseNo]))))
            {
                RunV.gRacRunRemindRightNext[lHorseNo] = lMove;
            }
        }
    }

    /// <summary>
    /// Maps gRacHORBoomLR to a push factor of 0.5 plus half of the value over 100, so any value of
    /// 0 or more gives at least 0.5.
    /// </summary>
    public static float CheckHorseBoomLR(int lHorseNo)
    {
        return 0.5f + (((RunV.gRacHORBoomLR[lHorseNo]) / 100) / 2);
    }

    /// <summary>
    /// Moves the horse left, raising gRacRunVer, by the amount CheckLeftHorse allows.
    /// </summary>
    public static void HorseLeftMove(int lHorseNo, int lMove, bool lReducePower)
    {
        int lCanMove;
        lCanMove = default(int);
        lCanMove = CheckLeftHorse(lHorseNo, lMove);
        RunV.gRacRunVer[lHorseNo] = (RunV.gRacRunVer[lHorseNo]) + lCanMove;
    }

    /// <summary>
    /// Left-side twin of CheckRightHorse: tests the band moved toward larger Ver, keeps this
    /// horse's bottom one unit above the other's top, and bounds the shift by gRunRaceCourseBottom.
    /// Results go to gCLHRetHorseNo and gCLHNoofLeftHorse, which CalFrontMove reads right after the
    /// call.
    /// </summary>
    public static int CheckLeftHorse(int lHorseNo, int lMove)
    {
        bool lbCheck = true;
        int lRetMove;
        lRetMove = default(int);
        float lMyStart;
        lMyStart = default(float);
        float lMyEnd;
        lMyEnd = default(float);
        float lMyTopHor;
        lMyTopHor = default(float);
        float lMyBottomHor;
        lMyBottomHor = default(float);
        float lHsStart;
        lHsStart = default(float);
        float lHsEnd;
        lHsEnd = default(float);
        float lHsTopHor;
        lHsTopHor = default(float);
        float lHsBottomHor;
        lHsBottomHor = default(float);
        bool lbCheck1;
        lbCheck1 = default(bool);
        int li;
        li = default(int);
        RunV.gCLHRetHorseNo = 0;
        RunV.gCLHNoofLeftHorse = 0;
        lMyStart = RunV.gRacRunHor[lHorseNo];
        lMyEnd = lMyStart - RunV.gRunHorseActualWidth;
        lMyTopHor = RunV.gRacRunVer[lHorseNo];
        lMyBottomHor = (lMyTopHor) + (RunV.gRunHorseActualHeight);
        lRetMove = lMove;
        for (li = 1; li <= RunV.gNoofRacingHorse; li++)
        {
            if ((lHorseNo) != li)
            {
                lHsStart = RunV.gRacRunHor[li];
                lHsEnd = lHsStart - RunV.gRunHorseActualWidth;
                lHsTopHor = RunV.gRacRunVer[li];
                lHsBottomHor = (lHsTopHor) + (RunV.gRunHorseActualHeight);
                if ((((lHsEnd <= lMyStart) && (lHsStart >= lMyEnd)) || ((lMyEnd <= lHsStart) && (lMyStart >= lHsEnd))))
                {
                    lbCheck1 = false;
                    if ((((lMyBottomHor + lMove) >= lHsTopHor) && ((lMyTopHor + lMove) <= lHsBottomHor)))
                    {
                        lbCheck1 = true;
                    }

                    if ((((lbCheck1 == false) && (lMove > (RunV.gRunHorseActualHeight))) && ((lMyBottomHor + RunV.gRunHorseActualHeight) >= lHsTopHor) && ((lMyTopHor + RunV.gRunHorseActualHeight) <= lHsBottomHor)))
                    {
                        lbCheck1 = true;
                    }

                    if ((lbCheck1 == lbCheck))
                    {
                        // Worked case: bottom 580, other top 620, move 50: the limit is 620 - 581
                        // = 39.
                        if (lRetMove > (lHsTopHor - (lMyBottomHor + 1)))
                        {
                            lRetMove = (int)(lHsTopHor - (lMyBottomHor + 1));
                            if ((lRetMove) < 0)
                            {
                                lRetMove = 0;
                            }
                            RunV.gCLHRetHorseNo = li;
                        }

                        RunV.gCLHNoofLeftHorse++;
                    }
                }
            }
        }

        // The course bound uses the bottom edge: the shift stops where the bottom would reach
        // gRunRaceCourseBottom.
        if (((lMyBottomHor + lRetMove) >= (RunV.gRunRaceCourseBottom)))
        {
            if (lRetMove > ((RunV.gRunRaceCourseBottom) - lMyBottomHor))
            {
                lRetMove = (int)((RunV.gRunRaceCourseBottom) - lMyBottomHor);
            }
        }

        return lRetMove;
    }

    /// <summary>
    /// Left-side twin of CalRightMove, following gCLHRetHorseNo through up to four horses and
    /// raising gRacRunRemindLeftNext; no Ver changes here either.
    /// </summary>
    public static void CalLeftMove(int lHorseNo, int lMove, bool lBoomAllLeftHorse, bool lNoCheckBoomLR)
    {
        bool lbCheck = true;
        int lCanMove;
        lCanMove = default(int);
        int lFrontHorse1;
        lFrontHorse1 = default(int);
        int lFrontHorse2;
        lFrontHorse2 = default(int);
        int lFrontHorse3;
        lFrontHorse3 = default(int);
        int lFrontHorse4;
        lFrontHorse4 = default(int);
        int lMyHitValue;
        lMyHitValue = default(int);
        int lMove2;
        lMove2 = default(int);
        int lHitValue2;
        lHitValue2 = default(int);
        int lMove3;
        lMove3 = default(int);
        int lHitValue3;
        lHitValue3 = default(int);
        int lHitValue4;
        lHitValue4 = default(int);
        int lResult;
        lResult = default(int);
        lCanMove = CheckLeftHorse(lHorseNo, lMove);
        lFrontHorse1 = RunV.gCLHRetHorseNo;
        if ((lFrontHorse1) > 0)
        {
            lMyHitValue = lMove - lCanMove;
            if (lNoCheckBoomLR == lbCheck)
            {
                lMyHitValue = (int)(Mathf.Floor((lMyHitValue) * CheckHorseBoomLR(lHorseNo)));
            }

            if ((lMyHitValue) > 0)
            {
                lResult = CheckLeftHorse(lFrontHorse1, lMyHitValue);
                lFrontHorse2 = RunV.gCLHRetHorseNo;
                if ((lFrontHorse2) > 0)
                {
                    lHitValue2 = (lMyHitValue) - lResult;
                    if ((lHitValue2) > 0)
                    {
                        lMove2 = CheckLeftHorse(lFrontHorse2, lHitValue2);
                        lFrontHorse3 = RunV.gCLHRetHorseNo;
                        if ((lFrontHorse3) > 0)
                        {
                            lHitValue3 = (lHitValue2) - lMove2;
                            if ((lHitValue3) > 0)
                            {
                                lMove3 = CheckLeftHorse(lFrontHorse3, lHitValue3);
                                lFrontHorse4 = RunV.gCLHRetHorseNo;
                                if ((lFrontHorse4) > 0)
                                {
                                    lHitValue4 = (lHitValue3) - lMove3;
                                }
                            }
                        }
                    }
                }
            }
        }

        if (((lFrontHorse4) > 0) && ((lHitValue4) > 0))
        {
            if ((lHitValue4) > (RunV.gRacRunRemindLeftNext[lFrontHorse4]))
            {
                RunV.gRacRunRemindLeftNext[lFrontHorse4] = lHitValue4;
            }

            if ((lHitValue3) > (RunV.gRacRunRemindLeftNext[lFrontHorse3]))
            {
                RunV.gRacRunRemindLeftNext[lFrontHorse3] = lHitValue3;
            }

            if ((lHitValue2) > (RunV.gRacRunRemindLeftNext[lFrontHorse2]))
            {
                RunV.gRacRunRemindLeftNext[lFrontHorse2] = lHitValue2;
            }

            if ((lMyHitValue) > (RunV.gRacRunRemindLeftNext[lFrontHorse1]))
            {
                RunV.gRacRunRemindLeftNext[lFrontHorse1] = lMyHitValue;
            }

            if ((lMove) > (RunV.gRacRunRemindLeftNext[lHorseNo]))
            {
                RunV.gRacRunRemindLeftNext[lHorseNo] = lMove;
            }
        }
        else if (((lFrontHorse3) > 0) && ((lHitValue3) > 0))
        {
            if ((lHitValue3) > (RunV.gRacRunRemindLeftNext[lFrontHorse3]))
            {
                RunV.gRacRunRemindLeftNext[lFrontHorse3] = lHitValue3;
            }

            if ((lHitValue2) > (RunV.gRacRunRemindLeftNext[lFrontHorse2]))
            {
                RunV.gRacRunRemindLeftNext[lFrontHorse2] = lHitValue2;
            }

            if ((lMyHitValue) > (RunV.gRacRunRemindLeftNext[lFrontHorse1]))
            {
                RunV.gRacRunRemindLeftNext[lFrontHorse1] = lMyHitValue;
            }

            if ((lMove) > (RunV.gRacRunRemindLeftNext[lHorseNo]))
            {
                RunV.gRacRunRemindLeftNext[lHorseNo] = lMove;
            }
        }
        else if (((lFrontHorse2) > 0) && ((lHitValue2) > 0))
        {
            if ((lHitValue2) > (RunV.gRacRunRemindLeftNext[lFrontHorse2]))
            {
                RunV.gRacRunRemindLeftNext[lFrontHorse2] = lHitValue2;
            }

            if ((lMyHitValue) > (RunV.gRacRunRemindLeftNext[lFrontHorse1]))
            {
                RunV.gRacRunRemindLeftNext[lFrontHorse1] = lMyHitValue;
            }

            if ((lMove) > (RunV.gRacRunRemindLeftNext[lHorseNo]))
            {
                RunV.gRacRunRemindLeftNext[lHorseNo] = lMove;
            }
        }
        else if (((lFrontHorse1) > 0) && ((lMyHitValue) > 0))
        {
            if ((lMyHitValue) > (RunV.gRacRunRemindLeftNext[lFrontHorse1]))
            {
                RunV.gRacRunRemindLeftNext[lFrontHorse1] = lMyHitValue;
            }

            if ((lMove) > (RunV.gRacRunRemindLeftNext[lHorseNo]))
            {
                RunV.gRacRunRemindLeftNext[lHorseNo] = lMove;
            }
        }
        else
        {
            if ((((lFrontHorse1) == 0) && ((lMove) > (RunV.gRacRunRemindLeftNext[lHorseNo]))))
            {
                RunV.gRacRunRemindLeftNext[lHorseNo] = lMove;
            }
        }
    }

    /// <summary>
    /// Applies a click: adds speed and, past gRacRunDistance[4], sideways drift. lLR 1 is right and
    /// 2 left, lPower 1 a single and 2 a double click; the pair is stored in gRacUserActionLRClick
    /// as 1 to 4, which CalFrontMove reads. Nothing happens without top power and power.
    /// </summary>
    public static void HorseClick(int lHorseNo, float lMove, int lLR, int lPower)
    {
        float lRemind;
        lRemind = default(float);
        if ((RunV.gRacRunCurTopPower[lHorseNo]) > 0)
        {
            if ((RunV.gRacRunCurPower[lHorseNo]) > 0)
            {
                lRemind = 0;
                if ((RunV.gRacRunHor[lHorseNo]) > (RunV.gRacRunDistance[4]))
                {
                    if ((lLR == 1) && (lPower == 1))
                    {
                        RunV.gRacUserActionLRClick[lHorseNo] = 1;
                    }
                    else if ((lLR == 1) && (lPower == 2))
                    {
                        RunV.gRacUserActionLRClick[lHorseNo] = 3;
                    }
                    else if ((lLR == 2) && (lPower == 1))
                    {
                        RunV.gRacUserActionLRClick[lHorseNo] = 2;
                    }
                    else if ((lLR == 2) && (lPower == 2))
                    {
                        RunV.gRacUserActionLRClick[lHorseNo] = 4;
                    }

                    // Drift shrinks as gRacHORControl grows: 6 or 12 for 0 to 10, down to 1 or 2
                    // for 90 to 100. Shared end points go to the lower band, so 10 gives 6 or 12;
                    // values outside 0 to 100 add no drift.
                    if (((RunV.gRacHORControl[lHorseNo]) >= 0) && ((RunV.gRacHORControl[lHorseNo]) <= 10))
                    {
                        if ((lPower) == 1)
                        {
                            lRemind = 6;
                        }
                        else
                        {
                            lRemind = 12;
                        }
                    }
                    else if (((RunV.gRacHORControl[lHorseNo]) >= 10) && ((RunV.gRacHORControl[lHorseNo]) <= 30))
                    {
                        if ((lPower) == 1)
                        {
                            lRemind = 5;
                        }
                        else
                        {
                            lRemind = 10;
                        }
                    }
                    else if (((RunV.gRacHORControl[lHorseNo]) >= 30) && ((RunV.gRacHORControl[lHorseNo]) <= 50))
                    {
                        if ((lPower) == 1)
                        {
                            lRemind = 4;
                        }
                        else
                        {
                            lRemind = 8;
                        }
                    }
                    else if (((RunV.gRacHORControl[lHorseNo]) >= 50) && ((RunV.gRacHORControl[lHorseNo]) <= 70))
                    {
                        if ((lPower) == 1)
                        {
                            lRemind = 3;
                        }
                        else
                        {
                            lRemind = 6;
                        }
                    }
                    else if (((RunV.gRacHORControl[lHorseNo]) >= 70) && ((RunV.gRacHORControl[lHorseNo]) <= 90))
                    {
                        if ((lPower) == 1)
                        {
                            lRemind = 2;
                        }
                        else
                        {
                            lRemind = 4;
                        }
                    }
                    else if (((RunV.gRacHORControl[lHorseNo]) >= 90) && ((RunV.gRacHORControl[lHorseNo]) <= 100))
                    {
                        if ((lPower) == 1)
                        {
                            lRemind = 1;
                        }
                        else
                        {
                            lRemind = 2;
                        }
                    }
                }

                if (lLR == 1)
                {
                    if ((lRemind) > 0)
                    {
                        RunV.gRacRunRemindRight[lHorseNo] = (int)((RunV.gRacRunRemindRight[lHorseNo]) + lRemind);
                        // If the horse cannot shift at all on that side, the speed step is cut to
                        // 90 percent, so 20 becomes 18.
                        if ((CheckRightHorse(lHorseNo, 10)) == 0)
                        {
                            lMove *= 0.9f;
                        }
                    }
                }
                else if (lLR == 2)
                {
                    if ((lRemind) > 0)
                    {
                        RunV.gRacRunRemindLeft[lHorseNo] = (int)((RunV.gRacRunRemindLeft[lHorseNo]) + lRemind);
                        if ((CheckLeftHorse(lHorseNo, 10)) == 0)
                        {
                            lMove *= 0.9f;
                        }
                    }
                }

                // A single click caps speed at gRacRunCurMaxSpeed - 30 and a double one at
                // gRacRunCurMaxSpeed; AddSpeed also pulls down a speed already above the cap.
                if ((lPower) == 1)
                {
                    AddSpeed(lHorseNo, lMove, (RunV.gRacRunCurMaxSpeed[lHorseNo]) - 30);
                }
                else
                {
                    AddSpeed(lHorseNo, lMove, RunV.gRacRunCurMaxSpeed[lHorseNo]);
                }
            }
        }
    }

    /// <summary>
    /// Returns the horse's rank by gRacRunHor, 1 for the furthest along. Ties go to the lower horse
    /// number, so horses 2 and 5 level in front get ranks 1 and 2, and every horse gets a distinct
    /// rank.
    /// </summary>
    public static int SortHorseHOR(int lHorseNo)
    {
        int lSortPos;
        lSortPos = default(int);
        int li;
        li = default(int);
        lSortPos = 1;
        for (li = 1; li <= RunV.gNoofRacingHorse; li++)
        {
            if ((lHorseNo) != li)
            {
                if ((RunV.gRacRunHor[lHorseNo]) < (RunV.gRacRunHor[li]))
                {
                    lSortPos++;
                }
                else if (((RunV.gRacRunHor[lHorseNo]) == (RunV.gRacRunHor[li])) && (lHorseNo > li))
                {
                    lSortPos++;
                }
            }
        }

        return lSortPos;
    }

    /// <summary>
    /// Returns the horse number that holds rank lNo by calling SortHorseHOR on each horse in turn,
    /// so the cost grows with the square of the field. A rank nobody holds returns 1.
    /// </summary>
    public static int FindHorsePos(int lNo)
    {
        int lHorsePos;
        lHorsePos = default(int);
        int li;
        li = default(int);
        lHorsePos = 1;
        for (li = 1; li <= RunV.gNoofRacingHorse; li++)
        {
            if ((SortHorseHOR(li)) == lNo)
            {
                lHorsePos = li;
                break;
            }
        }

        return lHorsePos;
    }

    /// <summary>
    /// Returns the horse with the highest gRacRunCurSpeed, the lowest number winning ties; with one
    /// horse, or none, it returns 1.
    /// </summary>
    public static int FindTheFastestHorseNo()
    {
        int lFastestHorseNo;
        lFastestHorseNo = default(int);
        int li;
        li = default(int);
        lFastestHorseNo = 1;
        for (li = 2; li <= RunV.gNoofRacingHorse; li++)
        {
            if ((RunV.gRacRunCurSpeed[li]) > (RunV.gRacRunCurSpeed[lFastestHorseNo]))
            {
                lFastestHorseNo = li;
            }
        }

        return lFastestHorseNo;
    }

    /// <summary>
    /// Fills every stat a computer entry needs in the RunV arrays at lHorseNo, marking it
    /// computer-controlled. Fixed values, such as weight 126 and 100 for starting, control, turn,
    /// BoomLR and accept hit, mix with draws for running method, position, speed, power, body
    /// weight and ground ratings. gRacRunTopPower is copied only after getRNDHorsePower has filled
    /// gRacHORTopPower.
    /// </summary>
    public static void getComputerHorse(int lHorseNo, int lClass, int lDistance)
    {
        int lc1;
        lc1 = default(int);
        RunV.gRacComputerControl[lHorseNo] = true;
        RunV.gRacUserID[lHorseNo] = 0;
        RunV.gRacUserName[lHorseNo] = "Computer";
        RunV.gRacUserJockeyID[lHorseNo] = 0;
        RunV.gRacUserJockeyName[lHorseNo] = string.Empty;
        RunV.gRacHORID[lHorseNo] = 0;
        RunV.gRacHORName[lHorseNo] = "Computer";
        // Classes 6 to 9 set the point that CalHorseWT reads; any other class keeps whatever value
        // was there.
        switch (RunV.gRacClass)
        {
        case 8:
        case 9:
            RunV.gRacHORPoint[lHorseNo] = 110;
            break;
        case 7:
            RunV.gRacHORPoint[lHorseNo] = 90;
            break;
        case 6:
            RunV.gRacHORPoint[lHorseNo] = 70;
            break;
        }

        RunV.gRacHORClass[lHorseNo] = RunV.gRacClass;
        RunV.gRacHORWT[lHorseNo] = 126;
        RunV.gRacHORRunningMethod[lHorseNo] = (int)(getRNDRunningMethod());
        RunV.gRacHORFoot[lHorseNo] = 0;
        RunV.gRacHORBlueFire[lHorseNo] = 0;
        // getRNDRMPos runs after the running method is drawn, since it adds that method's offset;
        // grade 4 is used for every computer entry.
        RunV.gRacHORRMPos[lHorseNo] = getRNDRMPos(4, RunV.gRacHORRunningMethod[lHorseNo]);
        RunV.gRacHORDistance[lHorseNo] = RunV.gRacDistance;
        RunV.gRacHORMaxPower[lHorseNo] = getDefaultMaxPower(RunV.gRacDistance);
        // Flag 3 makes getRNDHorseSpeed draw a fresh base and write both speeds into RunV itself,
        // replacing the values passed in.
        getRNDHorseSpeed(3, lHorseNo, string.Empty, RunV.gRacClass, RunV.gRacHORMaxSpeed[lHorseNo], RunV.gRacHORBMaxSpeed[lHorseNo]);
        getRNDHorsePower(3, lHorseNo, string.Empty, RunV.gRacClass, RunV.gRacHORTopPower[lHorseNo], RunV.gRacHORBTopPower[lHorseNo]);
        RunV.gRacRunTopPower[lHorseNo] = RunV.gRacHORTopPower[lHorseNo];
        RunV.gRacHORGoodGreenDistance[lHorseNo] = string.Empty;
        RunV.gRacHORGoodDirtDistance[lHorseNo] = string.Empty;
        RunV.gRacHORGoodRaceNo[lHorseNo] = string.Empty;
        RunV.gRacHORGreen[lHorseNo] = getRNDGreen((int)(RunV.gRacClass));
        RunV.gRacHORDirt[lHorseNo] = getRNDDirt((int)(RunV.gRacClass));
        RunV.gRacHORRain[lHorseNo] = getRNDRain((int)(RunV.gRacClass));
        RunV.gRacHORAge[lHorseNo] = getRNDAge(string.Empty);
        RunV.gRacHORStarting[lHorseNo] = 100;
        RunV.gRacHORControl[lHorseNo] = 100;
        RunV.gRacHORTurnRound[lHorseNo] = 100;
        RunV.gRacHORBoomLR[lHorseNo] = 100;
        RunV.gRacHORAcceptHit[lHorseNo] = 100;
        RunV.gRacHORSex[lHorseNo] = "M";
        RunV.gRacHORPeriod[lHorseNo] = string.Empty;
        // Flag 3 puts gRacHORWeight 10 above gRacHORBWeight1, inside its ideal band, which
        // CalHorseRacingSpeedTopPower rewards with +1 speed.
        getRNDWeight(3, lHorseNo, string.Empty, RunV.gRacHORWeight[lHorseNo], RunV.gRacHORBWeight1[lHorseNo], RunV.gRacHORBWeight2[lHorseNo]);
        RunV.gRacHORNoofRace[lHorseNo] = 0;
        RunV.gRacHORG1[lHorseNo] = 0;
        RunV.gRacHORG2[lHorseNo] = 0;
        RunV.gRacHORG3[lHorseNo] = 0;
        // Zero ranks turn off the rank-tracking blocks in ComputerControl, which need
        // gRacRunFirst400Pos or gRacRunLast800Pos above 0, and gRacRunTRPos 0 sends the window
        // stage to the gRacHorRunningMethodLeftMove rule.
        RunV.gRacRunFirst400Pos[lHorseNo] = 0;
        RunV.gRacRunLast800Pos[lHorseNo] = 0;
        RunV.gRacRunTRPos[lHorseNo] = 0;
        // Zero click counts keep ComputerClickHorse in waiting mode for the whole final stretch.
        RunV.gRacRunLast400Click[lHorseNo] = 0;
        RunV.gRacRunLast300Click[lHorseNo] = 0;
        RunV.gRacRunLast200Click[lHorseNo] = 0;
        RunV.gRacRunLast100Click[lHorseNo] = 0;
    }

    /// <summary>
    /// Computes a weight figure of 126 shifted by how far gRacHORPoint is from the class base, 70
    /// for class 6 and 90 for class 7, clamped to 116 to 135. A class 6 point of 80 gives 136,
    /// clamped to 135; 60 gives 116. Other classes return 126.
    /// </summary>
    public static int CalHorseWT(int lHorseNo)
    {
        int lwtPoint;
        lwtPoint = default(int);
        lwtPoint = 126;
        switch (RunV.gRacClass)
        {
        case 6:
            if ((RunV.gRacHORPoint[lHorseNo]) == 70)
            {
                lwtPoint = 126;
            }
            else if ((RunV.gRacHORPoint[lHorseNo]) < 70)
            {
                lwtPoint = 126 - (70 - (RunV.gRacHORPoint[lHorseNo]));
            }
            else
            {
                lwtPoint = 126 + ((RunV.gRacHORPoint[lHorseNo]) - 70);
            }

            if (lwtPoint > 135)
            {
                lwtPoint = 135;
            }
            else if (lwtPoint < 116)
            {
                lwtPoint = 116;
            }

            break;
        case 7:
            if ((RunV.gRacHORPoint[lHorseNo]) == 90)
            {
                lwtPoint = 126;
            }
            else if ((RunV.gRacHORPoint[lHorseNo]) < 90)
            {
                lwtPoint = 126 - (90 - (RunV.gRacHORPoint[lHorseNo]));
            }
            else
            {
                lwtPoint = 126 + ((RunV.gRacHORPoint[lHorseNo]) - 90);
            }

            if (lwtPoint > 135)
            {
                lwtPoint = 135;
            }
            else if (lwtPoint < 116)
            {
                lwtPoint = 116;
            }

            break;
        }

        return lwtPoint;
    }

    /// <summary>
    /// Resets one horse's race state and derives its racing values. gRacHORMaxSpeed and
    /// gRacHORTopPower are adjusted in place, first by distance and then by
    /// CalHorseRacingSpeedTopPower, so a second call applies the adjustments again. It reads
    /// gRacControlLFStart, so PrepareDistance must have run first. It ends by setting current
    /// speed, cap and power and calling MainF.EncodeCurSpeedPower.
    /// </summary>
    public static void CalHorseRunningValue(int lHorseNo)
    {
        bool lbCheck = true;
        RunV.gRacRunTempHor[lHorseNo] = 0;
        RunV.gRacRunTempResult[lHorseNo] = 0;
        RunV.gRacRunTempDiffTime[lHorseNo] = 0;
        RunV.gRacRunTempActTime[lHorseNo] = 0;
        RunV.gRacRunWinDistance[lHorseNo] = 0;
        RunV.gRacRunFinish[lHorseNo] = false;
        RunV.gRacRunResult[lHorseNo] = 0;
        RunV.gRacRunTime[lHorseNo] = 0;
        RunV.gRacRunTime1[lHorseNo] = 0;
        RunV.gRacRunTime2[lHorseNo] = 0;
        RunV.gRacRunTime3[lHorseNo] = 0;
        RunV.gRacRunTime4[lHorseNo] = 0;
        RunV.gRacRunTime5[lHorseNo] = 0;
        RunV.gRacRunTime6[lHorseNo] = 0;
        // These display strings are shared, not per horse, so a call for any horse clears them.
        RunV.gRacRunTimeStr1 = string.Empty;
        RunV.gRacRunTimeStr2 = string.Empty;
        RunV.gRacRunTimeStr3 = string.Empty;
        RunV.gRacRunTimeStr4 = string.Empty;
        RunV.gRacRunTimeStr5 = string.Empty;
        RunV.gRacRunTimeStr6 = string.Empty;
        RunV.gRacRunUserTime = 0;
        RunV.gRacRunImageCount[lHorseNo] = 0;
        RunV.gRacRunImageStr[lHorseNo] = string.Empty;
        RunV.gRacUserImagePrev[lHorseNo] = 0;
        RunV.gRacUserImageNext[lHorseNo] = 0;
        RunV.gRacUserLeftImageCount[lHorseNo] = 0;
        RunV.gRacUserAction[lHorseNo] = string.Empty;
        RunV.gRacUserActionPrev[lHorseNo] = string.Empty;
        RunV.gRacUserActionClick[lHorseNo] = string.Empty;
        RunV.gRacUserActionLRClick[lHorseNo] = 0;
        // The click flag is 10 + 20 * gRacHORAcceptHit / 100, so 100 gives 30 and 0 gives 10.
        RunV.gRacUserActionClickFlag[lHorseNo] = 10 + (20 * ((RunV.gRacHORAcceptHit[lHorseNo]) / 100));
        RunV.gRacUserActionStopLR[lHorseNo] = 0;
        // The distance factor uses the race distance when the horse's own gRacHORDistance is
        // shorter, and the horse's distance otherwise.
        if ((RunV.gRacHORDistance[lHorseNo]) < (RunV.gRacDistance))
        {
            RunV.gRacHORMaxSpeed[lHorseNo] = CalMaxSpeedDependDistance(RunV.gRacLand, (int)(RunV.gRacDistance), RunV.gRacHORMaxSpeed[lHorseNo]);
        }
        else
        {
            RunV.gRacHORMaxSpeed[lHorseNo] = CalMaxSpeedDependDistance(RunV.gRacLand, (int)(RunV.gRacHORDistance[lHorseNo]), RunV.gRacHORMaxSpeed[lHorseNo]);
        }

        CalHorseRacingSpeedTopPower(lHorseNo);
        if ((RunV.gRacComputerControl[lHorseNo]) == lbCheck)
        {
            // Gate delay for computer horses: a base of 0, 20, 40, 60 or 80 by gRacHORStarting
            // band, plus PubF.Int(PubF.Rnd() * 80); starting 100, as getComputerHorse sets, uses
            // base 0. Other horses get a fixed 300.
            if ((RunV.gRacHORStarting[lHorseNo]) >= 80)
            {
                RunV.gRacRunGateDelate[lHorseNo] = (int)(0 + (PubF.Int((object)(PubF.Rnd() * 80))));
            }
            else if ((RunV.gRacHORStarting[lHorseNo]) >= 60)
            {
                RunV.gRacRunGateDelate[lHorseNo] = (int)(20 + (PubF.Int((object)(PubF.Rnd() * 80))));
            }
            else if ((RunV.gRacHORStarting[lHorseNo]) >= 40)
            {
                RunV.gRacRunGateDelate[lHorseNo] = (int)(40 + (PubF.Int((object)(PubF.Rnd() * 80))));
            }
            else if ((RunV.gRacHORStarting[lHorseNo]) >= 20)
            {
                RunV.gRacRunGateDelate[lHorseNo] = (int)(60 + (PubF.Int((object)(PubF.Rnd() * 80))));
            }
            else
            {
                RunV.gRacRunGateDelate[lHorseNo] = (int)(80 + (PubF.Int((object)(PubF.Rnd() * 80))));
            }

            RunV.gRacRunStoreGateDelate[lHorseNo] = RunV.gRacRunGateDelate[lHorseNo];
        }
        else
        {
            RunV.gRacRunGateDelate[lHorseNo] = 300;
            RunV.gRacRunStoreGateDelate[lHorseNo] = RunV.gRacRunGateDelate[lHorseNo];
        }

        RunV.gRacRunLeftBoom[lHorseNo] = 0;
        RunV.gRacRunRightBoom[lHorseNo] = 0;
        RunV.gRacRunAvgSpeedCurPart[lHorseNo] = 0;
        RunV.gRacRunAvgSpeedCount[lHorseNo] = 0;
        RunV.gRacRunAvgSpeedFast1[lHorseNo] = 0;
        RunV.gRacRunAvgSpeed1[lHorseNo] = 0;
        RunV.gRacRunAvgSpeedFast2[lHorseNo] = 0;
        RunV.gRacRunAvgSpeed2[lHorseNo] = 0;
        RunV.gRacRunAvgSpeedFast3[lHorseNo] = 0;
        RunV.gRacRunAvgSpeed3[lHorseNo] = 0;
        RunV.gRacRunAvgSpeedFast4[lHorseNo] = 0;
        RunV.gRacRunAvgSpeed4[lHorseNo] = 0;
        RunV.gRacRunAvgSpeedFast5[lHorseNo] = 0;
        RunV.gRacRunAvgSpeed5[lHorseNo] = 0;
        RunV.gRacRunAvgSpeedFast6[lHorseNo] = 0;
        RunV.gRacRunAvgSpeed6[lHorseNo] = 0;
        RunV.gRacRunAvgPos1[lHorseNo] = 0;
        RunV.gRacRunAvgPos2[lHorseNo] = 0;
        RunV.gRacRunAvgPos3[lHorseNo] = 0;
        RunV.gRacRunAvgPos4[lHorseNo] = 0;
        RunV.gRacRunAvgPos5[lHorseNo] = 0;
        RunV.gRacRunAvgPos6[lHorseNo] = 0;
        RunV.gRacRunWind[lHorseNo] = 0;
        RunV.gRacRunSpeedStatus1[lHorseNo] = 0;
        RunV.gRacRunSpeedStatus2[lHorseNo] = 0;
        RunV.gRacRunSpeedStatus3[lHorseNo] = 0;
        RunV.gRacRunSpeedStatus4[lHorseNo] = 0;
        RunV.gRacRunSpeedStatus5[lHorseNo] = 0;
        RunV.gRacRunVerPos[lHorseNo] = 0;
        RunV.gRacRunNoofStop[lHorseNo] = 0;
        RunV.gRacRunRemindCount[lHorseNo] = 0;
        RunV.gRacRunRemindSpeed[lHorseNo] = 0;
        RunV.gRacRunRemindSpeedFlag[lHorseNo] = 0;
        RunV.gRacRunRemindSpeedMod[lHorseNo] = 0;
        RunV.gRacRunRemindLeft[lHorseNo] = 0;
        RunV.gRacRunRemindLeftFlag[lHorseNo] = 0;
        RunV.gRacRunRemindLeftMod[lHorseNo] = 0;
        RunV.gRacRunRemindRight[lHorseNo] = 0;
        RunV.gRacRunRemindRightFlag[lHorseNo] = 0;
        RunV.gRacRunRemindRightMod[lHorseNo] = 0;
        RunV.gRacRunRemindFrontNext[lHorseNo] = 0;
        RunV.gRacRunRemindLeftNext[lHorseNo] = 0;
        RunV.gRacRunRemindRightNext[lHorseNo] = 0;
        if ((RunV.gRacComputerControl[lHorseNo]) == lbCheck)
        {
            int lRemind;
            lRemind = default(int);
            // lRemind starts at (gRacUserJockeyGrade - 1) * 2 and gains 5 per level in the jockey
            // field matching the running method. With a user ID, the neighbouring field counts
            // when gRacHORFoot is 1, and no match costs 10; entries with user ID 0 always take the
            // matching field.
            lRemind = ((RunV.gRacUserJockeyGrade[lHorseNo]) - 1) * 2;
            if ((RunV.gRacHORRunningMethod[lHorseNo]) == 1)
            {
                if (((RunV.gRacUserJockeyRM1[lHorseNo]) > 0) && ((RunV.gRacUserID[lHorseNo]) > 0))
                {
                    lRemind += (RunV.gRacUserJockeyRM1[lHorseNo]) * 5;
                }
                else if ((((RunV.gRacHORFoot[lHorseNo]) == 1) && ((RunV.gRacUserJockeyRM2[lHorseNo]) > 0) && ((RunV.gRacUserID[lHorseNo]) > 0)))
                {
                    lRemind += (RunV.gRacUserJockeyRM2[lHorseNo]) * 5;
                }
                else if (((RunV.gRacUserID[lHorseNo]) == 0))
                {
                    lRemind += (RunV.gRacUserJockeyRM1[lHorseNo]) * 5;
                }
                else
                {
                    lRemind -= 10;
                }
            }
            else if ((RunV.gRacHORRunningMethod[lHorseNo]) == 2)
            {
                if (((RunV.gRacUserJockeyRM2[lHorseNo]) > 0) && ((RunV.gRacUserID[lHorseNo]) > 0))
                {
                    lRemind += (RunV.gRacUserJockeyRM2[lHorseNo]) * 5;
                }
                else if ((((RunV.gRacHORFoot[lHorseNo]) == 1) && ((RunV.gRacUserJockeyRM3[lHorseNo]) > 0) && ((RunV.gRacUserID[lHorseNo]) > 0)))
                {
                    lRemind += (RunV.gRacUserJockeyRM3[lHorseNo]) * 5;
                }
                else if (((RunV.gRacUserID[lHorseNo]) == 0))
                {
                    lRemind += (RunV.gRacUserJockeyRM2[lHorseNo]) * 5;
                }
                else
                {
                    lRemind -= 10;
                }
            }
            else if ((RunV.gRacHORRunningMethod[lHorseNo]) == 3)
            {
                if (((RunV.gRacUserJockeyRM3[lHorseNo]) > 0) && ((RunV.gRacUserID[lHorseNo]) > 0))
                {
                    lRemind += (RunV.gRacUserJockeyRM3[lHorseNo]) * 5;
                }
                else if ((((RunV.gRacHORFoot[lHorseNo]) == 1) && ((RunV.gRacUserJockeyRM4[lHorseNo]) > 0) && ((RunV.gRacUserID[lHorseNo]) > 0)))
                {
                    lRemind += (RunV.gRacUserJockeyRM4[lHorseNo]) * 5;
                }
                else if (((RunV.gRacUserID[lHorseNo]) == 0))
                {
                    lRemind += (RunV.gRacUserJockeyRM3[lHorseNo]) * 5;
                }
                else
                {
                    lRemind -= 10;
                }
            }
            else if ((RunV.gRacHORRunningMethod[lHorseNo]) == 4)
            {
                if (((RunV.gRacUserJockeyRM4[lHorseNo]) > 0) && ((RunV.gRacUserID[lHorseNo]) > 0))
                {
                    lRemind += (RunV.gRacUserJockeyRM4[lHorseNo]) * 5;
                }
                else if ((((RunV.gRacHORFoot[lHorseNo]) == 1) && ((RunV.gRacUserJockeyRM3[lHorseNo]) > 0) && ((RunV.gRacUserID[lHorseNo]) > 0)))
                {
                    lRemind += (RunV.gRacUserJockeyRM3[lHorseNo]) * 5;
                }
                else if (((RunV.gRacUserID[lHorseNo]) == 0))
                {
                    lRemind += (RunV.gRacUserJockeyRM4[lHorseNo]) * 5;
                }
                else
                {
                    lRemind -= 10;
                }
            }

            // gRacHorRunningMethodAdj1 is drawn from a range set by control + starting + lRemind:
            // 182 or more gives 125 plus a draw of 11, then bases of 120, 115 and 115. With both
            // stats at 100 and lRemind 0 the sum is 200, the top band.
            if (((RunV.gRacHORControl[lHorseNo]) + (RunV.gRacHORStarting[lHorseNo]) + lRemind) >= 182)
            {
                RunV.gRacHorRunningMethodAdj1[lHorseNo] = 125 + (PubF.Int((object)(PubF.Rnd() * 11)));
            }
            else if (((RunV.gRacHORControl[lHorseNo]) + (RunV.gRacHORStarting[lHorseNo]) + lRemind) >= 162)
            {
                RunV.gRacHorRunningMethodAdj1[lHorseNo] = 120 + (PubF.Int((object)(PubF.Rnd() * 16)));
            }
            else if (((RunV.gRacHORControl[lHorseNo]) + (RunV.gRacHORStarting[lHorseNo]) + lRemind) >= 142)
            {
                RunV.gRacHorRunningMethodAdj1[lHorseNo] = 115 + (PubF.Int((object)(PubF.Rnd() * 14)));
            }
            else
            {
                RunV.gRacHorRunningMethodAdj1[lHorseNo] = 115 + (PubF.Int((object)(PubF.Rnd() * 10)));
            }

            // gRacHorRunningMethodAdj2 tests control + lRemind against 91, 81 and 71;
            // gRacHorRunningMethodAdj3 below does the same with gRacHORTurnRound.
            if (((RunV.gRacHORControl[lHorseNo]) + lRemind) >= 91)
            {
                RunV.gRacHorRunningMethodAdj2[lHorseNo] = 125 + (PubF.Int((object)(PubF.Rnd() * 11)));
            }
            else if (((RunV.gRacHORControl[lHorseNo]) + lRemind) >= 81)
            {
                RunV.gRacHorRunningMethodAdj2[lHorseNo] = 120 + (PubF.Int((object)(PubF.Rnd() * 16)));
            }
            else if (((RunV.gRacHORControl[lHorseNo]) + lRemind) >= 71)
            {
                RunV.gRacHorRunningMethodAdj2[lHorseNo] = 115 + (PubF.Int((object)(PubF.Rnd() * 14)));
            }
            else
            {
                RunV.gRacHorRunningMethodAdj2[lHorseNo] = 115 + (PubF.Int((object)(PubF.Rnd() * 16)));
            }

            if (((RunV.gRacHORTurnRound[lHorseNo]) + lRemind) >= 91)
            {
                RunV.gRacHorRunningMethodAdj3[lHorseNo] = 125 + (PubF.Int((object)(PubF.Rnd() * 11)));
            }
            else if (((RunV.gRacHORTurnRound[lHorseNo]) + lRemind) >= 81)
            {
                RunV.gRacHorRunningMethodAdj3[lHorseNo] = 120 + (PubF.Int((object)(PubF.Rnd() * 16)));
            }
            else if (((RunV.gRacHORTurnRound[lHorseNo]) + lRemind) >= 71)
            {
                RunV.gRacHorRunningMethodAdj3[lHorseNo] = 115 + (PubF.Int((object)(PubF.Rnd() * 14)));
            }
            else
            {
                RunV.gRacHorRunningMethodAdj3[lHorseNo] = 115 + (PubF.Int((object)(PubF.Rnd() * 10)));
            }

            // The left-move point is gRacControlLFStart plus PubF.Int(PubF.Rnd() * 5000).
            RunV.gRacHorRunningMethodLeftMove[lHorseNo] = RunV.gRacControlLFStart + (PubF.Int((object)(PubF.Rnd() * 5000)));
            // Computer horses start with default side 1, which ComputerClickHorse turns into code
            // "6".
            RunV.gRacComputerDefaultHitLR[lHorseNo] = 1;
        }

        RunV.gRacHorTempLastClickLR[lHorseNo] = string.Empty;
        RunV.gRacHorTempClickInterval[lHorseNo] = 0;
        // Current top power starts from gRacRunTopPower, speed 300 below gRacHORMaxSpeed, the cap
        // at full, and power at gRacHORMaxPower.
        RunV.gRacRunCurTopPower[lHorseNo] = RunV.gRacRunTopPower[lHorseNo];
        RunV.gRacRunCurSpeed[lHorseNo] = (RunV.gRacHORMaxSpeed[lHorseNo]) - 300;
        RunV.gRacRunCurMaxSpeed[lHorseNo] = RunV.gRacHORMaxSpeed[lHorseNo];
        RunV.gRacRunCurPower[lHorseNo] = RunV.gRacHORMaxPower[lHorseNo];
        // Called last, once current speed and power hold their starting values.
        MainF.EncodeCurSpeedPower(lHorseNo);
    }

    /// <summary>
    /// Folds weight carried, body weight, foot, running-method preference, distance fit, status and
    /// weather into gRacHORMaxSpeed and gRacHORTopPower. Every step works on local copies that are
    /// written back at the end, so the order of steps does not change the sums.
    /// </summary>
    public static void CalHorseRacingSpeedTopPower(int lHorseNo)
    {
        int lWTPoint;
        lWTPoint = default(int);
        int lHorseMaxSpeed;
        lHorseMaxSpeed = default(int);
        float lHorseTopPower;
        lHorseTopPower = default(float);
        lHorseMaxSpeed = RunV.gRacHORMaxSpeed[lHorseNo];
        lHorseTopPower = RunV.gRacHORTopPower[lHorseNo];
        // Above 126 costs top power, up to 50 at 9 over: 130 gives floor(50 * 4 / 9) = 22 off.
        // Below 126 adds up to 30 at 10 under: 120 gives floor(30 * 6 / 10) = 18.
        lWTPoint = (RunV.gRacHORWT[lHorseNo]) - 126;
        if ((lWTPoint) > 0)
        {
            if ((lWTPoint) > 9)
            {
                lWTPoint = 9;
            }

            lHorseTopPower -= Mathf.Floor((50 * ((lWTPoint) / 9f)));
        }
        else if ((lWTPoint) < 0)
        {
            lWTPoint = 126 - (RunV.gRacHORWT[lHorseNo]);
            if ((lWTPoint) > 10)
            {
                lWTPoint = 10;
            }

            lHorseTopPower += Mathf.Floor((30 * ((lWTPoint) / 10f)));
        }

        // Body weight equal to both ideal bounds gives +3 speed, inside the band +1, more than 50
        // outside it -2; within 50 outside changes nothing.
        if (((RunV.gRacHORWeight[lHorseNo]) == (RunV.gRacHORBWeight1[lHorseNo])) && ((RunV.gRacHORWeight[lHorseNo]) == (RunV.gRacHORBWeight2[lHorseNo])))
        {
            lHorseMaxSpeed += 3;
        }
        else if (((RunV.gRacHORWeight[lHorseNo]) >= (RunV.gRacHORBWeight1[lHorseNo])) && ((RunV.gRacHORWeight[lHorseNo]) <= (RunV.gRacHORBWeight2[lHorseNo])))
        {
            lHorseMaxSpeed++;
        }
        else if ((RunV.gRacHORWeight[lHorseNo]) < ((RunV.gRacHORBWeight1[lHorseNo]) - 50))
        {
            lHorseMaxSpeed -= 2;
        }
        else if ((RunV.gRacHORWeight[lHorseNo]) > ((RunV.gRacHORBWeight2[lHorseNo]) + 50))
        {
            lHorseMaxSpeed -= 2;
        }

        if ((RunV.gRacHORFoot[lHorseNo]) == 1)
        {
            lHorseMaxSpeed++;
            lHorseTopPower += 20;
        }

        // The running method counts as preferred when its digit is found in gRacHORBRunningMethod
        // by PubF.inStr: +20 top power; otherwise -1 speed and -40 top power.
        if (((PubF.inStr(RunV.gRacHORBRunningMethod[lHorseNo], RunV.gRacHORRunningMethod[lHorseNo].ToString()))) > 0)
        {
            lHorseTopPower += 20;
        }
        else
        {
            lHorseMaxSpeed--;
            lHorseTopPower -= 40;
        }

        // Speed +1 only when the race distance equals both gRacHORMinDistance and
        // gRacHORMaxDistance.
        if (((RunV.gRacDistance) == (RunV.gRacHORMinDistance[lHorseNo])) && ((RunV.gRacDistance) == (RunV.gRacHORMaxDistance[lHorseNo])))
        {
            lHorseMaxSpeed++;
        }

        // Status 3 from CheckHorseStatus costs 10 speed and 200 top power for a player's horse,
        // and 3 and 50 for a computer-controlled entry with a user ID; entries with user ID 0 skip
        // the check.
        if ((RunV.gRacComputerControl[lHorseNo]) == false)
        {
            if ((CheckHorseStatus(RunV.gRacHORNoofRace[lHorseNo], RunV.gRacHORPeriod[lHorseNo], RunV.gRacHORAge[lHorseNo])) == 3)
            {
                lHorseMaxSpeed -= 10;
                lHorseTopPower -= 200;
            }
        }
        else
        {
            if (((RunV.gRacUserID[lHorseNo]) > 0) && ((CheckHorseStatus(RunV.gRacHORNoofRace[lHorseNo], RunV.gRacHORPeriod[lHorseNo], RunV.gRacHORAge[lHorseNo])) == 3))
            {
                lHorseMaxSpeed -= 3;
                lHorseTopPower -= 50;
            }
        }

        // Weather codes 1 to 6 move speed by +2, +1, 0, -2, -3 and -5; other codes change nothing.
        switch (RunV.gRacWeather)
        {
        case 1:
            lHorseMaxSpeed +=2;
            break;
        case 2:
            lHorseMaxSpeed += 1;
            break;
        case 3:
            break;
        case 4:
            lHorseMaxSpeed -=2;
            break;
        case 5:
            lHorseMaxSpeed -=3;
            break;
        case 6:
            lHorseMaxSpeed -= 5;
            break;
        }

        RunV.gRacHORMaxSpeed[lHorseNo] = lHorseMaxSpeed;
        RunV.gRacHORTopPower[lHorseNo] = (int)(lHorseTopPower);
    }

    /// <summary>
    /// Rates a horse 1, 2 or 3 from its race count against two numbers read from lPeriod at
    /// positions 2 and 4, and lets the first character force 3 by age. With 8 and 5 read, 8 races
    /// gives 1, 13 gives 2 and 14 gives 3.
    /// </summary>
    public static int CheckHorseStatus(int lNoofRace, string lPeriod, int lAge)
    {
        int lStatus;
        lStatus = default(int);
        int lpr1;
        lpr1 = default(int);
        int lpr2;
        lpr2 = default(int);
        lpr1 = (int)(PubF.Val(PubF.Mid(lPeriod, 2, 2)));
        lpr2 = (int)(PubF.Val(PubF.Mid(lPeriod, 4, 2)));
        if ((lNoofRace) <= lpr1)
        {
            lStatus = 1;
        }
        else if ((lNoofRace) <= (lpr1 + lpr2))
        {
            lStatus = 2;
        }
        else
        {
            lStatus = 3;
        }

        double slc;
        slc = PubF.Val(PubF.Left(lPeriod, 1));
        // A first character of 1, 2 or 3 sets an age limit of 8, 9 or 10; any other value sets
        // none.
        if (slc == 1)
        {
            if (lAge >= 8)
            {
                lStatus = 3;
            }
        }
        else if (slc == 2)
        {
            if (lAge >= 9)
            {
                lStatus = 3;
            }
        }
        else if (slc == 3)
        {
            if (lAge >= 10)
            {
                lStatus = 3;
            }
        }

        return lStatus;
    }

    /// <summary>
    /// Appends one replay frame: for each horse in number order, position, Ver, image number and
    /// speed go onto four parallel arrays with counters kept in step. In frame f, counted from 0,
    /// horse li sits at index f * gNoofRacingHorse + li - 1 of each array.
    /// </summary>
    public static void StoreReplayStr()
    {
        int li;
        li = default(int);
        for (li = 1; li <= RunV.gNoofRacingHorse; li++)
        {
            RunV.gRacReplayHorArr.Push(RunV.gRacRunHor[li]);
            RunV.gRacReplayHorCount++;
            RunV.gRacReplayVerArr.Push(RunV.gRacRunVer[li]);
            RunV.gRacReplayVerCount++;
            RunV.gRacReplayImageNoArr.Push(RunV.gRacRunImageNo[li]);
            RunV.gRacReplayImageNoCount++;
            RunV.gRacReplayCurSpeedArr.Push(RunV.gRacRunCurSpeed[li]);
            RunV.gRacReplayCurSpeedCount++;
        }
    }

    /// <summary>
    /// Clears race-wide timing and replay buffers and puts every horse at position 0 in its stall
    /// lane. gRacTime and gRacTimeStr are cleared from index 1, the range CalRacTime uses.
    /// </summary>
    public static void InitRunVariable()
    {
        int li;
        li = default(int);
        int lj;
        lj = default(int);
        RunV.gRacTempResult = 0;
        RunV.gRacTotalTime = 0;
        for (li = 1; li < ((System.Array)RunV.gRacTime).Length; li++)
        {
            RunV.gRacTime[li] = 0;
            RunV.gRacTimeStr[li] = string.Empty;
        }

        RunV.gRacReplayHorCount = 0;
        RunV.gRacReplayVerCount = 0;
        RunV.gRacReplayImageNoCount = 0;
        RunV.gRacReplayCurSpeedCount = 0;
        RunV.gRacReplayHorArr = new UnityScript.Lang.Array();
        RunV.gRacReplayVerArr = new UnityScript.Lang.Array();
        RunV.gRacReplayImageNoArr = new UnityScript.Lang.Array();
        RunV.gRacReplayCurSpeedArr = new UnityScript.Lang.Array();
        for (lj = 1; lj <= RunV.gNoofRacingHorse; lj++)
        {
            RunV.gRacRunHor[lj] = (0);
            if ((RunV.gRacLand) == 1)
            {
                if ((RunV.gRacDistance) == 1000)
                {
                    // Stalls are 96 apart in Ver: stall 3 starts at 96 * 2 + 200 = 392, or at 1592
                    // on land 1 at 1000.
                    RunV.gRacRunVer[lj] = (float)((96 * ((RunV.gRacRunStandNo[lj]) - 1)) + 1400);
                }
                else
                {
                    RunV.gRacRunVer[lj] = (float)((96 * ((RunV.gRacRunStandNo[lj]) - 1)) + 200);
                }
            }
            else
            {
                RunV.gRacRunVer[lj] = (float)((96 * ((RunV.gRacRunStandNo[lj]) - 1)) + 200);
            }

            RunV.gRacRunLastHor[lj] = (0);
            RunV.gRacRunLastVer[lj] = (0);
            RunV.gRacRunLastSpeed[lj] = (0);
            RunV.gRacRunTempHor[lj] = RunV.gRacRunHor[lj];
            RunV.gRacRunTempVer[lj] = RunV.gRacRunVer[lj];
            RunV.gRacRunImageNo[lj] = (1);
        }
    }

    /// <summary>
    /// Builds the checkpoint tables on the same scale as gRacRunHor, with race length gRacDistance
    /// * 100. gRacFirstDistance[i] steps 10000 per index from the start and gRacLastDistance[i] the
    /// same back from the finish, for i 1 to 10. Lands 1 and 3 then set the gRacRunDistance stage
    /// marks, the gRacRoundDistance stretches and the gRacControlLFStart to gRacControlLFEnd
    /// window; other lands leave these as they were.
    /// </summary>
    public static void PrepareDistance()
    {
        int li;
        li = default(int);
        for (li = 1; li <= 10; li++)
        {
            RunV.gRacFirstDistance[li] = (10000 * li);
            RunV.gRacLastDistance[li] = ((RunV.gRacDistance) * 100) - (10000 * li);
        }

        switch (RunV.gRacLand)
        {
        case 1:
            // Worked case for 1600 on land 1: stage marks 20000, 40000, 80000 and 115000;
            // gRacRoundDistance[4] at 115000; window from 103000 to 115000.
            RunV.gRacRunDistance[1] = RunV.gRacFirstDistance[2];
            RunV.gRacRunDistance[2] = RunV.gRacFirstDistance[4];
            RunV.gRacRunDistance[3] = RunV.gRacLastDistance[8];
            RunV.gRacRunDistance[4] = (RunV.gRacLastDistance[4]) - 5000;
            // The stretches are laid out backward from the finish: 45000, a half-round, 50000,
            // another half-round.
            RunV.gRacRoundDistance[1] = ((RunV.gRacDistance) * 100) - (45000 + (RunV.gRunGrassHalfRoundLenght) + 50000 + (RunV.gRunGrassHalfRoundLenght));
            RunV.gRacRoundDistance[2] = ((RunV.gRacDistance) * 100) - (45000 + (RunV.gRunGrassHalfRoundLenght) + 50000);
            RunV.gRacRoundDistance[3] = ((RunV.gRacDistance) * 100) - (45000 + (RunV.gRunGrassHalfRoundLenght));
            RunV.gRacRoundDistance[4] = ((RunV.gRacDistance) * 100) - 45000;
            RunV.gRacControlLFStart = (RunV.gRacRoundDistance[4]) - 12000;
            RunV.gRacControlLFEnd = RunV.gRacRoundDistance[4];
            break;
        case 3:
            RunV.gRacRunDistance[1] = RunV.gRacFirstDistance[2];
            RunV.gRacRunDistance[2] = RunV.gRacFirstDistance[4];
            RunV.gRacRunDistance[3] = RunV.gRacLastDistance[8];
            // Land 3 uses 44500, 49000, 4450 and the dirt half-round in place of the land 1
            // figures.
            RunV.gRacRunDistance[4] = (RunV.gRacLastDistance[4]) - 4450;
            RunV.gRacRoundDistance[1] = ((RunV.gRacDistance) * 100) - (44500 + (RunV.gRunDirtHalfRoundLenght) + 49000 + (RunV.gRunDirtHalfRoundLenght));
            RunV.gRacRoundDistance[2] = ((RunV.gRacDistance) * 100) - (44500 + (RunV.gRunDirtHalfRoundLenght) + 49000);
            RunV.gRacRoundDistance[3] = ((RunV.gRacDistance) * 100) - (44500 + (RunV.gRunDirtHalfRoundLenght));
            RunV.gRacRoundDistance[4] = ((RunV.gRacDistance) * 100) - 44500;
            RunV.gRacControlLFStart = (RunV.gRacRoundDistance[4]) - 12000;
            RunV.gRacControlLFEnd = RunV.gRacRoundDistance[4];
            break;
        }
    }

    /// <summary>
    /// Turns a winning margin into text: fixed labels up to 430, then a count of 430-unit steps
    /// with a quarter, half or three-quarter suffix up to 9900, a separate label for exactly 9999,
    /// and WIN_Lost for anything else. Bands share end points and the first test wins, so 5 gives
    /// WIN_Nose and 50 WIN_Head. Values between 0 and 1, and negatives, also end as WIN_Lost.
    /// </summary>
    public static string getWinDistance(float lWinDistance, int lLang)
    {
        string lStrRet = string.Empty;
        float lDiv;
        lDiv = default(float);
        float lRemind;
        lRemind = default(float);
        lStrRet = " ";

        if (lWinDistance == 0)
        {
            lStrRet = TxtF.WIN_Level;
        }
        else if ((lWinDistance >= 1) && (lWinDistance <= 5))
        {
            lStrRet = TxtF.WIN_Nose;
        }
        else if ((lWinDistance >= 5) && (lWinDistance <= 29))
        {
            lStrRet = TxtF.WIN_ShortHead;
        }
        else if ((lWinDistance >= 29) && (lWinDistance <= 50))
        {
            lStrRet = TxtF.WIN_Head;
        }
        else if ((lWinDistance >= 50) && (lWinDistance <= 110))
        {
            lStrRet = TxtF.WIN_Neck;
        }
        else if ((lWinDistance >= 110) && (lWinDistance <= 140))
        {
            lStrRet = TxtF.WIN_1Over4;
        }
        else if ((lWinDistance >= 140) && (lWinDistance <= 220))
        {
            lStrRet = TxtF.WIN_1Over2;
        }
        else if ((lWinDistance >= 220) && (lWinDistance <= 320))
        {
            lStrRet = TxtF.WIN_3Over4;
        }
        else if ((lWinDistance >= 320) && (lWinDistance <= 430))
        {
            lStrRet = TxtF.WIN_1Body;
        }
        else if ((lWinDistance >= 430) && (lWinDistance <= 9900))
        {
            // Worked cases: 1000 gives 2 with 140 left, shown as 2-1/4; 860 gives 2 with 0 left,
            // also 2-1/4; 1250 gives 2 with 390 left, rounded up to 3. WIN_Body is appended in
            // each case.
            lDiv = Mathf.Floor(lWinDistance / 430);
            lRemind = lWinDistance % 430;
            lStrRet = lDiv.ToString();
            if ((lRemind >= 0) && (lRemind <= 140))
            {
                lStrRet = RuntimeServices.op_Addition(lStrRet, "-1/4");
            }
            else if ((lRemind >= 140) && (lRemind <= 220))
            {
                lStrRet = RuntimeServices.op_Addition(lStrRet, "-1/2");
            }
            else if ((lRemind >= 220) && (lRemind <= 320))
            {
                lStrRet = RuntimeServices.op_Addition(lStrRet, "-3/4");
            }
            else if ((lRemind >= 320) && (lRemind <= 430))
            {
                lStrRet = (lDiv + 1).ToString();
            }

            lStrRet = RuntimeServices.op_Addition(lStrRet, TxtF.WIN_Body);
        }
        else if (lWinDistance == 9999)
        {
            lStrRet = TxtF.WIN_Nil;
        }
        else
        {
            lStrRet = TxtF.WIN_Lost;
        }

        return lStrRet;
    }

    /// <summary>
    /// Looks up a horizontal display value for the horse's current image number; unlisted numbers,
    /// and 1 to 8, give 215. Image numbers that share a value are grouped in one case list.
    /// </summary>
    public static float CalDispHor(int lHorseNo)
    {
        float lRet;
        lRet = default(float);
        lRet = 215;
        switch (RunV.gRacRunImageNo[lHorseNo])
        {
        case 1:
        case 2:
        case 3:
        case 4:
        case 5:
        case 6:
        case 7:
        case 8:
            lRet = 215;
            break;
        case 9:
        case 89:
        case 97:
            lRet = 221;
            break;
        case 10:
        case 90:
        case 98:
            lRet = 219;
            break;
        case 11:
        case 91:
        case 99:
            lRet = 216;
            break;
        case 12:
        case 92:
        case 100:
            lRet = 211;
            break;
        case 13:
        case 93:
        case 101:
            lRet = 208;
            break;
        case 14:
        case 94:
        case 102:
            lRet = 210;
            break;
        case 15:
        case 95:
        case 103:
            lRet = 214;
            break;
        case 16:
        case 96:
        case 104:
            lRet = 218;
            break;
        case 17:
        case 25:
        case 33:
        case 41:
        case 73:
        case 81:
            lRet = 222;
            break;
        case 18:
        case 26:
        case 34:
        case 42:
        case 74:
        case 82:
            lRet = 221;
            break;
        case 19:
        case 27:
        case 35:
        case 43:
        case 75:
        case 83:
            lRet = 218;
            break;
        case 20:
        case 28:
        case 36:
        case 44:
        case 76:
        case 84:
            lRet = 209;
            break;
        case 21:
        case 29:
        case 37:
        case 45:
        case 77:
        case 85:
            lRet = 200;
            break;
        case 22:
        case 30:
        case 38:
        case 46:
        case 78:
        case 86:
            lRet = 205;
            break;
        case 23:
        case 31:
        case 39:
        case 47:
        case 79:
        case 87:
            lRet = 217;
            break;
        case 24:
        case 32:
        case 40:
        case 48:
        case 80:
        case 88:
            lRet = 221;
            break;
        case 49:
            lRet = 225;
            break;
        case 50:
            lRet = 223;
            break;
        case 51:
            lRet = 221;
            break;
        case 52:
            lRet = 218;
            break;
        case 53:
            lRet = 214;
            break;
        case 54:
            lRet = 216;
            break;
        case 55:
            lRet = 219;
            break;
        case 56:
            lRet = 223;
            break;
        case 57:
        case 65:
            lRet = 221;
            break;
        case 58:
        case 66:
            lRet = 219;
            break;
        case 59:
        case 67:
            lRet = 216;
            break;
        case 60:
        case 68:
            lRet = 211;
            break;
        case 61:
        case 69:
            lRet = 208;
            break;
        case 62:
        case 70:
            lRet = 210;
            break;
        case 63:
        case 71:
            lRet = 214;
            break;
        case 64:
        case 72:
            lRet = 218;
            break;
        }

        return lRet;
    }

    /// <summary>
    /// Rebuilds two index lists, gRacRunSortHor and gRacRunSortVer, ordering horse numbers by
    /// gRacRunHor and by gRacRunVer, largest first. Both lists restart from 1, 2, 3 on every call,
    /// and the bubble sort swaps only on a strict less-than, so equal horses keep number order.
    /// </summary>
    public static void SortHorse()
    {
        int li;
        li = default(int);
        int lj;
        lj = default(int);
        float lFloat;
        lFloat = default(float);
        float lFloat1;
        lFloat1 = default(float);
        for (li = 1; li <= RunV.gNoofRacingHorse; li++)
        {
            RunV.gRacRunSortHor[li] = (li);
            RunV.gRacRunSortVer[li] = (li);
        }

        for (li = 1; li <= RunV.gNoofRacingHorse; li++)
        {
            for (lj = 1; lj <= RunV.gNoofRacingHorse - li; lj++)
            {
                // Each outer pass moves the smallest remaining value to the end of the unsorted
                // part, which is why the inner bound shrinks by li.
                if (!((RunV.gRacRunHor[RunV.gRacRunSortHor[lj]]) >= (RunV.gRacRunHor[RunV.gRacRunSortHor[lj + 1]])))
                {
                    lFloat = RunV.gRacRunSortHor[lj + 1];
                    RunV.gRacRunSortHor[lj + 1] = RunV.gRacRunSortHor[lj];
                    RunV.gRacRunSortHor[lj] = (int)(lFloat);
                }
            }

            for (lj = 1; lj <= RunV.gNoofRacingHorse - li; lj++)
            {
                if (!((RunV.gRacRunVer[RunV.gRacRunSortVer[lj]]) >= (RunV.gRacRunVer[RunV.gRacRunSortVer[lj + 1]])))
                {
                    lFloat1 = RunV.gRacRunSortVer[lj + 1];
                    RunV.gRacRunSortVer[lj + 1] = RunV.gRacRunSortVer[lj];
                    RunV.gRacRunSortVer[lj] = (int)(lFloat1);
                }
            }
        }
    }

    /// <summary>
    /// Returns 3 for every class.
    /// </summary>
    public static int getRNDGreen(int lClass)
    {
        int lRnd;
        lRnd = default(int);
        switch (lClass)
        {
        case 8:
            lRnd = 3;
            break;
        case 7:
            lRnd = 3;
            break;
        default:
            lRnd = 3;
            break;
        }

        return lRnd;
    }

    /// <summary>
    /// Classes 7 and 8 get 3; others get 2 plus PubF.Int(PubF.Rnd() * 2).
    /// </summary>
    public static int getRNDDirt(int lClass)
    {
        int lRnd;
        lRnd = default(int);
        switch (lClass)
        {
        case 8:
            lRnd = 3;
            break;
        case 7:
            lRnd = 3;
            break;
        default:
            lRnd = (int)((PubF.Int((object)(PubF.Rnd() * 2))) + 2);
            break;
        }

        return lRnd;
    }

    /// <summary>
    /// Class 8 gets 3, class 7 gets 2 plus a draw of 2, and others 1 plus a draw of 3.
    /// </summary>
    public static int getRNDRain(int lClass)
    {
        int lRnd;
        lRnd = default(int);
        switch (lClass)
        {
        case 8:
            lRnd = 3;
            break;
        case 7:
            lRnd = (int)((PubF.Int((object)(PubF.Rnd() * 2))) + 2);
            break;
        default:
            lRnd = (int)((PubF.Int((object)(PubF.Rnd() * 3))) + 1);
            break;
        }

        return lRnd;
    }

    public static void getRNDHA(int lClass, int lHA, int lHB, int lHC, int lHD)
    {
        switch (lClass)
        {
        case 6:
        case 7:
            lHA = (int)(PubF.Int((object)(PubF.Rnd() * 2)));
            lHB = (int)(PubF.Int((object)(PubF.Rnd() * 11)));
            lHC = (int)(PubF.Int((object)(PubF.Rnd() * 11)));
            lHD = (int)(PubF.Int((object)(PubF.Rnd() * 2)));
            break;
        case 8:
        case 9:
            lHA = (int)(PubF.Int((object)(PubF.Rnd() * 4)));
            lHB = (int)(PubF.Int((object)(PubF.Rnd() * 21)));
            lHC = (int)(PubF.Int((object)(PubF.Rnd() * 21)));
            lHD = (int)(PubF.Int((object)(PubF.Rnd() * 4)));
            break;
        }
    }

    /// <summary>
    /// Writes a horse's max speed and base max speed into RunV. Flag 3 draws the base from a class
    /// range, 976, 972 or 970 plus PubF.Int(PubF.Rnd() * 4), and uses it as the speed. Flag 2 keeps
    /// the base passed in and subtracts 6, 8 or 10 plus a draw of 6, chosen by the first character
    /// of lPeriod. Any other flag writes the passed values back unchanged.
    /// </summary>
    public static void getRNDHorseSpeed(int lFlag, int lHorseNo, string lPeriod, int lClass, int lMaxSpeed, int lBMaxSpeed)
    {
        switch (lFlag)
        {
        case 2:
            break;
        case 3:
            switch (lClass)
            {
            case 8:
            case 9:
                lBMaxSpeed = (int)(976 + (PubF.Int((object)(PubF.Rnd() * 4))));
                break;
            case 7:
                lBMaxSpeed = (int)(972 + (PubF.Int((object)(PubF.Rnd() * 4))));
                break;
            default:
                lBMaxSpeed = (int)(970 + (PubF.Int((object)(PubF.Rnd() * 4))));
                break;
            }

            break;
        }

        switch (lFlag)
        {
        case 2:
            double lTemp;
            lTemp = PubF.Val(PubF.Left(lPeriod, 1));
            if (lTemp == 1)
            {
                lMaxSpeed = (int)(lBMaxSpeed - (6 + (PubF.Int((object)(PubF.Rnd() * 6)))));
            }
            else if (lTemp == 2)
            {
                lMaxSpeed = (int)(lBMaxSpeed - (8 + (PubF.Int((object)(PubF.Rnd() * 6)))));
            }
            else
            {
                lMaxSpeed = (int)(lBMaxSpeed - (10 + (PubF.Int((object)(PubF.Rnd() * 6)))));
            }

            break;
        case 3:
            lMaxSpeed = lBMaxSpeed;
            break;
        }

        RunV.gRacHORMaxSpeed[lHorseNo] = lMaxSpeed;
        RunV.gRacHORBMaxSpeed[lHorseNo] = lBMaxSpeed;
    }

    /// <summary>
    /// Same scheme as getRNDHorseSpeed for top power: class bases of 350, 300 or 280 plus a draw of
    /// 50 for flag 3, and cuts of 50, 70 or 90 plus a draw of 31 for flag 2.
    /// </summary>
    public static void getRNDHorsePower(int lFlag, int lHorseNo, string lPeriod, int lClass, int lTopPower, int lBTopPower)
    {
        switch (lFlag)
        {
        case 2:
            break;
        case 3:
            switch (lClass)
            {
            case 8:
            case 9:
                lBTopPower = (int)(350 + (PubF.Int((object)(PubF.Rnd() * 50))));
                break;
            case 7:
                lBTopPower = (int)(300 + (PubF.Int((object)(PubF.Rnd() * 50))));
                break;
            default:
                lBTopPower = (int)(280 + (PubF.Int((object)(PubF.Rnd() * 50))));
                break;
            }

            break;
        }

        switch (lFlag)
        {
        case 2:
            double lTemp;
            lTemp = PubF.Val(PubF.Left(lPeriod, 1));
            if (lTemp == 1)
            {
                lTopPower = (int)(lBTopPower - (50 + (PubF.Int((object)(PubF.Rnd() * 31)))));
            }
            else if (lTemp == 2)
            {
                lTopPower = (int)(lBTopPower - (70 + (PubF.Int((object)(PubF.Rnd() * 31)))));
            }
            else
            {
                lTopPower = (int)(lBTopPower - (90 + (PubF.Int((object)(PubF.Rnd() * 31)))));
            }

            break;
        case 3:
            lTopPower = lBTopPower;
            break;
        }

        RunV.gRacHORTopPower[lHorseNo] = lTopPower;
        RunV.gRacHORBTopPower[lHorseNo] = lBTopPower;
    }

    /// <summary>
    /// Codes "A3" and "A4" fix the age at 3 or 4; "W2", "W3" and "G1" give 4 plus a draw of 3;
    /// anything else gives 3 plus a draw of 4.
    /// </summary>
    public static int getRNDAge(string lValid)
    {
        int lRnd;
        lRnd = default(int);
        switch (lValid)
        {
        case "A3":
            lRnd = 3;
            break;
        case "A4":
            lRnd = 4;
            break;
        case "W2":
        case "W3":
        case "G1":
            lRnd = (int)(4 + (PubF.Int((object)(PubF.Rnd() * 3))));
            break;
        default:
            lRnd = (int)(3 + (PubF.Int((object)(PubF.Rnd() * 4))));
            break;
        }

        return lRnd;
    }

    /// <summary>
    /// Writes body weight and its ideal band into RunV. Flag 3 draws the lower bound as 950 plus
    /// PubF.Int(PubF.Rnd() * 200), the upper as lower + 50 plus a draw of 151, and sets the weight
    /// to lower + 10. Flags 1 and 2 keep the passed bounds and put the weight 10, 20 or 30 plus a
    /// draw of 10 under the lower bound by the first character of lPeriod; with another character
    /// the passed weight is kept.
    /// </summary>
    public static void getRNDWeight(int lFlag, int lHorseNo, string lPeriod, int lWeight, int lBWeight1, int lBWeight2)
    {
        switch (lFlag)
        {
        case 1:
            break;
        case 2:
            break;
        case 3:
            lBWeight1 = (int)(950 + (PubF.Int((object)(PubF.Rnd() * 200))));
            lBWeight2 = (int)(lBWeight1 + 50 + (PubF.Int((object)(PubF.Rnd() * 151))));
            break;
        }

        switch (lFlag)
        {
        case 1:
        case 2:
            double llc;
            llc = PubF.Val(PubF.Left(lPeriod, 1));
            if (llc == 1)
            {
                lWeight = (int)(lBWeight1 - (10 + (PubF.Int((object)(PubF.Rnd() * 10)))));
            }
            else if (llc == 2)
            {
                lWeight = (int)(lBWeight1 - (20 + (PubF.Int((object)(PubF.Rnd() * 10)))));
            }
            else if (llc == 3)
            {
                lWeight = (int)(lBWeight1 - (30 + (PubF.Int((object)(PubF.Rnd() * 10)))));
            }

            break;
        case 3:
            lWeight = lBWeight1 + 10;
            break;
        }

        RunV.gRacHORWeight[lHorseNo] = lWeight;
        RunV.gRacHORBWeight1[lHorseNo] = lBWeight1;
        RunV.gRacHORBWeight2[lHorseNo] = lBWeight2;
    }

    /// <summary>
    /// Draws a value from a range chosen by lHR, such as 1 plus a draw of 5 for codes 1, 2, 3, 8
    /// and 10; codes 11 and 12 pick 3 or 6. An lHR outside the listed codes returns 0.
    /// </summary>
    public static int getHorseHair(int lHR)
    {
        int lRnd;
        lRnd = default(int);
        switch (lHR)
        {
        case 1:
        case 2:
        case 3:
        case 8:
        case 10:
            lRnd = (int)((PubF.Int((object)(PubF.Rnd() * 5))) + 1);
            break;
        case 4:
        case 9:
            lRnd = (int)((PubF.Int((object)(PubF.Rnd() * 4))) + 1);
            break;
        case 5:
            lRnd = (int)((PubF.Int((object)(PubF.Rnd() * 2))) + 2);
            break;
        case 6:
        case 7:
            lRnd = (int)((PubF.Int((object)(PubF.Rnd() * 3))) + 2);
            break;
        case 11:
        case 12:
            if ((PubF.Int((object)(PubF.Rnd() * 2))) == 0)
            {
                lRnd = 3;
            }
            else
            {
                lRnd = 6;
            }

            break;
        }

        return lRnd;
    }

    public virtual void Main()
    {
    }
}
