namespace NSuite
{
    public partial class NSuiteFormEx : ElraTra.Common.UI.ViewForThreeStateBase
    {
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForClient;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForStatus;
        private System.Windows.Forms.Label LabelInfoForUser;
        private TemplateForm.PictureButton PictureButtonForSendSMS;
        private System.Windows.Forms.Label LabelInfoForStatus;
        private ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForWorkArea;
        public System.Windows.Forms.Panel ToolBarPanel;
        private TemplateForm.PictureButton pictureButtonHelpCenter;
        private TemplateForm.PictureButton pictureButtonStudy;
        private TemplateForm.PictureButton pictureButtonSettings;
        private TemplateForm.PictureButton pictureButtonExport;
        private TemplateForm.PictureButton pictureButtonWizard;
        private TemplateForm.PictureButton pictureButtonSendSms;
        private TemplateForm.PictureButton pictureButtonDialer;
        private System.Windows.Forms.PictureBox PictureBoxSJ;
        public MT.WindowsUI.NavigationPane.NavigateBar NavigateBarLeft;
        private MT.WindowsUI.NavigationPane.NavigateBarButton NBButtonHomePage;
        private MT.WindowsUI.NavigationPane.NavigateBarButton NBButtonLinkman;
        private MT.WindowsUI.NavigationPane.NavigateBarButton NBButtonHistory;
        private MT.WindowsUI.NavigationPane.NavigateBarButton NBButtonSmsManage;
        private MT.WindowsUI.NavigationPane.NavigateBarButton NBButtonConsume;
        private MT.WindowsUI.NavigationPane.NavigateBarButton NBButtonReport;
        private MT.WindowsUI.NavigationPane.NavigateBarButton NBButtonTaskManager;
        private MT.WindowsUI.NavigationPane.NavigateBarButton NBButtonNotepad;
        private ElraTra.Common.UI.SplitterForTransparent splitterForTransparent1;
        private ElraTra.Common.UI.PanelWithFillStyle RelatePanel;
        private System.Windows.Forms.NotifyIcon systemNotifyIcon;
        private System.Windows.Forms.LinkLabel linkLabelSmsStatus;
        private System.Windows.Forms.Timer timerSmsStatus;
        private System.Windows.Forms.Timer timerNotify;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripImportExport;
        private System.Windows.Forms.ToolStripMenuItem 导入ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip systemTrayContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem openMainWndToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExitToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHelp;
        private System.Windows.Forms.ToolStripMenuItem 帮助视频ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 联系我们ToolStripMenuItem;
        private System.Windows.Forms.Button ButtonForSmsTemplateNotify;
        private System.Windows.Forms.ToolTip toolTipForSmsTemplateNotify;
        private System.Windows.Forms.Panel PanelTitle;
        private System.Windows.Forms.Timer timerWizard;
        private System.Windows.Forms.Timer TimerForSystemNotify;
        internal System.Windows.Forms.ToolTip ToolTipNotifyForBirthday;
        internal System.Windows.Forms.ToolTip ToolTipNotifyForSMSTemplate;
        private System.Windows.Forms.PictureBox pictureBox1;
        private TemplateForm.PictureButton pictureButtonPhoneService;
        private TemplateForm.PictureButton pictureButtonQQService;
        private TemplateForm.PictureButton pictureButtonOnlineService;
        private System.Windows.Forms.PictureBox PictureBoxForSystemNotify;
        private MT.WindowsUI.NavigationPane.NavigateBarButton NBButtonHangUpSMS;
        private TemplateForm.PictureButton pictureButtonHangupSms;
        private ElraTra.NSuite.ImportAndExport.ViewForExportExcelEX m_ViewForExportExcelEX;
        private ElraTra.NSuite.ImportAndExport.ViewForImportExcel m_ViewForImportExcel;
        private ResultFormBoundHistoryEx m_ResultFormBoundHistory;
        private ViewForBoundHist m_ViewForBoundHist;
        private ResultFormNoteItem m_ResultFormNoteItem;
        private TaskListForm m_taskListForm;
        private HomePageForm m_homePageForm;
        private SMSApplication.SmsManager.SMSInboxEx m_smsInboxForm;
        private NSuite.SmsTemplateManage.FormSmsTemplate m_SetupSmsTemplate;
        private NSuite.Sms.ViewForSmsManager m_ViewForSmsManage;
        private ContactCardListEx m_ContactForm;
        private NSuite.ConsumeManage.FormConsumeListEx m_ConsumeRecordList;
        private NSuite.PointExchange.FormPointLinkman m_exchangePointForm;
        private ReportForm m_ReportForm;
        private ViewForHangUpSMS m_ViewForHangUpSMS;
        private NSuite.Service.PopUpSwitcher popUpSwitcher;
        private ContactDetailsEx frmInfo;
        public static System.Windows.Forms.Timer m_ReminderChecker;
        private ToolTipForBirthday m_ToolTipForBirthday;
        private ViewForSystemNotify m_ViewForSystemNotify;
        private ToolTipForSMSTemplate m_ToolTipForSMSTemplate;
        private ViewForConfig viewForConfig;
        private NSuite.PopUp.FormPhoneService phoneServicePhone;
        private static System.Windows.Forms.MethodInvoker de;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
