/*
 * Pulses the object's scale between 0.85 and 1 on every axis at speed units per second, swapping
 * the target each time the scale reaches it.
 */
using UnityEngine;

public class tap_to_play : MonoBehaviour
{
    public float speed;
    Vector3 target = new Vector3(0.85f, 0.85f, 0.85f);
    float scale = 0.85f;
    // Update is called once per frame
    void Update()
    {
        transform.localScale = Vector3.MoveTowards(transform.localScale, target, speed * Time.deltaTime);
        if (transform.localScale == target & target.y == scale & target.x == scale & target.z == scale)
        {
            target.x = 1f;
            target.y = 1f;
            target.z = 1f;
        }
        else if (transform.localScale == target & target.y != scale & target.x != scale & target.z != scale)
        {
            // The != checks match only the target of 1, so on reaching full size the target goes
            // back to 0.85.
            target.x = scale;
            target.y = scale;
            target.z = scale;
        }
    }
}
