// Stand-in for MT.WindowsUI.NavigationPane (see NavigateBarColorTable.cs).
using System;

namespace MT.WindowsUI.NavigationPane
{
    /// <summary>
    /// Data of a NavigateBarButton's selection event.
    /// </summary>
    public class NavigateBarButtonEventArgs : EventArgs
    {
        private NavigateBarButton m_NavigateBarButton;

        /// <summary>
        /// Builds the arguments for the selected button.
        /// </summary>
        public NavigateBarButtonEventArgs(NavigateBarButton tNavigateBarButton)
        {
            m_NavigateBarButton = tNavigateBarButton;
        }

        /// <summary>
        /// The button that was selected.
        /// </summary>
        public NavigateBarButton NavigateBarButton
        {
            get { return m_NavigateBarButton; }
        }
    }
}
