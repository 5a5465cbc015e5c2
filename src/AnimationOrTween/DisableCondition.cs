namespace AnimationOrTween
{
	/// <summary>
	///     Gets or sets the game object's disable condition as it will be evaluated at the end of the event's processing cycle.
	/// </summary>
	
	public enum DisableCondition
	{
		/// <summary>
		/// DoNotDisable is 0, so an unset field never disables anything.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
