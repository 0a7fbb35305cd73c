/*
 * When any collider enters this trigger, stops the game clock, records progress in PlayerPrefs and
 * swaps the driving objects for the completion panel. Finishing Level-3 or Level-5 sets the flag
 * "Car2" or "Car3". "WhichLevel" moves up by one only when it equals the current level's number
 * minus one.
 */
using UnityEngine;
//////////////////////////////////////////////////
////This Script Is Called At The Finishing Point Of
////The Level
/////////////////////////////////////////////////
public class EndPoint : MonoBehaviour {

	
	public GameObject Level;
	public GameObject GameOver;
	public GameObject Complete;
	private bool once;
	public GameObject player;
	
	public GameObject gas;
	public GameObject brake;
	public GameObject hand;
	public GameObject left;
	public GameObject right;
	
	void Start () {
	
		once = false;
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	/// <summary>
	/// There is no tag check, so any collider entering the trigger runs the whole completion path;
	/// the tag is only printed.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		
		print (col.gameObject.tag);
		
		{
			
			
			Debug.Log ("action");
			
			
			
			
			
			Debug.Log ("inside");
			// A timeScale of 0 stops physics and deltaTime-based motion; nothing in this class
			// sets it back.
			Time.timeScale = 0;
			
			// This unlock chain is separate from the WhichLevel chain below, so Level-3 and
			// Level-5 each match one branch in both chains.
			if (Application.loadedLevelName == "Level-3") 
			{
				
				PlayerPrefs.SetInt ("Car2", 1);
			} 
			
			else if (Application.loadedLevelName == "Level-5") 
			{
				
				PlayerPrefs.SetInt ("Car3", 1);
			}
			//Level1
			if (Application.loadedLevelName == "Level-1") {
				// Example: a missing key reads as 0 and becomes 1 when Level-1 is finished. If it
				// is already 3, finishing Level-1 leaves it at 3, so replaying never lowers or
				// skips progress.
				if (PlayerPrefs.GetInt ("WhichLevel") == 0) {
					
					PlayerPrefs.SetInt ("WhichLevel", 1);
					
				}
			}
			//Level2
			else if (Application.loadedLevelName == "Level-2") {
				
				
				if (PlayerPrefs.GetInt ("WhichLevel") == 1) {
					
					PlayerPrefs.SetInt ("WhichLevel", 2);
				}
				
			} //Level3
			else if (Application.loadedLevelName == "Level-3") {
				if (PlayerPrefs.GetInt ("WhichLevel") == 2) {
					
					PlayerPrefs.SetInt ("WhichLevel", 3);
				}
			}
			
			else if (Application.loadedLevelName == "Level-4") {
				
				if (PlayerPrefs.GetInt ("WhichLevel") == 3) {
					
					PlayerPrefs.SetInt ("WhichLevel", 4);
				}
				
			}
			
			
			
			else if (Application.loadedLevelName == "Level-5") {
				
				
				
				if (PlayerPrefs.GetInt ("WhichLevel") == 4) {
					
					
					PlayerPrefs.SetInt ("WhichLevel", 5);
					
				}
				
			}
			
			
			
			else if (Application.loadedLevelName == "Level-6") {
				
				
				if (PlayerPrefs.GetInt ("WhichLevel") == 5) {
					PlayerPrefs.SetInt ("WhichLevel", 6);
				}
			}
			
			
			
			else if (Application.loadedLevelName == "Level-7") {
				
				
				
				if (PlayerPrefs.GetInt ("WhichLevel") == 6) {
					
					PlayerPrefs.SetInt ("WhichLevel", 7);
				}
			}
			//Level8
			else if (Application.loadedLevelName == "Level-8") {
				
				
				if (PlayerPrefs.GetInt ("WhichLevel") == 7) {
					
					PlayerPrefs.SetInt ("WhichLevel", 8);
				}
			}
			
			
			//Level9
			else if (Application.loadedLevelName == "Level-9") {
				
				if (PlayerPrefs.GetInt ("WhichLevel") == 8) {
					
					PlayerPrefs.SetInt ("WhichLevel", 9);
				}
			} else if (Application.loadedLevelName == "Level-10") {
				
				if (PlayerPrefs.GetInt ("WhichLevel") == 9) {
					
					PlayerPrefs.SetInt ("WhichLevel", 10);
				}
			}
			
			
			
			// GameOver is hidden here so that only the Complete panel stays visible.
			GameOver.SetActive(false);
			// Very high drag halts whatever motion the player's Rigidbody still has, and the
			// player object is then deactivated.
			player.GetComponent<Rigidbody>().drag = 15000;
			Complete.SetActive(true);
			player.SetActive(false);
			
			// Hides the five control objects so they are not shown over the completion panel.
			gas.SetActive(false);
			brake.SetActive(false);
			hand.SetActive(false);
			left.SetActive(false);
			right.SetActive(false);
			
			}
		
		
		
		
	}
}
