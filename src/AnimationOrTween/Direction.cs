namespace AnimationOrTween
{
	/// <summary>
	/// Direction determines what happens when you drag the slider or call UIPlayTween.Play.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values are signed so that Reverse and Forward are opposites of each other.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
