/// <summary>
/// Loads the horse list, forces the first language and draws one field of every horse on screen in
/// columns. Start sets up the platform, the horse data and the text, in that order, before OnGUI
/// draws anything.
/// </summary>
[System.SerializableAttribute()]
public class TestFontF : UnityEngine.MonoBehaviour {
    
    public virtual void Start() {
        PubF.PlatformSetup();
        ComHorseF.LoadComHorse();
        PubF.gLang = 1;
        TxtF.Init_Text();
        // 设置 HorseArrID
        if ((PubF.gLang == 1)) {
            PubF.gHorseArrID = 1;
            PubF.gJockeyArrID = 1;
            PubF.gRaceListArrID = 0;
        }
        else {
            if ((PubF.gLang == 2)) {
                PubF.gHorseArrID = 2;
                PubF.gJockeyArrID = 2;
                PubF.gRaceListArrID = 1;
            }
            else {
                if ((PubF.gLang == 3)) {
                    PubF.gHorseArrID = 3;
                    PubF.gJockeyArrID = 3;
                    PubF.gRaceListArrID = 2;
                }
                else {
                    if ((PubF.gLang == 4)) {
                        PubF.gHorseArrID = 4;
                        PubF.gJockeyArrID = 4;
                        PubF.gRaceListArrID = 3;
                    }
                }
            }
        }
        UnityEngine.Debug.Log("Start");
    }
    
    public virtual void OnGUI() {
        int i = 0;
        int ax = 0;
        int ay = 0;
        // Index i picks a column. Up to 630 sits at x 110 with y = 10 + (i - 601) * 20, so 601
        // lands at 10 and 630 at 590. The ranges 631–660, 661–690 and 691–720 each shift 200
        // further right. Indices below 601 get a negative y, and indices past 720 keep the last
        // column's values.
        for (i = 1; (i < ComHorseF.gComHorse.Length); i = (i + 1)) {
            if ((i <= 630)) {
                ax = 10;
                ay = 601;
            }
            else {
                if ((i <= 660)) {
                    ax = 210;
                    ay = 631;
                }
                else {
                    if ((i <= 690)) {
                        ax = 410;
                        ay = 661;
                    }
                    else {
                        if ((i <= 720)) {
                            ax = 610;
                            ay = 691;
                        }
                    }
                }
            }
            // Prefixes "3" to field 3 of horse i and draws it in red with white as the second
            // colour.
            PubF.DrawName(("3" + ComHorseF.getHorseValue(i, 3)), (ax + 100), (10 + ((i - ay) * 20)), 200, 200, 1, UnityEngine.Color.red, UnityEngine.Color.white, 0);
        }
    }
}
