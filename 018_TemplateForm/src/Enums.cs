using System;

namespace TemplateForm
{
    /// <summary>
    /// How a PicturePanel fills its surface.
    /// </summary>
    public enum DrawMode
    {
        /// <summary>Left and right images at the edges, the middle image stretched between them.</summary>
        HeadMode = 0,
        /// <summary>The middle image stretched over the whole panel.</summary>
        BottomMode = 1,
        /// <summary>The linear gradient, with the middle image stretched over it.</summary>
        FillMode = 2,
        /// <summary>The linear gradient only; no image is drawn.</summary>
        NoFillLinearGradientMode = 3,
    }

    /// <summary>
    /// Which corners of a border path are rounded; combine with |.
    /// </summary>
    [Flags]
    public enum RoundStyleFlags
    {
        None = 0,
        LeftTop = 1,
        RightTop = 2,
        LeftBottom = 4,
        RightBottom = 8,
        All = LeftTop | RightTop | LeftBottom | RightBottom,
    }

    /// <summary>
    /// State of a control whose border colour follows the mouse and the focus.
    /// </summary>
    public enum ControlState
    {
        Normal = 0,
        Hover = 1,
        Focused = 2,
        /// <summary>Same state as Focused, under the name some callers use.</summary>
        Focus = Focused,
        Disable = 3,
    }

    /// <summary>
    /// Function area of the notepad window that was clicked.
    /// </summary>
    public enum ClickType_Nodepad
    {
        NoneClick = 0,
    }
}
