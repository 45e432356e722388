namespace RalreRio
{
    #region ControlState(控件状态)

    /// <summary>
    /// 控件状态，ButtonEx 按此选择绘制的颜色。
    /// </summary>
    public enum ControlState
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 鼠标悬浮
        /// </summary>
        Hover = 1,
        /// <summary>
        /// 鼠标按下
        /// </summary>
        Pressed = 2,
    }

    #endregion

    #region RoundStyle(圆角样式)

    /// <summary>
    /// 圆角样式，指定矩形的哪些角画成圆角。
    /// </summary>
    public enum RoundStyle
    {
        None = 0,
        All = 1,
        Left = 2,
        Right = 3,
        Top = 4,
        Bottom = 5,
        BottomLeft = 6,
        BottomRight = 7,
    }

    #endregion
}
