/*
 * Cycles through three car objects on a selection screen. A click on this object's GUITexture
 * moves a shared counter forward (on the object named "Next Button") or backward (on any other
 * object), wrapping within 0 to 2. It then shows only the matching car, hides the lock message and
 * points the orbiting camera at that car. CounterForCar and CarSelectedIndex are static, so other
 * scripts poll them every frame to update the description, the lock icon and the final selection.
 */
using UnityEngine;

public class Button_Which_Show_Car_OneByOne : MonoBehaviour
{

    public GameObject Car1;
    public GameObject Car2;
    public GameObject Car3;
    /// <summary>
    /// Static, so the Next and Previous button instances step the same counter.
    /// </summary>
    public static int CounterForCar = 0;
    /// <summary>
    /// Set to the counter's value after each change. Lock_And_Unlock_Car reads this field rather
    /// than the counter.
    /// </summary>
    public static int CarSelectedIndex;
    public GameObject LockText;

    void Start()
    {
        LockText.gameObject.SetActive(false);
        // Reset here because static values outlive a scene reload, and the screen should open on
        // the first car.
        CounterForCar = 0;
        if (CounterForCar == 0)
        {
            CarSelectedIndex = 0;
            // The target must be assigned first, because CameraTransformPosition reads its
            // position.
            CameraRotation.target = Car1;
            CameraRotation.CameraTransformPosition();
            Car1.SetActive(true);
            Car2.SetActive(false);
            Car3.SetActive(false);

        }
        else if (CounterForCar == 1)
        {
            
            CarSelectedIndex = 1;
            CameraRotation.target = Car2;
            CameraRotation.CameraTransformPosition();
            Car2.SetActive(true);
            Car1.SetActive(false);
            Car3.SetActive(false);
        }
        else if (CounterForCar == 2)
        {
            CarSelectedIndex = 2;
            CameraRotation.target = Car3;
            CameraRotation.CameraTransformPosition();
            Car3.SetActive(true);
            Car2.SetActive(false);
            Car1.SetActive(false);

        }

    }

    void Update()
    {


        // HitTest checks the click against this object's own GUITexture rectangle, so each button
        // script reacts only to clicks on itself.
        if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition))
        {



            // The direction comes only from the object's name, and any other name acts as
            // Previous.
            if (gameObject.name == "Next Button")
            {
               
                // For example, Next at 2 wraps to 0, and Previous at 0 wraps to 2.
                if (CounterForCar < 2)
                {
                    CounterForCar++;
                }
                else
                {
                    CounterForCar = 0;
                }
            }
            else
            {
              
                if (CounterForCar > 0)
                {
                    CounterForCar--;
                }
                else
                {
                    CounterForCar = 2;
                }
            }
            if (CounterForCar == 0)
            {
                // Hides any "Unlock At Level" message left by SelectCar once the player moves to
                // another car.
                LockText.gameObject.SetActive(false);
                print("Car 0");
                CarSelectedIndex = 0;
                CameraRotation.target = Car1;
                CameraRotation.CameraTransformPosition();
                Car1.SetActive(true);
                Car2.SetActive(false);
                Car3.SetActive(false);


             

            }
            else if (CounterForCar == 1)
            {
                LockText.gameObject.SetActive(false);
                print("Car 1");
                CarSelectedIndex = 1;
                CameraRotation.target = Car2;
                CameraRotation.CameraTransformPosition();
                Car2.SetActive(true);
                Car1.SetActive(false);
                Car3.SetActive(false);
            }
            else if (CounterForCar == 2)
            {
                LockText.gameObject.SetActive(false);
                print("Car 2");
                CarSelectedIndex = 2;
                CameraRotation.target = Car3;
                CameraRotation.CameraTransformPosition();
                Car3.SetActive(true);
                Car2.SetActive(false);
                Car1.SetActive(false);
            }
        }



    }

    /// <summary>
    /// Sets only the alpha to 0.2 and keeps the texture's RGB.
    /// </summary>
    void ChaneOpacity(GUITexture Obj)
    {
        Color TempColor = Obj.color;
        TempColor.a = 0.2F;
        Obj.color = TempColor;

    }


}
