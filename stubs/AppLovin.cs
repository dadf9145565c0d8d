// Stand-in for the AppLovin SDK, for allAds.cs. No ad network is reached: it keeps whether an
// interstitial is preloaded, and a show prints one line.
using System;

public static class AppLovin
{
    static bool preloaded;

    public static void InitializeSdk()
    {
    }

    public static void PreloadInterstitial()
    {
        preloaded = true;
    }

    public static bool HasPreloadedInterstitial()
    {
        return preloaded;
    }

    /// <summary>
    /// Shows the preloaded interstitial, which is used up; with none, nothing happens.
    /// </summary>
    public static void ShowInterstitial()
    {
        if (preloaded)
        {
            preloaded = false;
            Console.WriteLine("Ad shown: AppLovin interstitial");
        }
    }
}
