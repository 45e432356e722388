/*
 * Makes a caption double-click toggle the window between maximized and normal by passing it to the
 * same handler as the Maximize and Restore buttons.
 */
namespace ElraTra.Common.UI
{
    /// <summary>
    /// 三状态窗体的基类：窗体可常规、最小化、最大化，标题栏有最小化、最大化（还原）和关闭按钮，
    /// 双击标题栏在最大化与还原之间切换。用于主窗口。
    /// </summary>
    public partial class ViewForThreeStateBase : ViewForBase
    {
        /// <summary>
        /// 双击标题栏：最大化或还原
        /// </summary>
        protected override void OnCaptionDoubleClick()
        {
            // The double-click is ignored when MaximizeBox is false, so it never requests Maximize
            // or Restore on such a form.
            if (!MaximizeBox)
            {
                return;
            }
            OnCaptionButtonClick(WindowState == System.Windows.Forms.FormWindowState.Maximized ? CaptionButtonType.Restore : CaptionButtonType.Maximize);
        }
    }
}
