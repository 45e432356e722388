using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// The hang-up SMS module of the main window (the navigation button shown for the Anhui
    /// edition): a title bar naming the selected navigation item over the hang-up SMS settings
    /// panel (policies, monthly limits, exception list). Setting ItemContent shows the item and
    /// reads the settings from the server again.
    /// </summary>
    public partial class ViewForHangUpSMS : TemplateForm.Template_WorkArea_A1, ICustomControl
    {
        #region 字段

        private string m_ItemContent = string.Empty;

        #endregion

        #region 构造函数

        public ViewForHangUpSMS()
        {
            InitializeComponent();
            IniColorTable(BuiltInColorTable.Instance);
        }

        #endregion

        #region 属性

        /// <summary>
        /// The navigation item shown (its text is the title). Each assignment reloads the
        /// policies and the exception list.
        /// </summary>
        public string ItemContent
        {
            get { return m_ItemContent; }
            set
            {
                m_ItemContent = value ?? string.Empty;
                lblTitle.Text = m_ItemContent;
                LoadData();
            }
        }

        #endregion

        #region 方法

        public void IniColorTable(BuiltInColorTable instance)
        {
            FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientEnd;
        }

        /// <summary>
        /// Reads the policies and the exception list; failures are reported by the panel itself.
        /// </summary>
        private void LoadData()
        {
            try
            {
                controlForSetupHangupSMS.ClearPopWindows();
                controlForSetupHangupSMS.LoadDataForPolicy();
                controlForSetupHangupSMS.LoadDataForBlacklist(false);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.Name, "LoadData".PadRight(30), "读取挂机短信设置------异常:" + ex.Message, string.Empty);
            }
        }

        #endregion
    }
}
