using UnityEngine;
//////////////////////////////////////
///This Script Handles The Car Lights ON And OFF
///INPUT
//////////////////////////////////////
public class Light_OnOff : MonoBehaviour {

	public GameObject LightObject_Car1; // The light in the car
	public GameObject LightObject_Car2; // The light in the car
	public GameObject LightObject_Car3; // The light in the car
	
	/// <summary>
	/// The button's current texture is the on/off state: the default texture means lights off.
	/// ClickTexture must differ from it, or the lights can never be switched off.
	/// </summary>
	Texture DefaultTexture;
	public Texture ClickTexture;
	
	void Start () 
	{
		//Take the Default Texture
		DefaultTexture = gameObject.GetComponent<GUITexture>().texture;
	}
	
	
	void Update () 
	{
		
		//Using MouseInput to Get The Button Pressed
		if (Input.GetMouseButtonDown (0)) 
		{
			
			//hit The Button
			if (GetComponent<GUITexture>().HitTest(Input.mousePosition)) 
			{
				
				//If The texture is Default Texture  then activate lights
				if(gameObject.GetComponent<GUITexture>().texture == DefaultTexture)
				{					
					// For a "Car" value outside 1 to 3, no light changes but the texture still
					// swaps.
					if(PlayerPrefs.GetInt("Car") == 1)
					{
						LightObject_Car1.gameObject.SetActive (true);
					}
					
					else if(PlayerPrefs.GetInt("Car") == 2)
					{
						LightObject_Car2.gameObject.SetActive (true);
					}
					
					else if(PlayerPrefs.GetInt("Car") == 3)
					{
						LightObject_Car3.gameObject.SetActive (true);
					}
					
					
					gameObject.GetComponent<GUITexture>().texture = ClickTexture;
				}
				
				//Deactivate The Lights When Texture is Not Default
				else
				{
					if(PlayerPrefs.GetInt("Car") == 1)
					{
						LightObject_Car1.gameObject.SetActive (false);
					}
					
					else if(PlayerPrefs.GetInt("Car") == 2)
					{
						LightObject_Car2.gameObject.SetActive (false);
					}
					
					else if(PlayerPrefs.GetInt("Car") == 3)
					{
						LightObject_Car3.gameObject.SetActive (false);
					}
					
					// Restoring the default texture makes the next tap turn the lights on again.
					gameObject.GetComponent<GUITexture>().texture = DefaultTexture;
					
				}
				
			}
		}
	}
}
