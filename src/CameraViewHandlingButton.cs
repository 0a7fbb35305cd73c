/*
 * On each left click that lands on this object's GUITexture, switches the selected car's view
 * between its steering, engine and RCC cameras. The car comes from the PlayerPrefs key "Car" (1, 2
 * or 3), and Counter picks which view to show before it advances. With any other "Car" value, no
 * camera changes, but the counter still advances.
 */
using UnityEngine;
///////////////////////////////////
/////This Script Handles The Camera Views
////////////////////////////////////
public class CameraViewHandlingButton : MonoBehaviour {

//Car1
	public GameObject RCC_Camera;
	public GameObject SteeringCamera;
	public GameObject Engine_Camera;
//Car2
	public GameObject RCC_Camera2;
	public GameObject SteeringCamera2;
	public GameObject Engine_Camera2;
//Car3	
	public GameObject RCC_Camera3;
	public GameObject SteeringCamera3;
	public GameObject Engine_Camera3;

	/// <summary>
	/// Holds the view index for the next click: 0 is steering, 1 is engine and 2 is RCC. It starts
	/// at the int default of 0 and sits between 0 and 3 between clicks.
	/// </summary>
	private int Counter;
	public bool OnlyOnce;
	public GameObject DisableCameraButton_InPassengerView;
	private int CameraNumber;

	void Awake ()
	{
		
		
	}


	void Update ()
	{
		
		
		if (Input.GetMouseButtonDown(0))
		{
			
			// HitTest checks the screen-space mouse position against this GUITexture's rectangle,
			// so clicks elsewhere on screen leave the view as it is.
			if (GetComponent<GUITexture>().HitTest(Input.mousePosition))
			{Debug.Log(Counter);
				// After the third click Counter is 3. Resetting it here, before a view is chosen,
				// makes the cycle repeat. For example, clicks 1 to 4 show steering, engine, RCC
				// and then steering again.
				if(Counter > 2)
				{
					Counter= 0;
				}
				
				// Each branch turns on exactly one of the chosen car's three cameras and turns the
				// other two off, so only one view of that car is active.
				if(Counter == 0)
				{
					if(PlayerPrefs.GetInt("Car") == 1)
					{
						RCC_Camera.gameObject.SetActive(false);
						SteeringCamera.gameObject.SetActive (true);
						Engine_Camera.gameObject.SetActive (false);
					}
					
					else if(PlayerPrefs.GetInt("Car") == 2)
					{
						RCC_Camera2.gameObject.SetActive(false);
						SteeringCamera2.gameObject.SetActive (true);
						Engine_Camera2.gameObject.SetActive (false);
					}
					
					else if(PlayerPrefs.GetInt("Car") == 3)
					{
						
						
						RCC_Camera3.gameObject.SetActive(false);
						SteeringCamera3.gameObject.SetActive (true);
						Engine_Camera3.gameObject.SetActive (false);
					}
					
				}
				
			
				else if(Counter == 1)
				{
					if(PlayerPrefs.GetInt("Car") == 1)
					{
						
						
						RCC_Camera.gameObject.SetActive(false);
						SteeringCamera.gameObject.SetActive (false);
						Engine_Camera.gameObject.SetActive (true);
					}
					
					else if(PlayerPrefs.GetInt("Car") == 2)
					{
						
						
						RCC_Camera2.gameObject.SetActive(false);
						SteeringCamera2.gameObject.SetActive (false);
						Engine_Camera2.gameObject.SetActive (true);
					}
					
					else if(PlayerPrefs.GetInt("Car") == 3)
					{
						
						
						RCC_Camera3.gameObject.SetActive(false);
						SteeringCamera3.gameObject.SetActive (false);
						Engine_Camera3.gameObject.SetActive (true);
					}
						
				}
				
				
				else if(Counter == 2)
				{
					if(PlayerPrefs.GetInt("Car") == 1)
					{
						
						
						RCC_Camera.gameObject.SetActive(true);
						SteeringCamera.gameObject.SetActive (false);
						Engine_Camera.gameObject.SetActive (false);
					}
					
					else if(PlayerPrefs.GetInt("Car") == 2)
					{
						
						
						RCC_Camera2.gameObject.SetActive(true);
						SteeringCamera2.gameObject.SetActive (false);
						Engine_Camera2.gameObject.SetActive (false);
					}
					
					else if(PlayerPrefs.GetInt("Car") == 3)
					{
						
						
						RCC_Camera3.gameObject.SetActive(true);
						SteeringCamera3.gameObject.SetActive (false);
						Engine_Camera3.gameObject.SetActive (false);
					}
					
				}
				
				// The increment comes after the switch, so the next click shows the next view. The
				// value can reach 3 and is only wrapped at the start of the next click.
				Counter = Counter + 1;
			}
		}
		
		
	}


}
