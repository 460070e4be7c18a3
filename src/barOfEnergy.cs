/*
 * An energy bar on a UI Slider fed by static flags: other scripts set vida to refill or perdeLife
 * to lose 3, and Update applies and clears each flag once. Every attack press also costs 3, and
 * Backspace refills.
 */
using UnityEngine;

public class barOfEnergy : MonoBehaviour
{
    public GameObject barToDisable;
    /// <summary>
    /// Static, so a request made while no bar exists waits until one runs Update.
    /// </summary>
    public static bool vida;
    public static bool perdeLife;

    // Start is called before the first frame update
    void Start()
    {
        GetComponent<UnityEngine.UI.Slider>().value = 100;
    }

    // Update is called once per frame
    void Update()
    {
        if (vida == true)
        {
            Cura();
        }

        if (perdeLife == true)
        {
            perdeVida();
        }

        if (Input.GetButtonDown("ataque"))
        {
            // The Slider clamps to its range, so repeated presses stop at its minimum; e.g. 100
            // becomes 97.
            GetComponent<UnityEngine.UI.Slider>().value = GetComponent<UnityEngine.UI.Slider>().value - 3;
        }

        //cheat
        if (Input.GetKeyDown(KeyCode.Backspace))
        {
            GetComponent<UnityEngine.UI.Slider>().value = 100;
        }

    }

    public void ChecarVida()
    {
        if(GetComponent<UnityEngine.UI.Slider>().value == 0)
        {
            barToDisable.gameObject.SetActive(false);
        }
        else
        {
            barToDisable.gameObject.SetActive(true);
        }
    }

    public void Cura()
    {
        gerenciadorSons.som4 = true;
        GetComponent<UnityEngine.UI.Slider>().value = 100;
        vida = false;
    }

    public void perdeVida()
    {
        gerenciadorSons.som1 = true;
        GetComponent<UnityEngine.UI.Slider>().value = GetComponent<UnityEngine.UI.Slider>().value - 3;
        perdeLife = false;
    }
}
