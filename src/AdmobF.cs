using System;
using UnityEngine;

[Serializable]
public class AdmobF : MonoBehaviour
{
    [NonSerialized]
    public static AdMobAndroid AdmobAccess;

    public static void Admob_init(string lAdmobKey)
    {
        if (Debug.isDebugBuild)
            AdMobAndroid.setTestDevices(new[] { SystemInfo.deviceUniqueIdentifier });
    }

    public static void Admob_createBanner(int lPos)
    {
        Debug.Log("PubF.gAdmobID=" + PubF.gAdmobID);
        if (PubF.gDeviceType == 2)
            AdMobAndroid.createBanner(PubF.gAdmobID, 4, 5);
        else
            AdMobAndroid.createBanner(PubF.gAdmobID, 4, 5);
    }

    public static void Admob_showBanner()
    {
        AdMobAndroid.hideBanner(false);
    }

    public static void Admob_destroyBanner()
    {
        AdMobAndroid.destroyBanner();
    }

    public static void Admob_refreshAd()
    {
        AdMobAndroid.refreshAd();
    }

    public virtual void Main()
    {
    }
}
