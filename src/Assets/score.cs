/*
 * Adds one to the shared static score per trigger contact and displays it every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour {
    public static int count;
    public Text scoreInGame;
	void OnTriggerEnter2D(Collider2D collision) {
        count++;
	}
    void Update() {
        scoreInGame.text = count.ToString();
    }
}
