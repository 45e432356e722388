namespace NSuite
{
    partial class ControlForSetupManagementSMS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelSettings;
        private System.Windows.Forms.Label LabelPhoneNumber;
        private System.Windows.Forms.ListBox ListBoxPhoneNumber;
        private RalreRio.ButtonEx ButtonExAdd;
        private RalreRio.ButtonEx ButtonExDelete;
        private System.Windows.Forms.Label LabelType;
        private System.Windows.Forms.ComboBox ComboBoxType;
        private System.Windows.Forms.ComboBox ComboBoxDay;
        private System.Windows.Forms.ComboBox ComboBoxClock;
        private System.Windows.Forms.Label LabelClock;
        private System.Windows.Forms.Label LabelContent;
        private System.Windows.Forms.TextBox TextBoxContent;
        private System.Windows.Forms.Label lblErrorTip;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelSettings = new System.Windows.Forms.Panel();
            this.LabelPhoneNumber = new System.Windows.Forms.Label();
            this.ListBoxPhoneNumber = new System.Windows.Forms.ListBox();
            this.ButtonExAdd = new RalreRio.ButtonEx();
            this.ButtonExDelete = new RalreRio.ButtonEx();
            this.LabelType = new System.Windows.Forms.Label();
            this.ComboBoxType = new System.Windows.Forms.ComboBox();
            this.ComboBoxDay = new System.Windows.Forms.ComboBox();
            this.ComboBoxClock = new System.Windows.Forms.ComboBox();
            this.LabelClock = new System.Windows.Forms.Label();
            this.LabelContent = new System.Windows.Forms.Label();
            this.TextBoxContent = new System.Windows.Forms.TextBox();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.PanelSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelSettings
            // 
            this.PanelSettings.BackColor = System.Drawing.Color.Transparent;
            this.PanelSettings.Controls.Add(this.LabelPhoneNumber);
            this.PanelSettings.Controls.Add(this.ListBoxPhoneNumber);
            this.PanelSettings.Controls.Add(this.ButtonExAdd);
            this.PanelSettings.Controls.Add(this.ButtonExDelete);
            this.PanelSettings.Controls.Add(this.LabelType);
            this.PanelSettings.Controls.Add(this.ComboBoxType);
            this.PanelSettings.Controls.Add(this.ComboBoxDay);
            this.PanelSettings.Controls.Add(this.ComboBoxClock);
            this.PanelSettings.Controls.Add(this.LabelClock);
            this.PanelSettings.Location = new System.Drawing.Point(10, 30);
            this.PanelSettings.Name = "PanelSettings";
            this.PanelSettings.Size = new System.Drawing.Size(420, 190);
            this.PanelSettings.TabIndex = 0;
            // 
            // LabelPhoneNumber
            // 
            this.LabelPhoneNumber.AutoSize = true;
            this.LabelPhoneNumber.Location = new System.Drawing.Point(4, 8);
            this.LabelPhoneNumber.Name = "LabelPhoneNumber";
            this.LabelPhoneNumber.Text = "接收手机：";
            // 
            // ListBoxPhoneNumber
            // 
            this.ListBoxPhoneNumber.IntegralHeight = false;
            this.ListBoxPhoneNumber.Location = new System.Drawing.Point(80, 4);
            this.ListBoxPhoneNumber.Name = "ListBoxPhoneNumber";
            this.ListBoxPhoneNumber.Size = new System.Drawing.Size(180, 110);
            this.ListBoxPhoneNumber.TabIndex = 0;
            // 
            // ButtonExAdd
            // 
            this.ButtonExAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExAdd.Location = new System.Drawing.Point(270, 4);
            this.ButtonExAdd.Name = "ButtonExAdd";
            this.ButtonExAdd.Size = new System.Drawing.Size(62, 24);
            this.ButtonExAdd.TabIndex = 1;
            this.ButtonExAdd.Text = "添 加";
            this.ButtonExAdd.UseVisualStyleBackColor = false;
            this.ButtonExAdd.Click += new System.EventHandler(this.ButtonExAdd_Click);
            // 
            // ButtonExDelete
            // 
            this.ButtonExDelete.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExDelete.Location = new System.Drawing.Point(270, 34);
            this.ButtonExDelete.Name = "ButtonExDelete";
            this.ButtonExDelete.Size = new System.Drawing.Size(62, 24);
            this.ButtonExDelete.TabIndex = 2;
            this.ButtonExDelete.Text = "删 除";
            this.ButtonExDelete.UseVisualStyleBackColor = false;
            this.ButtonExDelete.Click += new System.EventHandler(this.ButtonExDelete_Click);
            // 
            // LabelType
            // 
            this.LabelType.AutoSize = true;
            this.LabelType.Location = new System.Drawing.Point(4, 128);
            this.LabelType.Name = "LabelType";
            this.LabelType.Text = "发送周期：";
            // 
            // ComboBoxType
            // 
            this.ComboBoxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxType.Location = new System.Drawing.Point(80, 124);
            this.ComboBoxType.Name = "ComboBoxType";
            this.ComboBoxType.Size = new System.Drawing.Size(80, 20);
            this.ComboBoxType.TabIndex = 3;
            this.ComboBoxType.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // ComboBoxDay
            // 
            this.ComboBoxDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxDay.Location = new System.Drawing.Point(170, 124);
            this.ComboBoxDay.Name = "ComboBoxDay";
            this.ComboBoxDay.Size = new System.Drawing.Size(90, 20);
            this.ComboBoxDay.TabIndex = 4;
            this.ComboBoxDay.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // LabelClock
            // 
            this.LabelClock.AutoSize = true;
            this.LabelClock.Location = new System.Drawing.Point(4, 158);
            this.LabelClock.Name = "LabelClock";
            this.LabelClock.Text = "发送时刻：";
            // 
            // ComboBoxClock
            // 
            this.ComboBoxClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxClock.Location = new System.Drawing.Point(80, 154);
            this.ComboBoxClock.Name = "ComboBoxClock";
            this.ComboBoxClock.Size = new System.Drawing.Size(80, 20);
            this.ComboBoxClock.TabIndex = 5;
            this.ComboBoxClock.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // LabelContent
            // 
            this.LabelContent.AutoSize = true;
            this.LabelContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelContent.Location = new System.Drawing.Point(450, 34);
            this.LabelContent.Name = "LabelContent";
            this.LabelContent.Text = "短信样例：";
            // 
            // TextBoxContent
            // 
            this.TextBoxContent.Location = new System.Drawing.Point(450, 54);
            this.TextBoxContent.Multiline = true;
            this.TextBoxContent.Name = "TextBoxContent";
            this.TextBoxContent.ReadOnly = true;
            this.TextBoxContent.Size = new System.Drawing.Size(280, 160);
            this.TextBoxContent.TabIndex = 1;
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.AutoSize = true;
            this.lblErrorTip.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorTip.ForeColor = System.Drawing.Color.Red;
            this.lblErrorTip.Location = new System.Drawing.Point(14, 8);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Visible = false;
            // 
            // ControlForSetupManagementSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PanelSettings);
            this.Controls.Add(this.LabelContent);
            this.Controls.Add(this.TextBoxContent);
            this.Controls.Add(this.lblErrorTip);
            this.Name = "ControlForSetupManagementSMS";
            this.Size = new System.Drawing.Size(749, 342);
            this.PanelSettings.ResumeLayout(false);
            this.PanelSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
