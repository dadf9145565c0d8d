/*
 * Starts several ad networks and offers static helpers that other code calls to show an
 * interstitial, video or more-apps ad. Start initializes Unity Ads, configures and preloads an
 * AdMob interstitial, preloads an AppLovin interstitial, starts a Leadbolt session that caches the
 * "inapp" module, and caches Chartboost ads. AdMob load and open events toggle a static readiness
 * flag that adMobInt and adMobIntWithUnity read, while Leadbolt events update the instance flag
 * hasInterstitial. Most helpers check that an ad is ready before showing it and do nothing when
 * none is.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class allAds : MonoBehaviour
{
    string suggestedAdNumber;
    GoogleMobileAdBanner banner2;
    bool hasInterstitial=false;
 /// <summary>
 /// The same unit ID is passed to both Init and SetInterstisialsUnitID.
 /// </summary>
 private const string MY_INTERSTISIALS_AD_UNIT_ID = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
     
    public static string PACKAGE_NAME = "com.evrebex.dino.robot.battle";
	public static string GAME_FULLNAME = "Futuristic Dino Robot Battle";
	public static string MORE_APPS_URL = "https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID";
    // Use this for initialization
    void Start()
    {

        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");

        SA_Singleton<AndroidAdMobController>.instance.Init(MY_INTERSTISIALS_AD_UNIT_ID);
        SA_Singleton<AndroidAdMobController>.instance.SetInterstisialsUnitID(MY_INTERSTISIALS_AD_UNIT_ID);

        SA_Singleton<AndroidAdMobController>.instance.SetGender(GoogleGender.Male);
        SA_Singleton<AndroidAdMobController>.instance.AddKeyword("game");
        SA_Singleton<AndroidAdMobController>.instance.SetBirthday(1989, AndroidMonth.MARCH, 18);
        SA_Singleton<AndroidAdMobController>.instance.TagForChildDirectedTreatment(false);

        // These handlers are attached before LoadInterstitialAd below, so the loaded event from
        // the first request reaches OnInterstisialsLoaded and sets the readiness flag.
        SA_Singleton<AndroidAdMobController>.instance.OnInterstitialLoaded += OnInterstisialsLoaded;
        SA_Singleton<AndroidAdMobController>.instance.OnInterstitialOpened += OnInterstisialsOpen;

        SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();

        /// AppLovin

        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();

        /// Leadbolt

        AppTrackerUnitySDK.AppTrackerAndroid.startSession ("YOUR_LEADBOLT_APP_KEY");
		// Leadbolt handlers are attached before loadModuleToCache, so the cached or failed result
		// of the first "inapp" request is caught.
		AppTrackerUnitySDK.AppTrackerAndroid.onModuleClosedEvent += this.onModuleClosedEvent;
		AppTrackerUnitySDK.AppTrackerAndroid.onModuleFailedEvent += this.onModuleFailedEvent;
		AppTrackerUnitySDK.AppTrackerAndroid.onModuleLoadedEvent += this.onModuleLoadedEvent;
		AppTrackerUnitySDK.AppTrackerAndroid.onModuleCachedEvent += this.onModuleCachedEvent;

		AppTrackerUnitySDK.AppTrackerAndroid.loadModuleToCache ("inapp");

        // With auto-caching on, Chartboost replaces a shown ad by itself, so the helpers below
        // only check and show.
        ChartboostSDK.Chartboost.setAutoCacheAds(true);
        ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
		ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default);

    }

    void Awake()
    {
    }

    void Update()
    {

    }


    #region unityads

    /// <summary>
    /// Shows the named Unity Ads placement, "rewardedVideo" by default, only when it is ready;
    /// otherwise it returns and AdCallbackhanler is never called.
    /// </summary>
    public void ShowAd(string zone = "rewardedVideo")
    {
        ShowOptions option = new ShowOptions();
        option.resultCallback = AdCallbackhanler;

        if (Advertisement.IsReady(zone))
        {
            Advertisement.Show(zone, option);
        }

    }

    void AdCallbackhanler(ShowResult result)
    {

        switch (result)
        {

            // A completed view takes no action here; only skips and failures are logged.
            case ShowResult.Finished:
                
                break;

            case ShowResult.Skipped:
                Debug.Log("Ad Skipped");
                break;

            case ShowResult.Failed:
                Debug.Log("Ad failed");
                break;

        }

    }
    #endregion unityads

    // Action Google
    public void LoadAdsInterstitial()
    {
        SA_Singleton<AndroidAdMobController>.instance.LoadInterstitialAd();
    }
    #region inter/banner/admobnative
    /// <summary>
    /// Shared by every instance and the static helpers: OnInterstisialsLoaded sets it to true and
    /// OnInterstisialsOpen sets it to false.
    /// </summary>
    private static bool IsInterstisialsAdReady;
	
    /// <summary>
    /// Before any interstitial has loaded, this calls StartInterstitialAd instead of showing. Once
    /// the loaded event has set the flag, it shows the ad, and the open event clears the flag
    /// again.
    /// </summary>
    public static void adMobInt()
    {
		if (!IsInterstisialsAdReady){
			SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd();
		}else if(IsInterstisialsAdReady){
			SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();//inter
			}
			
    }

    #endregion
    #region Admob And Unity inter
    /// <summary>
    /// Prefers a ready default Unity Ads placement. Otherwise it reaches the AdMob branch only
    /// while the flag is true, so it shows a loaded interstitial and never calls
    /// StartInterstitialAd.
    /// </summary>
    public static void adMobIntWithUnity()
    {
        if (Advertisement.IsReady())
            Advertisement.Show();

        else if (IsInterstisialsAdReady == true)
        {
          if (!IsInterstisialsAdReady)
			{
				SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd();
			}else if(IsInterstisialsAdReady)
			{
				SA_Singleton<AndroidAdMobController>.instance.ShowInterstitialAd();//inter
				
			}
        }
        
    }


    #endregion
    #region appLovin AD

    /// <summary>
    /// Falls back from a preloaded AppLovin interstitial to the Leadbolt "inapp" module; when
    /// neither is ready, nothing is shown.
    /// </summary>
    public static void appLovinAd()
    {
        if (AppLovin.HasPreloadedInterstitial())
        {
            AppLovin.ShowInterstitial();
        }
        else if (AppTrackerUnitySDK.AppTrackerAndroid.isAdReady("inapp"))
        {
            AppTrackerUnitySDK.AppTrackerAndroid.loadModule("inapp");
        }
	}
    #endregion

    #region leadbolt Ads

    /// <summary>
    /// Requests the "inapp" module only when Leadbolt reports it ready.
    /// </summary>
    public static void leadboltAds ()
	{
		if (AppTrackerUnitySDK.AppTrackerAndroid.isAdReady ("inapp")) {
			AppTrackerUnitySDK.AppTrackerAndroid.loadModule ("inapp");
		}
	}

	public static void leadboltVideoAds ()
	{
		// The platform check skips the Leadbolt call on anything but Android at runtime.
		if (Application.platform == RuntimePlatform.Android && AppTrackerUnitySDK.AppTrackerAndroid.isAdReady ("video")) {
			AppTrackerUnitySDK.AppTrackerAndroid.loadModule ("video");
		}
	}
    #endregion

    #region unityAds

    /// <summary>
    /// Uses the default Unity Ads placement, not a named zone as ShowAd does.
    /// </summary>
    public static void unityAds()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
    #endregion

    #region unityWLeadbolt

    /// <summary>
    /// Unity Ads takes priority, and Leadbolt "inapp" is used only when Unity has nothing ready.
    /// </summary>
    public static void unityAdsWLeadbolt()
    {
        if (Advertisement.IsReady())		{			Advertisement.Show();		}
		else if (AppTrackerUnitySDK.AppTrackerAndroid.isAdReady("inapp"))
        {
            AppTrackerUnitySDK.AppTrackerAndroid
				.loadModule ("inapp");
		}
	}
    #endregion

 #region chartboost
    /// <summary>
    /// Shows an interstitial only when one is cached for the default location.
    /// </summary>
    public static void chartboostAdsInter()
    {
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.Default))
        { ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default); }

    }
	
	public static void CBMoreAppsAds ()
	{
		if (ChartboostSDK.Chartboost.hasMoreApps(ChartboostSDK.CBLocation.Default)) {
			ChartboostSDK.Chartboost.showMoreApps (ChartboostSDK.CBLocation.Default);
		}
	}
    #endregion

    /// <summary>
    /// Lets adMobInt and adMobIntWithUnity switch from starting a request to showing the ad.
    /// </summary>
    void OnInterstisialsLoaded ()
    {
        IsInterstisialsAdReady = true;
        
    }

    /// <summary>
    /// Clearing the flag on open stops a shown interstitial from being shown again before the next
    /// load.
    /// </summary>
    void OnInterstisialsOpen ()
    {
       
        IsInterstisialsAdReady = false;
       
    }

    void OnInterstitialLoaded()
    {
        Debug.Log("OnInterstitialLoaded catched with C# Actions usage");
    }

    void OnInAppRequest(string productId)
    {
        // Shows the product ID in a popup and always records a successful resolution with AdMob.
        AN_PoupsProxy.showMessage("In App Request", "In App Request for product Id: " + productId + " received");
        //in your game logic you need to call RecordInAppResolution  based on application In App results
        SA_Singleton<AndroidAdMobController>.instance.RecordInAppResolution(GADInAppResolution.RESOLUTION_SUCCESS);
    }

    private void onModuleClosedEvent(string placement){
		print ("onModuleClosed:" + placement);
	}
	
	private void onModuleFailedEvent(string placement, string error, bool cached){
		print ("onModuleFailed:" + placement + ":" + error + ":" + cached);
		
		// A failure still leaves hasInterstitial true when the "inapp" module remains cached.
		if (cached && placement.Equals ("inapp")) {
			hasInterstitial = true;
		}
	}
	
	private void onModuleLoadedEvent(string placement){
		print ("onModuleLoaded:" + placement);
		
		// Loading the "inapp" module uses up the cached copy, so the flag goes back to false.
		if (placement.Equals ("inapp")) {
			hasInterstitial = false;
		}
	}
	
	private void onModuleCachedEvent(string placement){
		// Only the "inapp" placement changes the flag; other placements are only logged.
		if (placement.Equals ("inapp")) {
			hasInterstitial = true;
	    }
		print ("onModuleCached:" + placement);
	}
	
	private void onModuleClickedEvent(string placement){
		print ("onModuleClicked:" + placement);
	}
	
	private void onMediaFinishedEvent(bool viewCompleted){
		print ("onMediaFinished:" + viewCompleted);
	}
	
	 //Our Int for the counter
	int count = -1;
	int adNum = 1;
}
