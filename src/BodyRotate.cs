/*
 * Spins the object about its local Z axis every frame until it collides with the object named
 * PlaneWaterGround, which stops the spin and any attached Animation.
 */
using UnityEngine;

public class BodyRotate : MonoBehaviour
{
    private Animation anim;
    
    [HideInInspector]
    public bool canRotate = true;

    // Use this for initialization
    private void Start()
    {
        if (GetComponent<Animation>())
        {
            anim = GetComponent<Animation>();
        }
    }

    // Update is called once per frame
    private void Update()
    {
        if (canRotate)
        {
            // Five degrees per frame, not per second, so spin speed follows the frame rate.
            transform.Rotate(0, 0, 5, Space.Self);
        }
    }

    private void OnCollisionEnter(Collision cols)
    {
        Debug.Log(cols.gameObject.name + "collll");
        if (cols.gameObject.name.Equals("PlaneWaterGround"))
        {
            canRotate = false;
            if (anim != null)
            {
                anim.enabled = false;
            }
        }
    }
}
