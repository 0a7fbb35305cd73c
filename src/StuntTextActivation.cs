/*
 * Shows the Text object when a collider tagged Player or car enters the trigger, then hides it two
 * seconds later through the named Invoke of Deactive.
 */
using UnityEngine;

public class StuntTextActivation : MonoBehaviour {

	public GameObject Text;

	void OnTriggerEnter(Collider col){

		print ("TRIGGER: " + col.gameObject.tag);
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "car") {
			Text.gameObject.SetActive (true);
			Invoke ("Deactive", 2);
		}
	}
	void Deactive(){
		Text.gameObject.SetActive (false);
	}

}
