/*
 * A click stores sound as 0. While it is 0, this button hides itself, shows soundOn and starts the
 * camera's audio source.
 */
using UnityEngine;

public class sound_off : MonoBehaviour {
    public GameObject soundOn;
    public GameObject camera;
    void OnMouseUpAsButton()
    {
        PlayerPrefs.SetInt("sound", 0);
    }

    // Update is called once per frame
    void Update () {

        if (PlayerPrefs.GetInt("sound") == 0)
        {
            soundOn.gameObject.SetActive(true);
            gameObject.SetActive(false);
            camera.GetComponent<AudioSource>().Play();
        }
    }
}
