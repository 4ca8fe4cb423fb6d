/*
 * Spawns falling objects above the pizza's current x, offset randomly by up to 0.2 units, at a
 * rate that rises with score.count. Each score band sets a frame interval, and one object spawns
 * whenever frameCount is a multiple of it, so higher bands spawn more often. Some bands raise
 * swipe.speed, but only while it is above zero, so a game frozen at speed 0 stays frozen.
 */
using UnityEngine;

public class spawn_ananas : MonoBehaviour {
    public GameObject ananas;
    public GameObject pizza;
    private float StartTime;
    void Update () {
        if (score.count <= 6) {
            // The spawn rate depends on frame rate: at 60 fps, interval 60 gives one spawn per
            // second, while interval 25 (score above 45) gives 2.4.
            if (Time.frameCount % 60 == 0)
            {
                Instantiate(ananas, new Vector3(pizza.transform.position.x + Random.Range(-0.2f, 0.2f), 6.22f, 0f), Quaternion.identity);
            }
        }
        else if(score.count >6 & score.count <=12)
            {
                    if (Time.frameCount % 50 == 0)
                    {
                        Instantiate(ananas, new Vector3(pizza.transform.position.x + Random.Range(-0.2f, 0.2f), 6.22f, 0f), Quaternion.identity);
                    }
                }
        else if (score.count > 12 & score.count <= 18)
        {
            // The 19 to 26 band and the band above 45 leave swipe.speed at the last value set, 4
            // and 6 respectively.
            if (swipe.speed > 0) swipe.speed = 4;
            if (Time.frameCount % 45 == 0)
            {
                Instantiate(ananas, new Vector3(pizza.transform.position.x + Random.Range(-0.2f, 0.2f), 6.22f, 0f), Quaternion.identity);
            }
        }
        else if (score.count > 18 & score.count <= 26)
        {
            if (Time.frameCount % 40 == 0)
            {
                Instantiate(ananas, new Vector3(pizza.transform.position.x + Random.Range(-0.2f, 0.2f), 6.22f, 0f), Quaternion.identity);
            }
        }
        else if(score.count > 26 & score.count <= 34)
            {
            if (swipe.speed > 0) swipe.speed = 5;
            if (Time.frameCount % 35 == 0)
                {
                    Instantiate(ananas, new Vector3(pizza.transform.position.x + Random.Range(-0.2f, 0.2f), 6.22f, 0f), Quaternion.identity);
                }
            }
        else if (score.count > 34 & score.count <= 45)
        {
            if (swipe.speed > 0) swipe.speed = 6;
            if (Time.frameCount % 30 == 0)
            {
                Instantiate(ananas, new Vector3(pizza.transform.position.x + Random.Range(-0.2f, 0.2f), 6.22f, 0f), Quaternion.identity);
            }
        }
        else if (score.count > 45)
            {
                 if (Time.frameCount % 25 == 0)
                  {
                      Instantiate(ananas, new Vector3(pizza.transform.position.x + Random.Range(-0.2f, 0.2f), 6.22f, 0f), Quaternion.identity);
                  }
            }
    }
}
