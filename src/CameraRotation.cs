/*
 * Orbits the camera around the static target car and jumps it to a fixed offset when a new car is
 * shown. Awake stores this transform in a static field so the static CameraTransformPosition can
 * move it, which means that call needs Awake to have run first. Each frame the camera looks at the
 * target and turns about the vertical axis, moving closer while farther than 16 units.
 */
using UnityEngine;

public class CameraRotation : MonoBehaviour {
    
   
	public static GameObject target;
	private Vector3 point;
	public static Vector3 Temp;



	public static Transform CameraPosition;

	private float speedMod = 2.0f;
	
	void Awake()
	{
		CameraPosition = transform;
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		point = target.transform.position;
		transform.LookAt(point);
		// 15 times speedMod 2 gives 30 degrees per second.
		transform.RotateAround(point,Vector3.up,15*Time.deltaTime*speedMod);
		
		
		
		float dist = Vector3.Distance(transform.position,target.transform.position);
		if (dist > 16f)
		{
			transform.position = Vector3.MoveTowards(transform.position, target.transform.position, Time.deltaTime * 20f * speedMod);
		}
		
	}
	
	
	public static void CameraTransformPosition()
	{
		Temp = target.transform.position;
		
		
		if (Button_Which_Show_Car_OneByOne.CounterForCar == 0)
		{

			// For a car at the origin, car 0 puts the camera at (20, 15, -50).
			Temp.z -= 50;
			Temp.y += 15;
			Temp.x += 20;
		}
		
		
		else if (Button_Which_Show_Car_OneByOne.CounterForCar == 1)
		{
			Temp.z += 50;
			Temp.y += 15;
			Temp.x -= 20;

		}
		else if (Button_Which_Show_Car_OneByOne.CounterForCar == 2)
		{
			Temp.z += 50;
			Temp.y += 15;
			Temp.x += 20;
			
		}
				
		CameraPosition.position = Temp;
	}
	
	
}
