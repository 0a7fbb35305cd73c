using UnityEngine;
//////////////////////////////////////
///This Script Is Used To display The Start App
///Splash Screen At Start
/////////////////////////////////////
public class Mainadds : MonoBehaviour {
	
	void Start () 
		
		
	{
		// Restores normal time in case a finished level left it at 0.
		Time.timeScale = 1;
		Time.timeScale = 1;
		LanteVexADS.StartAppShowSplash();
	}
}
