/*
 * Pushes the vehicle's rigidbody forward when left shift is pressed, then blocks further boosts
 * for waitTime seconds.
 */
using System.Collections;
using UnityEngine;

public class Nitro : MonoBehaviour
{

    public GameObject vehicle;
    public float waitTime;
    bool isReady = true;

    private void Update()
    {
        if (Input.GetKeyDown("left shift") && isReady == true)
        {

            print("INS");
            StartCoroutine("Nitrous");

        }
    }
    IEnumerator Nitrous()
    {
        // The flag is cleared before the wait, so presses during the cooldown start no new
        // coroutine.
        isReady = false;
        vehicle.GetComponent<Rigidbody>().AddForce(transform.forward * 1000f, ForceMode.Acceleration);
        yield return new WaitForSeconds(waitTime);
        isReady = true;
    }
}
