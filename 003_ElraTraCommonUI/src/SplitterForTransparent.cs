/*
 * A Splitter whose background can be transparent, so the parent's painting shows through it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 可透明的分隔条：支持透明背景色，放在渐变面板上时透出底色。
    /// </summary>
    [ToolboxBitmap(typeof(Splitter))]
    public class SplitterForTransparent : Splitter
    {
        /// <summary>
        /// 初始化一个新的 ElraTra.Common.UI.SplitterForTransparent 类的实例。
        /// </summary>
        public SplitterForTransparent()
        {
            // This style must be on before BackColor becomes Transparent; WinForms rejects a
            // transparent BackColor otherwise.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
        }
    }
}
