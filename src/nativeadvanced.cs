/*
 * Static complete and fail flags turn on the complete or fail screen each frame, and the ads panel
 * shows while the pause, complete or fail screen is active and hides otherwise.
 */
using UnityEngine;

public class nativeadvanced : MonoBehaviour
{
    public GameObject pauseUi;
    public GameObject CompleteUi;
    public GameObject FailUi;
    public GameObject adsPanel;
    void Start()
    {
        complete = false;
        fail = false;
    }

    void Update()
    {
        if (complete)
        {
            CompleteUi.SetActive(true);
        }
        if (fail)
        {
            FailUi.SetActive(true);
        }

        if (pauseUi.activeInHierarchy || CompleteUi.activeInHierarchy || FailUi.activeInHierarchy)
        {
            adsPanel.SetActive(true);
        }
        else if (!pauseUi.activeInHierarchy && !FailUi.activeInHierarchy && !CompleteUi.activeInHierarchy)
        {
            adsPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Static, so every instance shares them and other code can set them without a reference; only
    /// Start clears them.
    /// </summary>
    public static bool complete;
    public static bool fail;
}
