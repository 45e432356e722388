/*
 * Keeps one process-wide PredefinedColorTable choice, created eagerly and starting at SystemColor,
 * which forms read through Instance to color themselves; setting ColorTable only stores the new
 * value and repaints nothing by itself.
 */
using System.Windows.Forms;
using RalreRio;
using NSuite.User;
using ElraTra.WindowsUI;

namespace NSuite
{
    public sealed class BuiltInColorTable
    {
        private static BuiltInColorTable m_Instance = new BuiltInColorTable();
        private PredefinedColorTable m_ColorTable = PredefinedColorTable.SystemColor;

        private BuiltInColorTable()
        {

        }

        public static BuiltInColorTable Instance
        {
            get
            {
                return m_Instance;
            }
        }

        public PredefinedColorTable ColorTable
        {
            get
            {
                return m_ColorTable;
            }
            set
            {
                m_ColorTable = value;
            }
        }
    }
}
