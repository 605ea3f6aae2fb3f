/*
 * Holds the game's shared static state and sets up the stable scene when the component starts.
 * Most per-horse data lives in parallel arrays indexed by horse slot, and user race records live
 * in parallel arrays of their own. Start calls Init, which runs one-time loading only on the first
 * load and shows a banner on later loads. Init then prepares the scene objects, places each slot's
 * running horse according to its gHORCurTrain value, and starts the looping run animation.
 * SetCamera reads the same gHORCurTrain value for gCurHORNo to pick one of three camera setups,
 * using lCurCam to remember which setup is already in place.
 */
using System;
using UnityEngine;
using Facebook.MiniJSON;
using Random = UnityEngine.Random;
using Object = UnityEngine.Object;
using String = System.String;


#pragma warning disable 109
public partial class HorseInfoF : MonoBehaviour
{
    public static bool gDrawAdvFirst = true;

    public static string gTempStr = String.Empty;

    public static string gSaveUIKey = String.Empty;
    /// <summary>
    /// Sized 51, the same as the per-horse arrays below, so there is one entry per horse slot
    /// index.
    /// </summary>
    public static string[] gSaveHorseKey = new string[51];
    public static string gSaveUserKey = String.Empty;
    /// <summary>
    /// Sized 61 like gUserRaceTime and the other user record arrays, so these keys line up with
    /// those records by index.
    /// </summary>
    public static string[] gSaveUserRecKey = new string[61];
    public static string[] gSaveUserJRecKey = new string[61];
    public static string gSaveSecurityKey = String.Empty;
    /// <summary>
    /// Init stamps this with the current time only when every first-load step succeeds. Init
    /// empties it again if either of its try blocks throws, so an empty value after Init means some
    /// setup step failed.
    /// </summary>
    public static string gAutoConnectTime = String.Empty;

    public static int gHorseListStartNo = 1;
    public static int gHorseDetailScreen = 1;
    public static int gHorseDetailClass = 1;
    public static int gHorseDetailClassPageNo = 1;
    public static bool gHorseDetailClose = true;
    public static bool gHorseTrainClose = true;
    public static bool gHorseEquipClose = true;
    public static bool gHorseListClose = true;

    public static string gUserLoginID = String.Empty;
    public static string gUserFacebookID = String.Empty;
    public static string gUserPWD = String.Empty;
    public static string gUserName = String.Empty;
    public static string gUserRecordStr = String.Empty;
    /// <summary>
    /// gUserRaceTime, gUserJockeyID, gUserHORID and gUserRaceTimeUpdate are parallel arrays: one
    /// index describes one record. The J-prefixed arrays below form a second parallel set of the
    /// same size.
    /// </summary>
    public static long[] gUserRaceTime = new long[61];
    public static int[] gUserJockeyID = new int[61];
    public static int[] gUserHORID = new int[61];
    public static int[] gUserRaceTimeUpdate = new int[61];
    public static long[] gUserJRaceTime = new long[61];
    public static int[] gUserJJockeyID = new int[61];
    public static int[] gUserJHORID = new int[61];
    public static int[] gUserJRaceTimeUpdate = new int[61];
    public static int gUserGirlNo = 2;
    public static int gUserTrainerNo = 1;
    public static string gUserOldSave = String.Empty;
    public static string gUserNewSave = String.Empty;
    public static string gUserCupChampStartDate = String.Empty;
    public static string gUserCupChampEndDate = String.Empty;
    public static string gUserCupChampStr = String.Empty;
    public static string gUserCupChampJStr = String.Empty;
    public static string gBlueFireDateTime = String.Empty;

