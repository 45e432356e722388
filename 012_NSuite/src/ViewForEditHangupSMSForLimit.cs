/*
 * Provides a dialog that edits one hangup SMS policy's monthly send limit and its start and end
 * validity dates. The caller sets HostControl and then HangUpSmsPeriod, and that setter fills the
 * radio buttons, spinner and date pickers. Each radio pair enables or disables its input. Confirm
 * checks the date order and then posts the save to the message queue. The save writes the choices
 * back into the period as strings, calls the controller, and on success hands the returned period
 * to the host and closes. Alert shows errors by flashing a tip label from a timer.
 */
using System;
using System.Windows.Forms;
using ElraTra.Common.Tools;
using System.Threading;

namespace NSuite
{
    /// <summary>
    /// 编辑挂机短信策略
    /// </summary>
    public class ViewForEditHangupSMSForLimit : ViewForDialog
    {
        /// <summary>
        /// Every pair starts on 无限制, so the limit panel and both date pickers start disabled until
        /// the setter or the user picks 有限制.
        /// </summary>
        public ViewForEditHangupSMSForLimit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This container owns timerForShowInfo, so Dispose also releases the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Fileds

        private Label lblErrorTip;
        /// <summary>
        /// Drives Alert's flashing; the tick handler changes its Interval on every tick.
        /// </summary>
        private System.Windows.Forms.Timer timerForShowInfo;

        private GroupBox groupBox1;
        private Panel panel4;
        private RadioButton RadioButtonForEndDate1;
        private RadioButton RadioButtonForEndDate2;
        private Panel panel3;
        private RadioButton RadioButtonForStartDate1;
        private RadioButton RadioButtonForStartDate2;
        private Panel PanelForLimit;
        private NumericUpDown NumericUpDownForLimit;
        private Label label7;
        private Label label4;
        private Panel panel1;
        private RadioButton RadioButtonForLimit1;
        private RadioButton RadioButtonForLimit2;
        private Label LabelLimit;
        private Label LabelEndDate;
        private Label LabelStartDate;
        private DateTimePicker dateTimePickerForEnd;
        private DateTimePicker dateTimePickerForStart;

        
        #endregion

        #region Clearup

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

        #endregion

