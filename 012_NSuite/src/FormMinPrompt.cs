/*
 * Shows a single, reused notice window in the bottom-right corner of the primary screen, then
 * fades it out. Start places and shows the form at full opacity and arms TimerShowContent. After
 * its 10-second interval, that timer hands over to TimerHide, which lowers Opacity a step per tick
 * until the form is transparent and hidden. ButtonExShow_Click and ButtonExNoShow_Click also
 * record in ConfigManager.Instance.IsShowMinPrompt whether the notice should appear again. Every
 * path that hides the form leaves both timers stopped, and the one instance is reached through
 * GetInstance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalreRio;
using ElraTra.WindowsUI;
using TemplateForm;


namespace NSuite
{
    /// <summary>
    /// 最小化提示窗口
    /// </summary>
    public class FormMinPrompt : Template_Style_Dialog_OneStateForm, ICustomControl
    {
        //静态实例
        private static FormMinPrompt m_Instance = new FormMinPrompt();

        /// <summary>
        /// 构造函数
        /// </summary>
        private FormMinPrompt()
        {
            //初始化控件
            InitializeComponent();

            //初始化默认外观颜色
            IniColorTable(BuiltInColorTable.Instance);

            // A user's close is intercepted so the single static instance is not disposed; Start
            // can show it again later. An application exit or Windows shutdown is let through.
            this.FormClosing += new FormClosingEventHandler(FormMinPrompt_FormClosing);
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FormMinPrompt_FormClosing(object sender, FormClosingEventArgs e)
        {
            //关闭前先隐藏
            try
            {
                // A close by the user counts as choosing to be reminded again: the setting is
                // saved as true and the form hidden before the close is decided.
                ButtonExShow_Click(this, EventArgs.Empty);
                // Cancelling a user's close keeps the form alive; letting it close would leave
                // m_Instance pointing at a disposed form. Other reasons must not block the exit.
                e.Cancel = e.CloseReason == CloseReason.UserClosing;
            }
            catch
            { }
        }

        /// <summary>
        /// 下次继续提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves true, the opposite of ButtonExNoShow_Click, so the notice stays enabled.
                ConfigManager.Instance.IsShowMinPrompt = true;//保存配置

                this.Hide();//隐藏

                TimerShowContent.Enabled = false;//不显示
                TimerHide.Enabled = false;//不隐藏
            }
            catch
            { }
        }

        /// <summary>
        /// 下次不再提示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExNoShow_Click(object sender, EventArgs e)
        {
            try
            {
                // Wired to the 不再提醒 button in InitializeComponent; storing false turns the notice
                // off.
                ConfigManager.Instance.IsShowMinPrompt = false;//保存配置

                this.Hide();//隐藏

                TimerShowContent.Enabled = false;//不显示
                TimerHide.Enabled = false;//不隐藏
            }
            catch
            { }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        public void Close()
        {
            // This hides Form.Close rather than overriding it. A call through a FormMinPrompt
            // reference only hides the window and stops the timers, while a call through a Form
            // reference runs the real close and reaches FormMinPrompt_FormClosing.
            try
            {
                this.Hide();//隐藏

                TimerShowContent.Enabled = false;//不显示
                TimerHide.Enabled = false;//不隐藏
            }
            catch
            { }
        }

        /// <summary>
        /// 启动最小化提示窗口
        /// </summary>
        public void Start()
        {
            // Example: on a 1920×1040 working area, a 376×162 form lands at (1544, 878), flush
            // with the bottom-right corner.
            try
            {
                //固定位置
                this.Location = new Point(
                    Screen.PrimaryScreen.WorkingArea.Width - this.Width,
                    Screen.PrimaryScreen.WorkingArea.Height - this.Height);

                //显示窗口
                this.Show();

                //完全显示
                this.Opacity = 1;

                //定时计时器
                TimerShowContent.Enabled = true;
                // Stopping TimerHide here, together with the Opacity reset above, lets a Start
                // that comes mid-fade begin the full 10-second display again.
                TimerHide.Enabled = false;
            }
            catch
            { }
        }

        /// <summary>
        /// 显示tick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerShowContent_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stops itself, so the fade begins only once per Start.
                TimerShowContent.Enabled = false;

                //启动透明隐藏
                TimerHide.Enabled = true;
            }
            catch
            { }
        }

        /// <summary>
        /// 隐藏tick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerHide_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick removes 0.02, so going from 1 to 0 takes about 50 ticks. TimerHide's
                // Interval is not set, so at the Windows Forms default of 100 ms that is roughly
                // five seconds.
                if (this.Opacity > 0)
                {
                    this.Opacity -= 0.020D;
                }
                else
                {
                    //完全透明，停止计时器，并隐藏
                    TimerHide.Enabled = false;

                    // Hidden rather than closed, so the single instance stays usable for the next
                    // Start.
                    this.Hide();
                }
            }
            catch
            { }
        }

        #region ICustomControl Members

        public void IniColorTable(BuiltInColorTable instance)
        {
        }

        #endregion

        /// <summary>
        /// Sets the same text the designer assigns; Load runs on the first Show.
        /// </summary>
        private void FormMinPrompt_Load(object sender, EventArgs e)
        {
            LabelInfo.Text = "旺铺助手 已经最小化到托盘,并在继续运行.";
        }

        /// <summary>
        /// 获取单实例
        /// </summary>
        /// <returns></returns>
        public static FormMinPrompt GetInstance()
        {
            // Returns the instance created when the class was first used; no shown code reassigns
            // it.
            return m_Instance;
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private TemplateForm.FillBorderPanel fillBorderPanelContent;
        private RalreRio.ButtonEx ButtonExNoShow;
        private System.Windows.Forms.Label LabelInfo;
        private System.Windows.Forms.PictureBox PictureBoxInfo;
        /// <summary>
        /// Both timers are created with components, so the Dispose below releases them along with
        /// the form.
        /// </summary>
        private System.Windows.Forms.Timer TimerShowContent;
        private System.Windows.Forms.Timer TimerHide;
        private System.Windows.Forms.Label lblCaption;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fillBorderPanelContent = new TemplateForm.FillBorderPanel();
            this.PictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.LabelInfo = new System.Windows.Forms.Label();
            this.ButtonExNoShow = new RalreRio.ButtonEx();
            this.TimerShowContent = new System.Windows.Forms.Timer(this.components);
            this.TimerHide = new System.Windows.Forms.Timer(this.components);
            this.lblCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            this.titlePanel.SuspendLayout();
            this.fillBorderPanelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Location = new System.Drawing.Point(342, 5);
            // 
            // titlePanel
            // 
            this.titlePanel.ColorTopBegin = System.Drawing.Color.FromArgb(222, 239, 252);
            this.titlePanel.ColorTopBorder = System.Drawing.Color.FromArgb(118, 226, 243);
            this.titlePanel.ColorTopEnd = System.Drawing.Color.FromArgb(118, 226, 243);
            this.titlePanel.Controls.Add(this.lblCaption);
            this.titlePanel.Location = new System.Drawing.Point(2, 2);
            this.titlePanel.PaintRatio = 1F;
            this.titlePanel.Size = new System.Drawing.Size(372, 24);
            this.titlePanel.Controls.SetChildIndex(this.lblCaption, 0);
            this.titlePanel.Controls.SetChildIndex(this.CloseControlButton, 0);
            // 
            // fillBorderPanelContent
            // 
            this.fillBorderPanelContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fillBorderPanelContent.BackColor = System.Drawing.Color.Transparent;
            this.fillBorderPanelContent.Controls.Add(this.PictureBoxInfo);
            this.fillBorderPanelContent.Controls.Add(this.LabelInfo);
            this.fillBorderPanelContent.Controls.Add(this.ButtonExNoShow);
            this.fillBorderPanelContent.InBoardBorderColor = System.Drawing.Color.FromArgb(181, 228, 247);
            this.fillBorderPanelContent.InBoardWidth = 1F;
            this.fillBorderPanelContent.LinearGradientEndColor = System.Drawing.Color.White;
            this.fillBorderPanelContent.LinearGradientStartColor = System.Drawing.Color.White;
            this.fillBorderPanelContent.Location = new System.Drawing.Point(2, 27);
            this.fillBorderPanelContent.MinimumSize = new System.Drawing.Size(200, 30);
            this.fillBorderPanelContent.Name = "fillBorderPanelContent";
            this.fillBorderPanelContent.OutBoardBorderColor = System.Drawing.Color.FromArgb(181, 228, 247);
            this.fillBorderPanelContent.OutBoardWidth = 1F;
            this.fillBorderPanelContent.Radius = 1;
            this.fillBorderPanelContent.Size = new System.Drawing.Size(372, 134);
            this.fillBorderPanelContent.TabIndex = 17;
            // 
            // PictureBoxInfo
            // 
            this.PictureBoxInfo.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxInfo.Image = global::NSuite.Properties.Resources.yes;
            this.PictureBoxInfo.Location = new System.Drawing.Point(12, 25);
            this.PictureBoxInfo.Name = "PictureBoxInfo";
            this.PictureBoxInfo.Size = new System.Drawing.Size(49, 52);
            this.PictureBoxInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxInfo.TabIndex = 17;
            this.PictureBoxInfo.TabStop = false;
            // 
            // LabelInfo
            // 
            this.LabelInfo.AutoSize = true;
            this.LabelInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelInfo.ForeColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.LabelInfo.Location = new System.Drawing.Point(68, 45);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new System.Drawing.Size(260, 12);
            this.LabelInfo.TabIndex = 10;
            this.LabelInfo.Text = "旺铺助手 已经最小化到托盘,并在继续运行.";
            this.LabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButtonExNoShow
            // 
            this.ButtonExNoShow.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ButtonExNoShow.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.ButtonExNoShow.ForeColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.ButtonExNoShow.Location = new System.Drawing.Point(166, 96);
            this.ButtonExNoShow.Name = "ButtonExNoShow";
            this.ButtonExNoShow.Size = new System.Drawing.Size(80, 21);
            this.ButtonExNoShow.TabIndex = 8;
            this.ButtonExNoShow.Text = "不再提醒";
            this.ButtonExNoShow.UseVisualStyleBackColor = true;
            this.ButtonExNoShow.Click += new System.EventHandler(this.ButtonExNoShow_Click);
            // 
            // TimerShowContent
            // 
            this.TimerShowContent.Interval = 10000;
            this.TimerShowContent.Tick += new System.EventHandler(this.TimerShowContent_Tick);
            // 
            // TimerHide
            // 
            this.TimerHide.Tick += new System.EventHandler(this.TimerHide_Tick);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.lblCaption.ForeColor = System.Drawing.Color.FromArgb(0, 102, 153);
            this.lblCaption.Location = new System.Drawing.Point(10, 7);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(39, 15);
            this.lblCaption.TabIndex = 14;
            this.lblCaption.Text = "提示";
            // 
            // FormMinPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(376, 162);
            this.Controls.Add(this.fillBorderPanelContent);
            this.DBClkEffect = false;
            this.Name = "FormMinPrompt";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormMinPrompt_Load);
            this.Controls.SetChildIndex(this.titlePanel, 0);
            this.Controls.SetChildIndex(this.fillBorderPanelContent, 0);
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.fillBorderPanelContent.ResumeLayout(false);
            this.fillBorderPanelContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxInfo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
