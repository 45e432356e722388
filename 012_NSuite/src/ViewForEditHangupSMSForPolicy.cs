/*
 * Dialog for editing one hang-up SMS policy: a send-time window, a call type, a resend limit and
 * the message text. The HangUpSmsConfig setter copies a config into the controls. Load first fills
 * the combo lists and then reapplies the config, so the DropDownList combos can select the
 * matching items. Confirm validates the input, including no overlap with other configs in the host
 * control's list, and writes the values back into the same config object. It then saves through
 * ControllerForSetupHangupSMS and raises HangupSMSConfigChangeHandler on success. User closing
 * only hides the form, and messages are shown by blinking a tip label on a timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NSuite.Properties;
using ElraTra.Common.UI;
using RalreRio;
using NSuite.Sms;

namespace NSuite
{
    public class ViewForEditHangupSMSForPolicy : ViewForDialog
    {
        private Label label12;
        private TextBox TextBoxContent;
        private Label label5;
        private Label label3;
        private ComboBox comboResendType;
        private Label label4;
        private ComboBox comboTimeBegin;
        private ComboBox comboCallType;
        private ComboBox comboTimeEnd;
        private Label label9;
        public ButtonEx buttonEx1;
        private Label lblErrorTip;
        private Timer timerForShowInfo;
        private IContainer components = null;
        /// <summary>
        /// Counts ticks of the current alert blink; Alert resets it to zero.
        /// </summary>
        private int iCurCount = 0;

        public ViewForEditHangupSMSForPolicy()
        {
            InitializeComponent();
        }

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
            this.label12 = new System.Windows.Forms.Label();
            this.TextBoxContent = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboResendType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboTimeBegin = new System.Windows.Forms.ComboBox();
            this.comboCallType = new System.Windows.Forms.ComboBox();
            this.comboTimeEnd = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.buttonEx1 = new RalreRio.ButtonEx();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.timerForShowInfo = new System.Windows.Forms.Timer(this.components);
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            this.LabelText.Location = new System.Drawing.Point(13, 12);
            this.LabelText.Size = new System.Drawing.Size(251, 13);
            this.LabelText.Text = "[分机号***********]的挂机短信策略";
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            this.PanelWithFillStyleForFill.Controls.Add(this.buttonEx1);
            this.PanelWithFillStyleForFill.Controls.Add(this.label12);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.label5);
            this.PanelWithFillStyleForFill.Controls.Add(this.label3);
            this.PanelWithFillStyleForFill.Controls.Add(this.comboResendType);
            this.PanelWithFillStyleForFill.Controls.Add(this.label4);
            this.PanelWithFillStyleForFill.Controls.Add(this.comboTimeBegin);
            this.PanelWithFillStyleForFill.Controls.Add(this.comboCallType);
            this.PanelWithFillStyleForFill.Controls.Add(this.comboTimeEnd);
            this.PanelWithFillStyleForFill.Controls.Add(this.label9);
            this.PanelWithFillStyleForBottom.Controls.Add(this.lblErrorTip);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForConfirm, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForCancel, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.lblErrorTip, 0);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(49, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 12);
            this.label12.TabIndex = 446;
            this.label12.Text = "发送时间范围：";
            // 
            // TextBoxContent
            // 
            this.TextBoxContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TextBoxContent.Location = new System.Drawing.Point(75, 120);
            this.TextBoxContent.MaxLength = 500;
            this.TextBoxContent.Multiline = true;
            this.TextBoxContent.Name = "TextBoxContent";
            this.TextBoxContent.Size = new System.Drawing.Size(323, 112);
            this.TextBoxContent.TabIndex = 445;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(73, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 444;
            this.label5.Text = "发送内容：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(260, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 436;
            this.label3.Text = "至";
            // 
            // comboResendType
            // 
            this.comboResendType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboResendType.FormattingEnabled = true;
            this.comboResendType.Location = new System.Drawing.Point(156, 68);
            this.comboResendType.Name = "comboResendType";
            this.comboResendType.Size = new System.Drawing.Size(242, 20);
            this.comboResendType.TabIndex = 443;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(73, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 442;
            this.label4.Text = "重发限制：";
            // 
            // comboTimeBegin
            // 
            this.comboTimeBegin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTimeBegin.FormattingEnabled = true;
            this.comboTimeBegin.Location = new System.Drawing.Point(157, 16);
            this.comboTimeBegin.Name = "comboTimeBegin";
            this.comboTimeBegin.Size = new System.Drawing.Size(97, 20);
            this.comboTimeBegin.TabIndex = 438;
            // 
            // comboCallType
            // 
            this.comboCallType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCallType.FormattingEnabled = true;
            this.comboCallType.Location = new System.Drawing.Point(157, 42);
            this.comboCallType.Name = "comboCallType";
            this.comboCallType.Size = new System.Drawing.Size(241, 20);
            this.comboCallType.TabIndex = 441;
            // 
            // comboTimeEnd
            // 
            this.comboTimeEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTimeEnd.FormattingEnabled = true;
            this.comboTimeEnd.Location = new System.Drawing.Point(283, 16);
            this.comboTimeEnd.Name = "comboTimeEnd";
            this.comboTimeEnd.Size = new System.Drawing.Size(115, 20);
            this.comboTimeEnd.TabIndex = 439;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(73, 46);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 440;
            this.label9.Text = "通话类型：";
            // 
            // buttonEx1
            // 
            this.buttonEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEx1.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.buttonEx1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.buttonEx1.Image = global::NSuite.Properties.Resources.KD_SmallBtn_Template;
            this.buttonEx1.Location = new System.Drawing.Point(283, 92);
            this.buttonEx1.Name = "buttonEx1";
            this.buttonEx1.Size = new System.Drawing.Size(115, 24);
            this.buttonEx1.TabIndex = 447;
            this.buttonEx1.Text = "选择短信模板";
            this.buttonEx1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonEx1.UseVisualStyleBackColor = true;
            this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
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
            // ViewForEditHangupSMSPeriod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 316);
            this.Name = "ViewForEditHangupSMSConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ViewForEditHangupSMSPeriod_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewForEditHangupSMSPeriod_FormClosing);
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Raised through OnangupSMSPeriodChange, only after a save that returned code "0".
        /// </summary>
        public event EventHandler HangupSMSConfigChangeHandler;

        private HangUpsmsConfig m_HangUpSmsConfig;
        /// <summary>
        /// The getter creates an empty config on first read. The setter keeps the object passed in,
        /// which confirm later edits in place, and refreshes the controls.
        /// </summary>
        public HangUpsmsConfig HangUpSmsConfig
        {
            get
            {
                if (null == m_HangUpSmsConfig)
                    m_HangUpSmsConfig = new HangUpsmsConfig();
                return m_HangUpSmsConfig;
            }
            set
            {
                m_HangUpSmsConfig = value;
                try
                {
                    #region Set Value
                    string stag = m_HangUpSmsConfig.BindingTel;
                    // BindingTel is a semicolon list, for example "801;802" gives the title
                    // "[801...]". If it is null or empty, the exception is caught and none of the
                    // later control assignments run.
                    string[] stags = stag.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    if (stags.GetLength(0) == 1)
                        LabelText.Text = string.Concat("[", stags[0], "]的挂机短信配置");
                    else
                        LabelText.Text = string.Concat("[", stags[0], "...]的挂机短信配置");
                    comboTimeBegin.Text = m_HangUpSmsConfig.BeginTime;
                    comboTimeEnd.Text = m_HangUpSmsConfig.EndTime;
                    // Stored codes are turned into display texts; unknown or empty codes fall back
                    // to ALL and NOLIMIT.
                    comboCallType.Text = GetPhoneTextByType(m_HangUpSmsConfig.SmsType);
                    comboResendType.Text = GetPhoneTextByPolicy(m_HangUpSmsConfig.SmsPolicy);
                    TextBoxContent.Text = m_HangUpSmsConfig.Content;
                    #endregion Set Value
                }
                catch { }
            }
        }

        private ControlForSetupHangupSMS m_HostControl;
        public ControlForSetupHangupSMS HostControl
        {
            get { return m_HostControl; }
            set { m_HostControl = value; }
        }

        private void ViewForEditHangupSMSPeriod_Load(object sender, EventArgs e)
        {
            LoadData();
            // Reapplies the config after LoadData, because any earlier setter call ran while the
            // combos had no items.
            if (null != m_HangUpSmsConfig)
                HangUpSmsConfig = m_HangUpSmsConfig;
        }

        public void LoadData()
        {
            comboTimeBegin.DataSource = CreateDateTimeStruct();
            comboTimeEnd.DataSource = CreateDateTimeStruct();

            if (!NSuite.User.UserData.Instance.CallLogClassification)
            {
                comboCallType.DataSource = new string[] { HangupSmsConstTable.SmsPolicy.ALL };
            }
            else
            {
                // Display order is ALL, UNCONNECT, CONNECT, while the stored codes are "0", "2"
                // and "1" respectively.
                comboCallType.DataSource = new string[] { HangupSmsConstTable.SmsPolicy.ALL,
                HangupSmsConstTable.SmsPolicy.HANGUP_UNCONNECT,
                HangupSmsConstTable.SmsPolicy.HANGUP_CONNECT };
            }
            comboResendType.DataSource = new string[] { HangupSmsConstTable.SMSTypeText.NOLIMIT,
                    HangupSmsConstTable.SMSTypeText.NORESEND,
                    HangupSmsConstTable.SMSTypeText.RESEND_PERDAY,
                    HangupSmsConstTable.SMSTypeText.RESEND_PERWEEK,
                    HangupSmsConstTable.SMSTypeText.RESEND_PERMONTH };
        }

        private void ViewForEditHangupSMSPeriod_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons are let through. For these two the close is cancelled and the
            // form is hidden, so the instance and its config survive for reuse.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.FormOwnerClosing)
            {
                timerForShowInfo.Stop();
                lblErrorTip.Visible = false;
                e.Cancel = true;
                this.Hide();
            }
        }

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // The save is deferred until the click handler returns. Any exception, for instance
            // from a config or host control that was never set, is shown as an alert.
            this.BeginInvoke(new MethodInvoker(
                () =>
                {
                    try
                    {
                        OnHangupSMSForPolicy();
                    }
                    catch (Exception ex)
                    {
                        Alert(string.Concat("修改策略异常", ex.Message));
                    }
                }), null);
        }

        private void OnHangupSMSForPolicy()
        {
            // If validation fails, the config object is left untouched.
            if (CheckInputField(m_HangUpSmsConfig.Id))
            {
                m_HangUpSmsConfig.BeginTime = comboTimeBegin.Text;
                m_HangUpSmsConfig.EndTime = comboTimeEnd.Text;
                m_HangUpSmsConfig.SmsType = GetPhoneType(comboCallType.Text);
                m_HangUpSmsConfig.SmsPolicy = GetPhonePolicy(comboResendType.Text);
                m_HangUpSmsConfig.Content = TextBoxContent.Text;
                // Fields are written into the shared config before saving, so after a failed save
                // the object already holds the edited values.
                bool blnReturn = ControllerForSetupHangupSMS.Instance.SaveConfig(m_HangUpSmsConfig);
                if (blnReturn)
                {
                    // A true result from SaveConfig only means the call finished; success is
                    // ReturnCode "0".
                    if (ControllerForSetupHangupSMS.Instance.ResultForSaveConfig.ReturnCode == "0")
                    {
                        Alert("保存配置成功!");
                        // Listeners are notified before the form closes.
                        OnangupSMSPeriodChange();
                        this.Close();
                    }
                    else
                    {
                        Alert("保存配置失败!");
                    }
                }
                else
                {
                    Alert("保存配置失败!");
                }
            }
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        public void OnangupSMSPeriodChange()
        {
            if (HangupSMSConfigChangeHandler != null)
                HangupSMSConfigChangeHandler(this, EventArgs.Empty);
        }

        #region private function
        /// <summary>
        /// Builds 49 entries, from "00:00" to "24:00" in half-hour steps; for i = 24 the break
        /// leaves only "24:00". Zero padding keeps string order equal to time order, for example
        /// "09:30" &lt; "10:00", which the comparisons in CheckInputField and CheckTimeValidate
        /// rely on.
        /// </summary>
        private string[] CreateDateTimeStruct()
        {
            string[] strs = new string[49];
            int count = 0;

            string str = "";
            for (int i = 0; i < 25; ++i)
            {
                for (int j = 0; j < 2; j++)
                {
                    if (i == 24 && j == 1)
                    {
                        break;
                    }
                    str = (i < 10 ? "0" : "") + i.ToString() + ":" + (j == 0 ? "00" : "30");
                    strs[count] = str;
                    count++;
                }
            }
            return strs;
        }

        /// <summary>
        /// Maps "0" to ALL, "1" to HANGUP_CONNECT and "2" to HANGUP_UNCONNECT; any other code gives
        /// ALL.
        /// </summary>
        private string GetPhoneTextByType(string type)
        {
            string textType = HangupSmsConstTable.SmsPolicy.ALL;
            if (string.IsNullOrEmpty(type))
                return textType;
            if (type.Equals("0"))
                textType = HangupSmsConstTable.SmsPolicy.ALL;
            else if (type.Equals("1"))
                textType = HangupSmsConstTable.SmsPolicy.HANGUP_CONNECT;
            else if (type.Equals("2"))
                textType = HangupSmsConstTable.SmsPolicy.HANGUP_UNCONNECT;
            return textType;
        }

        /// <summary>
        /// Maps "-1" to NOLIMIT and "1" to "4" to NORESEND, per day, per week and per month; any
        /// other value gives NOLIMIT.
        /// </summary>
        private string GetPhoneTextByPolicy(string policy)
        {
            string textPolicy = HangupSmsConstTable.SMSTypeText.NOLIMIT;
            if (string.IsNullOrEmpty(policy))
                return textPolicy;
            if (policy.Equals("-1"))
                textPolicy = HangupSmsConstTable.SMSTypeText.NOLIMIT;
            else if (policy.Equals("1"))
                textPolicy = HangupSmsConstTable.SMSTypeText.NORESEND;
            else if (policy.Equals("2"))
                textPolicy = HangupSmsConstTable.SMSTypeText.RESEND_PERDAY;
            else if (policy.Equals("3"))
                textPolicy = HangupSmsConstTable.SMSTypeText.RESEND_PERWEEK;
            else if (policy.Equals("4"))
                textPolicy = HangupSmsConstTable.SMSTypeText.RESEND_PERMONTH;
            return textPolicy;
        }

        /// <summary>
        /// Inverse of GetPhoneTextByType; unrecognised text gives "0".
        /// </summary>
        private string GetPhoneType(string type)
        {
            string strType = type;
            int enumType = 0;
            if (strType.Equals(HangupSmsConstTable.SmsPolicy.ALL))
                enumType = 0;
            else if (strType.Equals(HangupSmsConstTable.SmsPolicy.HANGUP_CONNECT))
                enumType = 1;
            else if (strType.Equals(HangupSmsConstTable.SmsPolicy.HANGUP_UNCONNECT))
                enumType = 2;
            return enumType.ToString();
        }

        /// <summary>
        /// Inverse of GetPhoneTextByPolicy; unrecognised text gives "-1".
        /// </summary>
        private string GetPhonePolicy(string policy)
        {
            string strPolicy = policy;
            int enumPolicy = -1;
            if (strPolicy.Equals(HangupSmsConstTable.SMSTypeText.NOLIMIT))
                enumPolicy = -1;
            else if (strPolicy.Equals(HangupSmsConstTable.SMSTypeText.NORESEND))
                enumPolicy = 1;
            else if (strPolicy.Equals(HangupSmsConstTable.SMSTypeText.RESEND_PERDAY))
                enumPolicy = 2;
            else if (strPolicy.Equals(HangupSmsConstTable.SMSTypeText.RESEND_PERWEEK))
                enumPolicy = 3;
            else if (strPolicy.Equals(HangupSmsConstTable.SMSTypeText.RESEND_PERMONTH))
                enumPolicy = 4;
            return enumPolicy.ToString();
        }

        private bool CheckInputField(string id)
        {
            try
            {
                // The end must be strictly later, so "08:00" to "08:00" is rejected.
                if (!(comboTimeEnd.Text.CompareTo(comboTimeBegin.Text) > 0))
                {
                    Alert("结束时间应该大于开始时间");
                    comboTimeEnd.Focus();
                    return false;
                }
                if (string.IsNullOrEmpty(TextBoxContent.Text))
                {
                    Alert("短信内容不能为空");
                    TextBoxContent.Focus();
                    return false;
                }
                // TextBox.MaxLength only limits typing. Text placed by code, such as an inserted
                // template, can exceed it, so the length is checked again here.
                if (TextBoxContent.Text.Length > 500)
                {
                    Alert("短信内容最大长度为500");
                    TextBoxContent.Focus();
                    return false;
                }
                if (!CheckTimeSuccess(id))
                {
                    Alert("同一种通话类型的时间段不可以重叠");
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Takes the window and type from the combos, and the agent and Id from the edited config,
        /// so the config can skip itself in the overlap check.
        /// </summary>
        private bool CheckTimeSuccess(string id1)
        {
            string type = GetPhoneType(comboCallType.Text);
            string timeBegin = comboTimeBegin.Text;
            string timeEnd = comboTimeEnd.Text;
            string id = id1;
            string agentTel = m_HangUpSmsConfig.AgentTel;
            return CheckTimeValidate(id, agentTel, type, timeBegin, timeEnd);
        }

        /// <summary>
        /// 该时间段是否和时间段重叠
        /// </summary>
        public bool CheckTimeValidate(string id, string agentTel, string type, string timeBegin, string timeEnd)
        {
            // Two configs clash when they share agentTel, their types match (a type of "0" matches
            // any type), and their windows overlap. Touching ends do not count as overlap: an
            // existing 08:00–12:00 type "1" allows a new 12:00–14:00 of any type. A new
            // 10:00–13:00 type "0" is rejected unless that existing entry has the same Id.
            int count = m_HostControl.HangUpsmsConfigList.Count;
            if (count == 0)
                return true;
            for (int i = 0; i < count; i++)
            {
                HangUpsmsConfig config = m_HostControl.HangUpsmsConfigList[i];
                if ((config.SmsType.Equals(type) || config.SmsType.Equals("0") || type.Equals("0")) && agentTel.Equals(config.AgentTel))
                {
                    if (timeBegin.CompareTo(config.EndTime) >= 0 || timeEnd.CompareTo(config.BeginTime) <= 0)
                    {
                        continue;
                    }
                    else if (config.Id.Equals(id))
                    {
                        continue;
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Restarts the blink sequence; the first tick comes after the interval left from the
        /// previous run, or 10 ms the first time.
        /// </summary>
        private void Alert(string info)
        {
            lblErrorTip.Text = info;
            iCurCount = 0;
            this.timerForShowInfo.Start();
        }

        private void timerForShowInfo_Tick(object sender, EventArgs e)
        {
            // Even ticks show the label for 800 ms and odd ticks hide it for 80 ms. At tick 10 the
            // label is hidden and the timer stops, so the message shows five times, about 4.4 s in
            // total.
            if (iCurCount % 2 == 0)
            {
                this.lblErrorTip.Visible = true;
                this.timerForShowInfo.Interval = 800;
            }
            else
            {
                this.lblErrorTip.Visible = false;
                this.timerForShowInfo.Interval = 80;
            }

            if (iCurCount >= 10)
            {
                this.lblErrorTip.Visible = false;
                timerForShowInfo.Stop();
            }
            iCurCount++;
        }
        #endregion

        /// <summary>
        /// Opens the template picker beside the button's top-right corner. Its position is clamped
        /// to the primary screen's working area with a 2-pixel margin and applied after Show.
        /// </summary>
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            ViewForSelectSMSTemplate vsst = new ViewForSelectSMSTemplate();
            vsst.TemplateConfirmed += new Sms.SmsTemplate.StringArgHandler(stsf_TemplateConfirmed);
            Point startPos = buttonEx1.PointToScreen(new Point(buttonEx1.Width, 0));
            if (startPos.X + vsst.Width > Screen.PrimaryScreen.WorkingArea.Width - 2)
                startPos.X = Screen.PrimaryScreen.WorkingArea.Width - vsst.Width - 2;
            else if (startPos.X < 0)
                startPos.X = 0;
            if (startPos.Y < 0)
                startPos.Y = 0;
            else if (startPos.Y + vsst.Height > Screen.PrimaryScreen.WorkingArea.Height - 2)
                startPos.Y = Screen.PrimaryScreen.WorkingArea.Height - vsst.Height - 2;
            vsst.Show();
            vsst.Location = startPos;
        }

        private void stsf_TemplateConfirmed(object sender, string info)
        {
            // An empty selection leaves the content unchanged.
            if (string.IsNullOrEmpty(info))
                return;
            TextBoxHelper.StandarInput(TextBoxContent, info, true);
        }
    }
}
