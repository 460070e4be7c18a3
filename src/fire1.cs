using UnityEngine;

/// <summary>
/// Short-range blast: removes pivot after 0.2 s or on hitting the limit, and does not move itself.
/// </summary>
public class fire1 : MonoBehaviour
{
    public float speed;
    private float timeWaited;
    public float timeWaitToSpawn;
    public GameObject pivot;
    // Start is called before the first frame update
    void Start()
    {
        // These values overwrite inspector values at start. speed is set but not used here.
        timeWaitToSpawn = 0.2f;
        speed = 60;
    }

    // Update is called once per frame
    void Update()
    {
        timeWaited += Time.deltaTime;

        if (timeWaitToSpawn < timeWaited)
        {
            // Destroy is asked again each frame after the delay until pivot is gone.
            Destroy(pivot);
        }
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "limite")
        {
            Destroy(pivot);
        }
    }

}
