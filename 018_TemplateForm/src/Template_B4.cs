/*
 * Builds a window layout on top of Template_B3: a profile header panel, a five-button toolbar and
 * a bordered panel inside the inherited BottomPanel, and a white work panel filling the middle.
 * The caption label passes its mouse input on to the form.
 */
using System;

namespace TemplateForm
{
    /// <summary>
    /// 四元素模版类
    /// </summary>
    public class Template_B4 : Template_B3
    {
        public PicturePanel PersonPanel;
        public System.Windows.Forms.Panel LoginStatePanel;
        public System.Windows.Forms.PictureBox AppICO;
        public System.Windows.Forms.Label lblCaption;
        public System.Windows.Forms.Label lblUType;
        public PictureButton pictureButton1;
        public System.Windows.Forms.Panel ToolBarPanel;
        public off_button off_button1;
        public off_button off_button4;
        public off_button off_button3;
        public off_button off_button2;
        public off_button off_button5;
        public System.Windows.Forms.Panel PublicizePanel;
        public System.Windows.Forms.Panel WorkshopPanel;
        private System.Windows.Forms.Label label1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// pictureButton1 was created with the components container, so disposing that container
        /// also releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(x, 0) moves x to the front, so the last one set, TopPanel, ends up
        /// drawn above all others.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Template_B4));
            this.PersonPanel = new PicturePanel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureButton1 = new PictureButton(this.components);
            this.lblUType = new System.Windows.Forms.Label();
            this.LoginStatePanel = new System.Windows.Forms.Panel();
            this.AppICO = new System.Windows.Forms.PictureBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.ToolBarPanel = new System.Windows.Forms.Panel();
            this.off_button5 = new off_button();
            this.off_button4 = new off_button();
            this.off_button3 = new off_button();
            this.off_button2 = new off_button();
            this.off_button1 = new off_button();
            this.PublicizePanel = new System.Windows.Forms.Panel();
            this.WorkshopPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).BeginInit();
            this.BottomPanel.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.PersonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).BeginInit();
            this.ToolBarPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BottomPanel
            // 
            this.BottomPanel.Controls.Add(this.PublicizePanel);
            this.BottomPanel.Controls.Add(this.ToolBarPanel);
            this.BottomPanel.Location = new System.Drawing.Point(1, 473);
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.AppICO);
            this.TopPanel.Controls.Add(this.lblCaption);
            this.TopPanel.Controls.SetChildIndex(this.lblCaption, 0);
            this.TopPanel.Controls.SetChildIndex(this.AppICO, 0);
            this.TopPanel.Controls.SetChildIndex(this.MinControlButton, 0);
            this.TopPanel.Controls.SetChildIndex(this.NormalControlButton, 0);
            this.TopPanel.Controls.SetChildIndex(this.CloseControlButton, 0);
            // 
            // PersonPanel
            // 
            this.PersonPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PersonPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PersonPanel.Controls.Add(this.label1);
            this.PersonPanel.Controls.Add(this.pictureButton1);
            this.PersonPanel.Controls.Add(this.lblUType);
            this.PersonPanel.Controls.Add(this.LoginStatePanel);
            this.PersonPanel.FillMode = DrawMode.FillMode;
            this.PersonPanel.LeftImage = null;
            this.PersonPanel.LinearGradientEndColor = System.Drawing.Color.FromArgb(230, 238, 248);
            this.PersonPanel.LinearGradientStartColor = System.Drawing.Color.FromArgb(246, 249, 253);
            this.PersonPanel.Location = new System.Drawing.Point(1, 28);
            this.PersonPanel.MiddleImage = TemplateForm.Properties.Resources.Person_BK;
            this.PersonPanel.Name = "PersonPanel";
            this.PersonPanel.RightImage = null;
            this.PersonPanel.Size = new System.Drawing.Size(348, 79);
            this.PersonPanel.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(79, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "门板";
            // 
            // pictureButton1
            // 
            this.pictureButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pictureButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButton1.Image = TemplateForm.Properties.Resources.Mail_Org副本;
            this.pictureButton1.Location = new System.Drawing.Point(308, 44);
            this.pictureButton1.MouseDownImage = TemplateForm.Properties.Resources.Mail_Click副本;
            this.pictureButton1.MouseEnterImage = TemplateForm.Properties.Resources.Mail_On副本;
            this.pictureButton1.MouseLeaveImage = TemplateForm.Properties.Resources.Mail_Org副本;
            this.pictureButton1.Name = "pictureButton1";
            this.pictureButton1.Size = new System.Drawing.Size(40, 33);
            this.pictureButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButton1.TabIndex = 4;
            this.pictureButton1.TabStop = false;
            // 
            // lblUType
            // 
            this.lblUType.AutoSize = true;
            this.lblUType.BackColor = System.Drawing.Color.Transparent;
            this.lblUType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblUType.Location = new System.Drawing.Point(78, 48);
            this.lblUType.Name = "lblUType";
            this.lblUType.Size = new System.Drawing.Size(31, 14);
            this.lblUType.TabIndex = 3;
            this.lblUType.Text = "前台";
            // 
            // LoginStatePanel
            // 
            this.LoginStatePanel.BackColor = System.Drawing.Color.Transparent;
            this.LoginStatePanel.BackgroundImage = TemplateForm.Properties.Resources.有空副本;
            this.LoginStatePanel.Location = new System.Drawing.Point(6, 6);
            this.LoginStatePanel.Name = "LoginStatePanel";
            this.LoginStatePanel.Size = new System.Drawing.Size(65, 65);
            this.LoginStatePanel.TabIndex = 0;
            // 
            // AppICO
            // 
            this.AppICO.Image = TemplateForm.Properties.Resources._16;
            this.AppICO.Location = new System.Drawing.Point(6, 5);
            this.AppICO.Name = "AppICO";
            this.AppICO.Size = new System.Drawing.Size(16, 16);
            this.AppICO.TabIndex = 3;
            this.AppICO.TabStop = false;
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblCaption.AutoEllipsis = true;
            this.lblCaption.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCaption.Location = new System.Drawing.Point(30, 6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(207, 14);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "Desktop Client";
            this.lblCaption.TextChanged += new System.EventHandler(this.lblCaption_TextChanged);
            this.lblCaption.DoubleClick += new System.EventHandler(this.lblCaption_DoubleClick);
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseMove);
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            this.lblCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseUp);
            // 
            // ToolBarPanel
            // 
            this.ToolBarPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ToolBarPanel.BackColor = System.Drawing.Color.Transparent;
            this.ToolBarPanel.Controls.Add(this.off_button5);
            this.ToolBarPanel.Controls.Add(this.off_button4);
            this.ToolBarPanel.Controls.Add(this.off_button3);
            this.ToolBarPanel.Controls.Add(this.off_button2);
            this.ToolBarPanel.Controls.Add(this.off_button1);
            this.ToolBarPanel.Location = new System.Drawing.Point(1, 3);
            this.ToolBarPanel.Name = "ToolBarPanel";
            this.ToolBarPanel.Size = new System.Drawing.Size(346, 37);
            this.ToolBarPanel.TabIndex = 0;
            // 
            // off_button5
            // 
            this.off_button5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.off_button5.BackColor = System.Drawing.Color.Transparent;
            this.off_button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.off_button5.filename = null;
            this.off_button5.FlatAppearance.BorderSize = 0;
            this.off_button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.off_button5.folder = null;
            this.off_button5.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.off_button5.img = null;
            this.off_button5.img_back = TemplateForm.Properties.Resources.Button_Background;
            this.off_button5.img_click = TemplateForm.Properties.Resources.Button_Click;
            this.off_button5.img_on = TemplateForm.Properties.Resources.Button_On;
            this.off_button5.Location = new System.Drawing.Point(326, 2);
            this.off_button5.Name = "off_button5";
            this.off_button5.Size = new System.Drawing.Size(18, 32);
            this.off_button5.TabIndex = 4;
            this.off_button5.Text = "菜单";
            this.off_button5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.off_button5.UseVisualStyleBackColor = true;
            // 
            // off_button4
            // 
            this.off_button4.BackColor = System.Drawing.Color.Transparent;
            this.off_button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.off_button4.filename = null;
            this.off_button4.FlatAppearance.BorderSize = 0;
            this.off_button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.off_button4.folder = null;
            this.off_button4.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.off_button4.img = null;
            this.off_button4.img_back = ((System.Drawing.Image)(resources.GetObject("off_button4.img_back")));
            this.off_button4.img_click = ((System.Drawing.Image)(resources.GetObject("off_button4.img_click")));
            this.off_button4.img_on = ((System.Drawing.Image)(resources.GetObject("off_button4.img_on")));
            this.off_button4.Location = new System.Drawing.Point(118, 2);
            this.off_button4.Name = "off_button4";
            this.off_button4.Size = new System.Drawing.Size(32, 32);
            this.off_button4.TabIndex = 3;
            this.off_button4.Text = "提醒";
            this.off_button4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.off_button4.UseVisualStyleBackColor = true;
            // 
            // off_button3
            // 
            this.off_button3.BackColor = System.Drawing.Color.Transparent;
            this.off_button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.off_button3.filename = null;
            this.off_button3.FlatAppearance.BorderSize = 0;
            this.off_button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.off_button3.folder = null;
            this.off_button3.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.off_button3.img = null;
            this.off_button3.img_back = ((System.Drawing.Image)(resources.GetObject("off_button3.img_back")));
            this.off_button3.img_click = ((System.Drawing.Image)(resources.GetObject("off_button3.img_click")));
            this.off_button3.img_on = ((System.Drawing.Image)(resources.GetObject("off_button3.img_on")));
            this.off_button3.Location = new System.Drawing.Point(80, 3);
            this.off_button3.Name = "off_button3";
            this.off_button3.Size = new System.Drawing.Size(32, 32);
            this.off_button3.TabIndex = 2;
            this.off_button3.Text = "邮件";
            this.off_button3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.off_button3.UseVisualStyleBackColor = true;
            // 
            // off_button2
            // 
            this.off_button2.BackColor = System.Drawing.Color.Transparent;
            this.off_button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.off_button2.filename = null;
            this.off_button2.FlatAppearance.BorderSize = 0;
            this.off_button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.off_button2.folder = null;
            this.off_button2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.off_button2.img = null;
            this.off_button2.img_back = ((System.Drawing.Image)(resources.GetObject("off_button2.img_back")));
            this.off_button2.img_click = ((System.Drawing.Image)(resources.GetObject("off_button2.img_click")));
            this.off_button2.img_on = ((System.Drawing.Image)(resources.GetObject("off_button2.img_on")));
            this.off_button2.Location = new System.Drawing.Point(42, 3);
            this.off_button2.Name = "off_button2";
            this.off_button2.Size = new System.Drawing.Size(32, 32);
            this.off_button2.TabIndex = 1;
            this.off_button2.Text = "短信";
            this.off_button2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.off_button2.UseVisualStyleBackColor = true;
            // 
            // off_button1
            // 
            this.off_button1.BackColor = System.Drawing.Color.Transparent;
            this.off_button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.off_button1.filename = null;
            this.off_button1.FlatAppearance.BorderSize = 0;
            this.off_button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.off_button1.folder = null;
            this.off_button1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.off_button1.img = null;
            this.off_button1.img_back = ((System.Drawing.Image)(resources.GetObject("off_button1.img_back")));
            this.off_button1.img_click = ((System.Drawing.Image)(resources.GetObject("off_button1.img_click")));
            this.off_button1.img_on = ((System.Drawing.Image)(resources.GetObject("off_button1.img_on")));
            this.off_button1.Location = new System.Drawing.Point(4, 3);
            this.off_button1.Name = "off_button1";
            this.off_button1.Size = new System.Drawing.Size(32, 32);
            this.off_button1.TabIndex = 0;
            this.off_button1.Text = "外拨";
            this.off_button1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.off_button1.UseVisualStyleBackColor = true;
            // 
            // PublicizePanel
            // 
            this.PublicizePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PublicizePanel.AutoSize = true;
            this.PublicizePanel.BackColor = System.Drawing.Color.Transparent;
            this.PublicizePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PublicizePanel.Location = new System.Drawing.Point(43, 54);
            this.PublicizePanel.Name = "PublicizePanel";
            this.PublicizePanel.Size = new System.Drawing.Size(262, 60);
            this.PublicizePanel.TabIndex = 1;
            // 
            // WorkshopPanel
            // 
            this.WorkshopPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.WorkshopPanel.BackColor = System.Drawing.Color.White;
            this.WorkshopPanel.Location = new System.Drawing.Point(1, 107);
            this.WorkshopPanel.Name = "WorkshopPanel";
            this.WorkshopPanel.Size = new System.Drawing.Size(348, 366);
            this.WorkshopPanel.TabIndex = 6;
            // 
            // Template_B4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(350, 599);
            this.Controls.Add(this.PersonPanel);
            this.Controls.Add(this.WorkshopPanel);
            this.Name = "Template_B4";
            this.Controls.SetChildIndex(this.WorkshopPanel, 0);
            this.Controls.SetChildIndex(this.PersonPanel, 0);
            this.Controls.SetChildIndex(this.BottomPanel, 0);
            this.Controls.SetChildIndex(this.TopPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).EndInit();
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.PersonPanel.ResumeLayout(false);
            this.PersonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).EndInit();
            this.ToolBarPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Template_B4()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The label's event is replayed as the form's own, so pressing on the caption behaves like
        /// pressing on the form.
        /// </summary>
        private void lblCaption_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        private void lblCaption_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void lblCaption_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        private void lblCaption_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A caption double-click runs the same handler as the inherited NormalControlButton, with
        /// the label as sender.
        /// </summary>
        private void lblCaption_DoubleClick(object sender, EventArgs e)
        {
            NormalControlButton_Click(sender, e);
        }
    }
}
