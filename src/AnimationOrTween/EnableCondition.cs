namespace AnimationOrTween
{
	/// <summary>
	/// Enable(Play) the animation if the game object is currently disabled.
	/// </summary>
		
	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is 0, the value of an unassigned field.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
