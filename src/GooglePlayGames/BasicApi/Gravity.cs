namespace GooglePlayGames.BasicApi
{
	/// <summary>
	/// Gravity is a hint for the GMS sign-in popup.
	/// </summary>
	public enum Gravity
	{
		/// <summary>
		/// Position the object at the top of its container, not changing its size.
		/// </summary>
		TOP = 48,
		/// <summary>
		/// Position the object at the bottom of its container, not changing its size.
		/// </summary>  
		BOTTOM = 80,
		/// <summary>
		/// Position the object to the left of its container, not changing its size.
		/// </summary> 
		LEFT = 3,
		/// <summary>
		/// Position the object to the right of its container, not changing its size.
		/// </summary>    
		RIGHT = 5,
		/// <summary>
		/// Place the object in the horizontal center of its container, not changing its size.
		/// </summary>     
		CENTER_HORIZONTAL = 1
	}
}
