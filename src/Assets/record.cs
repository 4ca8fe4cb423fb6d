using UnityEngine;

public class @record : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Shows the stored best score, or 0 when none has been saved yet.
        GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("record_score").ToString();
	}
}
