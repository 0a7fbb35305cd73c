/*
 * Acts as either the Yes or the No button of a dialog. Yes resets Time.timeScale to 1 and quits,
 * while No resets it, shows PauseButton and CameraButton again, and hides the parent dialog.
 */
using UnityEngine;

public class Yes_No_Buttons : MonoBehaviour {

	public bool Yes,No;
	public GameObject PauseButton,CameraButton;

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Yes && Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition))
		{
			Time.timeScale=1;
			Application.Quit();
		}
		else if(No && Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest (Input.mousePosition))
		{
			Time.timeScale=1;
			PauseButton.gameObject.SetActive(true);
			CameraButton.gameObject.SetActive(true);
			transform.parent.gameObject.SetActive(false);
		}
	}
}
