/*
 * Drops each object straight down from its current x at a fall speed shared by every instance, and
 * destroys the object when it reaches y -3.92.
 */
using UnityEngine;

public class ananas_down : MonoBehaviour
{
    public static float speed = 6;
    public float targetX;
    Vector3 target;
    // Update is called once per frame
    void Update()
    {
        targetX = this.transform.position.x;
        target = new Vector3(targetX, -3.92f, 0f);
        transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        if (transform.position == target)
        {
            Destroy(gameObject);
        }
    }
}
