/*
 * A dialog for choosing an SMS template. A category side bar sits on the right and a template list
 * on the left, and both follow the IsPublicTemplate flag. Switching between user and public
 * templates sets that flag and reloads the categories. Picking a category loads that category's
 * templates for the current flag. Selecting an item stores its string, and confirming raises
 * TemplateConfirmed with that string and then closes the dialog. Losing activation or cancelling
 * closes the dialog without raising the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web;
using System.Web.Caching;
using System.Web.Security;
using System.Windows.Forms;
using System.Xml.XPath;
using ElraTra.Common.UI;
using NSuite.Sms.SmsTemplate;
using ElraTra.NSuite.Tools;
using TemplateForm;

namespace NSuite
{
    public class ViewForSelectSMSTemplate : ViewForDialog
    {
        IContainer components = null;        
        SideBarSelectedControl sideBar = new SideBarSelectedControl();        
        SelectTemplateControl smsTemplateControl = new SelectTemplateControl();
        
            
        const int rightTopPanelTopMargin = 4;
        const int rightTopPanelLeftMargin = 0;
        public static readonly Color leftBackGroundColor = Color.FromArgb(255, 255, 236);
        public static readonly Color rightBackGroundColor = Color.FromArgb(191, 219, 255);
        public static readonly Color rightMouseOverColor = Color.FromArgb(255, 231, 162);
        public static readonly Color leftMouseOverColor = Color.FromArgb(255, 231, 162);
        
        const int leftpanelInnerMargin = 2;
        PanelWithFillStyle PanelWithFillStyleContainerForStep1;
        System.Windows.Forms.Panel panel1;
        FillBorderPanel fillBorderPanel;
        CustomBorderPanel leftBorderPanel;
        NotScrollWhenFocusPanel leftPanel;
        CustomBorderPanel2 rigthPanel;
        CustomBorderPanel2 rightTopPanel;
        CustomBorderPanel2 rightBottomPanel;
        LinkLabel linkLabel1;
        public RalreRio.ButtonEx buttonEx3;
        PictureButton pictureButtonUserTemplate;
        PictureButton pictureButtonSystemTemplate;
        /// <summary>
        /// Shared mode flag, set only by the two picture-button clicks. LoadData and
        /// sideBar_CategorySelected read it, so the categories and the templates always come from
        /// the same set.
        /// </summary>
        bool IsPublicTemplate = false;
        /// <summary>
        /// Last string from ItemSelected. It stays null until an item is selected, so pressing
        /// Confirm first raises TemplateConfirmed with null.
        /// </summary>
        string templateInfo;

        /// <summary>
        /// The accessors lock on the instance while changing ds, the delegate that actually holds
        /// the subscribers.
        /// </summary>
        public event StringArgHandler TemplateConfirmed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                ds += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                ds -= value;
            }
        }
        StringArgHandler ds;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. rigthPanel docks right at 105 pixels wide, and leftBorderPanel fills
        /// the remaining width, about 412 of the 519.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient12 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            this.PanelWithFillStyleContainerForStep1 = new ElraTra.Common.UI.PanelWithFillStyle();
            this.pictureButtonUserTemplate = new TemplateForm.PictureButton(this.components);
            this.pictureButtonSystemTemplate = new TemplateForm.PictureButton(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.fillBorderPanel = new TemplateForm.FillBorderPanel();
            this.leftBorderPanel = new CustomBorderPanel();
            this.leftPanel = new NSuite.NotScrollWhenFocusPanel();
            this.rigthPanel = new CustomBorderPanel2();
            this.rightTopPanel = new CustomBorderPanel2();
            this.rightBottomPanel = new CustomBorderPanel2();
            this.buttonEx3 = new RalreRio.ButtonEx();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.PanelWithFillStyleContainerForStep1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonUserTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSystemTemplate)).BeginInit();
            this.panel1.SuspendLayout();
            this.fillBorderPanel.SuspendLayout();
            this.leftBorderPanel.SuspendLayout();
            this.rigthPanel.SuspendLayout();
            this.rightBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Location = new System.Drawing.Point(13, 10);
            this.LabelText.Size = new System.Drawing.Size(63, 13);
            this.LabelText.Text = "短信模板";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExForCancel.Location = new System.Drawing.Point(435, 4);
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExForConfirm.Location = new System.Drawing.Point(355, 4);
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForTop
            // 
            this.PanelWithFillStyleForTop.IsDrawBorder = false;
            this.PanelWithFillStyleForTop.Size = new System.Drawing.Size(519, 32);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.panel1);
            this.PanelWithFillStyleForFill.Controls.Add(this.PanelWithFillStyleContainerForStep1);
            this.PanelWithFillStyleForFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForFill.Location = new System.Drawing.Point(0, 32);
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(519, 380);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 412);
            this.PanelWithFillStyleForBottom.Size = new System.Drawing.Size(519, 33);
            // 
            // PanelWithFillStyleContainerForStep1
            // 
            this.PanelWithFillStyleContainerForStep1.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContainerForStep1.BasePosition = 1F;
            colorStructFor4LevelLinearGradient12.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient12.ColorForBorderOuter = System.Drawing.Color.Gray;
            colorStructFor4LevelLinearGradient12.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient12.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient12.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient12.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.PanelWithFillStyleContainerForStep1.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient12;
            this.PanelWithFillStyleContainerForStep1.Controls.Add(this.pictureButtonUserTemplate);
            this.PanelWithFillStyleContainerForStep1.Controls.Add(this.pictureButtonSystemTemplate);
            this.PanelWithFillStyleContainerForStep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelWithFillStyleContainerForStep1.IsActiveExtProperty = true;
            this.PanelWithFillStyleContainerForStep1.Location = new System.Drawing.Point(0, 0);
            this.PanelWithFillStyleContainerForStep1.Name = "PanelWithFillStyleContainerForStep1";
            this.PanelWithFillStyleContainerForStep1.Radius = 0;
            this.PanelWithFillStyleContainerForStep1.RoundStyle = ((ElraTra.Common.UI.RoundStyleEx)(15));
            this.PanelWithFillStyleContainerForStep1.Size = new System.Drawing.Size(519, 35);
            this.PanelWithFillStyleContainerForStep1.TabIndex = 11;
            // 
            // pictureButtonUserTemplate
            // 
            this.pictureButtonUserTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonUserTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonUserTemplate.Image = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Normal;
            this.pictureButtonUserTemplate.ImageForDisable = null;
            this.pictureButtonUserTemplate.InitialImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Normal;
            this.pictureButtonUserTemplate.Location = new System.Drawing.Point(322, 6);
            this.pictureButtonUserTemplate.MouseDownImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Pressed;
            this.pictureButtonUserTemplate.MouseEnterImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Hover;
            this.pictureButtonUserTemplate.MouseLeaveImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Normal;
            this.pictureButtonUserTemplate.Name = "pictureButtonUserTemplate";
            this.pictureButtonUserTemplate.Size = new System.Drawing.Size(88, 31);
            this.pictureButtonUserTemplate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonUserTemplate.TabIndex = 5;
            this.pictureButtonUserTemplate.TabStop = false;
            this.pictureButtonUserTemplate.Click += new System.EventHandler(this.pictureButtonUserTemplate_Click);
            // 
            // pictureButtonSystemTemplate
            // 
            this.pictureButtonSystemTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonSystemTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonSystemTemplate.Image = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Normal;
            this.pictureButtonSystemTemplate.ImageForDisable = null;
            this.pictureButtonSystemTemplate.InitialImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Normal;
            this.pictureButtonSystemTemplate.Location = new System.Drawing.Point(417, 6);
            this.pictureButtonSystemTemplate.MouseDownImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Pressed;
            this.pictureButtonSystemTemplate.MouseEnterImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Hover;
            this.pictureButtonSystemTemplate.MouseLeaveImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Normal;
            this.pictureButtonSystemTemplate.Name = "pictureButtonSystemTemplate";
            this.pictureButtonSystemTemplate.Size = new System.Drawing.Size(88, 31);
            this.pictureButtonSystemTemplate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonSystemTemplate.TabIndex = 6;
            this.pictureButtonSystemTemplate.TabStop = false;
            this.pictureButtonSystemTemplate.Click += new System.EventHandler(this.pictureButtonSystemTemplate_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.fillBorderPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 35);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(519, 345);
            this.panel1.TabIndex = 12;
            // 
            // fillBorderPanel
            // 
            this.fillBorderPanel.BackColor = System.Drawing.Color.Transparent;
            this.fillBorderPanel.Controls.Add(this.leftBorderPanel);
            this.fillBorderPanel.Controls.Add(this.rigthPanel);
            this.fillBorderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillBorderPanel.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.fillBorderPanel.InBoardWidth = 1F;
            this.fillBorderPanel.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.fillBorderPanel.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.fillBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.fillBorderPanel.Name = "fillBorderPanel";
            this.fillBorderPanel.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
            this.fillBorderPanel.OutBoardWidth = 1F;
            this.fillBorderPanel.Padding = new System.Windows.Forms.Padding(1);
            this.fillBorderPanel.Radius = 2;
            this.fillBorderPanel.Size = new System.Drawing.Size(519, 345);
            this.fillBorderPanel.TabIndex = 3;
            // 
            // leftBorderPanel
            // 
            this.leftBorderPanel.Controls.Add(this.leftPanel);
            this.leftBorderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftBorderPanel.Location = new System.Drawing.Point(1, 1);
            this.leftBorderPanel.Name = "leftBorderPanel";
            this.leftBorderPanel.Size = new System.Drawing.Size(412, 343);
            this.leftBorderPanel.TabIndex = 2;
            // 
            // leftPanel
            // 
            this.leftPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.leftPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.leftPanel.Location = new System.Drawing.Point(112, 127);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(98, 59);
            this.leftPanel.TabIndex = 0;
            // 
            // rigthPanel
            // 
            this.rigthPanel.BackColor = System.Drawing.Color.Transparent;
            this.rigthPanel.Controls.Add(this.rightTopPanel);
            this.rigthPanel.Controls.Add(this.rightBottomPanel);
            this.rigthPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rigthPanel.Location = new System.Drawing.Point(413, 1);
            this.rigthPanel.Name = "rigthPanel";
            this.rigthPanel.Size = new System.Drawing.Size(105, 343);
            this.rigthPanel.TabIndex = 1;
            // 
            // rightTopPanel
            // 
            this.rightTopPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightTopPanel.Location = new System.Drawing.Point(0, 0);
            this.rightTopPanel.Name = "rightTopPanel";
            this.rightTopPanel.Size = new System.Drawing.Size(105, 309);
            this.rightTopPanel.TabIndex = 1;
            // 
            // rightBottomPanel
            // 
            this.rightBottomPanel.BackColor = System.Drawing.Color.Transparent;
            this.rightBottomPanel.Controls.Add(this.buttonEx3);
            this.rightBottomPanel.Controls.Add(this.linkLabel1);
            this.rightBottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rightBottomPanel.Location = new System.Drawing.Point(0, 309);
            this.rightBottomPanel.Name = "rightBottomPanel";
            this.rightBottomPanel.Size = new System.Drawing.Size(105, 34);
            this.rightBottomPanel.TabIndex = 0;
            // 
            // buttonEx3
            // 
            this.buttonEx3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEx3.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.buttonEx3.ForeColor = System.Drawing.SystemColors.Desktop;
            this.buttonEx3.Location = new System.Drawing.Point(9, 5);
            this.buttonEx3.Name = "buttonEx3";
            this.buttonEx3.Size = new System.Drawing.Size(86, 24);
            this.buttonEx3.TabIndex = 449;
            this.buttonEx3.Text = "编辑模板";
            this.buttonEx3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEx3.UseVisualStyleBackColor = true;
            this.buttonEx3.Click += new System.EventHandler(this.buttonEx3_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.Blue;
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(4, 18);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(77, 12);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "编辑短信模板";
            this.linkLabel1.Visible = false;
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.Blue;
            // 
            // ViewForSelectSMSTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(177)))), ((int)(((byte)(177)))));
            this.ClientSize = new System.Drawing.Size(521, 447);
            this.Name = "ViewForSelectSMSTemplate";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep1.ResumeLayout(false);
            this.PanelWithFillStyleContainerForStep1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonUserTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonSystemTemplate)).EndInit();
            this.panel1.ResumeLayout(false);
            this.fillBorderPanel.ResumeLayout(false);
            this.leftBorderPanel.ResumeLayout(false);
            this.rigthPanel.ResumeLayout(false);
            this.rightBottomPanel.ResumeLayout(false);
            this.rightBottomPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        
        public ViewForSelectSMSTemplate()
        {
            this.InitializeComponent();
            this.Load += new EventHandler(ViewForSelectSMSTemplate_Load);
            // These two handlers keep the side bar and the template control as wide as their
            // panels' client areas whenever those areas change.
            this.rightTopPanel.ClientSizeChanged += new EventHandler(rightTopPanel_ClientSizeChanged);
            leftPanel.ClientSizeChanged += new EventHandler(leftPanel_ClientSizeChanged);
            Deactivate += new EventHandler(ViewForSelectSMSTemplate_Deactivate);
            sideBar.CategorySelected += new StringArgHandler(sideBar_CategorySelected);
            smsTemplateControl.ItemConfirmed += new StringArgHandler(smsTemplateControl_ItemConfirmed);
            smsTemplateControl.ItemSelected += new StringArgHandler(smsTemplateControl_ItemSelected);
            smsTemplateControl.Location = new Point(0, 0);
            sideBar.Location = new Point(0, rightTopPanelTopMargin);
            // Both controls get their width now from the panels' client sizes as the designer set
            // them, before they are added to their panels.
            UpdateSideBarSize();
            UpdateContentControlSize();

            rightTopPanel.AutoScroll = true;
            rightTopPanel.Controls.Add(sideBar);

            leftBorderPanel.Resize += new EventHandler(leftBorderPanel_Resize);
            // Called once by hand, with null arguments the handler ignores, so leftPanel is placed
            // before any real resize happens.
            leftBorderPanel_Resize(null, null);
            leftPanel.AutoScroll = true;
            leftPanel.Controls.Add(smsTemplateControl);
            sideBar.BackColor = rigthPanel.BackColor = rightBackGroundColor;
            leftBorderPanel.BackColor = leftPanel.BackColor = leftBackGroundColor;
            smsTemplateControl.BackColor = leftPanel.BackColor;

            // Simulates a click so the dialog opens on user templates and that button shows as
            // pressed. LoadData therefore runs here and again in the Load handler.
            this.pictureButtonUserTemplate_Click(this, null);
        }

        private void smsTemplateControl_ItemSelected(object sender, string info)
        {
            templateInfo = info;
        }

        private void leftBorderPanel_Resize(object sender, EventArgs e)
        {
            leftPanel.Location = new Point(leftpanelInnerMargin, leftpanelInnerMargin);
            // Insets leftPanel by the margin on every side. For example, a 412x343 border panel
            // gives leftPanel a position of (2,2) and a size of 408x339.
            leftPanel.Size = new Size(leftBorderPanel.Width - 2 * leftpanelInnerMargin, leftBorderPanel.Height - 2 * leftpanelInnerMargin);
        }

        private void ViewForSelectSMSTemplate_Deactivate(object sender, EventArgs e)
        {
            // Any switch of focus to another window dismisses the dialog, and no template is
            // reported.
            this.Close();
        }

        // 用户点击某一个短信模板条目时候执行
        void smsTemplateControl_ItemConfirmed(object sender, string info)
        {
            // Invoked only when there are subscribers. A template confirmed from the list is sent
            // straight out, without going through templateInfo.
            if (ds != null)
                ds(this, info);

            Close();
        }

        private void sideBar_CategorySelected(object sender, string info)
        {
            // The current IsPublicTemplate decides which set the chosen category is loaded from.
            smsTemplateControl.LoadContent(info, IsPublicTemplate);
            smsTemplateControl.Invalidate();
        }

        void leftPanel_ClientSizeChanged(object sender, EventArgs e)
        {
            this.UpdateContentControlSize();
        }

       

        void rightTopPanel_ClientSizeChanged(object sender, EventArgs e)
        {
            UpdateSideBarSize();
        }

        void ViewForSelectSMSTemplate_Load(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void LoadData()
        {
            sideBar.LoadCategoryList(IsPublicTemplate);           
            this.Refresh();
        }

        void UpdateSideBarSize()
        {
            // Only the width follows the panel, and the height stays the side bar's own. When the
            // content is taller, the AutoScroll set on rightTopPanel in the constructor scrolls it
            // vertically.
            sideBar.Size = new Size(rightTopPanel.ClientSize.Width, sideBar.Height);
            sideBar.Invalidate();
        }

        void UpdateContentControlSize()
        {
            // Same width-only rule as the side bar, so leftPanel's AutoScroll handles a long list.
            smsTemplateControl.Size = new Size(leftPanel.ClientSize.Width, smsTemplateControl.Height);
            smsTemplateControl.Invalidate();
        }

        

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // Sends whatever was last selected, which may be null. The dialog closes either way.
            if (ds != null)
                ds(this, templateInfo);

            Close();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureButtonUserTemplate_Click(object sender, EventArgs e)
        {
            IsPublicTemplate = false;
            this.ResetView();
            this.LoadData();
        }

        private void pictureButtonSystemTemplate_Click(object sender, EventArgs e)
        {
            IsPublicTemplate = true;
            this.ResetView();
            this.LoadData();
        }

        private void ResetView()
        {
            // The active button gets its pressed image for both hover and leave, so it keeps
            // looking pressed. The other button returns to its normal and hover images.
            if (this.IsPublicTemplate)
            {
                pictureButtonSystemTemplate.MouseLeaveImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Pressed;
                pictureButtonSystemTemplate.MouseEnterImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Pressed;
                pictureButtonUserTemplate.MouseLeaveImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Normal;
                pictureButtonUserTemplate.MouseEnterImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Hover;
            }
            else
            {
                pictureButtonSystemTemplate.MouseLeaveImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Normal;
                pictureButtonSystemTemplate.MouseEnterImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Hover;
                pictureButtonUserTemplate.MouseLeaveImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Pressed;
                pictureButtonUserTemplate.MouseEnterImage = global::NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Pressed;
            }
        }

        private void buttonEx3_Click(object sender, EventArgs e)
        {
            // Opens template management through the shared instance. This dialog does not reload
            // its lists afterwards.
            NSuiteFormEx.GetInstance().OpenSmsTemplateManage();
        }
    }
}
