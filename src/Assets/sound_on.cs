/*
 * A click stores sound as 1. While it is 1, this button hides itself, shows soundOff and stops the
 * camera's audio source.
 */
using UnityEngine;

public class sound_on : MonoBehaviour {
    public GameObject soundOff;
    public GameObject camera;
    public int sound;
    void OnMouseUpAsButton() {
        PlayerPrefs.SetInt("sound", 1);
    }

    // Update is called once per frame
    void Update () {
        if (PlayerPrefs.GetInt("sound") == 1) {
            soundOff.gameObject.SetActive(true);
            gameObject.SetActive(false);
            camera.GetComponent<AudioSource>().Stop(); 
        }
    }
}
