/*
 * Player ship control: FixedUpdate moves it while direction buttons are held and turns a two-key
 * combo into the selected attack, while Update records combo keys and fires. The keys q, w, e and
 * r write campoA on even press counts and campoB on odd ones. Once both are set, FixedUpdate calls
 * an Ativa method, which clears every ataque flag through zera and arms one. An attack press then
 * spawns the matching projectile at pontoTiro, or for ataque4 asks barOfEnergy to refill, and
 * always asks gerenciadorSons for sound 2.
 */
using UnityEngine;

public class Dragon : MonoBehaviour
{
    public float speed;
    /// <summary>
    /// Static, so these four gates are shared by every Dragon instance; a false value stops
    /// movement in that direction in FixedUpdate.
    /// </summary>
    private static bool podeEsquerda = true;
    private static bool podeDireita = true;
    private static bool podeCima = true;
    private static bool podeBaixo = true;
    /// <summary>
    /// At most one of these is true after any Ativa call, since each Ativa runs zera first;
    /// PerdePoder clears them all.
    /// </summary>
    bool ataque0 = false;
    bool ataque1 = false;
    bool ataque2 = false;
    bool ataque3 = false;
    bool ataque4 = false;
    bool ataque5 = false;
    bool ataque6 = false;
    bool ataque7 = false;
    bool ataque8 = false;
    bool ataque9 = false;
    bool ataque10 = false;
    public GameObject pontoTiro;
    public Transform fire1, fire2, fire3, fire4, fire5;
    public Transform fire6, fire7, fire8, fire9, fire10;

    /// <summary>
    /// campo counts combo presses since the last enter, and its parity decides which slot the next
    /// key fills; campoA and campoB hold 1 to 4 for q, w, e and r, or 0 when empty.
    /// </summary>
    public int campoA, campoB, campo;

    public Animator animA;
    public Animator animB;
    public Animator animGuria;


    // Start is called before the first frame update
    void Start()
    {
        // Overrides any speed set in the Inspector with 30 units per second.
        speed = 30;
    }

    // Update is called once per frame
    void Update()
    {
        
        if (Input.GetButtonDown("ataque"))
        {
            // Requested on every press, whichever attack is armed, even when none is.
            gerenciadorSons.som2 = true;

            if (ataque0 == true)
            {
            }

            if (ataque1 == true)
            {
                Instantiate(fire1, pontoTiro.transform.position, fire1.transform.rotation);
            }

            if (ataque2 == true)
            {
                Instantiate(fire2, pontoTiro.transform.position, fire2.transform.rotation);
            }

            if (ataque3 == true)
            {
                Instantiate(fire3, pontoTiro.transform.position, fire3.transform.rotation);
            }

            if (ataque4 == true)
            {
                // This attack spawns nothing: barOfEnergy picks up the static flag in its Update
                // and resets the slider to 100.
                barOfEnergy.vida = true; 
            }

            if (ataque5 == true)
            {
                Instantiate(fire5, pontoTiro.transform.position, fire5.transform.rotation);
            }

            if (ataque6 == true)
            {
                Instantiate(fire6, pontoTiro.transform.position, fire6.transform.rotation);
            }

            if (ataque7 == true)
            {
                Instantiate(fire7, pontoTiro.transform.position, fire7.transform.rotation);
            }

            if (ataque8 == true)
            {
                Instantiate(fire8, pontoTiro.transform.position, fire8.transform.rotation);
            }

            if (ataque9 == true)
            {
                Instantiate(fire9, pontoTiro.transform.position, fire9.transform.rotation);
            }

            if (ataque10 == true)
            {
                Instantiate(fire10, pontoTiro.transform.position, fire10.transform.rotation);
            }
        }

        // An odd count means campoA was just filled and campoB waits; e.g. after q, campo is 1 and
        // guria becomes 1. At zero neither branch runs, so the value set by enter stays.
        if (campo % 2 == 1)
        {
            animGuria.SetInteger("guria", 1);
        }

        if (campo% 2 == 0 && campo != 0)
        {
            animGuria.SetInteger("guria", 2);
        }

        if (Input.GetButtonDown("qButton"))
        {
            ShakeCam.ShakeIt();

            // Trace from reset: q gives campoA 1 and campo 1; e gives campoB 3 and campo 2. A
            // third key writes campoA again while campoB keeps 3, so FixedUpdate switches attack
            // before a fourth key.
            if (campo % 2 == 0)
            {
                campoA = 1;
                campo = campo + 1;
            }
            else if (campo % 2 == 1)
            {
                campoB = 1;
                campo = campo + 1;
            }
        }

        if (Input.GetButtonDown("wButton"))
        {
            ShakeCam.ShakeIt();

            if (campo % 2 == 0)
            {
                campoA = 2;
                campo = campo + 1;
            }
            else if (campo % 2 == 1)
            {
                campoB = 2;
                campo = campo + 1;
            }
        }

        if (Input.GetButtonDown("eButton"))
        {
            ShakeCam.ShakeIt();
            if (campo % 2 == 0)
            {
                campoA = 3;
                campo = campo + 1;
            }
            else if (campo % 2 == 1)
            {
                campoB = 3;
                campo = campo + 1;
            }
        }

        if (Input.GetButtonDown("rButton"))
        {
            ShakeCam.ShakeIt();
            if (campo % 2 == 0)
            {
                campoA = 4;
                campo = campo + 1;
            }
            else if (campo % 2 == 1)
            {
                campoB = 4;
                campo = campo + 1;
            }
        }

        if (Input.GetButtonDown("enter"))
        {
            ShakeCam.ShakeIt();
            // Clears the combo and the guria animation but not the ataque flags, so the last
            // chosen attack stays armed until another Ativa or PerdePoder.
            campoA = 0;
            campoB = 0;
            campo = 0;
            animGuria.SetInteger("guria", 0);
        }

    }

