using UnityEngine;

public class DontDestroy : MonoBehaviour
{
    /// <summary>
    /// Static so the flag survives scene loads; only the first instance ever marked is kept across
    /// scenes.
    /// </summary>
    static bool leu = false;

    // Start is called before the first frame update
    void Start()
    {
        if (!leu)
        {
            // Later copies of this object in reloaded scenes are not marked, so they are destroyed
            // with their scene.
            DontDestroyOnLoad(transform.gameObject);
            leu = true;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

}
