using UnityEngine;

/// <summary>
/// Sits on the camera; ShakeIt starts a short shake that moves the camera around its rest
/// position, then puts it back there.
/// </summary>
public class ShakeCam : MonoBehaviour
{
    public float shakeAmount = 0.5f;
    private static float shakeTimeLeft;
    private Vector3 restPosition;

    // Start is called before the first frame update
    void Start()
    {
        restPosition = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (shakeTimeLeft > 0)
        {
            shakeTimeLeft -= Time.deltaTime;
            transform.position = restPosition + new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), 0);
        }
        else
        {
            transform.position = restPosition;
        }
    }

    /// <summary>
    /// Static so any script can shake the camera; each call starts the 0.2 s shake again.
    /// </summary>
    public static void ShakeIt()
    {
        shakeTimeLeft = 0.2f;
    }
}
