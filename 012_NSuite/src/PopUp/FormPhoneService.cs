/*
 * A customer-service hotline popup. The constructor sets the dialer button's state and the heading
 * and description texts. Clicking the button passes the displayed number, with spaces removed, to
 * the shared call manager to start a call.
 */
using System;
using ElraTra.Common.UI;
using ElraTra.Common.Tools;
using System.Windows.Forms;
using System.Drawing;
using NSuite.Service;
using System.ComponentModel;

namespace NSuite.PopUp
{
    /// <summary>
    /// 客服电话
    /// </summary>
    public class FormPhoneService
        : ElraTra.Common.UI.ViewForOneStateBase
    {
        /// <summary>
        /// Dials whatever labelPhone currently shows, so changing the displayed number also changes
        /// the number dialled.
        /// </summary>
        private void pictureButtonDialer_Click(object sender, EventArgs e)
        {
            string s = labelPhone.Text;
            // Only spaces are removed, so the designer text "400 123 4567" becomes "4001234567".
            s = s.Replace(" ", "");
           
            CallManagerForMultipleChannel.Instance.StartDail("", s, "");
        }

        public FormPhoneService()
        {
            InitializeComponent();

            pictureButtonDialer.Enabled = User.UserData.Instance.IsOutboundEnabled;

            Renderer = new ProfessionalRender(new ColorTableForWizard());

            // Runs after the Enabled assignment, so when IsAnhui is true the button is hidden
            // whatever the outbound setting.
            if (NSuite.User.UserData.Instance.IsAnhui)
            {
                pictureButtonDialer.Visible = false;
            }

            lbl_qq.Text = "旺铺助手技术服务电话热线：";
            // Places the number 10 pixels left of the heading's right edge. With the designer
            // bounds (x 65, width 195, right edge 260) it lands at x 250.
            labelPhone.Location = new Point(lbl_qq.Right - 10, labelPhone.Location.Y);


            myLabel1.Text = "示例运营商旺铺助手电话客服为您提供7*12小时（早9点至晚9点）的技术服务，祝您轻松玩转旺铺。";
        }




        private PictureBox pictureBox1;
        private Label labelPhone;
        
        private PanelWithFillStyle PanelWithFillStyleContent;
        private PanelWithFillStyle PanelWithFillStyleBg;
        private Label lbl_qq;
        private NSuite.Config.MyLabel myLabel1;
        private TemplateForm.PictureButton pictureButtonDialer;


        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient1 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructFor4LevelLinearGradient2 = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPhoneService));
            this.PanelWithFillStyleBg = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelWithFillStyleContent = new ElraTra.Common.UI.PanelWithFillStyle();
            this.pictureButtonDialer = new TemplateForm.PictureButton(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelPhone = new System.Windows.Forms.Label();
            this.lbl_qq = new System.Windows.Forms.Label();
            this.myLabel1 = new NSuite.Config.MyLabel(this.components);
            this.PanelWithFillStyleBg.SuspendLayout();
            this.PanelWithFillStyleContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonDialer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelWithFillStyleBg
            // 
            this.PanelWithFillStyleBg.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleBg.BasePosition = 1F;
            colorStructFor4LevelLinearGradient1.ColorForBorderInner = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient1.ColorForBorderOuter = System.Drawing.Color.Transparent;
            colorStructFor4LevelLinearGradient1.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(186)))), ((int)(((byte)(229)))));
            colorStructFor4LevelLinearGradient1.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(151)))));
            colorStructFor4LevelLinearGradient1.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(186)))), ((int)(((byte)(229)))));
            colorStructFor4LevelLinearGradient1.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(151)))));
            this.PanelWithFillStyleBg.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient1;
            this.PanelWithFillStyleBg.Controls.Add(this.PanelWithFillStyleContent);
            this.PanelWithFillStyleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleBg.IsActiveExtProperty = true;
            this.PanelWithFillStyleBg.Location = new System.Drawing.Point(1, 22);
            this.PanelWithFillStyleBg.Name = "PanelWithFillStyleBg";
            this.PanelWithFillStyleBg.Padding = new System.Windows.Forms.Padding(4);
            this.PanelWithFillStyleBg.Radius = 12;
            this.PanelWithFillStyleBg.RoundStyle = ElraTra.Common.UI.RoundStyleEx.TopBottom;
            this.PanelWithFillStyleBg.Size = new System.Drawing.Size(428, 173);
            this.PanelWithFillStyleBg.TabIndex = 3;
            // 
            // PanelWithFillStyleContent
            // 
            this.PanelWithFillStyleContent.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleContent.BasePosition = 1F;
            colorStructFor4LevelLinearGradient2.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient2.ColorForBorderOuter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            colorStructFor4LevelLinearGradient2.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient2.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            colorStructFor4LevelLinearGradient2.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            colorStructFor4LevelLinearGradient2.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.PanelWithFillStyleContent.ColorStructFor4LevelLinearGradient = colorStructFor4LevelLinearGradient2;
            this.PanelWithFillStyleContent.Controls.Add(this.pictureButtonDialer);
            this.PanelWithFillStyleContent.Controls.Add(this.myLabel1);
            this.PanelWithFillStyleContent.Controls.Add(this.pictureBox1);
            this.PanelWithFillStyleContent.Controls.Add(this.labelPhone);
            this.PanelWithFillStyleContent.Controls.Add(this.lbl_qq);
            this.PanelWithFillStyleContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleContent.IsActiveExtProperty = true;
            this.PanelWithFillStyleContent.IsDrawBorder = true;
            this.PanelWithFillStyleContent.Location = new System.Drawing.Point(4, 4);
            this.PanelWithFillStyleContent.Name = "PanelWithFillStyleContent";
            this.PanelWithFillStyleContent.Radius = 12;
            this.PanelWithFillStyleContent.RoundStyle = ElraTra.Common.UI.RoundStyleEx.TopBottom;
            this.PanelWithFillStyleContent.Size = new System.Drawing.Size(420, 165);
            this.PanelWithFillStyleContent.TabIndex = 3;
            // 
            // pictureButtonDialer
            // 
            this.pictureButtonDialer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureButtonDialer.BackColor = System.Drawing.Color.Transparent;
            this.pictureButtonDialer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButtonDialer.Image = global::NSuite.Properties.Resources.PhoneService_MakeCall_Normal;
            this.pictureButtonDialer.ImageForDisable = global::NSuite.Properties.Resources.PhoneService_MakeCall_Disactive;
            this.pictureButtonDialer.Location = new System.Drawing.Point(146, 107);
            this.pictureButtonDialer.MouseDownImage = global::NSuite.Properties.Resources.PhoneService_MakeCall_Pressed;
            this.pictureButtonDialer.MouseEnterImage = global::NSuite.Properties.Resources.PhoneService_MakeCall_Hover;
            this.pictureButtonDialer.MouseLeaveImage = global::NSuite.Properties.Resources.PhoneService_MakeCall_Normal;
            this.pictureButtonDialer.Name = "pictureButtonDialer";
            this.pictureButtonDialer.Size = new System.Drawing.Size(150, 40);
            this.pictureButtonDialer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButtonDialer.TabIndex = 58;
            this.pictureButtonDialer.TabStop = false;
            this.pictureButtonDialer.Click += new System.EventHandler(this.pictureButtonDialer_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::NSuite.Properties.Resources.phone;
            this.pictureBox1.Location = new System.Drawing.Point(14, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(46, 46);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.labelPhone.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.labelPhone.Location = new System.Drawing.Point(262, 30);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new System.Drawing.Size(103, 14);
            this.labelPhone.TabIndex = 55;
            this.labelPhone.Text = "400 123 4567";
            // 
            // lbl_qq
            // 
            this.lbl_qq.AutoSize = true;
            this.lbl_qq.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_qq.Location = new System.Drawing.Point(65, 30);
            this.lbl_qq.Name = "lbl_qq";
            this.lbl_qq.Size = new System.Drawing.Size(195, 14);
            this.lbl_qq.TabIndex = 54;
            this.lbl_qq.Text = "旺铺助手技术服务电话热线:";
            // 
            // myLabel1
            // 
            this.myLabel1.LineDistance = 5;
            this.myLabel1.Location = new System.Drawing.Point(66, 56);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(342, 61);
            this.myLabel1.TabIndex = 57;
            this.myLabel1.Text = "示例运营商旺铺助手电话客服为您提供7*12小时（早9点至晚9点）的技术服务，祝您轻松玩转旺铺。";
            // 
            // FormPhoneService
            // 
            this.ClientSize = new System.Drawing.Size(430, 196);
            this.Controls.Add(this.PanelWithFillStyleBg);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPhoneService";
            this.Padding = new System.Windows.Forms.Padding(-2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.PanelWithFillStyleBg.ResumeLayout(false);
            this.PanelWithFillStyleContent.ResumeLayout(false);
            this.PanelWithFillStyleContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButtonDialer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
