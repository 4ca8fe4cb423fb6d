/*
 * Clicking this object resets the shared score to zero.
 */
using UnityEngine;

public class score_zero : MonoBehaviour {
    void OnMouseUpAsButton() {
        score.count = 0; 
    }
}
