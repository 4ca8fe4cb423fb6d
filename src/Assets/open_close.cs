/*
 * Blinks head2 on a 0.8 second cycle: it is hidden for the first 0.4 seconds and shown for the
 * next 0.4, then the timer restarts.
 */
using UnityEngine;

public class open_close : MonoBehaviour
{
    public GameObject head2;
    private float StartTime;
    void Start()
    {
        StartTime = Time.time; 
    }

        void Update() {
        if ((Time.time - StartTime) < 0.4f) {
            head2.gameObject.SetActive(false);
        }  else if ((Time.time - StartTime) >= 0.4 & (Time.time - StartTime) < 0.8f) {
            head2.gameObject.SetActive(true);
        }
        else StartTime = Time.time;
    }
}
