/*
 * Builds the race scene's horses and jockeys from one template set of scene objects, and thins or
 * shares the background boards and billboard trees according to PubF.gDisplayLevel.
 * Prepare_HorseJockey positions the template horse, shadow and jockey at index 1 and clones them
 * for indexes 2 up to RunV.gNoofRacingHorse. It then fills the animation name tables and allocates
 * the per-horse and scratch textures. For each index it calls Prepare_HorseTexture and
 * Prepare_JockeyTexture, which layer resource images into TexHorse and TexJockey and rely on those
 * textures already existing. All per-horse arrays are indexed from 1, so each needs at least
 * RunV.gNoofRacingHorse + 1 slots.
 */
using UnityEngine;

public partial class MainF : MonoBehaviour
{

    /// <summary>
    /// Has an empty body, so calling it on MainF changes nothing.
    /// </summary>
    public virtual void iPhoneVersionAdjectView()
    {
    }

    /// <summary>
    /// The order of steps matters: cloning needs the renamed templates, and the texture loops need
    /// TexHorse, TexJockey and the lTex scratch fields allocated before the Prepare_*Texture calls
    /// that write into them.
    /// </summary>
    public virtual void Prepare_HorseJockey()
    {
        int lNo = 0;
        int lActionNo = 0;
        float lHorseAngleY = 0f;
        Vector3 lHorseAngles = new Vector3();
        float lJockeyAngleY = 0f;
        Vector3 lJockeyAngles = new Vector3();
        float lCloneHorseAngleY = 0f;
        Vector3 lCloneHorseAngles = new Vector3();
        float lCloneJockeyAngleY = 0f;
        Vector3 lCloneJockeyAngles = new Vector3();
        // Renaming each found object, as on the lines after, stops later Find calls from matching
        // it again.
        gRunHorse[1] = GameObject.Find("Horse_Model");
        gRunHorse[1].transform.position = new Vector3(0f, 0f, -30f);
        gRunHorse[1].transform.rotation = Quaternion.identity;
        // The rotation was just reset to identity, so y starts at 0 and ends as 90. The copy into
        // a Vector3 is needed because eulerAngles returns a copy, which must be edited and then
        // assigned back.
        lHorseAngleY = gRunHorse[1].transform.eulerAngles.y + 90;
        lHorseAngles = gRunHorse[1].transform.eulerAngles;
        lHorseAngles.y = lHorseAngleY;
        gRunHorse[1].transform.eulerAngles = lHorseAngles;
        gRunHorse[1].name = "Horse_Model1";
        ObjHorseShadow[1] = GameObject.Find("HorseShadow");
        ObjHorseShadow[1].transform.localScale = new Vector3(0.13f, 1f, 0.6f);
        ObjHorseShadow[1].name = "HorseShadow1";
        gRunJockey[1] = GameObject.Find("Ridder_Model_LowPoly");
        gRunJockey[1].transform.position = new Vector3(0f, 0f, -30f);
        gRunJockey[1].transform.rotation = Quaternion.identity;
        lJockeyAngleY = gRunJockey[1].transform.eulerAngles.y + 90;
        lJockeyAngles = gRunJockey[1].transform.eulerAngles;
        lJockeyAngles.y = lJockeyAngleY;
        gRunJockey[1].transform.eulerAngles = lJockeyAngles;
        gRunJockey[1].name = "Ridder_Model1";
        {
            lNo = 2;
            // Starts at 2 because index 1 is the template; if gNoofRacingHorse is 1 or less, no
            // clones are made.
            for (; lNo <= RunV.gNoofRacingHorse; lNo++)
            {
                // Each clone copies the template in its current state, including its child
                // objects; the position and rotation are then reset to match the template's setup.
                gRunHorse[lNo] = (GameObject)UnityEngine.Object.Instantiate(gRunHorse[1], gRunHorse[1].transform.position, Quaternion.identity);
                gRunHorse[lNo].transform.position = new Vector3(0f, 0f, -30f);
                gRunHorse[lNo].transform.rotation = Quaternion.identity;
                lCloneHorseAngleY = gRunHorse[lNo].transform.eulerAngles.y + 90;
                lCloneHorseAngles = gRunHorse[lNo].transform.eulerAngles;
                lCloneHorseAngles.y = lCloneHorseAngleY;
                gRunHorse[lNo].transform.eulerAngles = lCloneHorseAngles;
                gRunHorse[lNo].name = "Horse_Model" + (lNo);
                ObjHorseShadow[lNo] = (GameObject)UnityEngine.Object.Instantiate(ObjHorseShadow[1], ObjHorseShadow[1].transform.position, Quaternion.identity);
                ObjHorseShadow[lNo].name = "HorseShadow" + (lNo);
                ObjHorseShadow[lNo].transform.localScale = new Vector3(0.13f, 1f, 0.6f);
                // Reading renderer.materials on the template gives that renderer its own material
                // instances, which every cloned shadow then shares.
                ObjHorseShadow[lNo].renderer.sharedMaterials = ObjHorseShadow[1].renderer.materials;
                // This clone is created with Quaternion.identity, so its rotation needs no reset
                // before the +90 turn.
                gRunJockey[lNo] = (GameObject)UnityEngine.Object.Instantiate(gRunJockey[1], gRunJockey[1].transform.position, Quaternion.identity);
                gRunJockey[lNo].transform.position = new Vector3(0f, 0f, -30f);
                lCloneJockeyAngleY = gRunJockey[lNo].transform.eulerAngles.y + 90;
                lCloneJockeyAngles = gRunJockey[lNo].transform.eulerAngles;
                lCloneJockeyAngles.y = lCloneJockeyAngleY;
                gRunJockey[lNo].transform.eulerAngles = lCloneJockeyAngles;
                gRunJockey[lNo].name = "Ridder_Model" + (lNo);
            }
        }
        // Slots 1–11 here and 1–17 in the jockey table are the exact ranges the wrap-mode loops
        // below walk; each name is looked up as an animation state on the model.
        RunV.gRunHorseAction[1] = "HRRunSp01";
        RunV.gRunHorseAction[2] = "HRAddSp02";
        RunV.gRunHorseAction[3] = "HRStopSp00";
        RunV.gRunHorseAction[4] = "HRTurnLASp01";
        RunV.gRunHorseAction[5] = "HRTurnLBSp01";
        RunV.gRunHorseAction[6] = "HRTurnRASp01";
        RunV.gRunHorseAction[7] = "HRTurnRBSp01";
        RunV.gRunHorseAction[8] = "HRBigAddSp03";
        RunV.gRunHorseAction[9] = "HRStandA";
        RunV.gRunHorseAction[10] = "HRStandB";
        RunV.gRunHorseAction[11] = "HRStandE";
        RunV.gRunJockeyAction[1] = "RdRunSp01";
        RunV.gRunJockeyAction[2] = "RdAddSp02";
        RunV.gRunJockeyAction[3] = "RdStopSp00";
        RunV.gRunJockeyAction[4] = "RdTurnLASp01";
        RunV.gRunJockeyAction[5] = "RdTurnLBSp01";
        RunV.gRunJockeyAction[6] = "RdTurnRASp01";
        RunV.gRunJockeyAction[7] = "RdTurnRBSp01";
        RunV.gRunJockeyAction[8] = "RdBigAddSp03";
        RunV.gRunJockeyAction[9] = "RdLFGASp03";
        RunV.gRunJockeyAction[10] = "RdLFGBSp03";
        RunV.gRunJockeyAction[11] = "RdRFGASp03";
        RunV.gRunJockeyAction[12] = "RdRFGBSp03";
        RunV.gRunJockeyAction[13] = "RdStandA";
        RunV.gRunJockeyAction[14] = "RdStandB";
        RunV.gRunJockeyAction[15] = "RdStandC";
        RunV.gRunJockeyAction[16] = "RdStandD";
        RunV.gRunJockeyAction[17] = "RdStandE";
        lNo = 1;
        for (; lNo <= RunV.gNoofRacingHorse; lNo++)
        {
            lActionNo = 1;
            // WrapMode.Once makes each clip play a single time and stop instead of looping.
            for (; lActionNo <= 11; lActionNo++) gRunHorse[lNo].animation[RunV.gRunHorseAction[lActionNo]].wrapMode = WrapMode.Once;
            lActionNo = 1;
            for (; lActionNo <= 17; lActionNo++) gRunJockey[lNo].animation[RunV.gRunJockeyAction[lActionNo]].wrapMode = WrapMode.Once;
            // SyncLayer(0) keeps the playback of layer 0's animations in step with each other.
            gRunHorse[lNo].animation.SyncLayer(0);
            gRunJockey[lNo].animation.SyncLayer(0);
        }
        {
            lNo = 1;
            // Each texture is the 128x128 destination that Prepare_HorseTexture copies and layers
            // into, so it must exist first.
            for (; lNo <= RunV.gNoofRacingHorse; lNo++) TexHorse[lNo] = new Texture2D(128, 128, TextureFormat.RGB24, false);
        }
        {
            lNo = 1;
            for (; lNo <= RunV.gNoofRacingHorse; lNo++)
            {
                // Every clone carries a child named "Horse". Renaming the one found makes the next
                // Find return a different child, which is how each index gets its own renderer
                // object. Which clone lands on which index depends on Find's search order.
                gRunHorseRenderer[lNo] = GameObject.Find("Horse");
                gRunHorseRenderer[lNo].name = "Horse" + (lNo);
                // Material 0 holds the body texture and material 1 the transparent hair layer, as
                // set a few lines below.
                gRunHorseRenderer[lNo].renderer.materials[0].shader = Shader.Find("Unlit/Texture");
                gRunHorseRenderer[lNo].renderer.materials[1].shader = Shader.Find("Unlit/Transparent");
                Prepare_HorseTexture(lNo);
                // Clones share horse 1's materials. The renderer.material access on the next line
                // then gives this renderer its own copy, so its texture does not change horse 1.
                if (lNo != 1) gRunHorseRenderer[lNo].renderer.sharedMaterials = gRunHorseRenderer[1].renderer.materials;
                gRunHorseRenderer[lNo].renderer.material.mainTexture = TexHorse[lNo];
                gRunHorseRenderer[lNo].renderer.materials[1].SetTexture("_MainTex", TexHorseHair[lNo]);
                // Every shadow gets the same texture, which Prepare_HorseTexture loaded into
                // TexHorse_Shadow.
                ObjHorseShadow[lNo].renderer.material.mainTexture = TexHorse_Shadow;
            }
        }
        // These are scratch textures reused for every jockey. With a 128 base, the cap is 64x128,
        // the body 128x64 and the sleeve 64x64.
        lTexShirtBG = new Texture2D(128, 128, TextureFormat.RGBA32, false);
        lTexCap0 = new Texture2D(lTexShirtBG.width / 2, lTexShirtBG.height, TextureFormat.RGBA32, false);
        lTexBody0 = new Texture2D(lTexShirtBG.width, lTexShirtBG.height / 2, TextureFormat.RGBA32, false);
        lTexSleeve0 = new Texture2D(lTexShirtBG.width / 2, lTexShirtBG.height / 2, TextureFormat.RGBA32, false);
        lTexTempCap = new Texture2D(lTexShirtBG.width / 2, lTexShirtBG.height, TextureFormat.RGBA32, false);
        lTexTempBody = new Texture2D(lTexShirtBG.width, lTexShirtBG.height / 2, TextureFormat.RGBA32, false);
        lTexTempSleeve = new Texture2D(lTexShirtBG.width / 2, lTexShirtBG.height / 2, TextureFormat.RGBA32, false);
        {
            lNo = 1;
            for (; lNo <= RunV.gNoofRacingHorse; lNo++) TexJockey[lNo] = new Texture2D(lTexShirtBG.width, lTexShirtBG.height, TextureFormat.RGB24, false);
        }
        {
            lNo = 1;
            for (; lNo <= RunV.gNoofRacingHorse; lNo++)
            {
                // This uses the same rename-after-Find pattern as the horse renderers, here on the
                // "Ridder_LowPoly" children.
                gRunJockeyRenderer[lNo] = GameObject.Find("Ridder_LowPoly");
                gRunJockeyRenderer[lNo].name = "Ridder" + (lNo);
                gRunJockeyRenderer[lNo].renderer.material.shader = Shader.Find("Unlit/Texture");
                Prepare_JockeyTexture(lNo);
                if (lNo != 1) gRunJockeyRenderer[lNo].renderer.sharedMaterial = gRunHorseRenderer[1].renderer.material;
                // Reading renderer.material yields an instance unique to this renderer, so each
                // jockey shows its own TexJockey texture.
                gRunJockeyRenderer[lNo].renderer.material.mainTexture = TexJockey[lNo];
            }
        }
    }

