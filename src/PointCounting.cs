using UnityEngine;

/// <summary>
/// On the player's car: counts the level's points at Start and each point driven through, which
/// is then hidden. StarAccordintToScore reads both counts at the finish.
/// </summary>
public class PointCounting : MonoBehaviour {

	public static int TotalPoint;
	public static int PointCollected;

	void Start () {
		PointCollected = 0;
		TotalPoint = GameObject.FindGameObjectsWithTag ("Point").Length;
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Point") {
			PointCollected++;
			col.gameObject.SetActive (false);
		}
	}
}
