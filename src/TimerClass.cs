/*
 * Counts down from time seconds, one second per InvokeRepeating tick beginning a second after
 * Start, and each frame shows what remains in its GUIText as m:ss, so 65 reads 1:05. At zero it
 * sets the static TimerOver, stops ticking, saves the scene name under RestartLevelName and
 * enables the FadeScript that Awake disabled.
 */
using UnityEngine;

public class TimerClass : MonoBehaviour {
	public static bool TimerOver=false,PackageIsDropped;
	public float time=65;
	int minutes;
	int seconds;
	string now;
	int TotalPackage;
	
	void Awake(){
		gameObject.GetComponent<FadeScript> ().enabled = false;
	}
	void Start(){	
		minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		InvokeRepeating ("decreaseTimeRemaining", 1, 1);
	}
	
	void Update()
	{		
		// This is an exact compare; whole-number steps from the default 65 land on 0 after 65
		// ticks.
		if(time==0) 
		{
			TimerOver = true;
			CancelInvoke("decreaseTimeRemaining");
			PlayerPrefs.SetString("RestartLevelName", Application.loadedLevelName);
			gameObject.GetComponent<FadeScript>().enabled = true;
		}
		
		minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		now = string.Format("{0:0}:{1:00}", minutes, seconds);
		
		transform.gameObject.GetComponent<GUIText>().text =  now + " Time remaining!";

	}
	void decreaseTimeRemaining() {
		time-=1;
		minutes = Mathf.FloorToInt(time / 60F);
		seconds = Mathf.FloorToInt(time - minutes * 60);
		now =  string.Format("{0:0}:{1:00}", minutes, seconds)  ;
	}
}
