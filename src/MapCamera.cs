using UnityEngine;
///////////////////////////////////////
/////This Script Is on the camear UI Window In
/////The Corner Which Shows The Different View
///////////////////////////////////////


public class MapCamera : MonoBehaviour {

	

	// Use this for initialization
	void Awake () {




		// Child 0 stays hidden while other Awake calls run and is shown in Start. This needs at
		// least one child.
		transform.GetChild (0).gameObject.SetActive (false);
	}
	
	void Start () {
	
	
		transform.GetChild (0).gameObject.SetActive (true);
	}

}
