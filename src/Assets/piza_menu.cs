/*
 * Bobs the object between (0.17, 0.96) and (0.1, 0.75) at speed units per second. It swaps the
 * target on arrival, because MoveTowards returns the target exactly once it is within one step.
 */
using UnityEngine;

public class piza_menu : MonoBehaviour {
    public float speed;
    Vector3 target = new Vector3(0.17f, 0.96f, 0f);
    // Update is called once per frame
    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
        if (transform.position == target & target.y == 0.96f & target.x == 0.17f)
        {
            target.x = 0.1f;
            target.y = 0.75f;
        }
        else if(transform.position == target & target.y != 0.96f & target.x != 0.17f)
        {
            target.x = 0.17f;
            target.y = 0.96f;
        }
    }
}
