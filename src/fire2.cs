using UnityEngine;

/// <summary>
/// Projectile that rises at speed units per second until it touches the limit.
/// </summary>
public class fire2 : MonoBehaviour
{
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        // Overwrites any inspector value, so every shot moves at 60 units per second.
        speed = 60;
    }

    // Update is called once per frame
    void Update()
    {

        transform.position = transform.position + new Vector3(0f, speed * Time.deltaTime, 0f);
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        // Only the limit tag removes the shot; EnemyAI1 destroys it on contact.
        if (col.gameObject.tag == "limite")
        {
            Destroy(gameObject);
        }
    }
}
