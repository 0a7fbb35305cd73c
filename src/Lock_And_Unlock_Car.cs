/*
 * Each frame shows or clears a lock texture on this object's GUITexture for the selected car.
 * Unlock state comes from the PlayerPrefs keys "Car2" and "Car3", where 0 means locked. GetInt
 * returns 0 for a missing key, so those cars stay locked until a nonzero value is stored.
 */
using UnityEngine;

public class Lock_And_Unlock_Car : MonoBehaviour {

    public Texture Lock;
    
    
    
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
        if(Button_Which_Show_Car_OneByOne.CarSelectedIndex == 1)
        {
              if(PlayerPrefs.GetInt("Car2") == 0)
                {
                    transform.GetComponent<GUITexture>().texture = Lock;

                }
                else
                {
                    // A null texture removes the lock icon.
                    transform.GetComponent<GUITexture>().texture = null;
                }
            
        }
        else if(Button_Which_Show_Car_OneByOne.CarSelectedIndex == 2)
        {
               if(PlayerPrefs.GetInt("Car3") == 0)
                {
                    transform.GetComponent<GUITexture>().texture = Lock;

                }
                else
                {
                    transform.GetComponent<GUITexture>().texture = null;
                }
            }
        else if (Button_Which_Show_Car_OneByOne.CarSelectedIndex == 0)
        {
            
            // Car index 0 has no unlock key and never shows the lock.
            transform.GetComponent<GUITexture>().texture = null;
            
            
        }
    }
}
