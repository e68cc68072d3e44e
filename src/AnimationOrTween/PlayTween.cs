namespace AnimationOrTween
{
	/// <summary>
	/// Determines how the tween will behave.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values are signs: -1 plays backward, 1 forward, 0 flips the current direction.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Whether the tween activates when enabled or disabled, and whether it will
	/// disable the object after reverse on disable.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Whether the object will be disabled on various conditions like after forward.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Signed like Direction, so -1 disables after reverse and 1 after forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