    /// <summary>
    /// Builds horse lHorseNo's body texture from four layers and loads its hair and shared shadow
    /// textures. It expects TexHorse[lHorseNo] to be allocated already.
    /// </summary>
    public virtual void Prepare_HorseTexture(int lHorseNo)
    {
        // Coats 1–12 pick "Horse0" plus a two-digit number: for 7, Right("007", 2) gives "07" and
        // the name is "Horse007". Any other value, including 0, falls back to "Horse001".
        if (RunV.gRacHORHR[lHorseNo] >= 1 && RunV.gRacHORHR[lHorseNo] <= 12)
        {
            lHorseBody = (Texture2D)Resources.Load("Horse0" + PubF.Right("00" + RunV.gRacHORHR[lHorseNo], 2));
        }
        else
        {
            lHorseBody = (Texture2D)Resources.Load("Horse001");
        }
        // Picks a random object layer. Int(Rnd()*9)+1 gives 1–9 when Rnd is below 1, so the names
        // run from "Object_01" to "Object_09".
        lHorseObj = (Texture2D)Resources.Load("Object_0" + PubF.Right("0" + PubF.CStr(PubF.Int(PubF.Rnd() * 9) + 1), 2));
        lHorseCloth = (Texture2D)Resources.Load("Cloth_02");
        // The number cloth is named from the horse index itself, for example "Cloth_No3" for horse
        // 3.
        lHorseClothNo = (Texture2D)Resources.Load("Cloth_No" + lHorseNo);
        // Each call takes the previous result as its base, so these four steps set the layering
        // order. The cloth and number both sit at half the body texture's height, and the object
        // layer sits at the origin.
        TexHorse[lHorseNo] = PubF.CopyTex(TexHorse[lHorseNo], lHorseBody);
        TexHorse[lHorseNo] = PubF.CombineTex(TexHorse[lHorseNo], lHorseCloth, 0, lHorseBody.height / 2);
        TexHorse[lHorseNo] = PubF.CombineTex(TexHorse[lHorseNo], lHorseClothNo, 0, lHorseBody.height / 2);
        TexHorse[lHorseNo] = PubF.CombineTex(TexHorse[lHorseNo], lHorseObj, 0, 0);
        // Hair styles 1–6 load "HorseHair1" to "HorseHair6"; anything else uses "HorseHair1".
        if (RunV.gRacHORHair[lHorseNo] >= 1 && RunV.gRacHORHair[lHorseNo] <= 6)
        {
            TexHorseHair[lHorseNo] = (Texture2D)Resources.Load("HorseHair" + (RunV.gRacHORHair[lHorseNo]));
        }
        else
        {
            TexHorseHair[lHorseNo] = (Texture2D)Resources.Load("HorseHair1");
        }
        // The same shadow resource is loaded for every horse, and the last call's result is the
        // one the caller uses.
        TexHorse_Shadow = (Texture2D)Resources.Load("Horse_Shadow1");
    }

