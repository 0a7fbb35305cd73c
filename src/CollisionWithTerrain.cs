using UnityEngine;

public class CollisionWithTerrain : MonoBehaviour {

	// Use this for initialization
	void Awake()
	{
		// Off at start, so the fade only begins after a hit.
		gameObject.GetComponent<FadeScript> ().enabled = false;
		
		
	}
	
	
	// Update is called once per frame
	void Update () {
	

	
	}
	
	
	void OnCollisionEnter(Collision col)
	{
		
		// Any collision or trigger starts the fade. There is no tag check.
		gameObject.GetComponent<FadeScript> ().enabled = true;
		
		
		
	}
	//Trigger
	void OnTriggerEnter(Collider col)
	{
		
		gameObject.GetComponent<FadeScript> ().enabled = true;
		
		
		
		
	}
}
