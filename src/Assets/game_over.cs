/*
 * Ends a run on trigger contact: stops falling and swipe movement, shows the restart object and
 * saves score.count as the best score when it is higher.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class game_over : MonoBehaviour
{
    public GameObject Restat;
    public Text record_score;
    public static int count;
    void Start()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }
        
    }



    void OnTriggerEnter2D(Collider2D collision)
    {
        count++;
        ananas_down.speed = 0;
        Restat.gameObject.SetActive(true);
        swipe.speed = 0; 
        
	
        if (PlayerPrefs.GetInt("record_score") < score.count)
        {
            PlayerPrefs.SetInt("record_score", score.count);
        }
	// The static count persists across scene loads, so the ad plays on game overs 4, 8, 12 and so
	// on.
	if (Advertisement.IsReady() & count % 4 == 0)
        {
            Advertisement.Show("video");
        }
    }
   
    

}