    /// <summary>
    /// Static field initializers run in textual order, so this must stay above the arrays sized
    /// from it. Each array gets gNoofHorse + 1 = 51 entries, which makes slots 1 through 50 usable.
    /// Changing gNoofHorse later does not resize arrays that already exist.
    /// </summary>
    public static int gNoofHorse = 50;
    public static int[] gHORID = new int[gNoofHorse + 1];
    public static string[] gHORName = new string[gNoofHorse + 1];
    public static int[] gHORGrade = new int[gNoofHorse + 1];
    public static int[] gHORPoint = new int[gNoofHorse + 1];
    public static int[] gHORAge = new int[gNoofHorse + 1];
    public static int[] gHORAgeRace = new int[gNoofHorse + 1];
    public static int[] gHORAgeTrain = new int[gNoofHorse + 1];
    public static string[] gHORSex = new string[gNoofHorse + 1];
    public static string[] gHORPeriod = new string[gNoofHorse + 1];
    public static int[] gHORWeight = new int[gNoofHorse + 1];
    public static int[] gHORBWeight1 = new int[gNoofHorse + 1];
    public static int[] gHORBWeight2 = new int[gNoofHorse + 1];
    public static int[] gHORStarting = new int[gNoofHorse + 1];
    public static int[] gHORTurnRound = new int[gNoofHorse + 1];
    public static int[] gHORControl = new int[gNoofHorse + 1];
    public static int[] gHORBMaxSpeed = new int[gNoofHorse + 1];
    public static int[] gHORMaxSpeed = new int[gNoofHorse + 1];
    public static int[] gHORBTopPower = new int[gNoofHorse + 1];
    public static int[] gHORTopPower = new int[gNoofHorse + 1];
    public static int[] gHORAddMaxSpeed = new int[gNoofHorse + 1];
    public static int[] gHORAddTopPower = new int[gNoofHorse + 1];
    public static int[] gHORDistance = new int[gNoofHorse + 1];
    public static int[] gHORMinDistance = new int[gNoofHorse + 1];
    public static int[] gHORMaxDistance = new int[gNoofHorse + 1];
    public static int[] gHORRunningMethod = new int[gNoofHorse + 1];
    public static string[] gHORGoodRM = new string[gNoofHorse + 1];
    public static int[] gHORRMPos = new int[gNoofHorse + 1];
    public static int[] gHORHR = new int[gNoofHorse + 1];
    public static int[] gHORHair = new int[gNoofHorse + 1];
    public static int[] gHORHA = new int[gNoofHorse + 1];
    public static int[] gHORHB = new int[gNoofHorse + 1];
    public static int[] gHORHC = new int[gNoofHorse + 1];
    public static int[] gHORHD = new int[gNoofHorse + 1];
    public static int[] gHORItemALevel = new int[gNoofHorse + 1];
    public static int[] gHORItemBLevel = new int[gNoofHorse + 1];
    public static int[] gHORItemCLevel = new int[gNoofHorse + 1];
    public static int[] gHORItemDLevel = new int[gNoofHorse + 1];
    public static int[] gHORG1 = new int[gNoofHorse + 1];
    public static int[] gHORG2 = new int[gNoofHorse + 1];
    public static int[] gHORG3 = new int[gNoofHorse + 1];
    public static string[] gHORFather = new string[gNoofHorse + 1];
    public static string[] gHORMother = new string[gNoofHorse + 1];
    public static int[] gHORAllowTrain = new int[gNoofHorse + 1];
    public static int[] gHORBAllowTrain = new int[gNoofHorse + 1];
    /// <summary>
    /// Current training type of each slot. In this file, 6 selects the stable position and camera,
    /// 7 to 12 select the track camera, and 12 also selects a separate starting lane in Init.
    /// </summary>
    public static int[] gHORCurTrain = new int[gNoofHorse + 1];
    public static string[] gHORSpecialTrain = new string[gNoofHorse + 1];
    public static string[] gHORTrainFinishTime = new string[gNoofHorse + 1];
    public static int[] gHORTrainSecond = new int[gNoofHorse + 1];
    public static string[] gHORWinCupRace = new string[gNoofHorse + 1];
    public static int[] gHORStatus = new int[gNoofHorse + 1];
    public static int[] gHORINT = new int[gNoofHorse + 1];
    public static int[] gHORFirst = new int[gNoofHorse + 1];
    public static int[] gHORSecond = new int[gNoofHorse + 1];
    public static int[] gHORThird = new int[gNoofHorse + 1];
    public static int[] gHORFourth = new int[gNoofHorse + 1];
    public static int[] gHORLost = new int[gNoofHorse + 1];
    public static int[] gHORRunDerby = new int[gNoofHorse + 1];
    public static int[] gHORisRacing = new int[gNoofHorse + 1];
    public static string[] gHORCheckStr = new string[gNoofHorse + 1];
    public static string[] gHORBornDate = new string[gNoofHorse + 1];
    public static string[] gHORHorseChampStr1 = new string[gNoofHorse + 1];
    public static string[] gHORHorseChampStr2 = new string[gNoofHorse + 1];
    public static string[] gHORHorseChampStr3 = new string[gNoofHorse + 1];
    public static string[] gHORHorseChampStr4 = new string[gNoofHorse + 1];
    public static string[] gHORHorseChampJStr1 = new string[gNoofHorse + 1];
    public static string[] gHORHorseChampJStr2 = new string[gNoofHorse + 1];
    public static string[] gHORHorseChampJStr3 = new string[gNoofHorse + 1];
    public static string[] gHORHorseChampJStr4 = new string[gNoofHorse + 1];
    public static int[] gHORHorseChampType = new int[gNoofHorse + 1];
    public static string[] gHORHorseChampRndNo = new string[gNoofHorse + 1];
    public static int[] gHORFoot = new int[gNoofHorse + 1];
    public static int[] gHORWHSNo = new int[gNoofHorse + 1];
    public static string[] gHORBuyTrainRndNo = new string[gNoofHorse + 1];
    public static string[] gHORBuyExtendRndNo = new string[gNoofHorse + 1];
    public static int[] gHORBuyExtendReady = new int[gNoofHorse + 1];
    public static string[] gHORBuyFireRndNo = new string[gNoofHorse + 1];
    public static string[] gHORBuyFireOK = new string[gNoofHorse + 1];
    public static string[] gHORBuyFireSecrityCode = new string[gNoofHorse + 1];
    public static int[] gHORBuyFireReady = new int[gNoofHorse + 1];
    public static string[] gStableAction = new string[gNoofHorse + 1];
    public static string[] gStable2Action = new string[gNoofHorse + 1];
    public static int[] gStableCurActionNo2 = new int[gNoofHorse + 1];
    /// <summary>
    /// Anchor position of each slot's running horse. Init fills it from gHORCurTrain, and SetCamera
    /// places the lead horse and any companions relative to it.
    /// </summary>
    public static Vector3[] gRunHorsePos = new Vector3[gNoofHorse + 1];
    public static Vector3[] gRunHorseRot = new Vector3[gNoofHorse + 1];
    /// <summary>
    /// Init resets this to 0 for every slot. SetCamera subtracts it from the anchor's x when
    /// placing companion horses for training types 10, 11 and 12.
    /// </summary>
    public static float[] gRunHorseDiff = new float[gNoofHorse + 1];
    public static string[] gTrainChange = new string[gNoofHorse + 1];
    public static int[] gTrainRNDNo1 = new int[gNoofHorse + 1];
    public static int[] gTrainRNDNo2 = new int[gNoofHorse + 1];
    public static int[] gTrainRNDNo3 = new int[gNoofHorse + 1];
    public static int[] gTrainRNDNo12 = new int[gNoofHorse + 1];
    /// <summary>
    /// Only two entries, unlike the per-horse arrays.
    /// </summary>
    public static string[] gTrainerMsg = new string[2];
    public static long[] gSecHorseCheckSum = new long[gNoofHorse + 1];
    public static int[] gHorseCupWinList = new int[55];

