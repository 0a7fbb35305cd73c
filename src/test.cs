/*
 * Logs one message at start, then another every frame.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class test : MonoBehaviour
{
    private void Start()
    {
        Debug.Log("lul");
    }
    private void Update()
    {
        Debug.Log("lul1");
    }
}
