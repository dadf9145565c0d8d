// Stand-in for the Chartboost SDK (namespace ChartboostSDK), for allAds.cs. No ad network is
// reached: it keeps which locations have an interstitial or a more-apps page cached, and a show
// prints one line.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");
        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        static bool autoCache;
        static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>();
        static readonly HashSet<CBLocation> moreApps = new HashSet<CBLocation>();

        public static void setAutoCacheAds(bool autoCacheAds)
        {
            autoCache = autoCacheAds;
        }

        public static void cacheInterstitial(CBLocation location)
        {
            interstitials.Add(location);
        }

        public static void cacheMoreApps(CBLocation location)
        {
            moreApps.Add(location);
        }

        public static bool hasInterstitial(CBLocation location)
        {
            return interstitials.Contains(location);
        }

        public static bool hasMoreApps(CBLocation location)
        {
            return moreApps.Contains(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            Show(interstitials, "interstitial", location);
        }

        public static void showMoreApps(CBLocation location)
        {
            Show(moreApps, "more apps", location);
        }

        // Uses the cached ad up; with auto caching on, the next one is cached at once.
        static void Show(HashSet<CBLocation> cache, string kind, CBLocation location)
        {
            if (cache.Remove(location))
            {
                Console.WriteLine("Ad shown: Chartboost " + kind + " " + location);
                if (autoCache)
                {
                    cache.Add(location);
                }
            }
        }
    }
}
