// Stand-in for Unity's UI Image (UnityEngine.UI): only its fill amount, kept in 0..1.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}
}
