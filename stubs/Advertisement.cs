// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt here:
// it keeps and prints the placement each call asks for, and shows nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static readonly List<string> placementsAsked = new();

        public static void Show(string placementId)
        {
            placementsAsked.Add(placementId);
            Console.WriteLine($"[ad stand-in] interstitial asked for: {placementId}");
        }

        public static class Banner
        {
            public static readonly List<string> placementsAsked = new();

            public static void Show(string placementId)
            {
                placementsAsked.Add(placementId);
                Console.WriteLine($"[ad stand-in] banner asked for: {placementId}");
            }
        }
    }
}
