// Stand-in for the Unity Ads SDK (namespace UnityEngine.Advertisements), for allAds.cs. No ad
// network is reached: it keeps which placements have an ad ready, and a show prints one line.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult
    {
        Finished,
        Skipped,
        Failed
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        // The placement that Show and IsReady use when they are given none.
        const string DefaultZone = "video";
        static readonly HashSet<string> ready = new HashSet<string>();

        /// <summary>
        /// Loads an ad for the default placement and one for the rewarded video placement.
        /// </summary>
        public static void Initialize(string gameId)
        {
            ready.Add(DefaultZone);
            ready.Add("rewardedVideo");
        }

        public static bool IsReady(string zone = DefaultZone)
        {
            return ready.Contains(zone);
        }

        /// <summary>
        /// Shows the zone's ready ad, which is used up, and reports Finished; with none, Failed.
        /// </summary>
        public static void Show(string zone = DefaultZone, ShowOptions options = null)
        {
            ShowResult result = ShowResult.Failed;
            if (ready.Remove(zone))
            {
                Console.WriteLine("Ad shown: Unity Ads " + zone);
                result = ShowResult.Finished;
            }
            if (options != null && options.resultCallback != null)
            {
                options.resultCallback(result);
            }
        }
    }
}
