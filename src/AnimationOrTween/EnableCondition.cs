namespace AnimationOrTween
{
	/// <summary>
	/// Enable condition determines what happens when it's time to play tweens.
	/// </summary>

	public enum EnableCondition
	{
        /// <summary>
        /// 如果target没有被激活，继续处理。如果个tween脚本已经激活，则不做操作。
        /// </summary>
        DoNothing = 0,

        /// <summary>
        /// 激活tween的target，并马上激活tween
        /// </summary>
        EnableThenPlay = 1,
	}
}
