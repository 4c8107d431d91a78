namespace AnimationOrTween
{
	/// <summary>
	/// Different kinds of triggers you can use.
	/// </summary>

	public enum Trigger
	{
        /// <summary>
        /// Values are fixed numbers and must keep these codes.
        /// </summary>
        OnClick = 0,                      // 单击事件
        OnHover = 1,                      // 鼠标悬停
        OnPress = 2,                      // 按下
        OnHoverTrue = 3,                  // 鼠标悬停：开始
        OnHoverFalse = 4,                 // 鼠标悬停：结束
        OnPressTrue = 5,                  // 按下激活
        OnPressFalse = 6,                 // 按下取消
        OnActivate = 7,                   // 激活
        OnActivateTrue = 8,               // 激活真
        OnActivateFalse = 9,              // 激活假
        OnDoubleClick = 10,               // 双击
        OnSelect = 11,                    // 选中
        OnSelectTrue = 12,                // 选中真
        OnSelectFalse = 13,               // 选中假
	}
}
