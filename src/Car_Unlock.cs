/*
 * At start, activates only the car object that matches PlayerPrefs "Car" (1, 2 or 3) and
 * deactivates the other two. Any other value leaves all three as they are in the scene.
 */
using UnityEngine;
/////////////////////////////////////////////
///This Script is activate the Car in the Game 
/////////////////////////////////////////////
public class Car_Unlock : MonoBehaviour {

	public GameObject Car1;
	public GameObject Car2;
	public GameObject Car3;

	
	/// <summary>
	/// The key is read only once here, so a later change to "Car" has no effect in this scene.
	/// </summary>
	void Start () {
	
		//Car1
		if(PlayerPrefs.GetInt("Car") == 1)
		{
			
			Car1.gameObject.SetActive(true);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(false);
		}
		
		//Car2
		else if(PlayerPrefs.GetInt("Car") == 2)
		{
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(true);
			Car3.gameObject.SetActive(false);
		}
		
		
		
		//Car3
		else if(PlayerPrefs.GetInt("Car") == 3)
		{
			Car1.gameObject.SetActive(false);
			Car2.gameObject.SetActive(false);
			Car3.gameObject.SetActive(true);
		}
		
	}
}
