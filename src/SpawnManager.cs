/*
 * Holds enemy prefabs and spawn points and defines fixed spawn patterns: each SpawnEnemy method
 * instantiates one set of prefabs from enemy at chosen ponto positions. Every spawn uses
 * ponto[0]'s rotation, whichever point it appears at. Update does nothing, so enemies appear only
 * when one of these methods is called.
 */
using UnityEngine;

public class SpawnManager : MonoBehaviour
{
    /// <summary>
    /// Indices up to 7 are used, so at least eight points are needed or a spawn throws
    /// IndexOutOfRangeException.
    /// </summary>
    public GameObject[] ponto;
    /// <summary>
    /// The highest index used is 6, so at least seven prefabs are needed.
    /// </summary>
    public GameObject[] enemy;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    void SpawnEnemy00()
    {
        Instantiate(enemy[0], ponto[2].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[0], ponto[5].transform.position, ponto[0].transform.rotation);
    }
    void SpawnEnemy01()
    {
        Instantiate(enemy[1], ponto[1].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[1], ponto[4].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[1], ponto[6].transform.position, ponto[0].transform.rotation);
    }
    /// <summary>
    /// Patterns 02 and 03 are the only ones that spawn a single enemy.
    /// </summary>
    void SpawnEnemy02()
    {
        Instantiate(enemy[2], ponto[4].transform.position, ponto[0].transform.rotation);

    }
    void SpawnEnemy03()
    {
        Instantiate(enemy[3], ponto[2].transform.position, ponto[0].transform.rotation);
    }
    void SpawnEnemy04()
    {
        Instantiate(enemy[1], ponto[0].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[1], ponto[2].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[1], ponto[5].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[1], ponto[7].transform.position, ponto[0].transform.rotation);
    }
    void SpawnEnemy05()
    {
        Instantiate(enemy[0], ponto[1].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[0], ponto[4].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[0], ponto[7].transform.position, ponto[0].transform.rotation);
    }

    void SpawnEnemy06()
    {
        Instantiate(enemy[2], ponto[1].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[2], ponto[5].transform.position, ponto[0].transform.rotation);
    }
    void SpawnEnemy07()
    {
        Instantiate(enemy[1], ponto[0].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[0], ponto[2].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[0], ponto[5].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[1], ponto[7].transform.position, ponto[0].transform.rotation);
    }

    /// <summary>
    /// The only pattern that uses enemy[4].
    /// </summary>
    void SpawnEnemy08()
    {
        Instantiate(enemy[0], ponto[2].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[4], ponto[5].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[1], ponto[7].transform.position, ponto[0].transform.rotation);
    }

    /// <summary>
    /// The largest pattern: five enemy[0] at once.
    /// </summary>
    void SpawnEnemy09()
    {
        Instantiate(enemy[0], ponto[0].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[0], ponto[2].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[0], ponto[4].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[0], ponto[6].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[0], ponto[7].transform.position, ponto[0].transform.rotation);
    }

    void SpawnEnemy10()
    {
        Instantiate(enemy[3], ponto[0].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[0], ponto[5].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[3], ponto[7].transform.position, ponto[0].transform.rotation);
    }

    void SpawnEnemy11()
    {
        Instantiate(enemy[2], ponto[1].transform.position, ponto[0].transform.rotation);
        // The only pattern that uses enemy[6], with enemy[2] at points 1 and 4.
        Instantiate(enemy[6], ponto[2].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[2], ponto[4].transform.position, ponto[0].transform.rotation);
    }


    void SpawnEnemy12()
    {
        Instantiate(enemy[2], ponto[0].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[2], ponto[5].transform.position, ponto[0].transform.rotation);
        Instantiate(enemy[2], ponto[7].transform.position, ponto[0].transform.rotation);
    }

}
