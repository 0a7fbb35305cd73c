/*
 * Fills a UI image from empty over about `time` seconds. For example, a `time` of 4 adds 0.25 per
 * second.
 */
using UnityEngine;
using UnityEngine.UI;

public class Nitro_Fill_UnFill : MonoBehaviour
{
    public float time;
    public Image NitroFill;

    void Start()
    {
        NitroFill.fillAmount = 0;
    }
    void Update()
    {
        if (NitroFill.fillAmount <= 1f)
        {
            NitroFill.fillAmount = NitroFill.fillAmount + (1 / time) * Time.deltaTime;
        }

    }
}