    public static int gListStartNo = 1;
    public static bool gRefreshButton = true;
    public static string gOfferX3Time = String.Empty;
    public static string gHorseGiftTime = String.Empty;

    /// <summary>
    /// gEventStartDate, gEventEndDate, gEventEvent and the two DateTime arrays share indexes, with
    /// 11 entries each.
    /// </summary>
    public static string[] gEventStartDate = new string[11];
    public static string[] gEventEndDate = new string[11];
    public static int[] gEventEvent = new int[11];
    public static DateTime[] gEventActualStartDate = new DateTime[11];
    public static DateTime[] gEventActualEndDate = new DateTime[11];

    public static int[] gSchID = new int[6];

    /// <summary>
    /// Init must finish before the check below, because Init prepares the scene that any message is
    /// shown over.
    /// </summary>
    public void Start()
    {
        Init();
        MsgBoxF.Start();
        // Both conditions must hold: the flag is set and the backup time is exactly 100 more than
        // the current time. For example, a backup of 1100 and a time of 1000 match, but 1099 and
        // 1000 do not.
        if (gPostFBGetCredits == true && (gPostFBGetCreditsTimeBK - 100) == gPostFBGetCreditsTime)
        {
            // Clearing the flag stops the message from being queued again on the next Start.
            gPostFBGetCredits = false;
            lPostFBMsg = true;
            // The message fields are written after MsgBoxF.Start has run, so they describe the
            // message that is pending once startup ends.
            MsgBoxF.gMessageMode = 2;
            MsgBoxF.gMessagePeople = 1;
            MsgBoxF.gMessage[1] = TxtF.MSG_PostFBGetCredits;
        }
    }

