/*
 * Each frame writes the name, the power and speed description, and the price of the car picked by
 * the shared counter into three GUIText objects. Because it polls every frame, the text follows
 * Next and Previous clicks with no call from the button script. A counter outside 0 to 2 leaves
 * the text as it was.
 */
using UnityEngine;

public class InAppPurchase_Description : MonoBehaviour
{

    public GameObject RhinoName;
    public GameObject RhinoDescription;
    public GameObject Price;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Button_Which_Show_Car_OneByOne.CounterForCar == 0)
        {


            RhinoName.GetComponent<GUIText>().text = "White Rhino";


            // The double "\n" leaves a blank line between power and speed.
            RhinoDescription.GetComponent<GUIText>().text = " Power : 300 HP \n\nSpeed : 40 mph";
            Price.GetComponent<GUIText>().text = "1$";


        }
        else if (Button_Which_Show_Car_OneByOne.CounterForCar == 1)
        {

            RhinoName.GetComponent<GUIText>().text = "Sumatran Rhino";


            RhinoDescription.GetComponent<GUIText>().text = " Power : 400 HP \n\nSpeed : 55 mph";
            Price.GetComponent<GUIText>().text = "1.5$";
        }
        else if (Button_Which_Show_Car_OneByOne.CounterForCar == 2)
        {
            RhinoName.GetComponent<GUIText>().text = "javan Rhino";

            //Description
            RhinoDescription.GetComponent<GUIText>().text = " Power : 600 HP \n\nSpeed : 62 mph";
            Price.GetComponent<GUIText>().text = "2$";
        }
    }
}
