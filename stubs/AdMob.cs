// Stand-in for the AdMob plug-in (SA_Singleton<AndroidAdMobController> and the types it takes), for
// allAds.cs. No ad network is reached: the controller keeps whether an interstitial is loaded, and
// a show prints one line. The targeting it is given goes nowhere.
using System;

public class SA_Singleton<T> where T : class, new()
{
    static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
    }
}

public enum GoogleGender
{
    Male
}

public enum AndroidMonth
{
    MARCH
}

public enum GADInAppResolution
{
    RESOLUTION_SUCCESS
}

public class GoogleMobileAdBanner
{
}

public static class AN_PoupsProxy
{
    public static void showMessage(string title, string message)
    {
        Console.WriteLine(title + ": " + message);
    }
}

public class AndroidAdMobController
{
    public Action OnInterstitialLoaded = delegate { };
    public Action OnInterstitialOpened = delegate { };
    string unitId;
    bool loaded;

    public void Init(string adUnitId)
    {
        unitId = adUnitId;
    }

    public void SetInterstisialsUnitID(string adUnitId)
    {
        unitId = adUnitId;
    }

    public void SetGender(GoogleGender gender)
    {
    }

    public void AddKeyword(string keyword)
    {
    }

    public void SetBirthday(int year, AndroidMonth month, int day)
    {
    }

    public void TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
    {
    }

    public void RecordInAppResolution(GADInAppResolution resolution)
    {
    }

    public void LoadInterstitialAd()
    {
        loaded = true;
        OnInterstitialLoaded();
    }

    /// <summary>
    /// Shows the loaded interstitial, which is used up; with none loaded, nothing happens.
    /// </summary>
    public void ShowInterstitialAd()
    {
        if (!loaded)
        {
            return;
        }
        loaded = false;
        Console.WriteLine("Ad shown: AdMob interstitial " + unitId);
        OnInterstitialOpened();
    }

    public void StartInterstitialAd()
    {
        LoadInterstitialAd();
        ShowInterstitialAd();
    }
}
