/*
 * At start, clears the static RCCCarControllerV2.RunSound flag and then calls SoundsInitialize on
 * the Player's controller. StopAllAudio stops every active AudioSource found in the scene.
 */
using UnityEngine;
////////////////////////////////////
////This Script Is Used To Stop Sound 
////////////////////////////////////
public class ForStoppingSound : MonoBehaviour {

	AudioSource[] allAudioSources;
	public GameObject Player;
	void Start () {
		
		RCCCarControllerV2.RunSound = false;
		Player.GetComponent<RCCCarControllerV2>().SoundsInitialize();
	}
	
	void StopAllAudio()
	{
		
		print("INS");
		allAudioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		foreach (AudioSource audioS in allAudioSources) {
			audioS.Stop();
		}
	}
}
