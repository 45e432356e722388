using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// The right-click menu of the contact tree and the call list, drawn in the application's menu
    /// style (MyRender: rounded blue highlight, light image margin).
    /// </summary>
    public class TxContextMenu : ContextMenuStrip
    {
        #region Constructors

        /// <summary>
        /// Creates an empty menu drawn by MyRender.
        /// </summary>
        public TxContextMenu()
        {
            this.Renderer = new MyRender();
            this.ShowImageMargin = true;
        }

        #endregion
    }
}
