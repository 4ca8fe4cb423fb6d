/*
 * Rocks the object's z rotation between 0 and 3.5 degrees at speed degrees per second, swapping
 * the target each time the rotation reaches it.
 */
using UnityEngine;

public class maker : MonoBehaviour
{
    public float speed;
    Vector3 target = new Vector3(0, 0, 3.5f);
    float angle = 3.5f;
    // Update is called once per frame
    void Update()
    {
        transform.localEulerAngles = Vector3.MoveTowards(transform.localEulerAngles, target, speed * Time.deltaTime);
        if (transform.localEulerAngles == target & target.z == angle)
        {
            target.z = 0;
        }
        else if (transform.localEulerAngles == target & target.z != angle)
        {
            target.z = angle;
        }
    }
}
