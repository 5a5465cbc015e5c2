namespace AnimationOrTween
{
	/// <summary>
	///     Animation direction determines whether and how tweening should proceed by the end of the event processing cycle.
	/// </summary>
	
	public enum Direction
	{
		/// <summary>
		/// Toggle is 0, the value of any Direction field left unset.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
