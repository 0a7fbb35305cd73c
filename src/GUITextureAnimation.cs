/*
 * Alternates this object's GUIText colour between blue and red every half second. Update schedules
 * ColorMethod with Invoke and clears RunUpdate, and ColorMethod sets it again, so at most one call
 * is pending at a time. The first change is to blue.
 */
using UnityEngine;
////////////////////////////
///For GUI Animation
//////////////////////////
public class GUITextureAnimation : MonoBehaviour {
	
	bool ChangeColor;
	bool RunUpdate = true;
	int i;
	float HowMuchTimePassed;
	
	// Use this for initialization
	void Start () {
		i = 0;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		HowMuchTimePassed += Time.deltaTime;
		
		if (RunUpdate)
		{
			Invoke ("ColorMethod", 0.5f);
			RunUpdate = false;	
		}
	}
	
	void ColorMethod()
	{
		i++;
		if(!ChangeColor)
		{
			transform.gameObject.GetComponent<GUIText> ().color = Color.blue;
			ChangeColor = true;
		}
		else
		{
			transform.gameObject.GetComponent<GUIText> ().color = Color.red;
			ChangeColor = false;
		}
		
		RunUpdate = true;
	}
	
	void Deactivate()
	{
		
		transform.gameObject.SetActive (false);
		i=0;
	}
}
