// Stand-in for the Unity Ads service: no ad is fetched; each one shown is printed and kept in `shown`.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported => true;
        public static bool isInitialized;
        public static readonly List<string> shown = new();

        /// <summary>
        /// Initialised at once here; Unity Ads initialises asynchronously.
        /// </summary>
        public static void Initialize(string gameId, bool testMode) => isInitialized = true;
        public static bool IsReady() => isInitialized;
        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId)
        {
            Console.WriteLine("ad shown: " + placementId);
            shown.Add(placementId);
        }

        public static class Banner
        {
            public static void Show(string placementId) => Advertisement.Show(placementId);
        }
    }
}
