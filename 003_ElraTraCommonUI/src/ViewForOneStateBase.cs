/*
 * Supplies the caption buttons for single-state dialogs and pop-ups: a Close button when
 * ControlBox is true, otherwise an empty list.
 */
using System.Collections.Generic;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 单状态窗体的基类：窗体只有常规一种状态，标题栏只有关闭按钮，双击标题栏不改变窗体状态。
    /// 用于对话框和弹出窗体。
    /// </summary>
    public partial class ViewForOneStateBase
    {
        /// <summary>
        /// 标题栏只有关闭按钮（ControlBox 为 false 时没有按钮）
        /// </summary>
        protected override IList<CaptionButtonType> GetCaptionButtons()
        {
            // A new list is built on each call, so a caller changing the returned list does not
            // affect later calls.
            List<CaptionButtonType> buttons = new List<CaptionButtonType>();
            if (ControlBox)
            {
                buttons.Add(CaptionButtonType.Close);
            }
            return buttons;
        }
    }
}
