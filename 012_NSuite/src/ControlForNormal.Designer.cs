namespace NSuite
{
    partial class ControlForNormal
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox GroupBoxStartup;
        private System.Windows.Forms.GroupBox GroupBoxClose;
        private System.Windows.Forms.GroupBox GroupBoxHomePage;
        private System.Windows.Forms.CheckBox CheckBoxAutoRun;
        private System.Windows.Forms.RadioButton RadioButtonMin;
        private System.Windows.Forms.RadioButton RadioButtonExit;
        private System.Windows.Forms.CheckBox CheckBoxSelectCloseType;
        private System.Windows.Forms.CheckBox CheckBoxShowMinPrompt;
        private System.Windows.Forms.Label LabelTaskDays;
        private System.Windows.Forms.NumericUpDown NumericUpDownTaskDays;
        private System.Windows.Forms.Label LabelHistoryDays;
        private System.Windows.Forms.NumericUpDown NumericUpDownHistoryDays;
        private System.Windows.Forms.Label LabelMemoCount;
        private System.Windows.Forms.NumericUpDown NumericUpDownMemoCount;
        private System.Windows.Forms.Label LabelNoteType;
        private System.Windows.Forms.ComboBox ComboBoxNoteType;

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
            this.GroupBoxStartup = new System.Windows.Forms.GroupBox();
            this.GroupBoxClose = new System.Windows.Forms.GroupBox();
            this.GroupBoxHomePage = new System.Windows.Forms.GroupBox();
            this.CheckBoxAutoRun = new System.Windows.Forms.CheckBox();
            this.RadioButtonMin = new System.Windows.Forms.RadioButton();
            this.RadioButtonExit = new System.Windows.Forms.RadioButton();
            this.CheckBoxSelectCloseType = new System.Windows.Forms.CheckBox();
            this.CheckBoxShowMinPrompt = new System.Windows.Forms.CheckBox();
            this.LabelTaskDays = new System.Windows.Forms.Label();
            this.NumericUpDownTaskDays = new System.Windows.Forms.NumericUpDown();
            this.LabelHistoryDays = new System.Windows.Forms.Label();
            this.NumericUpDownHistoryDays = new System.Windows.Forms.NumericUpDown();
            this.LabelMemoCount = new System.Windows.Forms.Label();
            this.NumericUpDownMemoCount = new System.Windows.Forms.NumericUpDown();
            this.LabelNoteType = new System.Windows.Forms.Label();
            this.ComboBoxNoteType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTaskDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHistoryDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMemoCount)).BeginInit();
            this.GroupBoxStartup.SuspendLayout();
            this.GroupBoxClose.SuspendLayout();
            this.GroupBoxHomePage.SuspendLayout();
            this.SuspendLayout();
            // 
            // GroupBoxStartup
            // 
            this.GroupBoxStartup.Controls.Add(this.CheckBoxAutoRun);
            this.GroupBoxStartup.Location = new System.Drawing.Point(10, 10);
            this.GroupBoxStartup.Name = "GroupBoxStartup";
            this.GroupBoxStartup.Size = new System.Drawing.Size(340, 56);
            this.GroupBoxStartup.TabIndex = 0;
            this.GroupBoxStartup.TabStop = false;
            this.GroupBoxStartup.Text = "启动";
            // 
            // GroupBoxClose
            // 
            this.GroupBoxClose.Controls.Add(this.RadioButtonMin);
            this.GroupBoxClose.Controls.Add(this.RadioButtonExit);
            this.GroupBoxClose.Controls.Add(this.CheckBoxSelectCloseType);
            this.GroupBoxClose.Controls.Add(this.CheckBoxShowMinPrompt);
            this.GroupBoxClose.Location = new System.Drawing.Point(10, 74);
            this.GroupBoxClose.Name = "GroupBoxClose";
            this.GroupBoxClose.Size = new System.Drawing.Size(340, 128);
            this.GroupBoxClose.TabIndex = 1;
            this.GroupBoxClose.TabStop = false;
            this.GroupBoxClose.Text = "关闭主窗口";
            // 
            // GroupBoxHomePage
            // 
            this.GroupBoxHomePage.Controls.Add(this.LabelTaskDays);
            this.GroupBoxHomePage.Controls.Add(this.NumericUpDownTaskDays);
            this.GroupBoxHomePage.Controls.Add(this.LabelHistoryDays);
            this.GroupBoxHomePage.Controls.Add(this.NumericUpDownHistoryDays);
            this.GroupBoxHomePage.Controls.Add(this.LabelMemoCount);
            this.GroupBoxHomePage.Controls.Add(this.NumericUpDownMemoCount);
            this.GroupBoxHomePage.Controls.Add(this.LabelNoteType);
            this.GroupBoxHomePage.Controls.Add(this.ComboBoxNoteType);
            this.GroupBoxHomePage.Location = new System.Drawing.Point(370, 10);
            this.GroupBoxHomePage.Name = "GroupBoxHomePage";
            this.GroupBoxHomePage.Size = new System.Drawing.Size(360, 192);
            this.GroupBoxHomePage.TabIndex = 2;
            this.GroupBoxHomePage.TabStop = false;
            this.GroupBoxHomePage.Text = "首页显示";
            // 
            // CheckBoxAutoRun
            // 
            this.CheckBoxAutoRun.AutoSize = true;
            this.CheckBoxAutoRun.Location = new System.Drawing.Point(20, 22);
            this.CheckBoxAutoRun.Name = "CheckBoxAutoRun";
            this.CheckBoxAutoRun.TabIndex = 0;
            this.CheckBoxAutoRun.Text = "开机时自动启动旺铺助手";
            this.CheckBoxAutoRun.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // RadioButtonMin
            // 
            this.RadioButtonMin.AutoSize = true;
            this.RadioButtonMin.Location = new System.Drawing.Point(20, 22);
            this.RadioButtonMin.Name = "RadioButtonMin";
            this.RadioButtonMin.TabIndex = 1;
            this.RadioButtonMin.Text = "最小化到系统托盘，不退出程序";
            this.RadioButtonMin.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // RadioButtonExit
            // 
            this.RadioButtonExit.AutoSize = true;
            this.RadioButtonExit.Location = new System.Drawing.Point(20, 46);
            this.RadioButtonExit.Name = "RadioButtonExit";
            this.RadioButtonExit.TabIndex = 2;
            this.RadioButtonExit.Text = "退出程序";
            this.RadioButtonExit.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // CheckBoxSelectCloseType
            // 
            this.CheckBoxSelectCloseType.AutoSize = true;
            this.CheckBoxSelectCloseType.Location = new System.Drawing.Point(20, 72);
            this.CheckBoxSelectCloseType.Name = "CheckBoxSelectCloseType";
            this.CheckBoxSelectCloseType.TabIndex = 3;
            this.CheckBoxSelectCloseType.Text = "关闭主窗口时询问关闭方式";
            this.CheckBoxSelectCloseType.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // CheckBoxShowMinPrompt
            // 
            this.CheckBoxShowMinPrompt.AutoSize = true;
            this.CheckBoxShowMinPrompt.Location = new System.Drawing.Point(20, 96);
            this.CheckBoxShowMinPrompt.Name = "CheckBoxShowMinPrompt";
            this.CheckBoxShowMinPrompt.TabIndex = 4;
            this.CheckBoxShowMinPrompt.Text = "最小化到托盘时显示提示";
            this.CheckBoxShowMinPrompt.CheckedChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // LabelTaskDays
            // 
            this.LabelTaskDays.AutoSize = true;
            this.LabelTaskDays.Location = new System.Drawing.Point(20, 26);
            this.LabelTaskDays.Name = "LabelTaskDays";
            this.LabelTaskDays.TabIndex = 5;
            this.LabelTaskDays.Text = "显示几天内到期的任务：";
            // 
            // NumericUpDownTaskDays
            // 
            this.NumericUpDownTaskDays.Location = new System.Drawing.Point(200, 22);
            this.NumericUpDownTaskDays.Name = "NumericUpDownTaskDays";
            this.NumericUpDownTaskDays.TabIndex = 6;
            this.NumericUpDownTaskDays.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.NumericUpDownTaskDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownTaskDays.Size = new System.Drawing.Size(60, 21);
            this.NumericUpDownTaskDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownTaskDays.ValueChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // LabelHistoryDays
            // 
            this.LabelHistoryDays.AutoSize = true;
            this.LabelHistoryDays.Location = new System.Drawing.Point(20, 54);
            this.LabelHistoryDays.Name = "LabelHistoryDays";
            this.LabelHistoryDays.TabIndex = 7;
            this.LabelHistoryDays.Text = "显示几天内的联系记录：";
            // 
            // NumericUpDownHistoryDays
            // 
            this.NumericUpDownHistoryDays.Location = new System.Drawing.Point(200, 50);
            this.NumericUpDownHistoryDays.Name = "NumericUpDownHistoryDays";
            this.NumericUpDownHistoryDays.TabIndex = 8;
            this.NumericUpDownHistoryDays.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.NumericUpDownHistoryDays.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownHistoryDays.Size = new System.Drawing.Size(60, 21);
            this.NumericUpDownHistoryDays.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownHistoryDays.ValueChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // LabelMemoCount
            // 
            this.LabelMemoCount.AutoSize = true;
            this.LabelMemoCount.Location = new System.Drawing.Point(20, 82);
            this.LabelMemoCount.Name = "LabelMemoCount";
            this.LabelMemoCount.TabIndex = 9;
            this.LabelMemoCount.Text = "显示便笺的条数：";
            // 
            // NumericUpDownMemoCount
            // 
            this.NumericUpDownMemoCount.Location = new System.Drawing.Point(200, 78);
            this.NumericUpDownMemoCount.Name = "NumericUpDownMemoCount";
            this.NumericUpDownMemoCount.TabIndex = 10;
            this.NumericUpDownMemoCount.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.NumericUpDownMemoCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownMemoCount.Size = new System.Drawing.Size(60, 21);
            this.NumericUpDownMemoCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownMemoCount.ValueChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // LabelNoteType
            // 
            this.LabelNoteType.AutoSize = true;
            this.LabelNoteType.Location = new System.Drawing.Point(20, 110);
            this.LabelNoteType.Name = "LabelNoteType";
            this.LabelNoteType.TabIndex = 11;
            this.LabelNoteType.Text = "显示的便笺类型：";
            // 
            // ComboBoxNoteType
            // 
            this.ComboBoxNoteType.Location = new System.Drawing.Point(200, 106);
            this.ComboBoxNoteType.Name = "ComboBoxNoteType";
            this.ComboBoxNoteType.TabIndex = 12;
            this.ComboBoxNoteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxNoteType.Size = new System.Drawing.Size(120, 20);
            this.ComboBoxNoteType.SelectedIndexChanged += new System.EventHandler(this.Setting_Changed);
            // 
            // ControlForNormal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.GroupBoxStartup);
            this.Controls.Add(this.GroupBoxClose);
            this.Controls.Add(this.GroupBoxHomePage);
            this.Name = "ControlForNormal";
            this.Size = new System.Drawing.Size(749, 423);
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownTaskDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownHistoryDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownMemoCount)).EndInit();
            this.GroupBoxStartup.ResumeLayout(false);
            this.GroupBoxStartup.PerformLayout();
            this.GroupBoxClose.ResumeLayout(false);
            this.GroupBoxClose.PerformLayout();
            this.GroupBoxHomePage.ResumeLayout(false);
            this.GroupBoxHomePage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
