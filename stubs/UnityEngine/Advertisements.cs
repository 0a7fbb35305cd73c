// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): test.cs names the namespace and calls nothing.
namespace UnityEngine.Advertisements
{
	public static class Advertisement { }
}
