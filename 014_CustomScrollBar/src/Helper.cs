/*
 * Enumerations naming scroll bar orientations and the visual states of its arrow buttons and bar.
 */
namespace CustomScrollBar
{
    public enum ScrollBarOrientation
    {
        Horizontal,//水平 
        Vertical//垂直
    }


    enum ScrollBarArrowButtonState
    {
        /// <summary>
        /// Each direction lists ScrollBarState's five states in the same order.
        /// </summary>
        UpNormal, UpHot, UpActive, UpPressed, UpDisabled,
        DownNormal, DownHot, DownActive, DownPressed, DownDisabled
    };

    enum ScrollBarState
    {
        Normal,
        Hot,
        Active,
        Pressed,
        Disabled
    };
}