    private void FixedUpdate()
    {
        // Time.deltaTime inside FixedUpdate returns the fixed step, so with speed 30 and e.g. a
        // 0.02 s step each held direction moves 0.6 units per step.
        if (Input.GetButton("esquerda") && podeEsquerda)
        {
            transform.position = transform.position + new Vector3(-speed * Time.deltaTime, 0f, 0f);
            
        }
        if (Input.GetButton("direita") && podeDireita)
        {
            transform.position = transform.position + new Vector3(+speed * Time.deltaTime, 0f, 0f);
        }
        if (Input.GetButton("cima") && podeCima)
        {
            transform.position = transform.position + new Vector3(0f, +speed * Time.deltaTime, 0f);
        }
        if (Input.GetButton("baixo") && podeBaixo)
        {
            transform.position = transform.position + new Vector3(0f, -speed * Time.deltaTime, 0f);
        }

        // Only campoA picks the attack: any campoB from 1 to 4 gives the same call, and campoB 0
        // (second key not yet pressed) gives none. Mapping: 1 to Ativa1, 2 to Ativa2, 3 to Ativa8,
        // 4 to Ativa4. The call repeats every physics step while the combo stands.
        if (campoA == 1)
        {
            if (campoB == 1)
            {
                Ativa1();
            }

            if (campoB == 2)
            {
                Ativa1();
            }

            if (campoB == 3)
            {
                Ativa1();
            }

            if (campoB == 4)
            {
                Ativa1();
            }
        }

        if (campoA == 2)
        {
            if (campoB == 1)
            {
                Ativa2();
            }

            if (campoB == 2)
            {
                Ativa2();
            }

            if (campoB == 3)
            {
                Ativa2();
            }

            if (campoB == 4)
            {
                Ativa2();
            }
        }

        if (campoA == 3)
        {
            if (campoB == 1)
            {
                Ativa8();
            }

            if (campoB == 2)
            {
                Ativa8();
            }

            if (campoB == 3)
            {
                Ativa8();
            }

            if (campoB == 4)
            {
                Ativa8();
            }
        }

        if (campoA == 4)
        {
            if (campoB == 1)
            {
                Ativa4();
            }

            if (campoB == 2)
            {
                Ativa4();
            }

            if (campoB == 3)
            {
                Ativa4();
            }

            if (campoB == 4)
            {
                Ativa4();
            }
        }

        // Mirrors campoA into the animator; a value outside 0 to 4 leaves the previous parameter
        // as it was.
        if (campoA == 0)
        {
            animA.SetInteger("campoA", 0);
        }

        if (campoA == 1)
        {
            animA.SetInteger("campoA", 1);
        }

        if (campoA == 2)
        {
            animA.SetInteger("campoA", 2);
        }

        if (campoA == 3)
        {
            animA.SetInteger("campoA", 3);
        }

        if (campoA == 4)
        {
            animA.SetInteger("campoA", 4);
        }

        // The same mirroring for campoB into animB.
        if (campoB == 0)
        {
            animB.SetInteger("campoB", 0);
        }

        if (campoB == 1)
        {
            animB.SetInteger("campoB", 1);
        }

        if (campoB == 2)
        {
            animB.SetInteger("campoB", 2);
        }

        if (campoB == 3)
        {
            animB.SetInteger("campoB", 3);
        }

        if (campoB == 4)
        {
            animB.SetInteger("campoB", 4);
        }
    }

    /// <summary>
    /// Each Ativa resets all flags before arming one, so choosing a new attack replaces the old
    /// one.
    /// </summary>
    public void Ativa1()
    {
        zera();
        ataque1 = true;
    }

    public void Ativa2()
    {
        zera();
        ataque2 = true;
    }

    public void Ativa3()
    {
        zera();
        ataque3 = true;
    }

    public void Ativa4()
    {
        zera();
        ataque4 = true;
    }

    public void Ativa5()
    {
        zera();
        ataque5 = true;
    }

    public void Ativa6()
    {
        zera();
        ataque6 = true;
    }

    public void Ativa7()
    {
        zera();
        ataque7 = true;
    }

    public void Ativa8()
    {
        zera();
        ataque8 = true;
    }

    public void Ativa9()
    {
        zera();
        ataque9 = true;
    }

    public void Ativa10()
    {
        zera();
        ataque10 = true;
    }

    public void PerdePoder()
    {
        zera();
    }

    /// <summary>
    /// Clears ataque1 to ataque10; ataque0 is left as it is.
    /// </summary>
    void zera()
    {
        ataque1 = false;
        ataque2 = false;
        ataque3 = false;
        ataque4 = false;
        ataque5 = false;
        ataque6 = false;
        ataque7 = false;
        ataque8 = false;
        ataque9 = false;
        ataque10 = false;
    }
}
