/*
 * Plays sounds on request: other scripts set a static flag, and the next Update plays the matching
 * AudioSource and clears the flag, so several requests in one frame give one play. som1 comes from
 * barOfEnergy.perdeVida, som2 from the Dragon attack press and som4 from barOfEnergy.Cura.
 */
using UnityEngine;

public class gerenciadorSons : MonoBehaviour
{
    public static bool som1 = false;
    public static bool som2 = false;
    public static bool som3 = false;
    public static bool som4 = false;

    public AudioSource Sound1;
    public AudioSource Sound2;
    public AudioSource Sound3;
    public AudioSource Sound4;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (som1 == true)
        {
            Sound1.Play();
            som1 = false;
        }
        if (som2 == true)
        {
            Sound2.Play();
            som2 = false;
        }
        if (som3 == true)
        {
            Sound3.Play();
            som3 = false;
        }
        if (som4 == true)
        {
            Sound4.Play();
            som4 = false;
        }
    }
}
