/*
 * Drives a level-select screen of GUITexture slots. At start it paints each slot with its stage
 * image or with the shared LookTexture, based on the saved WhichLevel progress. Each frame it
 * checks whether the pointer is held over an open slot; picking slot N saves LevelName as
 * Level-(N+1), sets leveles to 1, shows the optional Loading object and loads scene index 15. Lock
 * state lives only in the textures: Update treats a slot as locked exactly when its texture is
 * LookTexture, so Start must have painted them first.
 */
using UnityEngine;

public class StagesEnables : MonoBehaviour {

	/// <summary>
	/// Slots in screen order; Update reads indexes 0 to 9, so ten slots are needed, and Start reads
	/// StageTexture at the same index as each open slot.
	/// </summary>
	public Transform[] StagesObjects;
	public Texture LookTexture;
	public Texture[] StageTexture;
	string SceneName;

	public GameObject Loading;

	/// <summary>
	/// Writes Menu = 1 and hides Loading as soon as the object loads; Start repeats both steps.
	/// </summary>
	void Awake(){
		PlayerPrefs.SetInt("Menu",1);
		if(Loading!=null){
			Loading.SetActive(false);
		}
	}
	void Start ()
	{
		if(Loading!=null){
			Loading.SetActive(false);
		}


		// Missing progress reads as 0. The 0 and -1 cases open slot 0 only; for -1 the general
		// branch below would open none, since no index is at most -1.
		if(PlayerPrefs.GetInt("WhichLevel")==0 || PlayerPrefs.GetInt("WhichLevel") ==-1)
		{
			PlayerPrefs.SetInt("Menu",1);
			for(int i=0;i<StagesObjects.Length;i++)
			{
				if(i<=0)
				{
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture=StageTexture[i];
				}
				else
				{
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture=LookTexture;
				}				
			}

		}
		else
		{
			PlayerPrefs.SetInt("Menu",1);
			for(int i=0;i<StagesObjects.Length;i++)
			{
				// Slots 0 through WhichLevel are open: with WhichLevel 3, slots 0 to 3 get their
				// stage images and slot 4 onward gets LookTexture.
				if(i<=PlayerPrefs.GetInt("WhichLevel"))
				{
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture=StageTexture[i];
				}
				else
				{
					StagesObjects[i].gameObject.GetComponent<GUITexture>().texture=LookTexture;
				}				
			}
		}
	 
	}
	
	void Update ()
	{
		// GetMouseButton is true on every frame the button is held, not only on the press, so each
		// held frame over an open slot repeats these steps; the texture test skips locked slots.
		if (Input.GetMouseButton(0) && StagesObjects[0].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[0].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-1");
			PlayerPrefs.SetInt("leveles",1);
			// Every slot loads the same scene index; which level to play is passed only through
			// the LevelName string saved just above.
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [0]);
		}
		

		if (Input.GetMouseButton(0) && StagesObjects[1].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[1].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-2");
			PlayerPrefs.SetInt("leveles",1);
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [1]);
		}
		if (Input.GetMouseButton(0) && StagesObjects[2].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[2].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-3");
			PlayerPrefs.SetInt("leveles",1);
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [2]);
		}
		if (Input.GetMouseButton(0) && StagesObjects[3].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[3].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-4");
			PlayerPrefs.SetInt("leveles",1);
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [3]);
		}
		if (Input.GetMouseButton(0) && StagesObjects[4].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[4].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-5");
			PlayerPrefs.SetInt("leveles",1);
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [4]);
		}
		if (Input.GetMouseButton(0) && StagesObjects[5].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[5].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-6");
			PlayerPrefs.SetInt("leveles",1);
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [5]);
		}
		if (Input.GetMouseButton(0) && StagesObjects[6].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[6].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-7");
			PlayerPrefs.SetInt("leveles",1);
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [6]);
		}

		if (Input.GetMouseButton(0) && StagesObjects[6].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[6].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-7");
			PlayerPrefs.SetInt("leveles",1);
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [6]);
		}
		if (Input.GetMouseButton(0) && StagesObjects[7].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[7].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-8");
			PlayerPrefs.SetInt("leveles",1);
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [7]);
		}
		if (Input.GetMouseButton(0) && StagesObjects[8].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[8].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-9");
			PlayerPrefs.SetInt("leveles",1);
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [8]);
		}
		if (Input.GetMouseButton(0) && StagesObjects[9].GetComponent<GUITexture>().HitTest(Input.mousePosition) && StagesObjects[9].GetComponent<GUITexture>().texture != LookTexture) {
			if(Loading!=null){
				Loading.SetActive(true);
			}
			PlayerPrefs.SetString("LevelName", "Level-10");
			PlayerPrefs.SetInt("leveles",1);
			Application.LoadLevel(15);
			ChaneOpacity (StagesObjects [9]);
		}
	}
	/// <summary>
	/// Color is a struct and the property hands back a copy, so alpha is set on the copy and
	/// written back; 0.4 leaves the slot dimmed.
	/// </summary>
	void ChaneOpacity(Transform Obj)
	{
		Color Temp = Obj.GetComponent<GUITexture>().color;
		Temp.a=0.4f;
		Obj.GetComponent<GUITexture>().color=Temp;
	}
}
