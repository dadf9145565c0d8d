/*
 * Checks which ad network each allAds entry point and the scene's ads component show. Play.Shown
 * captures the ad lines printed during an action and joins them with "; ". Each test starts from
 * Play.Level(1), and some calls depend on state left by earlier calls in the same level, such as a
 * loaded AdMob interstitial.
 */
using AppTrackerUnitySDK;
using UnityEngine;
using Xunit;

public class AdsTests
{
    /// <summary>
    /// The AdMob line as Shown returns it, after "Ad shown: " is stripped.
    /// </summary>
    const string AdMob = "AdMob interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID";

    [Fact]
    public void AdMobIntWithUnityTakesUnityFirstThenOnlyALoadedAdMobAd()
    {
        LevelScene scene = Play.Level(1);
        // Three calls give only two entries: Unity Ads first, then one AdMob interstitial, so one
        // call prints no ad line at all.
        Assert.Equal("Unity Ads video; " + AdMob, Play.Shown(() =>
        {
            allAds.adMobIntWithUnity();
            allAds.adMobIntWithUnity();
            allAds.adMobIntWithUnity();
        }));
        Assert.Equal(AdMob, Play.Shown(() =>
        {
            // Loading the interstitial directly lets the very next call show AdMob.
            scene.ads.LoadAdsInterstitial();
            allAds.adMobIntWithUnity();
        }));
    }

    [Fact]
    public void AdMobIntShowsTheLoadedAdElseAsksForOne()
    {
        Play.Level(1);
        // Both calls print the AdMob line.
        Assert.Equal(AdMob + "; " + AdMob, Play.Shown(() =>
        {
            allAds.adMobInt();
            allAds.adMobInt();
        }));
    }

    [Fact]
    public void AppLovinAndUnityFallBackToLeadbolt()
    {
        Play.Level(1);
        Assert.Equal("AppLovin interstitial; Leadbolt inapp", Play.Shown(() =>
        {
            allAds.appLovinAd();
            allAds.appLovinAd();
        }));
        // The level is reloaded so this pair does not inherit ad state from the AppLovin pair; in
        // each pair the second call falls back to Leadbolt.
        Play.Level(1);
        Assert.Equal("Unity Ads video; Leadbolt inapp", Play.Shown(() =>
        {
            allAds.unityAdsWLeadbolt();
            allAds.unityAdsWLeadbolt();
        }));
        Play.Level(1);
        // Two unityAds calls add only one Unity Ads entry.
        Assert.Equal("Leadbolt inapp; Unity Ads video", Play.Shown(() =>
        {
            allAds.leadboltAds();
            allAds.unityAds();
            allAds.unityAds();
        }));
    }

    [Fact]
    public void LeadboltVideoShowsOnlyOnAndroid()
    {
        Play.Level(1);
        // The video module is cached first, so only the platform decides whether the ad shows.
        AppTrackerAndroid.loadModuleToCache("video");
        try
        {
            Application.platform = RuntimePlatform.LinuxPlayer;
            Assert.Equal("", Play.Shown(allAds.leadboltVideoAds));
        }
        finally
        {
            // Restored in finally so later tests still run as Android if the assertion throws.
            Application.platform = RuntimePlatform.Android;
        }
        Assert.Equal("Leadbolt video", Play.Shown(allAds.leadboltVideoAds));
    }

    [Fact]
    public void ShowAdAndChartboostShowOnlyWhatIsReady()
    {
        LevelScene scene = Play.Level(1);
        // ShowAd twice and ShowAd("other") together yield a single rewarded video.
        Assert.Equal("Unity Ads rewardedVideo; Chartboost interstitial Default; Chartboost more apps Default", Play.Shown(() =>
        {
            scene.ads.ShowAd();
            scene.ads.ShowAd();
            scene.ads.ShowAd("other");
            allAds.chartboostAdsInter();
            allAds.CBMoreAppsAds();
        }));
    }
}
