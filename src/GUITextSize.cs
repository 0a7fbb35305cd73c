/*
 * At start, sets this GUIText's font size to 18 times the factor Screen.width divided by a divisor
 * and by 100. The divisor is chosen by name or tag, and the first match wins. A smaller divisor
 * gives larger text.
 */
using UnityEngine;
////////////////////////////////////////////////////////////
//This Script Change the size of the GUI Text According To 
///The Resolution of the Device
////////////////////////////////////////////////////////////
public class GUITextSize : MonoBehaviour {

	float difference;
	void Start () {

		//Loading Text
		if (gameObject.name == "Loading Text") 
		{
			
			difference = Screen.width/8f/100f;
			
			// Example: on an 800-pixel-wide screen, "Loading Text" gets 800/8/100 = 1.0 and so
			// size 18. "TimerText" gets 800/5/100 = 1.6, and 18 × 1.6 = 28.8 is truncated to 28.
			GetComponent<GUIText>().fontSize = (int)(18*difference);
			
			
		}
		//Victory
		else if (gameObject.name == "Victory") 
		{
			
			difference = Screen.width/7f/100f;
			
			GetComponent<GUIText>().fontSize = (int)(18*difference);
			
			
		}
		//Score
		else if (gameObject.name == "ScoreText") 
		{
			
			difference = Screen.width/6f/100f;
			
			GetComponent<GUIText>().fontSize = (int)(18*difference);
			
			
		}
		
		//Stunt 
		else if (gameObject.tag == "StuntText") 
		{
			
			difference = Screen.width/4f/100f;
			
			GetComponent<GUIText>().fontSize = (int)(18*difference);
			
			
		}
		//Car Lock
		else if (gameObject.tag == "CarLockText") 
		{
			
			
			difference = Screen.width/4f/100f;
			
			GetComponent<GUIText>().fontSize = (int)(18*difference);
			
			
			
		}
		//Timer
		else if (gameObject.name == "TimerText") 
		{
			print ("TIMER");
			difference = Screen.width/5f/100f;
			
			GetComponent<GUIText>().fontSize = (int)(18*difference);
			
			
		}
		else
		{
			difference = Screen.width/8f/100f;
			
			GetComponent<GUIText>().fontSize = (int)(18*difference);
			
			
		}
		
	}
	
	
}
