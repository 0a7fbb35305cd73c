/*
 * Restores the RCC camera and hides the stunt camera when the player enters this trigger.
 */
using UnityEngine;

public class CameraDeactivation_Script : MonoBehaviour
{

    public GameObject RCC_Camera;
    public GameObject Stunt_Camera;

    void Start()
    {
        
    }

    
    private void OnTriggerEnter(Collider col)
    {
        // Colliders with any other tag are ignored.
        if (col.gameObject.tag == "Player")
        {
            RCC_Camera.SetActive(true);
            Stunt_Camera.SetActive(false);
        }
    }
}
