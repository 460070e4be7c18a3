/*
 * Makes the object chase the Player-tagged object each physics step, moving at speed units per
 * second and turning to face it.
 */
using UnityEngine;

public class minionLive : MonoBehaviour
{
    public float speed;
    public Transform followDragon;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        FollowThePlayer();
    }

    void FollowThePlayer()
    {
        // Looked up again whenever the reference is null, e.g. after the target is destroyed.
        if(followDragon == null)
        {
            followDragon = GameObject.FindWithTag("Player").transform;
        }

        transform.position = Vector2.MoveTowards(transform.position, followDragon.transform.position, Time.deltaTime * speed);
        float angle = 0f;
        Vector3 dir = transform.InverseTransformPoint(followDragon.transform.position);
        // Atan2(x, y) measures from local up; a target straight to local right gives 90, and
        // rotating by -90 turns local up toward it.
        angle = Mathf.Atan2(dir.x, dir.y) * Mathf.Rad2Deg;

        transform.Rotate(0, 0, -angle);
    }

    void MinionGoDown()
    {
        transform.position = transform.position + new Vector3(0, Vector3.down.y * speed * Time.deltaTime, 0);

    }
}
