/*
 * A click hides the restart object, loads the game scene and resets the fall and swipe speeds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class start : MonoBehaviour
{
    public GameObject Restat;
    void OnMouseUpAsButton()
    {
        Restat.gameObject.SetActive(false);
        SceneManager.LoadScene("game");
        ananas_down.speed = 6;
        swipe.speed = 3;
    }
}
