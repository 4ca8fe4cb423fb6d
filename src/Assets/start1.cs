/*
 * A click loads the game scene and resets the shared fall speed to 6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class start1 : MonoBehaviour
{
    void OnMouseUpAsButton()
    {
        SceneManager.LoadScene("game");
        ananas_down.speed = 6;
    }

    void Update() {
    }
}
