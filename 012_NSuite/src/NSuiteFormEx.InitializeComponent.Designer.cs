namespace NSuite
{
    partial class NSuiteFormEx
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient1 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient2 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient3 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NSuiteFormEx));
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient4 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            this.PanelWithFillStyleForClient = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelWithFillStyleForWorkArea = new ElraTra.Common.UI.PanelWithFillStyle();
            this.RelatePanel = new ElraTra.Common.UI.PanelWithFillStyle();
            this.pictureButtonWizard = new TemplateForm.PictureButton(this.components);
            this.pictureButtonHelpCenter = new TemplateForm.PictureButton(this.components);
            this.splitterForTransparent1 = new ElraTra.Common.UI.SplitterForTransparent();
            this.NavigateBarLeft = new MT.WindowsUI.NavigationPane.NavigateBar();
            this.NBButtonHomePage = new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.NBButtonLinkman = new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.NBButtonHistory = new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.NBButtonSmsManage = new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.NBButtonConsume = new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.NBButtonReport=new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.NBButtonTaskManager = new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.NBButtonNotepad = new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.NBButtonHangUpSMS=new MT.WindowsUI.NavigationPane.NavigateBarButton();
            this.ToolBarPanel = new System.Windows.Forms.Panel();
            this.pictureButtonHangupSms = new TemplateForm.PictureButton(this.components);
            this.pictureButtonPhoneService = new TemplateForm.PictureButton(this.components);
            this.pictureButtonQQService = new TemplateForm.PictureButton(this.components);
            this.pictureButtonOnlineService = new TemplateForm.PictureButton(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.ButtonForSmsTemplateNotify = new System.Windows.Forms.Button();
            this.pictureButtonStudy = new TemplateForm.PictureButton(this.components);
            this.pictureButtonSettings = new TemplateForm.PictureButton(this.components);
            this.pictureButtonExport = new TemplateForm.PictureButton(this.components);
            this.pictureButtonSendSms = new TemplateForm.PictureButton(this.components);
            this.pictureButtonDialer = new TemplateForm.PictureButton(this.components);
            this.PictureBoxSJ = new System.Windows.Forms.PictureBox();
            this.PanelWithFillStyleForStatus = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PictureBoxForSystemNotify = new System.Windows.Forms.PictureBox();
            this.linkLabelSmsStatus = new System.Windows.Forms.LinkLabel();
            this.LabelInfoForUser = new System.Windows.Forms.Label();
            this.PictureButtonForSendSMS = new TemplateForm.PictureButton(this.components);
            this.LabelInfoForStatus = new System.Windows.Forms.Label();
            this.systemNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.systemTrayContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openMainWndToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerSmsStatus = new System.Windows.Forms.Timer(this.components);
            this.timerNotify = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStripImportExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.导入ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripHelp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.帮助视频ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.联系我们ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipForSmsTemplateNotify = new System.Windows.Forms.ToolTip(this.components);
            this.PanelTitle = new System.Windows.Forms.Panel();
            this.timerWizard = new System.Windows.Forms.Timer(this.components);
            this.TimerForSystemNotify = new System.Windows.Forms.Timer(this.components);
            this.ToolTipNotifyForBirthday = new System.Windows.Forms.ToolTip(this.components);
            this.ToolTipNotifyForSMSTemplate = new System.Windows.Forms.ToolTip(this.components);
            this.PanelWithFillStyleForClient.SuspendLayout();
            this.PanelWithFillStyleForWorkArea.SuspendLayout();
            this.RelatePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonWizard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonHelpCenter)).BeginInit();
            this.NavigateBarLeft.SuspendLayout();
            this.ToolBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonHangupSms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonPhoneService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonQQService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonOnlineService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonStudy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSendSms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonDialer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxSJ)).BeginInit();
            this.PanelWithFillStyleForStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxForSystemNotify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForSendSMS)).BeginInit();
            this.systemTrayContextMenuStrip.SuspendLayout();
            this.contextMenuStripImportExport.SuspendLayout();
            this.contextMenuStripHelp.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelWithFillStyleForClient
            // 
            this.PanelWithFillStyleForClient.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForClient.BasePosition = 1F;
            colorStructFor4LevelLinearGradient1.ColorForBorderInner = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient1.ColorForBorderOuter = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient1.ColorForBottomBegin = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient1.ColorForBottomEnd = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient1.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(159)))), ((int)(((byte)(183)))));
            colorStructFor4LevelLinearGradient1.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(95)))), ((int)(((byte)(170)))));
            this.PanelWithFillStyleForClient.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient1;
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForWorkArea);
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForStatus);
            this.PanelWithFillStyleForClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForClient.IsActiveExtProperty = true;
            this.PanelWithFillStyleForClient.Location = new System.Drawing.Point(1, 28);
            this.PanelWithFillStyleForClient.Name = "PanelWithFillStyleForClient";
            this.PanelWithFillStyleForClient.Radius = 0;
            this.PanelWithFillStyleForClient.RoundStyle = ElraTra.Common.UI.RoundStyleEx.BothLeftAndRightAngle;
            this.PanelWithFillStyleForClient.Size = new System.Drawing.Size(1020, 601);
            this.PanelWithFillStyleForClient.TabIndex = 1;
            // 
            // PanelWithFillStyleForWorkArea
            // 
            this.PanelWithFillStyleForWorkArea.BackColor = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForBorderInner = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForBorderOuter = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForBottomBegin = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForBottomEnd = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForTopBegin = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient2.ColorForTopEnd = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForWorkArea.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient2;
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.RelatePanel);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.splitterForTransparent1);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.NavigateBarLeft);
            this.PanelWithFillStyleForWorkArea.Controls.Add(this.ToolBarPanel);
            this.PanelWithFillStyleForWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForWorkArea.Location = new System.Drawing.Point(0, 0);
            this.PanelWithFillStyleForWorkArea.Name = "PanelWithFillStyleForWorkArea";
            this.PanelWithFillStyleForWorkArea.Radius = 0;
            this.PanelWithFillStyleForWorkArea.RoundStyle = ElraTra.Common.UI.RoundStyleEx.BothLeftAndRightAngle;
            this.PanelWithFillStyleForWorkArea.Size = new System.Drawing.Size(1020, 571);
            this.PanelWithFillStyleForWorkArea.TabIndex = 1;
            // 
            // RelatePanel
            // 
            this.RelatePanel.BackColor = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient3.ColorForBorderInner = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient3.ColorForBorderOuter = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient3.ColorForBottomBegin = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient3.ColorForBottomEnd = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient3.ColorForTopBegin = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient3.ColorForTopEnd = System.Drawing.Color.Transparent;
            this.RelatePanel.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient3;
            this.RelatePanel.Controls.Add(this.pictureButtonWizard);
            this.RelatePanel.Controls.Add(this.pictureButtonHelpCenter);
            this.RelatePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RelatePanel.Location = new System.Drawing.Point(203, 74);
            this.RelatePanel.Name = "RelatePanel";
            this.RelatePanel.Radius = 0;
            this.RelatePanel.RoundStyle = ElraTra.Common.UI.RoundStyleEx.BothLeftAndRightAngle;
            this.RelatePanel.Size = new System.Drawing.Size(817, 497);
            this.RelatePanel.TabIndex = 6;
            // 
            // pictureButtonWizard
            // 
            this.pictureButtonWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonWizard.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonWizard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonWizard.Image = global::NSuite.Properties.Resources.guide11;
            this.pictureButtonWizard.ImageForDisable = null;
            this.pictureButtonWizard.Location = new System.Drawing.Point(23, 6);
            this.pictureButtonWizard.MouseDownImage = global::NSuite.Properties.Resources.guide31;
            this.pictureButtonWizard.MouseEnterImage = global::NSuite.Properties.Resources.guide21;
            this.pictureButtonWizard.MouseLeaveImage = global::NSuite.Properties.Resources.guide11;
            this.pictureButtonWizard.Name = "pictureButtonWizard";
            this.pictureButtonWizard.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonWizard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonWizard.TabIndex = 25;
            this.pictureButtonWizard.TabStop = false;
            this.pictureButtonWizard.Visible = false;
            this.pictureButtonWizard.Click += new System.EventHandler(this.pictureButton2_Click);
            // 
            // pictureButtonHelpCenter
            // 
            this.pictureButtonHelpCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonHelpCenter.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonHelpCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonHelpCenter.Image = global::NSuite.Properties.Resources.help1;
            this.pictureButtonHelpCenter.ImageForDisable = global::NSuite.Properties.Resources.help4;
            this.pictureButtonHelpCenter.Location = new System.Drawing.Point(91, 6);
            this.pictureButtonHelpCenter.MouseDownImage = global::NSuite.Properties.Resources.help3;
            this.pictureButtonHelpCenter.MouseEnterImage = global::NSuite.Properties.Resources.help2;
            this.pictureButtonHelpCenter.MouseLeaveImage = global::NSuite.Properties.Resources.help1;
            this.pictureButtonHelpCenter.Name = "pictureButtonHelpCenter";
            this.pictureButtonHelpCenter.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonHelpCenter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonHelpCenter.TabIndex = 29;
            this.pictureButtonHelpCenter.TabStop = false;
            this.pictureButtonHelpCenter.Visible = false;
            this.pictureButtonHelpCenter.Click += new System.EventHandler(this.pictureButton6_Click);
            // 
            // splitterForTransparent1
            // 
            this.splitterForTransparent1.BackColor = System.Drawing.Color.Transparent;
            this.splitterForTransparent1.Location = new System.Drawing.Point(200, 74);
            this.splitterForTransparent1.Name = "splitterForTransparent1";
            this.splitterForTransparent1.Size = new System.Drawing.Size(3, 497);
            this.splitterForTransparent1.TabIndex = 5;
            this.splitterForTransparent1.TabStop = false;
            // 
            // NavigateBarLeft
            // 
            this.NavigateBarLeft.AlwaysUseSystemColors = false;
            this.NavigateBarLeft.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.NavigateBarLeft.CollapsibleWidth = 46;
            this.NavigateBarLeft.Controls.Add(this.NBButtonHomePage);
            this.NavigateBarLeft.Controls.Add(this.NBButtonLinkman);
            this.NavigateBarLeft.Controls.Add(this.NBButtonHistory);
            this.NavigateBarLeft.Controls.Add(this.NBButtonSmsManage);
            this.NavigateBarLeft.Controls.Add(this.NBButtonConsume);
            this.NavigateBarLeft.Controls.Add(this.NBButtonReport);
            this.NavigateBarLeft.Controls.Add(this.NBButtonTaskManager);
            this.NavigateBarLeft.Controls.Add(this.NBButtonNotepad);
            this.NavigateBarLeft.Controls.Add(this.NBButtonHangUpSMS);
            this.NavigateBarLeft.DisplayedButtonCount = 9;
            this.NavigateBarLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.NavigateBarLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.NavigateBarLeft.IsShowCollapsibleScreen = true;
            this.NavigateBarLeft.Location = new System.Drawing.Point(0, 74);
            this.NavigateBarLeft.MinimumSize = new System.Drawing.Size(36, 100);
            this.NavigateBarLeft.Name = "NavigateBarLeft";
            this.NavigateBarLeft.NavigateBarButtonHeight = 34;
            this.NavigateBarLeft.NavigateBarButtons.AddRange(new MT.WindowsUI.NavigationPane.NavigateBarButton[] {
            this.NBButtonHomePage,
            this.NBButtonLinkman,
            this.NBButtonHistory,
            this.NBButtonSmsManage,
            this.NBButtonConsume,
            this.NBButtonReport,
            this.NBButtonTaskManager,
            this.NBButtonNotepad,
            this.NBButtonHangUpSMS});
            this.NavigateBarLeft.NavigateBarColorTable = ((MT.WindowsUI.NavigationPane.NavigateBarColorTable)(resources.GetObject("NavigateBarLeft.NavigateBarColorTable")));
            this.NavigateBarLeft.NavigateBarDisplayedButtonCount = 9;
            this.NavigateBarLeft.OverFlowPanelHeight = 28;
            this.NavigateBarLeft.SelectedButton = this.NBButtonTaskManager;
            this.NavigateBarLeft.Size = new System.Drawing.Size(200, 497);
            this.NavigateBarLeft.TabIndex = 1;
            this.NavigateBarLeft.Text = "navigateBar1";
            this.NavigateBarLeft.SizeChanged += new System.EventHandler(this.NavigateBarLeft_SizeChanged);
            this.NavigateBarLeft.OnNavigateBarDisplayedButtonCountChanged += new MT.WindowsUI.NavigationPane.NavigateBar.OnNavigateBarDisplayedButtonCountChangedEventHandler(this.NavigateBarLeft_OnNavigateBarDisplayedButtonCountChanged);
            this.NavigateBarLeft.OnNavigateBarCollapseModeChanged += new MT.WindowsUI.NavigationPane.NavigateBar.OnNavigateBarCollapseModeChangedEventHandler(this.NavigateBarLeft_OnNavigateBarCollapseModeChanged);
            // 
            // NBButtonHomePage
            // 
            this.NBButtonHomePage.Caption = "首页";
            this.NBButtonHomePage.CaptionDescription = "首页";
            this.NBButtonHomePage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NBButtonHomePage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NBButtonHomePage.Image = global::NSuite.Properties.Resources.home1;
            this.NBButtonHomePage.IsSelected = false;
            this.NBButtonHomePage.IsShowCollapseScreenCaption = false;
            this.NBButtonHomePage.Key = "NBButtonHomePage";
            this.NBButtonHomePage.Location = new System.Drawing.Point(0, 163);
            this.NBButtonHomePage.MinimumSize = new System.Drawing.Size(22, 20);
            this.NBButtonHomePage.MouseOverImage = global::NSuite.Properties.Resources.home1;
            this.NBButtonHomePage.Name = "NBButtonHomePage";
            this.NBButtonHomePage.SelectedImage = global::NSuite.Properties.Resources.home1;
            this.NBButtonHomePage.Size = new System.Drawing.Size(200, 34);
            this.NBButtonHomePage.TabIndex = 9;
            this.NBButtonHomePage.ToolTipText = "首页";
            this.NBButtonHomePage.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.NBButtonHomePage_OnNavigateBarButtonSelected);
            // 
            // NBButtonLinkman
            // 
            this.NBButtonLinkman.Caption = "联系人";
            this.NBButtonLinkman.CaptionDescription = "联系人";
            this.NBButtonLinkman.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NBButtonLinkman.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NBButtonLinkman.Image = global::NSuite.Properties.Resources.contact1;
            this.NBButtonLinkman.IsSelected = false;
            this.NBButtonLinkman.IsShowCollapseScreenCaption = false;
            this.NBButtonLinkman.Key = "NBButtonLinkman";
            this.NBButtonLinkman.Location = new System.Drawing.Point(0, 197);
            this.NBButtonLinkman.MinimumSize = new System.Drawing.Size(22, 20);
            this.NBButtonLinkman.MouseOverImage = global::NSuite.Properties.Resources.contact1;
            this.NBButtonLinkman.Name = "NBButtonLinkman";
            this.NBButtonLinkman.SelectedImage = global::NSuite.Properties.Resources.contact1;
            this.NBButtonLinkman.Size = new System.Drawing.Size(200, 34);
            this.NBButtonLinkman.TabIndex = 4;
            this.NBButtonLinkman.ToolTipText = "联系人";
            this.NBButtonLinkman.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.NBButtonLinkman_OnNavigateBarButtonSelected);
            // 
            // NBButtonHistory
            // 
            this.NBButtonHistory.Caption = "通话记录";
            this.NBButtonHistory.CaptionDescription = "通话记录";
            this.NBButtonHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NBButtonHistory.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NBButtonHistory.Image = global::NSuite.Properties.Resources.call1;
            this.NBButtonHistory.IsSelected = false;
            this.NBButtonHistory.IsShowCollapseScreenCaption = false;
            this.NBButtonHistory.Key = "NBButtonHistory";
            this.NBButtonHistory.Location = new System.Drawing.Point(0, 231);
            this.NBButtonHistory.MinimumSize = new System.Drawing.Size(22, 20);
            this.NBButtonHistory.MouseOverImage = global::NSuite.Properties.Resources.call1;
            this.NBButtonHistory.Name = "NBButtonHistory";
            this.NBButtonHistory.SelectedImage = global::NSuite.Properties.Resources.call1;
            this.NBButtonHistory.Size = new System.Drawing.Size(200, 34);
            this.NBButtonHistory.TabIndex = 5;
            this.NBButtonHistory.ToolTipText = "通话记录";
            this.NBButtonHistory.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.NBButtonHistory_OnNavigateBarButtonSelected);
            // 
            // NBButtonSmsManage
            // 
            this.NBButtonSmsManage.Caption = "短信管理";
            this.NBButtonSmsManage.CaptionDescription = "短信管理";
            this.NBButtonSmsManage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NBButtonSmsManage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NBButtonSmsManage.Image = global::NSuite.Properties.Resources.message1;
            this.NBButtonSmsManage.IsSelected = false;
            this.NBButtonSmsManage.IsShowCollapseScreenCaption = false;
            this.NBButtonSmsManage.Key = "NBButtonSmsManage";
            this.NBButtonSmsManage.Location = new System.Drawing.Point(0, 265);
            this.NBButtonSmsManage.MinimumSize = new System.Drawing.Size(22, 20);
            this.NBButtonSmsManage.MouseOverImage = global::NSuite.Properties.Resources.message1;
            this.NBButtonSmsManage.Name = "NBButtonSmsManage";
            this.NBButtonSmsManage.SelectedImage = global::NSuite.Properties.Resources.message1;
            this.NBButtonSmsManage.Size = new System.Drawing.Size(200, 34);
            this.NBButtonSmsManage.TabIndex = 10;
            this.NBButtonSmsManage.ToolTipText = "短信管理";
            this.NBButtonSmsManage.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.NBButtonSmsManage_OnNavigateBarButtonSelected);
            // 
            // NBButtonConsume
            // 
            this.NBButtonConsume.Caption = "消费记录";
            this.NBButtonConsume.CaptionDescription = "消费记录";
            this.NBButtonConsume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NBButtonConsume.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NBButtonConsume.Image = global::NSuite.Properties.Resources.money1;
            this.NBButtonConsume.IsSelected = false;
            this.NBButtonConsume.IsShowCollapseScreenCaption = false;
            this.NBButtonConsume.Key = "NBButtonConsume";
            this.NBButtonConsume.Location = new System.Drawing.Point(0, 299);
            this.NBButtonConsume.MinimumSize = new System.Drawing.Size(22, 20);
            this.NBButtonConsume.MouseOverImage = global::NSuite.Properties.Resources.money1;
            this.NBButtonConsume.Name = "NBButtonConsume";
            this.NBButtonConsume.SelectedImage = global::NSuite.Properties.Resources.money1;
            this.NBButtonConsume.Size = new System.Drawing.Size(200, 34);
            this.NBButtonConsume.TabIndex = 11;
            this.NBButtonConsume.ToolTipText = "消费记录";
            this.NBButtonConsume.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.NBButtonConsume_OnNavigateBarButtonSelected);
            // 
            // NBButtonReport
            // 
            this.NBButtonReport.Caption = "报表";
            this.NBButtonReport.CaptionDescription = "报表";
            this.NBButtonReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NBButtonReport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NBButtonReport.Image = global::NSuite.Properties.Resources.首页左侧报表图片替换;
            this.NBButtonReport.IsSelected = false;
            this.NBButtonReport.IsShowCollapseScreenCaption = false;
            this.NBButtonReport.Key = "70D0C8D0DE9642BAA3B6A531540142D3";
            this.NBButtonReport.Location = new System.Drawing.Point(0, 333);
            this.NBButtonReport.MinimumSize = new System.Drawing.Size(22, 20);
            this.NBButtonReport.MouseOverImage = global::NSuite.Properties.Resources.首页左侧报表图片替换;
            this.NBButtonReport.Name = "NBButtonReport";
            this.NBButtonReport.SelectedImage = global::NSuite.Properties.Resources.首页左侧报表图片替换;
            this.NBButtonReport.Size = new System.Drawing.Size(200, 34);
            this.NBButtonReport.TabIndex = 13;
            this.NBButtonReport.ToolTipText = "报表";
            this.NBButtonReport.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(NBButtonReport_OnNavigateBarButtonSelected);
            // 
            // NBButtonTaskManager
            // 
            this.NBButtonTaskManager.Caption = "任务";
            this.NBButtonTaskManager.CaptionDescription = "任务";
            this.NBButtonTaskManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NBButtonTaskManager.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NBButtonTaskManager.Image = global::NSuite.Properties.Resources.job1;
            this.NBButtonTaskManager.IsSelected = true;
            this.NBButtonTaskManager.IsShowCollapseScreenCaption = false;
            this.NBButtonTaskManager.Key = "NBButtonTaskManager";
            this.NBButtonTaskManager.Location = new System.Drawing.Point(0, 367);
            this.NBButtonTaskManager.MinimumSize = new System.Drawing.Size(22, 20);
            this.NBButtonTaskManager.MouseOverImage = global::NSuite.Properties.Resources.job1;
            this.NBButtonTaskManager.Name = "NBButtonTaskManager";
            this.NBButtonTaskManager.SelectedImage = global::NSuite.Properties.Resources.job1;
            this.NBButtonTaskManager.Size = new System.Drawing.Size(200, 34);
            this.NBButtonTaskManager.TabIndex = 7;
            this.NBButtonTaskManager.ToolTipText = "任务";
            this.NBButtonTaskManager.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.NBButtonTaskManager_OnNavigateBarButtonSelected);
            // 
            // NBButtonNotepad
            // 
            this.NBButtonNotepad.Caption = "便笺";
            this.NBButtonNotepad.CaptionDescription = "便笺";
            this.NBButtonNotepad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NBButtonNotepad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NBButtonNotepad.Image = global::NSuite.Properties.Resources.memo1;
            this.NBButtonNotepad.IsSelected = false;
            this.NBButtonNotepad.IsShowCollapseScreenCaption = false;
            this.NBButtonNotepad.Key = "NBButtonNotepad";
            this.NBButtonNotepad.Location = new System.Drawing.Point(0, 401);
            this.NBButtonNotepad.MinimumSize = new System.Drawing.Size(22, 20);
            this.NBButtonNotepad.MouseOverImage = global::NSuite.Properties.Resources.memo1;
            this.NBButtonNotepad.Name = "NBButtonNotepad";
            this.NBButtonNotepad.SelectedImage = global::NSuite.Properties.Resources.memo1;
            this.NBButtonNotepad.Size = new System.Drawing.Size(200, 34);
            this.NBButtonNotepad.TabIndex = 6;
            this.NBButtonNotepad.ToolTipText = "便笺";
            this.NBButtonNotepad.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.NBButtonNotepad_OnNavigateBarButtonSelected);
            // 
            // NBButtonHangUpSMS
            // 
            this.NBButtonHangUpSMS.Caption = "挂机短信";
            this.NBButtonHangUpSMS.CaptionDescription = "挂机短信";
            this.NBButtonHangUpSMS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NBButtonHangUpSMS.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NBButtonHangUpSMS.Image = global::NSuite.Properties.Resources.memo1;
            this.NBButtonHangUpSMS.IsSelected = false;
            this.NBButtonHangUpSMS.IsShowCollapseScreenCaption = false;
            this.NBButtonHangUpSMS.Key = "NBButtonHangUpSMS";
            this.NBButtonHangUpSMS.Location = new System.Drawing.Point(0, 435);
            this.NBButtonHangUpSMS.MinimumSize = new System.Drawing.Size(22, 20);
            this.NBButtonHangUpSMS.MouseOverImage = global::NSuite.Properties.Resources.memo1;
            this.NBButtonHangUpSMS.Name = "NBButtonHangUpSMS";
            this.NBButtonHangUpSMS.SelectedImage = global::NSuite.Properties.Resources.memo1;
            this.NBButtonHangUpSMS.Size = new System.Drawing.Size(200, 34);
            this.NBButtonHangUpSMS.TabIndex = 14;
            this.NBButtonHangUpSMS.ToolTipText = "挂机短信";
            this.NBButtonHangUpSMS.OnNavigateBarButtonSelected += new MT.WindowsUI.NavigationPane.NavigateBarButton.OnNavigateBarButtonSelectedEventHandler(this.NBButtonHangUpSMS_OnNavigateBarButtonSelected);
            // 
            // ToolBarPanel
            // 
            this.ToolBarPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ToolBarPanel.BackgroundImage = global::NSuite.Properties.Resources.banner1;
            this.ToolBarPanel.Controls.Add(this.pictureButtonHangupSms);
            this.ToolBarPanel.Controls.Add(this.pictureButtonPhoneService);
            this.ToolBarPanel.Controls.Add(this.pictureButtonQQService);
            this.ToolBarPanel.Controls.Add(this.pictureButtonOnlineService);
            this.ToolBarPanel.Controls.Add(this.pictureBox1);
            this.ToolBarPanel.Controls.Add(this.ButtonForSmsTemplateNotify);
            this.ToolBarPanel.Controls.Add(this.pictureButtonStudy);
            this.ToolBarPanel.Controls.Add(this.pictureButtonSettings);
            this.ToolBarPanel.Controls.Add(this.pictureButtonExport);
            this.ToolBarPanel.Controls.Add(this.pictureButtonSendSms);
            this.ToolBarPanel.Controls.Add(this.pictureButtonDialer);
            this.ToolBarPanel.Controls.Add(this.PictureBoxSJ);
            this.ToolBarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ToolBarPanel.Location = new System.Drawing.Point(0, 0);
            this.ToolBarPanel.Name = "ToolBarPanel";
            this.ToolBarPanel.Size = new System.Drawing.Size(1020, 74);
            this.ToolBarPanel.TabIndex = 3;
            // 
            // pictureButtonHangupSms
            // 
            this.pictureButtonHangupSms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonHangupSms.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonHangupSms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonHangupSms.Image = global::NSuite.Properties.Resources.hangupNormal;
            this.pictureButtonHangupSms.ImageForDisable = NSuite.Properties.Resources.hangupDisable;
            this.pictureButtonHangupSms.Location = new System.Drawing.Point(536, 6);
            this.pictureButtonHangupSms.MouseDownImage = global::NSuite.Properties.Resources.hangupPress;
            this.pictureButtonHangupSms.MouseEnterImage = global::NSuite.Properties.Resources.hangupOver;
            this.pictureButtonHangupSms.MouseLeaveImage = global::NSuite.Properties.Resources.hangupNormal;
            this.pictureButtonHangupSms.Name = "pictureButtonHangupSms";
            this.pictureButtonHangupSms.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonHangupSms.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonHangupSms.TabIndex = 35;
            this.pictureButtonHangupSms.TabStop = false;
            this.pictureButtonHangupSms.Click += new System.EventHandler(this.pictureButtonHangupSms_Click);
            // 
            // pictureButtonPhoneService
            // 
            this.pictureButtonPhoneService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonPhoneService.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonPhoneService.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonPhoneService.Image = global::NSuite.Properties.Resources.Main_PhoneService_Normal;
            this.pictureButtonPhoneService.ImageForDisable = NSuite.Properties.Resources.Main_PhoneService_Disable;
            this.pictureButtonPhoneService.Location = new System.Drawing.Point(950, 6);
            this.pictureButtonPhoneService.MouseDownImage = global::NSuite.Properties.Resources.Main_PhoneService_HighLight;
            this.pictureButtonPhoneService.MouseEnterImage = global::NSuite.Properties.Resources.Main_PhoneService_Hover;
            this.pictureButtonPhoneService.MouseLeaveImage = global::NSuite.Properties.Resources.Main_PhoneService_Normal;
            this.pictureButtonPhoneService.Name = "pictureButtonPhoneService";
            this.pictureButtonPhoneService.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonPhoneService.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonPhoneService.TabIndex = 34;
            this.pictureButtonPhoneService.TabStop = false;
            this.pictureButtonPhoneService.Click += new System.EventHandler(this.pictureButtonPhoneService_Click);
            // 
            // pictureButtonQQService
            // 
            this.pictureButtonQQService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonQQService.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonQQService.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonQQService.Image = global::NSuite.Properties.Resources.Main_QQService_Normal;
            this.pictureButtonQQService.ImageForDisable = NSuite.Properties.Resources.Main_QQService_Disable;
            this.pictureButtonQQService.Location = new System.Drawing.Point(881, 6);
            this.pictureButtonQQService.MouseDownImage = global::NSuite.Properties.Resources.Main_QQService_HighLight;
            this.pictureButtonQQService.MouseEnterImage = global::NSuite.Properties.Resources.Main_QQService_Hover;
            this.pictureButtonQQService.MouseLeaveImage = global::NSuite.Properties.Resources.Main_QQService_Normal;
            this.pictureButtonQQService.Name = "pictureButtonQQService";
            this.pictureButtonQQService.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonQQService.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonQQService.TabIndex = 33;
            this.pictureButtonQQService.TabStop = false;
            this.pictureButtonQQService.Click += new System.EventHandler(this.pictureButtonQQService_Click);
            // 
            // pictureButtonOnlineService
            // 
            this.pictureButtonOnlineService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonOnlineService.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonOnlineService.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonOnlineService.Image = global::NSuite.Properties.Resources.Main_OnlineService_Normal;
            this.pictureButtonOnlineService.ImageForDisable = NSuite.Properties.Resources.Main_OnlineService_Disable;
            this.pictureButtonOnlineService.Location = new System.Drawing.Point(812, 6);
            this.pictureButtonOnlineService.MouseDownImage = global::NSuite.Properties.Resources.Main_OnlineService_HighLight;
            this.pictureButtonOnlineService.MouseEnterImage = global::NSuite.Properties.Resources.Main_OnlineService_Hover;
            this.pictureButtonOnlineService.MouseLeaveImage = global::NSuite.Properties.Resources.Main_OnlineService_Normal;
            this.pictureButtonOnlineService.Name = "pictureButtonOnlineService";
            this.pictureButtonOnlineService.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonOnlineService.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonOnlineService.TabIndex = 32;
            this.pictureButtonOnlineService.TabStop = false;
            this.pictureButtonOnlineService.Click += new System.EventHandler(this.pictureButtonOnlineService_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::NSuite.Properties.Resources.Main_Line;
            this.pictureBox1.Location = new System.Drawing.Point(808, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1, 51);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 31;
            this.pictureBox1.TabStop = false;
            // 
            // ButtonForSmsTemplateNotify
            // 
            this.ButtonForSmsTemplateNotify.Location = new System.Drawing.Point(226, 35);
            this.ButtonForSmsTemplateNotify.Name = "ButtonForSmsTemplateNotify";
            this.ButtonForSmsTemplateNotify.Size = new System.Drawing.Size(143, 23);
            this.ButtonForSmsTemplateNotify.TabIndex = 30;
            this.ButtonForSmsTemplateNotify.Text = "显示短信模板提醒信息";
            this.ButtonForSmsTemplateNotify.UseVisualStyleBackColor = true;
            this.ButtonForSmsTemplateNotify.Visible = false;
            this.ButtonForSmsTemplateNotify.Click += new System.EventHandler(this.ButtonForSmsTemplateNotify_Click);
            // 
            // pictureButtonStudy
            // 
            this.pictureButtonStudy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonStudy.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonStudy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonStudy.Image = global::NSuite.Properties.Resources.Learning_center1;
            this.pictureButtonStudy.ImageForDisable = null;
            this.pictureButtonStudy.Location = new System.Drawing.Point(743, 6);
            this.pictureButtonStudy.MouseDownImage = global::NSuite.Properties.Resources.Learning_center3;
            this.pictureButtonStudy.MouseEnterImage = global::NSuite.Properties.Resources.Learning_center2;
            this.pictureButtonStudy.MouseLeaveImage = global::NSuite.Properties.Resources.Learning_center1;
            this.pictureButtonStudy.Name = "pictureButtonStudy";
            this.pictureButtonStudy.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonStudy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonStudy.TabIndex = 28;
            this.pictureButtonStudy.TabStop = false;
            this.pictureButtonStudy.Click += new System.EventHandler(this.pictureButton5_Click);
            // 
            // pictureButtonSettings
            // 
            this.pictureButtonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonSettings.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonSettings.Image = global::NSuite.Properties.Resources.System_set1;
            this.pictureButtonSettings.ImageForDisable = null;
            this.pictureButtonSettings.Location = new System.Drawing.Point(674, 6);
            this.pictureButtonSettings.MouseDownImage = global::NSuite.Properties.Resources.System_set3;
            this.pictureButtonSettings.MouseEnterImage = global::NSuite.Properties.Resources.System_set2;
            this.pictureButtonSettings.MouseLeaveImage = global::NSuite.Properties.Resources.System_set1;
            this.pictureButtonSettings.Name = "pictureButtonSettings";
            this.pictureButtonSettings.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonSettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonSettings.TabIndex = 27;
            this.pictureButtonSettings.TabStop = false;
            this.pictureButtonSettings.Click += new System.EventHandler(this.pictureButton4_Click);
            // 
            // pictureButtonExport
            // 
            this.pictureButtonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonExport.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonExport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonExport.Image = global::NSuite.Properties.Resources.Import_export1;
            this.pictureButtonExport.ImageForDisable = null;
            this.pictureButtonExport.Location = new System.Drawing.Point(605, 6);
            this.pictureButtonExport.MouseDownImage = global::NSuite.Properties.Resources.Import_export3;
            this.pictureButtonExport.MouseEnterImage = global::NSuite.Properties.Resources.Import_export2;
            this.pictureButtonExport.MouseLeaveImage = global::NSuite.Properties.Resources.Import_export1;
            this.pictureButtonExport.Name = "pictureButtonExport";
            this.pictureButtonExport.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonExport.TabIndex = 26;
            this.pictureButtonExport.TabStop = false;
            this.pictureButtonExport.Click += new System.EventHandler(this.pictureButton3_Click);
            // 
            // pictureButtonSendSms
            // 
            this.pictureButtonSendSms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonSendSms.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonSendSms.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonSendSms.Image = global::NSuite.Properties.Resources.message11;
            this.pictureButtonSendSms.ImageForDisable = global::NSuite.Properties.Resources.message4;
            this.pictureButtonSendSms.Location = new System.Drawing.Point(467, 6);
            this.pictureButtonSendSms.MouseDownImage = global::NSuite.Properties.Resources.message3;
            this.pictureButtonSendSms.MouseEnterImage = global::NSuite.Properties.Resources.message2;
            this.pictureButtonSendSms.MouseLeaveImage = global::NSuite.Properties.Resources.message11;
            this.pictureButtonSendSms.Name = "pictureButtonSendSms";
            this.pictureButtonSendSms.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonSendSms.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonSendSms.TabIndex = 24;
            this.pictureButtonSendSms.TabStop = false;
            this.pictureButtonSendSms.Click += new System.EventHandler(this.pictureButton1_Click);
            // 
            // pictureButtonDialer
            // 
            this.pictureButtonDialer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonDialer.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonDialer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonDialer.Image = global::NSuite.Properties.Resources.call14;
            this.pictureButtonDialer.ImageForDisable = global::NSuite.Properties.Resources.call44;
            this.pictureButtonDialer.Location = new System.Drawing.Point(398, 6);
            this.pictureButtonDialer.MouseDownImage = global::NSuite.Properties.Resources.call33;
            this.pictureButtonDialer.MouseEnterImage = global::NSuite.Properties.Resources.call23;
            this.pictureButtonDialer.MouseLeaveImage = global::NSuite.Properties.Resources.call14;
            this.pictureButtonDialer.Name = "pictureButtonDialer";
            this.pictureButtonDialer.Size = new System.Drawing.Size(62, 62);
            this.pictureButtonDialer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonDialer.TabIndex = 23;
            this.pictureButtonDialer.TabStop = false;
            this.pictureButtonDialer.Click += new System.EventHandler(this.pictureButton_Click);
            // 
            // PictureBoxSJ
            // 
            this.PictureBoxSJ.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxSJ.Dock = System.Windows.Forms.DockStyle.Left;
            this.PictureBoxSJ.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxSJ.Image")));
            this.PictureBoxSJ.Location = new System.Drawing.Point(0, 0);
            this.PictureBoxSJ.Name = "PictureBoxSJ";
            this.PictureBoxSJ.Size = new System.Drawing.Size(369, 74);
            this.PictureBoxSJ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxSJ.TabIndex = 22;
            this.PictureBoxSJ.TabStop = false;
            // 
            // PanelWithFillStyleForStatus
            // 
            this.PanelWithFillStyleForStatus.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleForStatus.BasePosition = 1F;
            colorStructFor4LevelLinearGradient4.ColorForBorderInner = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient4.ColorForBorderOuter = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient4.ColorForBottomBegin = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient4.ColorForBottomEnd = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient4.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(159)))), ((int)(((byte)(183)))));
            colorStructFor4LevelLinearGradient4.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(95)))), ((int)(((byte)(170)))));
            this.PanelWithFillStyleForStatus.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient4;
            this.PanelWithFillStyleForStatus.Controls.Add(this.PictureBoxForSystemNotify);
            this.PanelWithFillStyleForStatus.Controls.Add(this.linkLabelSmsStatus);
            this.PanelWithFillStyleForStatus.Controls.Add(this.LabelInfoForUser);
            this.PanelWithFillStyleForStatus.Controls.Add(this.PictureButtonForSendSMS);
            this.PanelWithFillStyleForStatus.Controls.Add(this.LabelInfoForStatus);
            this.PanelWithFillStyleForStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelWithFillStyleForStatus.IsActiveExtProperty = true;
            this.PanelWithFillStyleForStatus.Location = new System.Drawing.Point(0, 571);
            this.PanelWithFillStyleForStatus.Name = "PanelWithFillStyleForStatus";
            this.PanelWithFillStyleForStatus.Radius = 0;
            this.PanelWithFillStyleForStatus.RoundStyle = ElraTra.Common.UI.RoundStyleEx.BothLeftAndRightAngle;
            this.PanelWithFillStyleForStatus.Size = new System.Drawing.Size(1020, 30);
            this.PanelWithFillStyleForStatus.TabIndex = 0;
            // 
            // PictureBoxForSystemNotify
            // 
            this.PictureBoxForSystemNotify.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxForSystemNotify.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxForSystemNotify.Image")));
            this.PictureBoxForSystemNotify.Location = new System.Drawing.Point(991, 3);
            this.PictureBoxForSystemNotify.Name = "PictureBoxForSystemNotify";
            this.PictureBoxForSystemNotify.Size = new System.Drawing.Size(22, 24);
            this.PictureBoxForSystemNotify.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxForSystemNotify.TabIndex = 7;
            this.PictureBoxForSystemNotify.TabStop = false;
            this.PictureBoxForSystemNotify.Visible = false;
            // 
            // linkLabelSmsStatus
            // 
            this.linkLabelSmsStatus.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabelSmsStatus.AutoSize = true;
            this.linkLabelSmsStatus.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelSmsStatus.LinkColor = System.Drawing.Color.Black;
            this.linkLabelSmsStatus.Location = new System.Drawing.Point(290, 9);
            this.linkLabelSmsStatus.Name = "linkLabelSmsStatus";
            this.linkLabelSmsStatus.Size = new System.Drawing.Size(0, 12);
            this.linkLabelSmsStatus.TabIndex = 6;
            this.linkLabelSmsStatus.VisitedLinkColor = System.Drawing.Color.Black;
            this.linkLabelSmsStatus.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSmsStatus_LinkClicked);
            // 
            // LabelInfoForUser
            // 
            this.LabelInfoForUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabelInfoForUser.AutoEllipsis = true;
            this.LabelInfoForUser.BackColor = System.Drawing.Color.Transparent;
            this.LabelInfoForUser.Location = new System.Drawing.Point(325, 6);
            this.LabelInfoForUser.Name = "LabelInfoForUser";
            this.LabelInfoForUser.Size = new System.Drawing.Size(660, 18);
            this.LabelInfoForUser.TabIndex = 5;
            this.LabelInfoForUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PictureButtonForSendSMS
            // 
            this.PictureButtonForSendSMS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonForSendSMS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonForSendSMS.ImageForDisable = null;
            this.PictureButtonForSendSMS.Location = new System.Drawing.Point(272, 6);
            this.PictureButtonForSendSMS.MouseDownImage = null;
            this.PictureButtonForSendSMS.MouseEnterImage = null;
            this.PictureButtonForSendSMS.MouseLeaveImage = null;
            this.PictureButtonForSendSMS.Name = "PictureButtonForSendSMS";
            this.PictureButtonForSendSMS.Size = new System.Drawing.Size(26, 18);
            this.PictureButtonForSendSMS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonForSendSMS.TabIndex = 4;
            this.PictureButtonForSendSMS.TabStop = false;
            this.PictureButtonForSendSMS.Visible = false;
            // 
            // LabelInfoForStatus
            // 
            this.LabelInfoForStatus.AutoEllipsis = true;
            this.LabelInfoForStatus.BackColor = System.Drawing.Color.Transparent;
            this.LabelInfoForStatus.Location = new System.Drawing.Point(8, 7);
            this.LabelInfoForStatus.Name = "LabelInfoForStatus";
            this.LabelInfoForStatus.Size = new System.Drawing.Size(193, 18);
            this.LabelInfoForStatus.TabIndex = 3;
            this.LabelInfoForStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // systemNotifyIcon
            // 
            this.systemNotifyIcon.ContextMenuStrip = this.systemTrayContextMenuStrip;
            this.systemNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("systemNotifyIcon.Icon")));
            this.systemNotifyIcon.Text = "旺铺助手";
            this.systemNotifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.systemNotifyIcon_MouseDoubleClick);
            // 
            // systemTrayContextMenuStrip
            // 
            this.systemTrayContextMenuStrip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.systemTrayContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMainWndToolStripMenuItem,
            this.ExitToolStripMenuItem});
            this.systemTrayContextMenuStrip.Name = "systemTrayContextMenuStrip";
            this.systemTrayContextMenuStrip.Size = new System.Drawing.Size(131, 48);
            // 
            // openMainWndToolStripMenuItem
            // 
            this.openMainWndToolStripMenuItem.Name = "openMainWndToolStripMenuItem";
            this.openMainWndToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.openMainWndToolStripMenuItem.Text = "打开主窗体";
            this.openMainWndToolStripMenuItem.Click += new System.EventHandler(this.openMainWndToolStripMenuItem_Click);
            // 
            // ExitToolStripMenuItem
            // 
            this.ExitToolStripMenuItem.Name = "ExitToolStripMenuItem";
            this.ExitToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.ExitToolStripMenuItem.Text = "退出";
            this.ExitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // timerSmsStatus
            // 
            this.timerSmsStatus.Interval = 5000;
            this.timerSmsStatus.Tick += new System.EventHandler(this.timerSmsStatus_Tick);
            // 
            // timerNotify
            // 
            this.timerNotify.Interval = 1000;
            this.timerNotify.Tick += new System.EventHandler(this.timerNotify_Tick);
            // 
            // contextMenuStripImportExport
            // 
            this.contextMenuStripImportExport.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripImportExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导入ToolStripMenuItem,
            this.导出ToolStripMenuItem});
            this.contextMenuStripImportExport.Name = "contextMenuStripImportExport";
            this.contextMenuStripImportExport.Size = new System.Drawing.Size(131, 48);
            // 
            // 导入ToolStripMenuItem
            // 
            this.导入ToolStripMenuItem.Image = global::NSuite.Properties.Resources.Workgroup;
            this.导入ToolStripMenuItem.Name = "导入ToolStripMenuItem";
            this.导入ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.导入ToolStripMenuItem.Text = "导入联系人";
            this.导入ToolStripMenuItem.Click += new System.EventHandler(this.导入ToolStripMenuItem_Click);
            // 
            // 导出ToolStripMenuItem
            // 
            this.导出ToolStripMenuItem.Image = global::NSuite.Properties.Resources.Folder_Closed;
            this.导出ToolStripMenuItem.Name = "导出ToolStripMenuItem";
            this.导出ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.导出ToolStripMenuItem.Text = "导出联系人";
            this.导出ToolStripMenuItem.Click += new System.EventHandler(this.导出ToolStripMenuItem_Click);
            // 
            // contextMenuStripHelp
            // 
            this.contextMenuStripHelp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripHelp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助视频ToolStripMenuItem,
            this.联系我们ToolStripMenuItem});
            this.contextMenuStripHelp.Name = "contextMenuStripHelp";
            this.contextMenuStripHelp.Size = new System.Drawing.Size(119, 48);
            // 
            // 帮助视频ToolStripMenuItem
            // 
            this.帮助视频ToolStripMenuItem.Name = "帮助视频ToolStripMenuItem";
            this.帮助视频ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.帮助视频ToolStripMenuItem.Text = "帮助中心";
            // 
            // 联系我们ToolStripMenuItem
            // 
            this.联系我们ToolStripMenuItem.Name = "联系我们ToolStripMenuItem";
            this.联系我们ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.联系我们ToolStripMenuItem.Text = "联系我们";
            // 
            // PanelTitle
            // 
            this.PanelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.PanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.PanelTitle.Location = new System.Drawing.Point(22, 2);
            this.PanelTitle.Name = "PanelTitle";
            this.PanelTitle.Size = new System.Drawing.Size(886, 26);
            this.PanelTitle.TabIndex = 3;
            this.PanelTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PanelTitle_MouseDoubleClick);
            this.PanelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelTitle_MouseDown);
            // 
            // timerWizard
            // 
            this.timerWizard.Interval = 5000;
            this.timerWizard.Tick += new System.EventHandler(this.timerWizard_Tick);
            // 
            // TimerForSystemNotify
            // 
            this.TimerForSystemNotify.Interval = 60000;
            this.TimerForSystemNotify.Tick += new System.EventHandler(this.TimerForSystemNotify_Tick);
            // 
            // NSuiteFormEx
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(95)))), ((int)(((byte)(170)))));
            this.BasePosition = 0.35F;
            this.CanResize = false;
            this.CaptionHeight = 26;
            this.ClientSize = new System.Drawing.Size(1022, 630);
            this.Controls.Add(this.PanelTitle);
            this.Controls.Add(this.PanelWithFillStyleForClient);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NSuiteFormEx";
            this.Padding = new System.Windows.Forms.Padding(-2, 2, -2, -2);
            this.Text = "旺铺助手";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NSuiteFormEx_FormClosing);
            this.LocationChanged += new System.EventHandler(this.NSuiteFormEx_LocationChanged);
            this.PanelWithFillStyleForClient.ResumeLayout(false);
            this.PanelWithFillStyleForWorkArea.ResumeLayout(false);
            this.RelatePanel.ResumeLayout(false);
            this.RelatePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonWizard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonHelpCenter)).EndInit();
            this.NavigateBarLeft.ResumeLayout(false);
            this.ToolBarPanel.ResumeLayout(false);
            this.ToolBarPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonHangupSms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonPhoneService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonQQService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonOnlineService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonStudy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSendSms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonDialer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxSJ)).EndInit();
            this.PanelWithFillStyleForStatus.ResumeLayout(false);
            this.PanelWithFillStyleForStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxForSystemNotify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForSendSMS)).EndInit();
            this.systemTrayContextMenuStrip.ResumeLayout(false);
            this.contextMenuStripImportExport.ResumeLayout(false);
            this.contextMenuStripHelp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
