/*
 * Sets the shared fall speed to 2, then every 120 frames spawns a falling object at a random x
 * between -2.4 and 2.4.
 */
using UnityEngine;

public class spawn_ananas1 : MonoBehaviour
{
    public GameObject ananas;
    private float StartTime;
    void Start() {
        ananas_down.speed = 2;
    }

    void Update()
    {
        if (Time.frameCount % 120 == 0)
        {
            Instantiate(ananas, new Vector3(Random.Range(-2.4f, 2.4f), 6.22f, 0f), Quaternion.identity);
        }                  
    }
}		
