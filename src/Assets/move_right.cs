/*
 * While the pointer hovers over this object, head1 turns to 223 degrees and moves toward the right
 * end point at 2 units per second until the pointer leaves.
 */
using UnityEngine;

public class move_right : MonoBehaviour {
    public GameObject head1;
    public float speed;
    Vector3 target = new Vector3(2.81f, -2.8f, 0f);
    bool move;
    void OnMouseEnter()
    {
        move = true;
        head1.transform.localEulerAngles = new Vector3(0, 0, 223);
    }

    void OnMouseExit()
    {
        move = false;
    }

    void Update()
    {
        if (move)
        {
            speed = 2;
            head1.transform.position = Vector3.MoveTowards(head1.transform.position, target, speed * Time.deltaTime);
        }
        else speed = 0;

    }
}