    /// <summary>
    /// Builds the jockey's silks in three parts: cap, body and sleeve. Each part starts from a base
    /// image tinted with colour 0, then takes up to two style layers tinted with colours 1 and 2.
    /// The parts are then placed onto TexJockey[lHorseNo]. It reuses the lTex scratch fields, so
    /// Prepare_HorseJockey must have allocated them.
    /// </summary>
    public virtual void Prepare_JockeyTexture(int lHorseNo)
    {
        Texture2D lTexLayer = null;
        PubF.CopyTex(lTexShirtBG, (Texture2D)Resources.Load("Rd_Layer0"));
        PubF.CopyTex(lTexCap0, (Texture2D)Resources.Load("Cap0"));
        lTexCap0 = PubF.TexAddcolor(lTexCap0, ComHorseF.getJockeyColor(RunV.gRacUserCapColour0[lHorseNo]));
        lTexLayer = null;
        // The layer name comes from the style number, for example style 3 gives "Cap3-1".
        // Resources.Load returns null when no such asset exists, and the check below then skips
        // that layer.
        lTexLayer = (Texture2D)Resources.Load("Cap" + (RunV.gRacUserCapStyle[lHorseNo]) + "-1");
        if (lTexLayer != null)
        {
            PubF.CopyTex(lTexTempCap, lTexLayer);
            lTexTempCap = PubF.TexAddcolor(lTexTempCap, ComHorseF.getJockeyColor(RunV.gRacUserCapColour1[lHorseNo]));
            PubF.CombineTex(lTexCap0, lTexTempCap, 0, 0);
        }
        lTexLayer = null;
        lTexLayer = (Texture2D)Resources.Load("Cap" + (RunV.gRacUserCapStyle[lHorseNo]) + "-2");
        if (lTexLayer != null)
        {
            PubF.CopyTex(lTexTempCap, lTexLayer);
            lTexTempCap = PubF.TexAddcolor(lTexTempCap, ComHorseF.getJockeyColor(RunV.gRacUserCapColour2[lHorseNo]));
            PubF.CombineTex(lTexCap0, lTexTempCap, 0, 0);
        }
        // The body follows the same base-plus-two-optional-layers pattern as the cap, using the
        // "Body" resources and body colours.
        PubF.CopyTex(lTexBody0, (Texture2D)Resources.Load("Body0"));
        lTexBody0 = PubF.TexAddcolor(lTexBody0, ComHorseF.getJockeyColor(RunV.gRacUserBodyColour0[lHorseNo]));
        lTexLayer = null;
        lTexLayer = (Texture2D)Resources.Load("Body" + (RunV.gRacUserBodyStyle[lHorseNo]) + "-1");
        if (lTexLayer != null)
        {
            PubF.CopyTex(lTexTempBody, lTexLayer);
            lTexTempBody = PubF.TexAddcolor(lTexTempBody, ComHorseF.getJockeyColor(RunV.gRacUserBodyColour1[lHorseNo]));
            PubF.CombineTex(lTexBody0, lTexTempBody, 0, 0);
        }
        lTexLayer = null;
        lTexLayer = (Texture2D)Resources.Load("Body" + (RunV.gRacUserBodyStyle[lHorseNo]) + "-2");
        if (lTexLayer != null)
        {
            PubF.CopyTex(lTexTempBody, lTexLayer);
            lTexTempBody = PubF.TexAddcolor(lTexTempBody, ComHorseF.getJockeyColor(RunV.gRacUserBodyColour2[lHorseNo]));
            PubF.CombineTex(lTexBody0, lTexTempBody, 0, 0);
        }
        // The sleeve repeats the pattern with the "Sleeve" resources and sleeve colours.
        PubF.CopyTex(lTexSleeve0, (Texture2D)Resources.Load("Sleeve0"));
        lTexSleeve0 = PubF.TexAddcolor(lTexSleeve0, ComHorseF.getJockeyColor(RunV.gRacUserSleeveColour0[lHorseNo]));
        lTexLayer = null;
        lTexLayer = (Texture2D)Resources.Load("Sleeve" + (RunV.gRacUserSleeveStyle[lHorseNo]) + "-1");
        if (lTexLayer != null)
        {
            PubF.CopyTex(lTexTempSleeve, lTexLayer);
            lTexTempSleeve = PubF.TexAddcolor(lTexTempSleeve, ComHorseF.getJockeyColor(RunV.gRacUserSleeveColour1[lHorseNo]));
            PubF.CombineTex(lTexSleeve0, lTexTempSleeve, 0, 0);
        }
        lTexLayer = null;
        lTexLayer = (Texture2D)Resources.Load("Sleeve" + (RunV.gRacUserSleeveStyle[lHorseNo]) + "-2");
        if (lTexLayer != null)
        {
            PubF.CopyTex(lTexTempSleeve, lTexLayer);
            lTexTempSleeve = PubF.TexAddcolor(lTexTempSleeve, ComHorseF.getJockeyColor(RunV.gRacUserSleeveColour2[lHorseNo]));
            PubF.CombineTex(lTexSleeve0, lTexTempSleeve, 0, 0);
        }
        // The final layout on a 128x128 texture puts the cap at (0,0), the body at the upper-half
        // offset (0,64) and the sleeve at x 36. Later calls are applied over earlier ones.
        TexJockey[lHorseNo] = PubF.CopyTex(TexJockey[lHorseNo], lTexShirtBG);
        TexJockey[lHorseNo] = PubF.CombineTex(TexJockey[lHorseNo], lTexCap0, 0, 0);
        TexJockey[lHorseNo] = PubF.CombineTex(TexJockey[lHorseNo], lTexBody0, 0, lTexShirtBG.height / 2);
        TexJockey[lHorseNo] = PubF.CombineTex(TexJockey[lHorseNo], lTexSleeve0, 36, 0);
    }

