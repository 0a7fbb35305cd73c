/*
 * Handles the select button. A click stores the chosen car number under the PlayerPrefs key "Car"
 * and loads the scene named by the "LevelName" preference. Cars 2 and 3 load only when their
 * unlock keys are nonzero. Otherwise the shared lock text shows the level that unlocks them, and
 * it stays until the carousel button hides it.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
public class SelectCar : MonoBehaviour {
	public GameObject LockText;

	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		
		
		if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
		{
			if(Button_Which_Show_Car_OneByOne.CounterForCar == 0)
			{
                
                               
                
                
				// The stored car number is the counter plus one, so counter 0 is stored as 1.
				PlayerPrefs.SetInt("Car",1);
				SceneManager.LoadScene(PlayerPrefs.GetString("LevelName"));
				
				
				
			}
			else if(Button_Which_Show_Car_OneByOne.CounterForCar == 1)
			{

				// A missing key reads as 0, so the car counts as locked.
				if(PlayerPrefs.GetInt("Car2") != 0)
				{
					
					PlayerPrefs.SetInt("Car",2);
					
					SceneManager.LoadScene(PlayerPrefs.GetString("LevelName"));
					
				}
				else
				{
					
					LockText.gameObject.SetActive(true);
					LockText.GetComponent<GUIText>().text = "Unlock At Level 4";
					print("Car is locked");
				}
			}
				else if(Button_Which_Show_Car_OneByOne.CounterForCar == 2)
				{

					if(PlayerPrefs.GetInt("Car3") != 0)
				{
					
					PlayerPrefs.SetInt("Car",3);

					
					SceneManager.LoadScene(PlayerPrefs.GetString("LevelName"));
					
					
					
				}
				else
				{

					LockText.gameObject.SetActive(true);
					LockText.GetComponent<GUIText>().text = "Unlock At Level 6";
					print("Car is locked");
				}


			
		}

	}
}

}
