/*
 * While the pointer hovers over this object, head1 turns to 180 degrees and moves toward the left
 * end point at 2 units per second until the pointer leaves.
 */
using UnityEngine;

public class move_left : MonoBehaviour
{
    public GameObject head1;
    public GameObject head2;
    public float speed;
    Vector3 target = new Vector3(-2.77f, -2.8f, 0f);
    bool move;
   void OnMouseEnter()
    {
        move = true;
        head1.transform.localEulerAngles = new Vector3(0, 0, 180);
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
