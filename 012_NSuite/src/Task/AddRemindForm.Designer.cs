namespace NSuite.Task
{
    partial class AddRemindForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelLabelTitleContent;
        private System.Windows.Forms.Label LabelTitleContent;
        private System.Windows.Forms.Label LabelEnd;
        private System.Windows.Forms.DateTimePicker DateTimePickerEnd;
        private System.Windows.Forms.CheckBox CheckBoxRemind;
        private System.Windows.Forms.DateTimePicker DateTimePickerRemind;
        private RalreRio.ButtonEx ButtonExClear;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelLabelTitleContent = new System.Windows.Forms.Label();
            this.LabelTitleContent = new System.Windows.Forms.Label();
            this.LabelEnd = new System.Windows.Forms.Label();
            this.DateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.CheckBoxRemind = new System.Windows.Forms.CheckBox();
            this.DateTimePickerRemind = new System.Windows.Forms.DateTimePicker();
            this.ButtonExClear = new RalreRio.ButtonEx();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "自定义任务时间";
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelLabelTitleContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelTitleContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelEnd);
            this.PanelWithFillStyleForFill.Controls.Add(this.DateTimePickerEnd);
            this.PanelWithFillStyleForFill.Controls.Add(this.CheckBoxRemind);
            this.PanelWithFillStyleForFill.Controls.Add(this.DateTimePickerRemind);
            this.PanelWithFillStyleForBottom.Controls.Add(this.ButtonExClear);
            // 
            // LabelLabelTitleContent
            // 
            this.LabelLabelTitleContent.AutoSize = true;
            this.LabelLabelTitleContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelLabelTitleContent.Location = new System.Drawing.Point(20, 18);
            this.LabelLabelTitleContent.Name = "LabelLabelTitleContent";
            this.LabelLabelTitleContent.Text = "任　　务：";
            // 
            // LabelTitleContent
            // 
            this.LabelTitleContent.Location = new System.Drawing.Point(96, 14);
            this.LabelTitleContent.Name = "LabelTitleContent";
            this.LabelTitleContent.Size = new System.Drawing.Size(240, 21);
            this.LabelTitleContent.TabIndex = 0;
            this.LabelTitleContent.AutoEllipsis = true;
            // 
            // LabelEnd
            // 
            this.LabelEnd.AutoSize = true;
            this.LabelEnd.BackColor = System.Drawing.Color.Transparent;
            this.LabelEnd.Location = new System.Drawing.Point(20, 46);
            this.LabelEnd.Name = "LabelEnd";
            this.LabelEnd.Text = "截止日期：";
            // 
            // DateTimePickerEnd
            // 
            this.DateTimePickerEnd.Location = new System.Drawing.Point(96, 42);
            this.DateTimePickerEnd.Name = "DateTimePickerEnd";
            this.DateTimePickerEnd.Size = new System.Drawing.Size(120, 21);
            this.DateTimePickerEnd.TabIndex = 1;
            this.DateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // CheckBoxRemind
            // 
            this.CheckBoxRemind.Location = new System.Drawing.Point(96, 70);
            this.CheckBoxRemind.Name = "CheckBoxRemind";
            this.CheckBoxRemind.Size = new System.Drawing.Size(76, 21);
            this.CheckBoxRemind.TabIndex = 2;
            this.CheckBoxRemind.Text = "提醒时间";
            this.CheckBoxRemind.UseVisualStyleBackColor = true;
            // 
            // DateTimePickerRemind
            // 
            this.DateTimePickerRemind.Location = new System.Drawing.Point(316, 70);
            this.DateTimePickerRemind.Name = "DateTimePickerRemind";
            this.DateTimePickerRemind.Size = new System.Drawing.Size(140, 21);
            this.DateTimePickerRemind.TabIndex = 3;
            this.DateTimePickerRemind.CustomFormat = "yyyy-MM-dd HH:mm";
            this.DateTimePickerRemind.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.CheckBoxRemind.CheckedChanged += new System.EventHandler(this.CheckBoxRemind_CheckedChanged);
            // 
            // ButtonExClear
            // 
            this.ButtonExClear.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExClear.Location = new System.Drawing.Point(12, 5);
            this.ButtonExClear.Name = "ButtonExClear";
            this.ButtonExClear.Size = new System.Drawing.Size(72, 25);
            this.ButtonExClear.TabIndex = 2;
            this.ButtonExClear.Text = "清除任务";
            this.ButtonExClear.UseVisualStyleBackColor = true;
            this.ButtonExClear.Click += new System.EventHandler(this.ButtonExClear_Click);
            // 
            // AddRemindForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(460, 200);
            this.Name = "AddRemindForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
