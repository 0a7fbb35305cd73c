/*
 * Swaps from the RCC camera to the stunt camera when the player enters this trigger.
 */
using UnityEngine;

public class CameraActivation_Script : MonoBehaviour
{

    public GameObject RCC_Camera;
    public GameObject Stunt_Camera;


    void Start()
    {
        
    }

    
    private void OnTriggerEnter(Collider col)
    {
        // Colliders with any other tag change nothing.
        if (col.gameObject.tag == "Player")
        {
            RCC_Camera.SetActive(false);
            Stunt_Camera.SetActive(true);
        }
    }
}
