// Stand-in for the Leadbolt SDK (AppTrackerUnitySDK.AppTrackerAndroid), for allAds.cs. No ad network
// is reached: it keeps which modules are cached, and a shown module prints one line.
using System;
using System.Collections.Generic;

namespace AppTrackerUnitySDK
{
    public static class AppTrackerAndroid
    {
#pragma warning disable 67 // Nothing is closed by a user here.
        public static event Action<string> onModuleClosedEvent;
#pragma warning restore 67
        public static event Action<string, string, bool> onModuleFailedEvent;
        public static event Action<string> onModuleLoadedEvent;
        public static event Action<string> onModuleCachedEvent;
        static readonly HashSet<string> cached = new HashSet<string>();

        public static void startSession(string appKey)
        {
        }

        public static void loadModuleToCache(string placement)
        {
            cached.Add(placement);
            if (onModuleCachedEvent != null)
            {
                onModuleCachedEvent(placement);
            }
        }

        public static bool isAdReady(string placement)
        {
            return cached.Contains(placement);
        }

        /// <summary>
        /// Shows the cached module, which is used up; with none cached, the module fails.
        /// </summary>
        public static void loadModule(string placement)
        {
            if (!cached.Remove(placement))
            {
                if (onModuleFailedEvent != null)
                {
                    onModuleFailedEvent(placement, "no ad cached", false);
                }
                return;
            }
            Console.WriteLine("Ad shown: Leadbolt " + placement);
            if (onModuleLoadedEvent != null)
            {
                onModuleLoadedEvent(placement);
            }
        }
    }
}
