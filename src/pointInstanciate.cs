using UnityEngine;

/// <summary>
/// Spawns enemyToSpawn at this point's position and rotation every timeWaitToSpawn seconds.
/// </summary>
public class pointInstanciate : MonoBehaviour
{
    public GameObject enemyToSpawn;
    public float timeWaitToSpawn = 3;
    private float timeWaited;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {


        timeWaited += Time.deltaTime;

        // Strictly greater than, so the first spawn waits the full delay; leftover time is dropped
        // when the timer resets.
        if (timeWaitToSpawn < timeWaited)
        {
            Instantiate(enemyToSpawn,this.transform.position, transform.rotation);
            timeWaited = 0;
        }
    }
}
