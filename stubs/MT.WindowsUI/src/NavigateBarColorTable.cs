// Stand-in for the outside control library MT.WindowsUI (namespace MT.WindowsUI.NavigationPane),
// the Outlook-style navigation pane of NSuite's main window. Only the members that 010
// (PredefinedColorTable) and 012 (NSuiteFormEx) use are here, built on plain WinForms.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MT.WindowsUI.NavigationPane
{
    /// <summary>
    /// Colours of a NavigateBar: header, buttons in their three states, border and text.
    /// Serializable because the form designer stores a table in the form's .resx.
    /// </summary>
    [Serializable]
    public class NavigateBarColorTable
    {
        #region Static tables

        private static NavigateBarColorTable m_SystemColor = new NavigateBarColorTable(
            ProfessionalColors.ToolStripGradientBegin, ProfessionalColors.ToolStripGradientEnd,
            ProfessionalColors.ButtonSelectedGradientBegin, ProfessionalColors.ButtonSelectedGradientEnd,
            ProfessionalColors.ButtonPressedGradientBegin, ProfessionalColors.ButtonPressedGradientEnd,
            SystemColors.ControlDark, SystemColors.ControlText);
        private static NavigateBarColorTable m_Office2003Blue = new NavigateBarColorTable(
            Color.FromArgb(201, 223, 251), Color.FromArgb(129, 168, 226), Color.FromArgb(255, 244, 204), Color.FromArgb(255, 208, 145),
            Color.FromArgb(254, 145, 78), Color.FromArgb(255, 211, 142), Color.FromArgb(0, 45, 150), Color.Black);
        private static NavigateBarColorTable m_Office2003Silver = new NavigateBarColorTable(
            Color.FromArgb(223, 224, 234), Color.FromArgb(150, 148, 178), Color.FromArgb(255, 244, 204), Color.FromArgb(255, 208, 145),
            Color.FromArgb(254, 145, 78), Color.FromArgb(255, 211, 142), Color.FromArgb(124, 124, 148), Color.Black);
        private static NavigateBarColorTable m_Office2003Olive = new NavigateBarColorTable(
            Color.FromArgb(233, 239, 205), Color.FromArgb(182, 196, 144), Color.FromArgb(255, 244, 204), Color.FromArgb(255, 208, 145),
            Color.FromArgb(254, 145, 78), Color.FromArgb(255, 211, 142), Color.FromArgb(96, 128, 88), Color.Black);
        private static NavigateBarColorTable m_Office2007Blue = new NavigateBarColorTable(
            Color.FromArgb(227, 239, 255), Color.FromArgb(173, 209, 255), Color.FromArgb(255, 252, 217), Color.FromArgb(255, 215, 113),
            Color.FromArgb(251, 219, 181), Color.FromArgb(254, 177, 90), Color.FromArgb(101, 147, 207), Color.FromArgb(21, 66, 139));
        private static NavigateBarColorTable m_Office2007CustomBlue = new NavigateBarColorTable(
            Color.FromArgb(222, 239, 252), Color.FromArgb(118, 226, 243), Color.FromArgb(255, 252, 217), Color.FromArgb(255, 215, 113),
            Color.FromArgb(251, 219, 181), Color.FromArgb(254, 177, 90), Color.FromArgb(84, 166, 205), Color.FromArgb(21, 66, 139));
        private static NavigateBarColorTable m_Office2007OdinGray = new NavigateBarColorTable(
            Color.FromArgb(244, 244, 244), Color.FromArgb(210, 210, 210), Color.FromArgb(255, 252, 217), Color.FromArgb(255, 215, 113),
            Color.FromArgb(251, 219, 181), Color.FromArgb(254, 177, 90), Color.FromArgb(145, 153, 164), Color.Black);
        private static NavigateBarColorTable m_Office2007Black = new NavigateBarColorTable(
            Color.FromArgb(248, 249, 249), Color.FromArgb(199, 203, 209), Color.FromArgb(255, 252, 217), Color.FromArgb(255, 215, 113),
            Color.FromArgb(251, 219, 181), Color.FromArgb(254, 177, 90), Color.FromArgb(76, 83, 92), Color.Black);
        private static NavigateBarColorTable m_Office2007Silver = new NavigateBarColorTable(
            Color.FromArgb(235, 238, 250), Color.FromArgb(197, 199, 204), Color.FromArgb(255, 252, 217), Color.FromArgb(255, 215, 113),
            Color.FromArgb(251, 219, 181), Color.FromArgb(254, 177, 90), Color.FromArgb(111, 112, 116), Color.Black);

        /// <summary>The system palette.</summary>
        public static NavigateBarColorTable SystemColor { get { return m_SystemColor; } }
        /// <summary>Office 2003 blue.</summary>
        public static NavigateBarColorTable Office2003Blue { get { return m_Office2003Blue; } }
        /// <summary>Office 2003 silver.</summary>
        public static NavigateBarColorTable Office2003Silver { get { return m_Office2003Silver; } }
        /// <summary>Office 2003 olive.</summary>
        public static NavigateBarColorTable Office2003Olive { get { return m_Office2003Olive; } }
        /// <summary>Office 2007 blue.</summary>
        public static NavigateBarColorTable Office2007Blue { get { return m_Office2007Blue; } }
        /// <summary>Office 2007 custom blue.</summary>
        public static NavigateBarColorTable Office2007CustomBlue { get { return m_Office2007CustomBlue; } }
        /// <summary>Office 2007 odin gray.</summary>
        public static NavigateBarColorTable Office2007OdinGray { get { return m_Office2007OdinGray; } }
        /// <summary>Office 2007 black.</summary>
        public static NavigateBarColorTable Office2007Black { get { return m_Office2007Black; } }
        /// <summary>Office 2007 silver.</summary>
        public static NavigateBarColorTable Office2007Silver { get { return m_Office2007Silver; } }

        #endregion

        #region Colours

        /// <summary>Gradient start of a button in its normal state and of the header.</summary>
        public Color ButtonNormalBegin;
        /// <summary>Gradient end of a button in its normal state and of the header.</summary>
        public Color ButtonNormalEnd;
        /// <summary>Gradient start under the mouse.</summary>
        public Color ButtonMouseOverBegin;
        /// <summary>Gradient end under the mouse.</summary>
        public Color ButtonMouseOverEnd;
        /// <summary>Gradient start of the selected button.</summary>
        public Color ButtonSelectedBegin;
        /// <summary>Gradient end of the selected button.</summary>
        public Color ButtonSelectedEnd;
        /// <summary>Lines between buttons and round the bar.</summary>
        public Color Border;
        /// <summary>Caption text.</summary>
        public Color Text;

        #endregion

        /// <summary>
        /// Builds a table from its eight colours.
        /// </summary>
        public NavigateBarColorTable(Color normalBegin, Color normalEnd, Color mouseOverBegin, Color mouseOverEnd,
            Color selectedBegin, Color selectedEnd, Color border, Color text)
        {
            ButtonNormalBegin = normalBegin;
            ButtonNormalEnd = normalEnd;
            ButtonMouseOverBegin = mouseOverBegin;
            ButtonMouseOverEnd = mouseOverEnd;
            ButtonSelectedBegin = selectedBegin;
            ButtonSelectedEnd = selectedEnd;
            Border = border;
            Text = text;
        }
    }
}