    /// <summary>
    /// At display level 0 it removes seven named back boards. Otherwise it keeps BackBoard600 as
    /// the source and passes it, with each of the other six names, to SharedMaterialSameName.
    /// </summary>
    public virtual void Prepare_BlackBoard()
    {
        GameObject lSourceBoard = null;

        if (PubF.gDisplayLevel == 0)
        {
            // Unity carries out Destroy at the end of the current frame, so these objects still
            // exist until then.
            UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard600"));
            UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard800"));
            UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard1000"));
            UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard1200"));
            UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard1600"));
            UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard1800"));
            UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard1801"));
        }
        else
        {
            lSourceBoard = GameObject.Find("PlayGround_HK_SaiTin_Building/BackBoard600");
            // Renaming keeps the source board from still answering to its original name in later
            // lookups.
            lSourceBoard.name = "BackBoard600_Source";
            if (PubF.gDisplayLevel == 0) lSourceBoard.renderer.material.shader = Shader.Find("Unlit/Texture");

            SharedMaterialSameName(lSourceBoard, "BackBoard800", (GameObject)null);
            SharedMaterialSameName(lSourceBoard, "BackBoard1000", (GameObject)null);
            SharedMaterialSameName(lSourceBoard, "BackBoard1200", (GameObject)null);
            SharedMaterialSameName(lSourceBoard, "BackBoard1600", (GameObject)null);
            SharedMaterialSameName(lSourceBoard, "BackBoard1800", (GameObject)null);
            SharedMaterialSameName(lSourceBoard, "BackBoard1801", (GameObject)null);
        }
        lSourceBoard = null;
    }

