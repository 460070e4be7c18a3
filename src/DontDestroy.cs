using UnityEngine;

public class DontDestroy : MonoBehaviour
{
    /// <summary>
    /// Static so it survives scene loads: the object kept across scenes, null once it is destroyed.
    /// </summary>
    static GameObject kept;

    // Start is called before the first frame update
    void Start()
    {
        if (kept == null)
        {
            DontDestroyOnLoad(transform.gameObject);
            kept = transform.gameObject;
        }
        else
        {
            // A copy in a reloaded scene while the kept object lives would play twice.
            Destroy(transform.gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

}