    /// <summary>
    /// Creates the banner with argument 1 and then shows it. Init calls this only on loads after
    /// the first.
    /// </summary>
    public void StartAdmobAdv()
    {
        AdmobF.Admob_createBanner(1);
        AdmobF.Admob_showBanner();
    }

    public void Init()
    {
        // Cleared on every Init, whether or not this is the first load.
        PubF.gRndSeed = String.Empty;
        // Heavy one-time loading runs only while this flag is true, and the flag is cleared after
        // the try block. A first load that throws is therefore not retried on a later Init.
        if (LogoScrF.gHorseInfoFirstLoad == true)
        {
            try
            {
                // The steps below run in this order. If any step throws, every later step in this
                // block is skipped, including the time stamp.
                getSetting();

                getUIKey();

                // Uses the app ID held in LangF.gFBAppID, which is read only after the settings
                // and UI key have been loaded.
                FBF.FacebookInit(LangF.gFBAppID);

                TrainF.SetTranHorseItem();

                // Loads the shirts, horses, jockeys and race list used for computer-controlled
                // horses.
                ComHorseF.LoadComShirt();
                ComHorseF.LoadComHorse();
                ComHorseF.LoadComJockey();
                ComHorseF.LoadRaceList();



                SoundF.Prepare_PubSound();
                LoadPublicTexture();

                // This is the last statement in the try block, so it records a time only when
                // every step above completed.
                gAutoConnectTime = PubF.DateToStr(DateTime.Now);

            }
            catch (Exception ex)
            {
                gAutoConnectTime = String.Empty;
            }
            LogoScrF.gHorseInfoFirstLoad = false;
        }
        else
        {
            // The banner is shown only on loads after the first. The first-load branch never calls
            // StartAdmobAdv.
            StartAdmobAdv();
        }

        // Forces lHorseChampAI on when the jockey option is off. Nothing here sets it back to
        // false.
        if (LangF.gOpenJockey == false) lHorseChampAI = true;
        ChangeLang();

        // Scene preparation runs on every load. An exception skips the remaining steps and empties
        // gAutoConnectTime, even if the first-load block had just set it.
        try
        {
            SoundF.Prepare_AudioChannel(2);
            Init_Button();


            Prepare_Building();

            Prepare_Track();
            Prepare_RestBG();
            Prepare_Stable();
            Prepare_TrainingHorse();
            LoadPrivateTexture();

            Prepare_StableHorse();


            // Set before ChangeStableTexture is called.
            gUserPrepareShirt = true;
            ChangeStableTexture();
            // Passes slot 0 together with the current horse's gHORHR and gHORHair values. When
            // gCurHORNo is 0, it reads the spare index 0 of those arrays.
            Prepare_HorseTexture(0, gHORHR[gCurHORNo], gHORHair[gCurHORNo]);
        }
        catch (Exception ex)
        {
            gAutoConnectTime = String.Empty;
        }

        int n;
        // Runs over slots 1 through 50 and leaves index 0 untouched. Training 6 places the horse
        // at the far stable position, training 12 uses lane z = -22, and every other value uses z
        // = -69. The offset is reset to 0 for each slot.
        for (n = 1; n < gRunHorsePos.Length; n++)
        {
            if (gHORCurTrain[n] == 6)
            {
                gRunHorsePos[n] = new Vector3(2146.686f, -1087.168f, -127.537f);
            }
            else
            {
                if (gHORCurTrain[n] == 12)
                {
                    gRunHorsePos[n] = new Vector3(680, 0, -22);
                }
                else
                {
                    gRunHorsePos[n] = new Vector3(680, 0, -69);
                }
            }
            gRunHorseDiff[n] = 0;
        }

        // Assumes lRunJockey has at least as many entries as lRunHorse.
        for (n = 0; n < lRunHorse.Length; n++)
        {
            // The rotation is reset to identity before 90 is added to the y angle. Every run horse
            // therefore ends with yaw 90, whatever rotation it had before.
            lRunHorse[n].transform.rotation = Quaternion.identity;
            float yy;
            Vector3 vv;
            yy = lRunHorse[n].transform.eulerAngles.y + 90;
            vv = lRunHorse[n].transform.eulerAngles;
            vv.y = yy;
            lRunHorse[n].transform.eulerAngles = vv;
            lRunJockey[n].transform.rotation = Quaternion.identity;
            yy = lRunJockey[n].transform.eulerAngles.y + 90;
            vv = lRunJockey[n].transform.eulerAngles;
            vv.y = yy;
            lRunJockey[n].transform.eulerAngles = vv;

            // Animation index 8 is set to loop for both horse and jockey, then cross-faded in over
            // 0.02 seconds.
            lRunHorse[n].animation[lRunHorseAction[8]].wrapMode = WrapMode.Loop;
            lRunJockey[n].animation[lRunJockeyAction[8]].wrapMode = WrapMode.Loop;
            lRunHorse[n].animation.CrossFade(lRunHorseAction[8], 0.02f);
            lRunJockey[n].animation.CrossFade(lRunJockeyAction[8], 0.02f);

            float rndspeed;
            rndspeed = 1.10f + PubF.Int(PubF.Rnd()*5)/100;
            // Horse and jockey receive the same speed value, so the two animations stay in step.
            lRunHorse[n].animation[lRunHorseAction[8]].speed = rndspeed;
            lRunJockey[n].animation[lRunJockeyAction[8]].speed = rndspeed;

        }

        // Trainer messages, the win-cup list and the paid-training button are refreshed only when
        // a horse is selected and the user owns at least one.
        if (gCurHORNo > 0 && gUserNoofHorse > 0)
        {
            getTrainerMsg();
            getWinCupList();
            ChangePaidTrainButton();
        }


        // This flag is set even when a try block above failed.
        lFirstLoadingFinish = true;
    }

