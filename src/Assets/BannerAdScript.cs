/*
 * Initializes Unity Ads with the inspector game ID and test flag, then checks every half second
 * until the banner placement is ready and shows the banner once.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class BannerAdScript : MonoBehaviour
{
    public string gameId = "1234567";
    public string placementId = "bannerPlacement";
    public bool testMode = true;

    void Start()
    {
        Advertisement.Initialize(gameId, testMode);
        StartCoroutine(ShowBannerWhenReady());
    }

    IEnumerator ShowBannerWhenReady()
    {
        while (!Advertisement.IsReady(placementId))
        {
            yield return new WaitForSeconds(0.5f);
        }
        Advertisement.Banner.Show(placementId);
    }
}
