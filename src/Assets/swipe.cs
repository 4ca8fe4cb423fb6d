/*
 * Swipe records the mouse press and release positions each frame, normalizes the drag and
 * classifies it, and horizontal swipes turn head1 and choose the side it travels to. Update then
 * moves head1 toward the left or right end point at the static speed, which other scripts raise or
 * set to zero to freeze movement. The chosen side stays in effect until an opposite swipe.
 */
using UnityEngine;

public class swipe : MonoBehaviour {
    public Vector2 firstPressPos;
    public Vector2 secondPressPos;
    public Vector2 currentSwipe;
    public GameObject head1;
    bool move_left, move_right;
    public static float speed = 4;
    Vector3 target = new Vector3(-2.77f, -3.8f, 0f);
    Vector3 target2 = new Vector3(2.81f, -3.8f, 0f);
    public void Swipe()
    {

        if (Input.GetMouseButtonDown(0))
        {
            firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        }
        if (Input.GetMouseButtonUp(0))
        {

            secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

            currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
            // After normalizing, only direction matters: a drag of (100, 30) becomes about (0.96,
            // 0.29) and counts as right. Diagonals near 45 degrees (about 0.71, 0.71) and
            // zero-length taps match no branch.
            currentSwipe.Normalize();

            //swipe  up
            if (currentSwipe.y > 0 & currentSwipe.x > -0.5f & currentSwipe.x < 0.5f)
            {
                Debug.Log("up swipe");
            }
            //swipe down
            if (currentSwipe.y < 0 & currentSwipe.x > -0.5f & currentSwipe.x < 0.5f)
            {
                Debug.Log("down swipe");
            }
            //swipe left
            if (currentSwipe.x < 0 & currentSwipe.y > -0.5f & currentSwipe.y < 0.5f)
            {
                Debug.Log("left swipe");
                head1.transform.localEulerAngles = new Vector3(0, 0, 180);
                move_left = true;
                move_right = false;
            }
            //swipe right
            if (currentSwipe.x > 0 & currentSwipe.y > -0.5f & currentSwipe.y < 0.5f)
            {
                Debug.Log("right swipe");
                head1.transform.localEulerAngles = new Vector3(0, 0, 223);
                move_right = true;
                move_left = false;
            }

        }
    }
    void Update() {
        Swipe();
        // Each horizontal swipe clears the other flag, so at most one direction is active.
        if (move_left)
        {
            head1.transform.position = Vector3.MoveTowards(head1.transform.position, target, speed * Time.deltaTime);
        }
        else if (move_right)
        {
            head1.transform.position = Vector3.MoveTowards(head1.transform.position, target2, speed * Time.deltaTime);
        }
    }
}
