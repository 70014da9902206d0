/*
 * Static helpers that ask Unity Ads to show the "video" or "banner" placement.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ReklamScript : MonoBehaviour
{
    public static void InterstitialGoster()
    {
        Advertisement.Show("video");
    }

    public static void BannerGoster()
    {
        Advertisement.Banner.Show("banner");
    }
}
