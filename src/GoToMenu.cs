using UnityEngine;
/////////////////////////////////////////////////////////
	///This Script Load the Intro Animation At The Start 
	///of the game
/////////////////////////////////////////////////////////
public class GoToMenu : MonoBehaviour {

	void Start () 
		
		
	{
		
		// Restores normal time, which EndPoint leaves at 0.
		Time.timeScale = 1;
		//Call Splash Add
		LanteVexADS.LoadingScreenAD ();
		// Invoke uses scaled time, so Update keeps timeScale at 1 for the 3 seconds to fire.
		Invoke ("LoadMenu", 3.0f);
	}
	
	void Update()
	{
		Time.timeScale = 1;
		
		}
	void LoadMenu()
	{
		//Load Level
		
		if (PlayerPrefs.GetInt ("leveles") == 1) {
			
			Application.LoadLevel("Car_Selection");
		}
		
		
		
		// A "leveles" value other than 0 or 1 loads no scene.
		if (PlayerPrefs.GetInt ("leveles") == 0) {
			
			
			Application.LoadLevel (0);
		}
		
		
		
	}
}