    /// <summary>
    /// At display level 0 the whole tree group is destroyed. Otherwise BillboardTreeA01 becomes the
    /// source, and SharedMaterialSameName is called for each other tree name across groups A–G.
    /// </summary>
    public virtual void Prepare_Tree()
    {
        GameObject lSourceTree = null;
        int lTreeNo = 0;

        if (PubF.gDisplayLevel == 0)
        {
            UnityEngine.Object.Destroy(GameObject.Find("PlayGround_HK_SaiTin_Tree"));
        }
        else
        {
            lSourceTree = GameObject.Find("PlayGround_HK_SaiTin_Tree/BillboardTreeA01");
            lSourceTree.name = "BillboardTreeA01_Source";
            if (PubF.gDisplayLevel == 0) lSourceTree.renderer.material.shader = Shader.Find("Unlit/Transparent");

            {
                lTreeNo = 2;
                // Group A starts at 2 because A01 is the source. Names are two-digit, so 5 gives
                // Right("05", 2) → "BillboardTreeA05" and 12 gives Right("012", 2) →
                // "BillboardTreeA12". This group covers 38 names.
                for (; lTreeNo <= 39; lTreeNo++) SharedMaterialSameName(lSourceTree, "BillboardTreeA" + PubF.Right("0" + lTreeNo, 2), (GameObject)null);
            }
            {
                lTreeNo = 1;
                // The other groups run from 01 to their fixed upper bounds: B to 35, C to 27, D to
                // 34, E to 30, F to 24 and G to 37.
                for (; lTreeNo <= 35; lTreeNo++) SharedMaterialSameName(lSourceTree, "BillboardTreeB" + PubF.Right("0" + lTreeNo, 2), (GameObject)null);
            }
            {
                lTreeNo = 1;
                for (; lTreeNo <= 27; lTreeNo++) SharedMaterialSameName(lSourceTree, "BillboardTreeC" + PubF.Right("0" + lTreeNo, 2), (GameObject)null);
            }
            {
                lTreeNo = 1;
                for (; lTreeNo <= 34; lTreeNo++) SharedMaterialSameName(lSourceTree, "BillboardTreeD" + PubF.Right("0" + lTreeNo, 2), (GameObject)null);
            }
            {
                lTreeNo = 1;
                for (; lTreeNo <= 30; lTreeNo++) SharedMaterialSameName(lSourceTree, "BillboardTreeE" + PubF.Right("0" + lTreeNo, 2), (GameObject)null);
            }
            {
                lTreeNo = 1;
                for (; lTreeNo <= 24; lTreeNo++) SharedMaterialSameName(lSourceTree, "BillboardTreeF" + PubF.Right("0" + lTreeNo, 2), (GameObject)null);
            }
            {
                lTreeNo = 1;
                for (; lTreeNo <= 37; lTreeNo++) SharedMaterialSameName(lSourceTree, "BillboardTreeG" + PubF.Right("0" + lTreeNo, 2), (GameObject)null);
            }
            lSourceTree = null;
        }
    }

}
