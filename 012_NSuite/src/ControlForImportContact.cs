/*
 * A user control with a single image button whose click calls OpenImport on the shared
 * NSuiteFormEx instance; on each resize it re-centers the button's container panel horizontally.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Drawing2D;
using AdvTree;
using TemplateForm;
using CommonPopup;

namespace NSuite
{
    public partial class ControlForImportContact : UserControl, ICustomControl
    {
		public ControlForImportContact()
		{
			InitializeComponent();
		}

        #region 窗体控制

        private void ControlForModifyPassword_Resize(object sender, EventArgs e)
        {
            try
            {
                // Integer centering inside the client panel, e.g. width 598 and container 558 give
                // Left 20; any exception here is ignored.
                PanelContainer.Left = (PanelForClient.Width - PanelContainer.Width) / 2;
            }
            catch { }
        }

        #endregion

        private void ButtonForImportContact_Click(object sender, EventArgs e)
        {
            NSuiteFormEx.GetInstance().OpenImport();
        }

        #region ICustomControl 成员

        public void IniColorTable(BuiltInColorTable instance)
        {
            
        }

        #endregion
    }
}
