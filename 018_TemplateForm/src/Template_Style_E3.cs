/*
 * Adds minimize, restore/maximize and close picture buttons to the inherited title panel and
 * replaces window states with its own. Maximizing is emulated: the real state stays Normal while
 * the form moves to (0,0) and takes the primary screen's working-area size, and Normal puts back
 * the size and position saved beforehand. Minimizing uses the real minimize and remembers which
 * custom state came before it. The button handlers go through the hiding WindowState property;
 * they are virtual, and because the Click events are bound to them, an override in a derived form
 * replaces the behavior.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TemplateForm.Properties;

namespace TemplateForm
{
    public class Template_Style_E3 : TemplateForm.Template_Style_E2
    {
        public PictureButton CloseControlButton;
        public PictureButton NormalControlButton;
        public PictureButton MinControlButton;

        private System.ComponentModel.IContainer components = null;

        #region 自定义窗口状态
        /// <summary>
        /// 自定义窗口状态
        /// </summary>
        FormWindowState customerWindowState =FormWindowState.Normal;

        /// <summary>
        /// 最小化之前的自定义窗口状态
        /// </summary>
        FormWindowState m_PreMinState = FormWindowState.Normal;

        /// <summary>
        /// 窗口正常状态下的大小
        /// </summary>
        System.Drawing.Size m_OrgSize;

        /// <summary>
        /// 窗口正常状态下的位置
        /// </summary>
        Point m_OrgPoint;


        /// <summary>
        /// The restore values are seeded after InitializeComponent, so setting Normal before any
        /// maximize or minimize puts back the designer size and the location at construction.
        /// </summary>
        public Template_Style_E3()
        {
            InitializeComponent();

            m_OrgPoint = new Point(Location.X, Location.Y);
            m_OrgSize = this.Size;

        }
        #endregion

        #region 界面按钮块事件处理函数
        /// <summary>
        /// 重新设置"最小化"、"还原"按钮的图片
        /// </summary>
        /// <param name="bMax"></param>
        private void ReSetupButtonImage(bool bMax)
        {
            // true loads the reduction images, just before maximizing; false loads the big images,
            // after returning to Normal.
            if (bMax)
            {
                NormalControlButton.MouseDownImage  = global::TemplateForm.Properties.Resources.reduction3;
                NormalControlButton.MouseEnterImage  = global::TemplateForm.Properties.Resources.reduction2;
                NormalControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.reduction1;
            }
            else
            {
                NormalControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.big3;
                NormalControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.big2;
                NormalControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.big1;
            }
        }

        /// <summary>
        /// 重新设置"最小化、还原、关闭按钮"的y坐标值
        /// </summary>
        /// <param name="yOffset"></param>
        private void ReSetupPosition(int yOffset)
        {
            // Moves all three buttons to row yOffset and keeps each X.
            this.MinControlButton.Location = new Point(MinControlButton.Location.X, yOffset);
            this.NormalControlButton.Location = new Point(NormalControlButton.Location.X, yOffset);
            this.CloseControlButton.Location = new Point(CloseControlButton.Location.X, yOffset);
        }
        #endregion

        #region 窗口状态处理部分
        /// <summary>
        /// 窗口最大化最小化处理函数
        /// </summary>
        public new FormWindowState WindowState
        {
            // Hides Form.WindowState. The base state is only set to Minimized or back to Normal, so
            // code reading WindowState through a Form reference sees the system state rather than
            // this one.
            get
            {
                return customerWindowState;
            }
            // Example: the form is Normal at (200,100), size 514x500. Maximized saves those and
            // fills the working area. Minimized then keeps the saved values, since the state is
            // not Normal, and records Maximized in m_PreMinState. A second Maximized or Minimized
            // in a row changes no saved value.
            set
            {

                //如果是最大化
                if (value == FormWindowState.Maximized)
                {
                    //由正常状态处理过来的？
                    if (customerWindowState == FormWindowState.Normal)
                    {
                        //记录当前的大小和位置
                        m_OrgSize = this.Size;
                        m_OrgPoint  = this.Location;
                    }

                    //状态变更
                    customerWindowState = value;
                    // The system state is put back to Normal before the move and resize, so a form
                    // coming from Minimized is shown again and then placed.
                    base.WindowState = FormWindowState.Normal;
                    //窗口最大化到整个工作区域
                    Location = new Point(0, 0);
                    //窗口大小设置到工作区域的范围
                    Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);


                }
                //如果是正常化
                else if (value == FormWindowState.Normal)
                {
                    customerWindowState = value;
                    base.WindowState = FormWindowState.Normal;
                    Size = m_OrgSize;
                    Location = m_OrgPoint;

                }
                //如果是最小化
                else if (value == FormWindowState.Minimized)
                {
                    //由正常还原处理过来的？
                    if (customerWindowState == FormWindowState.Normal)
                    {
                        //记录当前的大小和位置
                        m_OrgSize = this.Size;
                        m_OrgPoint = this.Location;
                    }

                    // Minimizing twice keeps the state recorded the first time, not Minimized.
                    if (customerWindowState != FormWindowState.Minimized)
                    {
                        m_PreMinState = customerWindowState;
                    }
                    //状态变更
                    customerWindowState = value;
                    //执行Form的最小化操作
                    base.WindowState = FormWindowState.Minimized;
                }
            }
        }
        #endregion

        #region 按钮操作
        /// <summary>
        /// 最小化操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void MinControlButton_Click(object sender, EventArgs e)
        {
            // This goes through the hiding property, so the state before minimizing is recorded.
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// 正常化操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void NormalControlButton_Click(object sender, EventArgs e)
        {
            // The restore path also applies to a form minimized from Maximized: it returns to the
            // saved Normal bounds and shows the big images. Otherwise the form maximizes.
            if (this.WindowState == FormWindowState.Maximized ||
                (this.WindowState == FormWindowState.Minimized && m_PreMinState == FormWindowState.Maximized))
            {
                this.WindowState = FormWindowState.Normal;
                ReSetupButtonImage(false);
            }
            else
            {
                ReSetupButtonImage(true);
                this.WindowState = FormWindowState.Maximized;
            }
        }
        /// <summary>
        /// 关闭操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void CloseControlButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons are 18 pixels wide at x 453, 471 and 489 on row 0, anchored top-right, so
        /// they keep their distance from the right edge of the title panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Template_Style_E3));
            this.CloseControlButton = new PictureButton(this.components);
            this.NormalControlButton = new PictureButton(this.components);
            this.MinControlButton = new PictureButton(this.components);
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.Controls.Add(this.CloseControlButton);
            this.titlePanel.Controls.Add(this.NormalControlButton);
            this.titlePanel.Controls.Add(this.MinControlButton);
            // 
            // ToolBarPanel
            // 
            this.ToolBarPanel.Size = new System.Drawing.Size(510, 59);
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseControlButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseControlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseControlButton.Image = global::TemplateForm.Properties.Resources.Button_Close_NoPressed;
            this.CloseControlButton.Location = new System.Drawing.Point(489, 0);
            this.CloseControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.Button_Close_Pressed;
            this.CloseControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Button_Close_Hover;
            this.CloseControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Button_Close_NoPressed;
            this.CloseControlButton.Name = "CloseControlButton";
            this.CloseControlButton.Size = new System.Drawing.Size(18, 18);
            this.CloseControlButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.CloseControlButton.TabIndex = 14;
            this.CloseControlButton.TabStop = false;
            this.CloseControlButton.Click += new System.EventHandler(this.CloseControlButton_Click);
            // 
            // NormalControlButton
            // 
            this.NormalControlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NormalControlButton.BackColor = System.Drawing.Color.Transparent;
            this.NormalControlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NormalControlButton.Image = ((System.Drawing.Image)(resources.GetObject("NormalControlButton.Image")));
            this.NormalControlButton.Location = new System.Drawing.Point(471, 0);
            this.NormalControlButton.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("NormalControlButton.MouseDownImage")));
            this.NormalControlButton.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("NormalControlButton.MouseEnterImage")));
            this.NormalControlButton.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("NormalControlButton.MouseLeaveImage")));
            this.NormalControlButton.Name = "NormalControlButton";
            this.NormalControlButton.Size = new System.Drawing.Size(18, 18);
            this.NormalControlButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.NormalControlButton.TabIndex = 13;
            this.NormalControlButton.TabStop = false;
            this.NormalControlButton.Click += new System.EventHandler(this.NormalControlButton_Click);
            // 
            // MinControlButton
            // 
            this.MinControlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MinControlButton.BackColor = System.Drawing.Color.Transparent;
            this.MinControlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MinControlButton.Image = global::TemplateForm.Properties.Resources.Button_Min_NoPressed;
            this.MinControlButton.Location = new System.Drawing.Point(453, 0);
            this.MinControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.Button_Min_Pressed;
            this.MinControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Button_Min_Hover;
            this.MinControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Button_Min_NoPressed;
            this.MinControlButton.Name = "MinControlButton";
            this.MinControlButton.Size = new System.Drawing.Size(18, 18);
            this.MinControlButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MinControlButton.TabIndex = 12;
            this.MinControlButton.TabStop = false;
            this.MinControlButton.Click += new System.EventHandler(this.MinControlButton_Click);
            // 
            // Template_Style_E3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(514, 500);
            this.Name = "Template_Style_E3";
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
