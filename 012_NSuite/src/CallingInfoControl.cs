/*
 * Shows the state of one phone channel with an info label, a time label, a call-type picture and a
 * hidden answer button. StartTimer stores the start time and starts a half-second UI timer whose
 * Tick rewrites the time label with the elapsed time; StopTimer halts it and shows either the last
 * duration or a plain end message. Both go through Invoke, so they can be called from non-UI
 * threads once the control's handle exists. CallID doubles as the busy flag: IsPhoneIdle is true
 * only while it is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RalreRio;
using System.Threading;
using NSuite.Properties;

namespace NSuite
{

    /// <summary>
    /// 显示当前话机的外呼状态
    /// </summary>
    public class CallingInfoControl : UserControl, ICustomControl
    {

        /// <summary>
        /// 电话机状态
        /// </summary>
        private int phoneStatus = 0;

        /// <summary>
        /// 标志计时器的状态
        /// </summary>
        private bool isTimerStop = true;

        /// <summary>
        /// 通话计时器
        /// </summary>
        private System.Windows.Forms.Timer callTimer;

        public CallingInfoControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it writes to phoneButton, which is created
            // there.
            IniColorTable(BuiltInColorTable.Instance);

            phoneButton.Hide();

            callTimer = new System.Windows.Forms.Timer();
            // 500 ms rather than 1000 keeps the shown seconds from lagging almost a full second
            // behind the clock.
            callTimer.Interval = 500;
            callTimer.Tick += new System.EventHandler(callTimer_Tick);
        }

        /// <summary>
        /// 安排布局
        /// </summary>
        public void Arrange()
        {
        }

        /// <summary>
        /// 过载
        /// </summary>
        public void Arrange(bool isAlerting)
        {
            // 22 pt while a call is alerting, 10.5 pt otherwise; both labels share one new Font
            // instance.
            if (isAlerting)
            {
                phoneGeneralInfoLabel.Font = timeLabel.Font = new Font("微软雅黑", 22F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));                
            }
            else
            {
                phoneGeneralInfoLabel.Font = timeLabel.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));                
            }
        }

        /// <summary>
        /// 开始计时
        /// </summary>
        public void StartTimer()
        {
            this.Invoke(new MethodInvoker(delegate()
            {
                callStartTime = System.DateTime.Now;
                timeLabel.Text = "["+channel+"]通话中 00:00:00";

                isTimerStop = false;

                callTimer.Start();
            }));
        }

        /// <summary>
        /// 停止计时
        /// </summary>
        public void StopTimer()
        {
            // Set before the Invoke so a Tick already queued on the UI thread returns early
            // instead of overwriting the final text.
            isTimerStop = true;

            this.Invoke(new MethodInvoker(delegate()
            {
                callTimer.Stop();

                TimeSpan ts = System.DateTime.Now - callStartTime;

                // Example: a call of 1 h 2 min 5 s on channel 3 shows "[3]上一次通话时长为 01:02:05".
                if (ConstContent.IsShowUnAcceptStatus)
                {
                      timeLabel.Text = String.Format("["+channel+"]上一次通话时长为 {0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);
                }
                else
                {
                    timeLabel.Text = "通话结束";
                }
            }));
        }

        private void callTimer_Tick(object sender, EventArgs e)
        {
            if (isTimerStop)
                return;

            TimeSpan ts = System.DateTime.Now - callStartTime;

            timeLabel.Text = String.Format("["+channel+"]通话中 {0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);
        }

        public bool IsPhoneIdle()
        {
            // Idle means no call id is held; setting CallID to null marks the channel free.
            return ((callID == null) ? true : false);
        }

        #region 属性值
        private int channel;
        public int Channel
        {
            get
            {
                return channel;
            }
            set
            {
                channel = value;
            }
        }
        
        private string callID;
        public string CallID
        {
            get
            {
                return callID;
            }
            set
            {
                callID = value;
            }
        }

        private object callData;
        public object CallData
        {
            get
            {
                return callData;
            }
            set
            {
                callData = value;
            }
        }
        
        public int PhoneStatus
        {
            get
            {
                return phoneStatus;
            }
            set
            {
                phoneStatus = value;
            }
        }

        private DateTime callStartTime;
        public DateTime CallStartTime
        {
            get
            {
                return callStartTime;
            }
            set
            {
                callStartTime = value;
            }
        }

        private bool toShow;
        public bool ToShow
        {
            get
            {
                return toShow;
            }
            set
            {
                // Setting ToShow also sets Visible, so the two never disagree through this setter.
                this.Visible = toShow = value;
            }
        }
        #endregion

        public void IniColorTable(
            BuiltInColorTable instance
            )
        {
            // Takes the button colour from the shared color table's gradient middle-end entry.
            this.phoneButton.BaseColor = instance.ColorTable.ColorGradientMiddleEnd;
        }

        #region 组件设计器生成的代码
        public System.Windows.Forms.PictureBox callTypePictureBox;
        public System.Windows.Forms.Label phoneGeneralInfoLabel;
        public System.Windows.Forms.Label timeLabel;
        public RalreRio.ButtonEx phoneButton;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes components only when called from Dispose() and a container exists; the base
            // class then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.callTypePictureBox = new System.Windows.Forms.PictureBox();
            this.phoneGeneralInfoLabel = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.phoneButton = new RalreRio.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.callTypePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // callTypePictureBox
            // 
            this.callTypePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.callTypePictureBox.Location = new System.Drawing.Point(34, 6);
            this.callTypePictureBox.Name = "callTypePictureBox";
            this.callTypePictureBox.Size = new System.Drawing.Size(60, 42);
            this.callTypePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.callTypePictureBox.TabIndex = 1;
            this.callTypePictureBox.TabStop = false;
            // 
            // phoneGeneralInfoLabel
            // 
            this.phoneGeneralInfoLabel.AutoEllipsis = true;
            this.phoneGeneralInfoLabel.AutoSize = true;
            this.phoneGeneralInfoLabel.BackColor = System.Drawing.Color.Transparent;
            this.phoneGeneralInfoLabel.Font = new System.Drawing.Font("黑体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.phoneGeneralInfoLabel.Location = new System.Drawing.Point(102, 9);
            this.phoneGeneralInfoLabel.Name = "phoneGeneralInfoLabel";
            this.phoneGeneralInfoLabel.Size = new System.Drawing.Size(70, 14);
            this.phoneGeneralInfoLabel.TabIndex = 5;
            this.phoneGeneralInfoLabel.Text = "来电信息:";
            // 
            // timeLabel
            // 
            this.timeLabel.AutoSize = true;
            this.timeLabel.BackColor = System.Drawing.Color.Transparent;
            this.timeLabel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.timeLabel.Location = new System.Drawing.Point(128, 34);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(70, 14);
            this.timeLabel.TabIndex = 4;
            this.timeLabel.Text = "timelabel";
            // 
            // phoneButton
            // 
            this.phoneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.phoneButton.BackColor = System.Drawing.Color.Transparent;
            this.phoneButton.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(151)))), ((int)(((byte)(231)))), ((int)(((byte)(224)))));
            this.phoneButton.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.phoneButton.IsFocusEffect = false;
            this.phoneButton.Location = new System.Drawing.Point(697, 9);
            this.phoneButton.Name = "phoneButton";
            this.phoneButton.Radius = 12;
            this.phoneButton.Size = new System.Drawing.Size(56, 46);
            this.phoneButton.TabIndex = 3;
            this.phoneButton.Text = "接听";
            this.phoneButton.UseVisualStyleBackColor = false;
            // 
            // CallingInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.phoneGeneralInfoLabel);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.phoneButton);
            this.Controls.Add(this.callTypePictureBox);
            this.Name = "CallingInfoControl";
            this.Size = new System.Drawing.Size(760, 58);
            ((System.ComponentModel.ISupportInitialize)(this.callTypePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