        #region Components

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.timerForShowInfo = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.RadioButtonForEndDate1 = new System.Windows.Forms.RadioButton();
            this.RadioButtonForEndDate2 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.RadioButtonForStartDate1 = new System.Windows.Forms.RadioButton();
            this.RadioButtonForStartDate2 = new System.Windows.Forms.RadioButton();
            this.PanelForLimit = new System.Windows.Forms.Panel();
            this.NumericUpDownForLimit = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RadioButtonForLimit1 = new System.Windows.Forms.RadioButton();
            this.RadioButtonForLimit2 = new System.Windows.Forms.RadioButton();
            this.LabelLimit = new System.Windows.Forms.Label();
            this.LabelEndDate = new System.Windows.Forms.Label();
            this.LabelStartDate = new System.Windows.Forms.Label();
            this.dateTimePickerForEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerForStart = new System.Windows.Forms.DateTimePicker();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.PanelForLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownForLimit)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Location = new System.Drawing.Point(13, 12);
            this.LabelText.Size = new System.Drawing.Size(49, 13);
            this.LabelText.Text = "分机号";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.groupBox1);
            this.PanelWithFillStyleForFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForFill.Location = new System.Drawing.Point(0, 39);
            this.PanelWithFillStyleForFill.Padding = new System.Windows.Forms.Padding(1);
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(447, 142);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.lblErrorTip);
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 181);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForConfirm, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForCancel, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.lblErrorTip, 0);
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = global::NSuite.Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(12, 8);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(257, 21);
            this.lblErrorTip.TabIndex = 433;
            this.lblErrorTip.Text = "已经存在相同名称的产品";
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // timerForShowInfo
            // 
            this.timerForShowInfo.Interval = 10;
            this.timerForShowInfo.Tick += new System.EventHandler(this.timerForShowInfo_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.PanelForLimit);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.LabelLimit);
            this.groupBox1.Controls.Add(this.LabelEndDate);
            this.groupBox1.Controls.Add(this.LabelStartDate);
            this.groupBox1.Controls.Add(this.dateTimePickerForEnd);
            this.groupBox1.Controls.Add(this.dateTimePickerForStart);
            this.groupBox1.Location = new System.Drawing.Point(5, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(439, 140);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.RadioButtonForEndDate1);
            this.panel4.Controls.Add(this.RadioButtonForEndDate2);
            this.panel4.Location = new System.Drawing.Point(126, 94);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(151, 29);
            this.panel4.TabIndex = 18;
            // 
            // RadioButtonForEndDate1
            // 
            this.RadioButtonForEndDate1.AutoSize = true;
            this.RadioButtonForEndDate1.Checked = true;
            this.RadioButtonForEndDate1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RadioButtonForEndDate1.Location = new System.Drawing.Point(8, 4);
            this.RadioButtonForEndDate1.Name = "RadioButtonForEndDate1";
            this.RadioButtonForEndDate1.Size = new System.Drawing.Size(62, 21);
            this.RadioButtonForEndDate1.TabIndex = 6;
            this.RadioButtonForEndDate1.TabStop = true;
            this.RadioButtonForEndDate1.Text = "无限制";
            this.RadioButtonForEndDate1.UseVisualStyleBackColor = true;
            this.RadioButtonForEndDate1.CheckedChanged += new System.EventHandler(this.RadioButtonForEndDate_CheckedChanged);
            // 
            // RadioButtonForEndDate2
            // 
            this.RadioButtonForEndDate2.AutoSize = true;
            this.RadioButtonForEndDate2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RadioButtonForEndDate2.Location = new System.Drawing.Point(80, 4);
            this.RadioButtonForEndDate2.Name = "RadioButtonForEndDate2";
            this.RadioButtonForEndDate2.Size = new System.Drawing.Size(62, 21);
            this.RadioButtonForEndDate2.TabIndex = 7;
            this.RadioButtonForEndDate2.Text = "有限制";
            this.RadioButtonForEndDate2.UseVisualStyleBackColor = true;
            this.RadioButtonForEndDate2.CheckedChanged += new System.EventHandler(this.RadioButtonForEndDate_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.RadioButtonForStartDate1);
            this.panel3.Controls.Add(this.RadioButtonForStartDate2);
            this.panel3.Location = new System.Drawing.Point(126, 59);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(151, 29);
            this.panel3.TabIndex = 17;
            // 
            // RadioButtonForStartDate1
            // 
            this.RadioButtonForStartDate1.AutoSize = true;
            this.RadioButtonForStartDate1.Checked = true;
            this.RadioButtonForStartDate1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RadioButtonForStartDate1.Location = new System.Drawing.Point(8, 4);
            this.RadioButtonForStartDate1.Name = "RadioButtonForStartDate1";
            this.RadioButtonForStartDate1.Size = new System.Drawing.Size(62, 21);
            this.RadioButtonForStartDate1.TabIndex = 6;
            this.RadioButtonForStartDate1.TabStop = true;
            this.RadioButtonForStartDate1.Text = "无限制";
            this.RadioButtonForStartDate1.UseVisualStyleBackColor = true;
            this.RadioButtonForStartDate1.CheckedChanged += new System.EventHandler(this.RadioButtonForStartDate_CheckedChanged);
            // 
            // RadioButtonForStartDate2
            // 
            this.RadioButtonForStartDate2.AutoSize = true;
            this.RadioButtonForStartDate2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RadioButtonForStartDate2.Location = new System.Drawing.Point(80, 4);
            this.RadioButtonForStartDate2.Name = "RadioButtonForStartDate2";
            this.RadioButtonForStartDate2.Size = new System.Drawing.Size(62, 21);
            this.RadioButtonForStartDate2.TabIndex = 7;
            this.RadioButtonForStartDate2.Text = "有限制";
            this.RadioButtonForStartDate2.UseVisualStyleBackColor = true;
            this.RadioButtonForStartDate2.CheckedChanged += new System.EventHandler(this.RadioButtonForStartDate_CheckedChanged);
            // 
            // PanelForLimit
            // 
            this.PanelForLimit.Controls.Add(this.NumericUpDownForLimit);
            this.PanelForLimit.Controls.Add(this.label7);
            this.PanelForLimit.Controls.Add(this.label4);
            this.PanelForLimit.Enabled = false;
            this.PanelForLimit.Location = new System.Drawing.Point(281, 24);
            this.PanelForLimit.Name = "PanelForLimit";
            this.PanelForLimit.Size = new System.Drawing.Size(149, 29);
            this.PanelForLimit.TabIndex = 16;
            // 
            // NumericUpDownForLimit
            // 
            this.NumericUpDownForLimit.Location = new System.Drawing.Point(59, 5);
            this.NumericUpDownForLimit.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.NumericUpDownForLimit.Name = "NumericUpDownForLimit";
            this.NumericUpDownForLimit.Size = new System.Drawing.Size(69, 21);
            this.NumericUpDownForLimit.TabIndex = 19;
            this.NumericUpDownForLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(3, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 14;
            this.label7.Text = "每月最多";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(127, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "条";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.RadioButtonForLimit1);
            this.panel1.Controls.Add(this.RadioButtonForLimit2);
            this.panel1.Location = new System.Drawing.Point(126, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(151, 29);
            this.panel1.TabIndex = 15;
            // 
            // RadioButtonForLimit1
            // 
            this.RadioButtonForLimit1.AutoSize = true;
            this.RadioButtonForLimit1.Checked = true;
            this.RadioButtonForLimit1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RadioButtonForLimit1.Location = new System.Drawing.Point(8, 4);
            this.RadioButtonForLimit1.Name = "RadioButtonForLimit1";
            this.RadioButtonForLimit1.Size = new System.Drawing.Size(62, 21);
            this.RadioButtonForLimit1.TabIndex = 12;
            this.RadioButtonForLimit1.TabStop = true;
            this.RadioButtonForLimit1.Text = "无限制";
            this.RadioButtonForLimit1.UseVisualStyleBackColor = true;
            this.RadioButtonForLimit1.CheckedChanged += new System.EventHandler(this.RadioButtonForLimit_CheckedChanged);
            // 
            // RadioButtonForLimit2
            // 
            this.RadioButtonForLimit2.AutoSize = true;
            this.RadioButtonForLimit2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RadioButtonForLimit2.Location = new System.Drawing.Point(80, 4);
            this.RadioButtonForLimit2.Name = "RadioButtonForLimit2";
            this.RadioButtonForLimit2.Size = new System.Drawing.Size(62, 21);
            this.RadioButtonForLimit2.TabIndex = 13;
            this.RadioButtonForLimit2.Text = "有限制";
            this.RadioButtonForLimit2.UseVisualStyleBackColor = true;
            this.RadioButtonForLimit2.CheckedChanged += new System.EventHandler(this.RadioButtonForLimit_CheckedChanged);
            // 
            // LabelLimit
            // 
            this.LabelLimit.AutoSize = true;
            this.LabelLimit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelLimit.Location = new System.Drawing.Point(10, 30);
            this.LabelLimit.Name = "LabelLimit";
            this.LabelLimit.Size = new System.Drawing.Size(116, 17);
            this.LabelLimit.TabIndex = 2;
            this.LabelLimit.Text = "每月最多发送条数：";
            // 
            // LabelEndDate
            // 
            this.LabelEndDate.AutoSize = true;
            this.LabelEndDate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelEndDate.Location = new System.Drawing.Point(34, 100);
            this.LabelEndDate.Name = "LabelEndDate";
            this.LabelEndDate.Size = new System.Drawing.Size(92, 17);
            this.LabelEndDate.TabIndex = 11;
            this.LabelEndDate.Text = "有效结束日期：";
            // 
            // LabelStartDate
            // 
            this.LabelStartDate.AutoSize = true;
            this.LabelStartDate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelStartDate.Location = new System.Drawing.Point(34, 65);
            this.LabelStartDate.Name = "LabelStartDate";
            this.LabelStartDate.Size = new System.Drawing.Size(92, 17);
            this.LabelStartDate.TabIndex = 5;
            this.LabelStartDate.Text = "有效起始日期：";
            // 
            // dateTimePickerForEnd
            // 
            this.dateTimePickerForEnd.Enabled = false;
            this.dateTimePickerForEnd.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerForEnd.Location = new System.Drawing.Point(286, 97);
            this.dateTimePickerForEnd.Name = "dateTimePickerForEnd";
            this.dateTimePickerForEnd.Size = new System.Drawing.Size(118, 23);
            this.dateTimePickerForEnd.TabIndex = 10;
            // 
            // dateTimePickerForStart
            // 
            this.dateTimePickerForStart.Enabled = false;
            this.dateTimePickerForStart.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePickerForStart.Location = new System.Drawing.Point(286, 62);
            this.dateTimePickerForStart.Name = "dateTimePickerForStart";
            this.dateTimePickerForStart.Size = new System.Drawing.Size(118, 23);
            this.dateTimePickerForStart.TabIndex = 10;
            // 
            // ViewForEditHangupSMSPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 220);
            this.Name = "ViewForEditHangupSMSPolicy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ViewForEditHangupSMSPolicy_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewForEditHangupSMSPolicy_FormClosing);
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.PanelForLimit.ResumeLayout(false);
            this.PanelForLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownForLimit)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Properties

        /// <summary>
        /// 宿主控件
        /// </summary>
        public ControlForSetupHangupSMS HostControl
        {
            get
            {
                return m_HostControl;
            }
            set
            {
                // OnHangupSMSForLimit calls SetHangUpSMSLimit on this host after a successful
                // save, so it must be set before the user confirms.
                m_HostControl = value;
            }
        }

        /// <summary>
        /// 挂机短信策略
        /// </summary>
        public HangUpSmsPeriod HangUpSmsPeriod
        {
            get
            {
                // Created lazily so this getter never returns null, even before the setter runs.
                if (m_HangUpSmsPeriod == null) m_HangUpSmsPeriod = new HangUpSmsPeriod();
                return m_HangUpSmsPeriod;
            }
            set
            {
                m_HangUpSmsPeriod = value;
                try
                {
                    // The label is reset before a number is appended, so setting the period twice
                    // does not stack numbers.
                    this.LabelText.Text = "电话号码";
                    if (m_HangUpSmsPeriod == null || string.IsNullOrEmpty(m_HangUpSmsPeriod.AgentTel))
                    {
                        // A null period or an empty AgentTel blocks editing by disabling both
                        // Confirm and the whole input panel.
                        this.ButtonExForConfirm.Enabled = this.PanelWithFillStyleForFill.Enabled = false;
                        Alert("当前策略异常,不能进行操作");
                    }
                    else
                    {
                        this.ButtonExForConfirm.Enabled = this.PanelWithFillStyleForFill.Enabled = true;
                        // Split drops empty entries, so an empty BindingTel gives an empty array
                        // and no number is appended to the label.
                        string[] telList = m_HangUpSmsPeriod.BindingTel.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                        // For example, BindingTel "8001" gives "电话号码8001" and "8001;8002" gives
                        // "电话号码8001...".
                        if (telList.GetLength(0) == 1) this.LabelText.Text += telList[0];
                        else if (telList.GetLength(0) > 1) this.LabelText.Text += telList[0]+"...";

                        //RadioButtonForLimit
                        if (m_HangUpSmsPeriod.MonthlyLimit == "-1")
                        {
                            // "-1" means no limit, the same code OnHangupSMSForLimit writes back.
                            this.RadioButtonForLimit1.Checked = true;
                        }
                        else
                        {
                            // Checking this button raises CheckedChanged, which enables
                            // PanelForLimit.
                            this.RadioButtonForLimit2.Checked = true;
                            decimal val = decimal.Zero;
                            // An unparsable limit becomes 0. A value above the spinner's Maximum
                            // of 1000000 or below its Minimum makes the Value assignment throw,
                            // and the catch below then disables the form.
                            decimal.TryParse(m_HangUpSmsPeriod.MonthlyLimit,out val);
                            this.NumericUpDownForLimit.Value = val;
                        }

                        if (string.IsNullOrEmpty(m_HangUpSmsPeriod.BeginDate))
                        {
                            this.RadioButtonForStartDate1.Checked = true;
                        }
                        else
                        {
                            this.RadioButtonForStartDate2.Checked = true;
                            DateTime dt = DateTime.Now;
                            // If parsing fails, TryParse overwrites dt with DateTime.MinValue,
                            // which is below the picker's minimum date, so the assignment throws
                            // and the catch below handles it.
                            bool flag = DateTime.TryParse(m_HangUpSmsPeriod.BeginDate,out dt);
                            this.dateTimePickerForStart.Value = dt;
                        }

                        if (string.IsNullOrEmpty(m_HangUpSmsPeriod.EndDate))
                        {
                            this.RadioButtonForEndDate1.Checked = true;
                        }
                        else
                        {
                            this.RadioButtonForEndDate2.Checked = true;
                            DateTime dt = DateTime.Now;
                            bool flag = DateTime.TryParse(m_HangUpSmsPeriod.EndDate, out dt);
                            this.dateTimePickerForEnd.Value = dt;
                        }
                    }
                }
                catch
                {
                    // Any exception while loading the period into the controls leaves the dialog
                    // read-only and shows the same warning as an invalid period.
                    this.ButtonExForConfirm.Enabled = this.PanelWithFillStyleForFill.Enabled = false;
                    Alert("当前策略异常,不能进行操作");
                }
            }
        }

        #endregion

        #region Fileds

        /// <summary>
        /// 策略信息
        /// </summary>
        private HangUpSmsPeriod m_HangUpSmsPeriod = null;

        /// <summary>
        /// 宿主控件
        /// </summary>
        private ControlForSetupHangupSMS m_HostControl;

        #endregion

        #region Events

        /// <summary>
        /// 窗体加载时,初始化窗体内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewForEditHangupSMSPolicy_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 窗体关闭时,释放资源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewForEditHangupSMSPolicy_FormClosing(object sender, FormClosingEventArgs e)
        {
        }


        /// <summary>
        /// 修改策略挂机短信
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // The order is checked only when both dates are limited. Only the date parts are
            // compared, so a start and end on the same day is accepted.
            if (RadioButtonForStartDate2.Checked && RadioButtonForEndDate2.Checked)
            {
                if (DateTime.Compare(dateTimePickerForStart.Value.Date, dateTimePickerForEnd.Value.Date) > 0)
                {
                    this.Alert("结束日期不能小于开始日期！");
                    this.dateTimePickerForEnd.Focus();
                    return;
                }
            }
            // The save runs later on the UI thread through BeginInvoke. Its exceptions are shown
            // through Alert, not thrown from the click handler.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    OnHangupSMSForLimit();
                }
                catch (Exception ex)
                {
                    this.Alert("修改策略异常" + ex.Message);
                }
            }), null);
        }

        private void OnHangupSMSForLimit()
        {
            // An unlimited date is stored as "" and a limited one as yyyy-MM-dd. An unlimited
            // monthly limit is stored as "-1" and a limited one as the spinner value, for example
            // 300 becomes "300".
            m_HangUpSmsPeriod.BeginDate = this.RadioButtonForStartDate1.Checked ? "" : dateTimePickerForStart.Value.ToString("yyyy-MM-dd");
            m_HangUpSmsPeriod.EndDate = this.RadioButtonForEndDate1.Checked ? "" : dateTimePickerForEnd.Value.ToString("yyyy-MM-dd");
            m_HangUpSmsPeriod.MonthlyLimit = RadioButtonForLimit1.Checked ? "-1" : NumericUpDownForLimit.Value.ToString();

            //更新坐席号码配置
            bool flag = ControllerForSetupHangupSMS.Instance.SaveAgentTelConfigs(this.HangUpSmsPeriod);
            // The period is replaced, passed to the host and the dialog closed only when the save
            // returns true and the ReturnCode is "0".
            if (flag)
            {
                if (ControllerForSetupHangupSMS.Instance.ResultForSaveAgentTelConfigs.ReturnCode == "0")
                {
                    m_HangUpSmsPeriod = ControllerForSetupHangupSMS.Instance.ResultForSaveAgentTelConfigs.HangUpSmsPeriod;
                    this.HostControl.SetHangUpSMSLimit(m_HangUpSmsPeriod);
                    this.Close();
                }
            }
            else
            {
                // The controller's ReturnMsg is appended to the failure text.
                this.Alert("修改策略失败" + ControllerForSetupHangupSMS.Instance.ResultForSaveAgentTelConfigs.ReturnMsg);
            }
        }

        /// <summary>
        /// 取消修改策略
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            // Closes without changing the period or notifying the host.
            this.Close();
        }


        #endregion

        private void RadioButtonForLimit_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons of the pair share this handler, so it reads the second button's state
            // whichever one fired.
            this.PanelForLimit.Enabled = RadioButtonForLimit2.Checked;
        }

        private void RadioButtonForStartDate_CheckedChanged(object sender, EventArgs e)
        {
            this.dateTimePickerForStart.Enabled = RadioButtonForStartDate2.Checked;
        }

        private void RadioButtonForEndDate_CheckedChanged(object sender, EventArgs e)
        {
            this.dateTimePickerForEnd.Enabled = RadioButtonForEndDate2.Checked;
        }

        /// <summary>
        /// Resetting the counter before Start restarts the flash sequence even if an earlier alert
        /// is still flashing.
        /// </summary>
        private void Alert(string info)
        {
            this.lblErrorTip.Text = info;
            iCurCount = 0;
            timerForShowInfo.Start();
        }

        private int iCurCount = 0;//当前计数
        /// <summary>
        /// Trace: the first tick comes after 10 ms. Even counts show the label for 800 ms and odd
        /// counts hide it for 80 ms. On count 10 the label is shown and then hidden at once and the
        /// timer stops, so the tip is seen five times.
        /// </summary>
        private void timerForShowInfo_Tick(object sender, EventArgs e)
        {
            if (iCurCount % 2 == 0)
            {
                this.lblErrorTip.Visible = true;
                timerForShowInfo.Interval = 800;
            }
            else
            {
                this.lblErrorTip.Visible = false;
                timerForShowInfo.Interval = 80;
            }
            if (iCurCount >= 10)
            {
                this.lblErrorTip.Visible = false;
                this.timerForShowInfo.Stop();
            }
            iCurCount++;
            return;
        }
    }
}
