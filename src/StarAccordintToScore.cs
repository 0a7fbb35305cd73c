/*
 * Shows the end-of-level star rating. Awake sets nativeadvanced.complete and hides its whole root
 * object. Once the object is active again, the coroutine Start turns PointCounting.PointCollected
 * into one to three stars, using cut-offs picked by the loaded scene name, then grows that many
 * star objects one after another. Only the scene names Level-1 to Level-10 are matched; any other
 * name leaves Stars at 0, so none of the animation branches runs and no star grows.
 */
using UnityEngine;
using System.Collections;

public class StarAccordintToScore : MonoBehaviour {
	
	/// <summary>
	/// Star objects must be assigned; they are scaled up in the order Star1, Star2, Star3.
	/// </summary>
	public GameObject Star1,Star2,Star3;
	private Vector3 TempScale;
	private int Stars;
	private bool OnlyOnce = true;
	
	void Awake(){
		nativeadvanced.complete =true;
		print ("YAHOO");
		// Deactivating the root here defers Start until something re-enables this hierarchy, so
		// the rating uses the points held at that moment.
		transform.root.gameObject.SetActive(false);
	}
	
	IEnumerator Start ()
	{
		print ("Total Point: "+PointCounting.TotalPoint);
		print ("Point Collected: "+PointCounting.PointCollected);
		// Each level uses two cut-offs: more than the upper one gives 3 stars, more than the lower
		// one gives 2, anything else 1. Level-1 cuts at 2 and 1, so 2 points give 2 stars and 1
		// point gives 1.
		if(Application.loadedLevelName =="Level-1"){
			if(PointCounting.PointCollected > 2){
				print ("3 Start");
				Stars=3;
			}
			else if(PointCounting.PointCollected > 1 && PointCounting.PointCollected <= 2){
				print ("2 Start");
				Stars=2;
			}
			else{
				Stars=1;
			}
			// Only Level-1 writes progress here, raising WhichLevel to at least 1, which unlocks
			// slots 0 and 1 on the select screen; a later level's progress is kept.
			if(PlayerPrefs.GetInt ("WhichLevel") < 1)
				PlayerPrefs.SetInt ("WhichLevel",1);
		}
		else if(Application.loadedLevelName =="Level-2"){
			// Level-2 cuts at 3 and 1, so 2 or 3 points give 2 stars.
			if(PointCounting.PointCollected > 3){
				print ("3 Start");
				Stars=3;
			}
			else if(PointCounting.PointCollected > 1 &&PointCounting.PointCollected <= 3){
				print ("2 Start");
				Stars=2;
			}
			else{
				Stars=1;
			}
		}
		else if(Application.loadedLevelName =="Level-3"){
			// Level-3 and Level-4 share cut-offs 3 and 2, so 3 points give 2 stars while 2 points
			// give only 1.
			if(PointCounting.PointCollected > 3){
				print ("3 Start");
				Stars=3;
			}
			else if(PointCounting.PointCollected > 2 &&PointCounting.PointCollected <= 3){
				print ("2 Start");
				Stars=2;
			}
			else{
				Stars=1;
			}
		}	
		else if(Application.loadedLevelName =="Level-4"){
			if(PointCounting.PointCollected > 3){
				print ("3 Start");
				Stars=3;
			}
			else if(PointCounting.PointCollected > 2 &&PointCounting.PointCollected <= 3){
				print ("2 Start");
				Stars=2;
			}
			else{
				Stars=1;
			}
		}
		else if(Application.loadedLevelName =="Level-5"){
			// Level-5 cuts at 6 and 4, so 5 or 6 points give 2 stars.
			if(PointCounting.PointCollected > 6){
				print ("3 Start");
				Stars=3;
			}
			else if(PointCounting.PointCollected > 4 &&PointCounting.PointCollected <= 6){
				print ("2 Start");
				Stars=2;
			}
			else{
				Stars=1;
			}
			
		}else if(Application.loadedLevelName =="Level-6"){
			// Level-6 has the widest 2-star band, above 3 up to 8, so 4 points and 8 points both
			// give 2 stars.
			if(PointCounting.PointCollected > 8){
				print ("3 Start");
				Stars=3;
			}
			else if(PointCounting.PointCollected > 3 &&PointCounting.PointCollected <= 8){
				print ("2 Start");
				Stars=2;
			}
			else{
				Stars=1;
			}
			
		}
		else if(Application.loadedLevelName =="Level-7"){
			// Level-7 and Level-9 share cut-offs 10 and 5; Level-8 and Level-10 share 5 and 3.
			if(PointCounting.PointCollected > 10){
				print ("3 Start");
				Stars=3;
			}
			else if(PointCounting.PointCollected > 5 &&PointCounting.PointCollected <= 10){
				print ("2 Start");
				Stars=2;
			}
			else{
				Stars=1;
			}
		}
		else if(Application.loadedLevelName =="Level-8"){
			if(PointCounting.PointCollected > 5){
				print ("3 Start");
				Stars=3;
			}
			else if(PointCounting.PointCollected > 3 &&PointCounting.PointCollected <= 5){
				print ("2 Start");
				Stars=2;
			}
			else{
				Stars=1;
			}
		}
		else if(Application.loadedLevelName =="Level-9"){
			if(PointCounting.PointCollected > 10){
				print ("3 Start");
				Stars=3;
			}
			else if(PointCounting.PointCollected > 5 &&PointCounting.PointCollected <= 10){
				print ("2 Start");
				Stars=2;
			}
			else{
				Stars=1;
			}
		}
		else if(Application.loadedLevelName =="Level-10"){
			if(PointCounting.PointCollected > 5){
				print ("3 Start");
				Stars=3;
			}
			else if(PointCounting.PointCollected > 3 &&PointCounting.PointCollected <= 5){
				print ("2 Start");
				Stars=2;
			}
			else{
				Stars=1;
			}
		}
		// Each star grows every frame until its x scale reaches 0.2, with y growing 1.5 times as
		// fast as x. Starting from zero, x grows 0.35 per second of unscaled time, since EndPoint
		// froze scaled time, so one star takes about 0.57 s and y ends near 0.3. Each star starts
		// only after the previous one finishes.
		if(Stars==1)
		{
			// Each pass adds one frame's growth and yields so the change is drawn. The loop tests
			// the current scale, so a star already at 0.2 or wider is skipped at once, and the
			// last step may push slightly past 0.2.
			while(Star1.transform.localScale.x < 0.2f){
				TempScale=Star1.transform.localScale;
				TempScale.x +=0.01f*Time.unscaledDeltaTime*35;
				TempScale.y +=0.015f*Time.unscaledDeltaTime*35;
				
				Star1.transform.localScale=TempScale;
				
				yield return 0;
			}
		}
		else if(Stars > 1 && Stars <= 2)
		{
			while(Star1.transform.localScale.x < 0.2f){
				TempScale=Star1.transform.localScale;
				TempScale.x +=0.01f*Time.unscaledDeltaTime*35;
				TempScale.y +=0.015f*Time.unscaledDeltaTime*35;
				
				Star1.transform.localScale=TempScale;
				
				yield return 0;
			}
			// Star2 waits for Star1's loop to end because both run inside this single coroutine.
			while(Star2.transform.localScale.x < 0.2f){
				TempScale=Star2.transform.localScale;
				TempScale.x +=0.01f*Time.unscaledDeltaTime*35;
				TempScale.y +=0.015f*Time.unscaledDeltaTime*35;
				
				Star2.transform.localScale=TempScale;
				
				yield return 0;
			}
		}
		else if(Stars > 2)
		{
			while(Star1.transform.localScale.x < 0.2f){
				TempScale=Star1.transform.localScale;
				TempScale.x +=0.01f*Time.unscaledDeltaTime*35;
				TempScale.y +=0.015f*Time.unscaledDeltaTime*35;
				
				Star1.transform.localScale=TempScale;
				
				yield return 0;
			}
			while(Star2.transform.localScale.x < 0.2f){
				TempScale=Star2.transform.localScale;
				TempScale.x +=0.01f*Time.unscaledDeltaTime*35;
				TempScale.y +=0.015f*Time.unscaledDeltaTime*35;
				
				Star2.transform.localScale=TempScale;
				
				yield return 0;
			}
			while(Star3.transform.localScale.x < 0.2f){
				TempScale=Star3.transform.localScale;
				TempScale.x +=0.01f*Time.unscaledDeltaTime*35;
				TempScale.y +=0.015f*Time.unscaledDeltaTime*35;
				
				Star3.transform.localScale=TempScale;
				
				yield return 0;
			}
		}
	}	
}
