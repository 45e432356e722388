namespace ElraTra.Common.UI
{
    #region ControlState(控件状态)

    /// <summary>
    /// 控件的鼠标状态，ButtonWithGlassStyle 按此选择颜色结构。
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

    #region RoundStyleEx(边角类型)

    /// <summary>
    /// 边角类型，指定 HelperForRender 画出的矩形哪些角为圆角。
    /// </summary>
    public enum RoundStyleEx
    {
        /// <summary>
        /// 直角矩形
        /// </summary>
        None = 0,
        /// <summary>
        /// 四个角都是圆角
        /// </summary>
        All = 1,
        /// <summary>
        /// 只有上面两个角是圆角
        /// </summary>
        Top = 2,
        /// <summary>
        /// 上面两个角和下面两个角都是圆角
        /// </summary>
        TopBottom = 3,
        /// <summary>
        /// 左右两边的角都是直角
        /// </summary>
        BothLeftAndRightAngle = 4,
    }

    #endregion
}
