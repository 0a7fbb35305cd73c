/*
 * On each GUI pass, draws fadeTexture over the whole screen with an alpha that grows over time.
 * Once alpha reaches 0.7, shows GameOver, hides Complete and Level, and deactivates its own
 * object. The two tag branches make the same panel changes and differ only in their log message.
 */
using UnityEngine;
///////////////////////////////////////////////
//////This Script Is Used To Fade The Screen
//////When The Player Collides With The Terrain
///////////////////////////////////////////////
public class FadeScript : MonoBehaviour {

	public Texture2D fadeTexture;
	private float alpha;
	private float fadeSpeed = .3f;
	private int drawDepth = -1000;
	private int fadeDir = -1;
	public GameObject Complete;
	public GameObject GameOver;
	public GameObject Level;
	private bool OnlyOnce = true;
	
	void Awake()
	{
		
		
		OnlyOnce = true;
	}
	
	void OnGUI()
	{
		
		
		if (alpha >= .7) {
			if (gameObject.tag == "Terrain") {
				print ("You Crash The Car");
				Complete.SetActive (false);
				GameOver.SetActive (true);
				Level.SetActive(false);
				
				
			} else {
				Debug.Log ("over");
				Complete.SetActive (false);
				GameOver.SetActive (true);
				Level.SetActive(false);
			}
			
			gameObject.SetActive (false);
			
		}
		if (Event.current.type == EventType.Repaint)
			alpha -= fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01 (alpha);
		Color newcolor = GUI.color;
		newcolor.a = alpha;
		GUI.color = newcolor;
		GUI.depth = drawDepth;
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeTexture);
		
		
		
		
		
	}
}
