// Stand-in for the LanteVex ad service: nothing is fetched or shown; each call logs the ad that
// would show.
using UnityEngine;

public static class LanteVexADS
{
	public static void LoadingScreenAD() { Debug.Log("[ad] loading screen ad would show"); }
	public static void StartAppShowSplash() { Debug.Log("[ad] start-up splash ad would show"); }
}
