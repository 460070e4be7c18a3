using UnityEngine;

/// <summary>
/// Removes the object named "musica1" so the music from an earlier scene stops here.
/// </summary>
public class DestroiMusicaAntiga : MonoBehaviour
{
    public GameObject musica;
    // Start is called before the first frame update
    void Start()
    {
        musica = GameObject.Find("musica1");
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame; after the first destroy, or where there was no musica1, the reference
        // reads as null.
        if (musica != null)
        {
            Destroy(musica.gameObject);
        }
    }


}
