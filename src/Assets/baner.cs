/*
 * Initializes Unity Ads without test mode where ads are supported; a click only queries ad
 * readiness.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class baner : MonoBehaviour {
    void Start()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }
    }

    
    void OnMouseUpAsButton()
    {
        Advertisement.IsReady();
    }
}
