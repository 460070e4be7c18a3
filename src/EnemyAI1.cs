/*
 * An enemy that descends and shoots: each frame it moves down at speed units per second and fires
 * ShootFire from its own position each time the timer passes timeWaitToSpawn.
 */
using UnityEngine;

public class EnemyAI1 : MonoBehaviour
{
    public float speed = 3;
    public GameObject ShootFire;
    public float timeWaitToSpawn = 3;
    private float timeWaited;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //down
        transform.position = transform.position + new Vector3(0, Vector3.down.y * speed * Time.deltaTime, 0);

        timeWaited += Time.deltaTime;

        if (timeWaitToSpawn < timeWaited)
        {
            Instantiate(ShootFire, this.transform.position, ShootFire.transform.rotation);
            // Reset to zero rather than by subtracting, so leftover time is dropped and shots come
            // slightly more than timeWaitToSpawn apart.
            timeWaited = 0;
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        // fire1 is absorbed without harming the enemy; fire2 and fire3 destroy both objects.
        if (col.gameObject.tag == "fire1")
        {
            Destroy(col.gameObject);
        }
        if (col.gameObject.tag == "fire2")
        {
            Destroy(col.gameObject);
            Destroy(gameObject);
        }
        if (col.gameObject.tag == "fire3")
        {
            Destroy(col.gameObject);
            Destroy(gameObject);
        }
        if (col.gameObject.tag == "limite")
        {
            // Reaching the limit costs the player 3 energy on barOfEnergy's next Update.
            barOfEnergy.perdeLife = true;
            Destroy(gameObject);
        }
    }
}
