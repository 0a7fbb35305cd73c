// Stand-in for the RCC car controller asset (RCCCarControllerV2): only its engine sound set-up.
// There is no driving model.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public static bool RunSound = true;

	// Gives the car its engine AudioSource, playing only while RunSound is true.
	public void SoundsInitialize()
	{
		var engineSound = gameObject.AddComponent<AudioSource>();
		if (RunSound) engineSound.Play();
	}
}