    /// <summary>
    /// Places the camera and the visible horses for the current horse. Training 7 to 12 use the
    /// track camera (lCurCam 2), training 6 uses the stable camera (lCurCam 3), and any other value
    /// uses the default view (lCurCam 1). lCurCam stops a preset from being applied again while it
    /// is already active.
    /// </summary>
    public void SetCamera(){
        int n;
        
        n = 0;

        // The track preset vectors are assigned only when switching to camera 2. The camera itself
        // is still recomputed on every call further down.
        if (gHORCurTrain[gCurHORNo] >= 7 && gHORCurTrain[gCurHORNo] <= 12)
        {
            if (lCurCam != 2)
            {
                lRunHorseCamPos = new Vector3(850, 40, 17.94188f);
                lRunHorseCamRot = new Vector3(12.50076f, 203.9993f, 0.0000002186264f);
                lCurCam = 2;
            }

            // Parks every run horse, jockey and shadow at y = -1000, out of view. Only the objects
            // the current training needs are then moved back into place.
            for (n = 0; n < lRunHorse.Length; n++)
            {
                lRunHorse[n].transform.position = new Vector3(0, -1000, 0);
                lRunJockey[n].transform.position = new Vector3(0, -1000, 0);
                lRunShadow[n].transform.position = new Vector3(0, -1000, 0);
                // The shadow copies the horse's rotation so both stay aligned.
                lRunShadow[n].transform.rotation = lRunHorse[n].transform.rotation;
            }

            lRunHorse[0].transform.position = gRunHorsePos[gCurHORNo];
            lRunJockey[0].transform.position = gRunHorsePos[gCurHORNo];
            // The shadow keeps the horse's x and z but sits at y = 0.01 instead of the horse's y.
            lRunShadow[0].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x, 0.01f, gRunHorsePos[gCurHORNo].z);
            // Training 7 adds one companion at a fixed offset of x - 0.6 and z + 1.5. It does not
            // use gRunHorseDiff.
            if (gHORCurTrain[gCurHORNo] == 7)
            {
                lRunHorse[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - 0.6f, gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 1.5f);
                lRunJockey[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - 0.6f, gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 1.5f);
                lRunShadow[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - 0.6f, 0.01f, gRunHorsePos[gCurHORNo].z + 1.5f);
            }
            // Training 10 puts companion 1 at z + 1.5 and companion 2 at z + 2.8, both shifted
            // back along x by gRunHorseDiff. For example, an anchor of (680, 0, -69) with a
            // difference of 3 gives (677, 0, -67.5) and (677, 0, -66.2).
            if (gHORCurTrain[gCurHORNo] == 10)
            {
                lRunHorse[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 1.5f);
                lRunJockey[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 1.5f);
                lRunShadow[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], 0.01f, gRunHorsePos[gCurHORNo].z + 1.5f);
                // The extra companion appears only when PubF.gDisplayLevel is not 0. At level 0,
                // index 2 stays parked below the scene.
                if (PubF.gDisplayLevel != 0)
                {
                    lRunHorse[2].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 2.8f);
                    lRunJockey[2].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 2.8f);
                    lRunShadow[2].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], 0.01f, gRunHorsePos[gCurHORNo].z + 2.8f);
                }
            }
            // Training 11 moves the lead horse itself to z + 2.8. The companions sit 5 units ahead
            // of the training 10 spot, at x - diff + 5.
            if (gHORCurTrain[gCurHORNo] == 11)
            {
                lRunHorse[0].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x, gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 2.8f);
                lRunJockey[0].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x, gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 2.8f);
                lRunShadow[0].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x, 0.01f, gRunHorsePos[gCurHORNo].z + 2.8f);

                lRunHorse[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo] + 5, gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 1.5f);
                lRunJockey[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo] + 5, gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 1.5f);
                lRunShadow[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo] + 5, 0.01f, gRunHorsePos[gCurHORNo].z + 1.5f);
                if (PubF.gDisplayLevel != 0)
                {
                    // This companion takes the anchor's own z, the lane the lead horse just left.
                    lRunHorse[2].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo] + 5, gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z);
                    lRunJockey[2].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo] + 5, gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z);
                    lRunShadow[2].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo] + 5, 0.01f, gRunHorsePos[gCurHORNo].z);
                }
            }
            // Training 12 starts from z = -22, as set in Init. With a difference of 0, companion 1
            // sits at z = -20.5, companion 2 at x - 0.6 and z = -19.2, and companion 3 behind at z
            // = -23.5.
            if (gHORCurTrain[gCurHORNo] == 12)
            {
                lRunHorse[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 1.5f);
                lRunJockey[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 1.5f);
                lRunShadow[1].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], 0.01f, gRunHorsePos[gCurHORNo].z + 1.5f);
                if (PubF.gDisplayLevel != 0)
                {
                    lRunHorse[2].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo] - 0.6f, gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 2.8f);
                    lRunJockey[2].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo] - 0.6f, gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z + 2.8f);
                    lRunShadow[2].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo] - 0.6f, 0.01f, gRunHorsePos[gCurHORNo].z + 2.8f);
                    lRunHorse[3].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z - 1.5f);
                    lRunJockey[3].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], gRunHorsePos[gCurHORNo].y, gRunHorsePos[gCurHORNo].z - 1.5f);
                    lRunShadow[3].transform.position = new Vector3(gRunHorsePos[gCurHORNo].x - gRunHorseDiff[gCurHORNo], 0.01f, gRunHorsePos[gCurHORNo].z - 1.5f);
                }
            }

            Vector3 tv;
            tv = new Vector3();
            // The camera point is computed by PubF.MovePointBetweenVector from lRunHorseCamPos and
            // the lead horse's position, with 20 as its third argument. LookAt then aims the
            // camera at the lead horse.
            tv = PubF.MovePointBetweenVector(lRunHorseCamPos, lRunHorse[0].transform.position, 20);
            Camera.main.transform.position = tv;
            Camera.main.transform.LookAt(lRunHorse[0].transform.position);
            Camera.main.fieldOfView = 20;
            // Returning here skips the stable and default branches.
            return;

        } else
        {

            // Training 6: the camera preset is applied once when switching to camera 3. The stable
            // and shadow 1 are moved to the anchor on every call.
            if (gHORCurTrain[gCurHORNo] == 6)
            {
                if (lCurCam != 3)
                {
                    Camera.main.transform.position = new Vector3(2118.207f, -1085.598f, -124.333f);
                    // The rotation is reset to identity first, so the angle additions below
                    // produce fixed angles rather than adding to the previous view.
                    Camera.main.transform.rotation = Quaternion.identity;
                    float xx;
                    Vector3 vv;
                    xx = Camera.main.transform.eulerAngles.x + -2.443237f;
                    vv = Camera.main.transform.eulerAngles;
                    vv.x = xx;
                    Camera.main.transform.eulerAngles = vv;

                    xx = Camera.main.transform.eulerAngles.y + 93.3999939f;
                    vv = Camera.main.transform.eulerAngles;
                    vv.y = xx;
                    Camera.main.transform.eulerAngles = vv;

                    xx = Camera.main.transform.eulerAngles.z + 0f;
                    vv = Camera.main.transform.eulerAngles;
                    vv.z = xx;
                    Camera.main.transform.eulerAngles = vv;
                    Camera.main.fieldOfView = 19.455f;
                    lCurCam = 3;
                }
                lStable.transform.position = gRunHorsePos[gCurHORNo];
                lRunShadow[1].transform.position = gRunHorsePos[gCurHORNo];
                // Shadow 1 takes the stable's rotation, not a run horse's.
                lRunShadow[1].transform.rotation = lStable.transform.rotation;

                return;
            }
            else 
            {
                // Default view: the camera and the stable are repositioned only when switching to
                // camera 1. Later calls with lCurCam already 1 change nothing.
                if (lCurCam != 1)
                {
                    Camera.main.transform.position = new Vector3(2104.908f, 1.14325f, 6.65399f);
                    Camera.main.transform.rotation = Quaternion.identity;
                    float xx;
                    Vector3 vv;
                    xx = Camera.main.transform.eulerAngles.x + 357.3875f;
                    vv = Camera.main.transform.eulerAngles;
                    vv.x = xx;
                    Camera.main.transform.eulerAngles = vv;

                    xx = Camera.main.transform.eulerAngles.y + 154.2761f;
                    vv = Camera.main.transform.eulerAngles;
                    vv.y = xx;
                    Camera.main.transform.eulerAngles = vv;

                    xx = Camera.main.transform.eulerAngles.z + 0f;
                    vv = Camera.main.transform.eulerAngles;
                    vv.z = xx;
                    Camera.main.transform.eulerAngles = vv;
                    Camera.main.fieldOfView = 22;
                    lCurCam = 1;
                    // This moves the stable back from the training 6 anchor to its fixed default
                    // position, but only as part of the switch.
                    lStable.transform.position = new Vector3(2107.819f, 0, 0);
                }
            }
        }
    }
}
