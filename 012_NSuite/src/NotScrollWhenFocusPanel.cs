using System.Drawing;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// A scrolling panel that keeps its scroll position when a child control takes the focus
    /// (a plain Panel scrolls the focused child into view, which makes long lists jump).
    /// </summary>
    public class NotScrollWhenFocusPanel : Panel
    {
        #region Overrides

        /// <summary>
        /// Keeps the current scroll position instead of scrolling to the focused control.
        /// </summary>
        /// <param name="activeControl">The child control that took the focus.</param>
        /// <returns>The current scroll position.</returns>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.DisplayRectangle.Location;
        }

        #endregion
    }
}
