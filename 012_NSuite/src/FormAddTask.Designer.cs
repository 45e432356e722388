namespace NSuite
{
    partial class FormAddTask
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelTitle;
        private System.Windows.Forms.TextBox TextBoxTitle;
        private System.Windows.Forms.Label LabelStart;
        private System.Windows.Forms.DateTimePicker DateTimePickerStart;
        private System.Windows.Forms.Label LabelEnd;
        private System.Windows.Forms.DateTimePicker DateTimePickerEnd;
        private System.Windows.Forms.CheckBox CheckBoxRemind;
        private System.Windows.Forms.DateTimePicker DateTimePickerRemind;
        private System.Windows.Forms.Label LabelContent;
        private System.Windows.Forms.TextBox TextBoxContent;
        private System.Windows.Forms.CheckBox CheckBoxDone;
        private RalreRio.ButtonEx ButtonExDelete;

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
            this.LabelTitle = new System.Windows.Forms.Label();
            this.TextBoxTitle = new System.Windows.Forms.TextBox();
            this.LabelStart = new System.Windows.Forms.Label();
            this.DateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.LabelEnd = new System.Windows.Forms.Label();
            this.DateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.CheckBoxRemind = new System.Windows.Forms.CheckBox();
            this.DateTimePickerRemind = new System.Windows.Forms.DateTimePicker();
            this.LabelContent = new System.Windows.Forms.Label();
            this.TextBoxContent = new System.Windows.Forms.TextBox();
            this.CheckBoxDone = new System.Windows.Forms.CheckBox();
            this.ButtonExDelete = new RalreRio.ButtonEx();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "任务";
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
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelTitle);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxTitle);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelStart);
            this.PanelWithFillStyleForFill.Controls.Add(this.DateTimePickerStart);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelEnd);
            this.PanelWithFillStyleForFill.Controls.Add(this.DateTimePickerEnd);
            this.PanelWithFillStyleForFill.Controls.Add(this.CheckBoxRemind);
            this.PanelWithFillStyleForFill.Controls.Add(this.DateTimePickerRemind);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.CheckBoxDone);
            this.PanelWithFillStyleForBottom.Controls.Add(this.ButtonExDelete);
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabelTitle.Location = new System.Drawing.Point(20, 18);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Text = "主　　题：";
            // 
            // TextBoxTitle
            // 
            this.TextBoxTitle.Location = new System.Drawing.Point(96, 14);
            this.TextBoxTitle.Name = "TextBoxTitle";
            this.TextBoxTitle.Size = new System.Drawing.Size(320, 21);
            this.TextBoxTitle.TabIndex = 0;
            this.TextBoxTitle.MaxLength = 100;
            // 
            // LabelStart
            // 
            this.LabelStart.AutoSize = true;
            this.LabelStart.BackColor = System.Drawing.Color.Transparent;
            this.LabelStart.Location = new System.Drawing.Point(20, 46);
            this.LabelStart.Name = "LabelStart";
            this.LabelStart.Text = "开始日期：";
            // 
            // DateTimePickerStart
            // 
            this.DateTimePickerStart.Location = new System.Drawing.Point(96, 42);
            this.DateTimePickerStart.Name = "DateTimePickerStart";
            this.DateTimePickerStart.Size = new System.Drawing.Size(120, 21);
            this.DateTimePickerStart.TabIndex = 1;
            this.DateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // LabelEnd
            // 
            this.LabelEnd.AutoSize = true;
            this.LabelEnd.BackColor = System.Drawing.Color.Transparent;
            this.LabelEnd.Location = new System.Drawing.Point(240, 46);
            this.LabelEnd.Name = "LabelEnd";
            this.LabelEnd.Text = "截止日期：";
            // 
            // DateTimePickerEnd
            // 
            this.DateTimePickerEnd.Location = new System.Drawing.Point(316, 42);
            this.DateTimePickerEnd.Name = "DateTimePickerEnd";
            this.DateTimePickerEnd.Size = new System.Drawing.Size(120, 21);
            this.DateTimePickerEnd.TabIndex = 2;
            this.DateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // CheckBoxRemind
            // 
            this.CheckBoxRemind.Location = new System.Drawing.Point(96, 70);
            this.CheckBoxRemind.Name = "CheckBoxRemind";
            this.CheckBoxRemind.Size = new System.Drawing.Size(70, 21);
            this.CheckBoxRemind.TabIndex = 3;
            this.CheckBoxRemind.Text = "提醒时间";
            this.CheckBoxRemind.UseVisualStyleBackColor = true;
            // 
            // DateTimePickerRemind
            // 
            this.DateTimePickerRemind.Location = new System.Drawing.Point(316, 70);
            this.DateTimePickerRemind.Name = "DateTimePickerRemind";
            this.DateTimePickerRemind.Size = new System.Drawing.Size(125, 21);
            this.DateTimePickerRemind.TabIndex = 4;
            this.DateTimePickerRemind.CustomFormat = "yyyy-MM-dd HH:mm";
            this.DateTimePickerRemind.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // 
            // LabelContent
            // 
            this.LabelContent.AutoSize = true;
            this.LabelContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelContent.Location = new System.Drawing.Point(20, 102);
            this.LabelContent.Name = "LabelContent";
            this.LabelContent.Text = "内　　容：";
            // 
            // TextBoxContent
            // 
            this.TextBoxContent.Location = new System.Drawing.Point(96, 98);
            this.TextBoxContent.Name = "TextBoxContent";
            this.TextBoxContent.Size = new System.Drawing.Size(320, 90);
            this.TextBoxContent.TabIndex = 5;
            this.TextBoxContent.Multiline = true;
            this.TextBoxContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // CheckBoxDone
            // 
            this.CheckBoxDone.Location = new System.Drawing.Point(96, 210);
            this.CheckBoxDone.Name = "CheckBoxDone";
            this.CheckBoxDone.Size = new System.Drawing.Size(100, 21);
            this.CheckBoxDone.TabIndex = 6;
            this.CheckBoxDone.Text = "已完成";
            this.CheckBoxDone.UseVisualStyleBackColor = true;
            this.CheckBoxRemind.CheckedChanged += new System.EventHandler(this.CheckBoxRemind_CheckedChanged);
            // 
            // ButtonExDelete
            // 
            this.ButtonExDelete.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExDelete.Location = new System.Drawing.Point(12, 5);
            this.ButtonExDelete.Name = "ButtonExDelete";
            this.ButtonExDelete.Size = new System.Drawing.Size(72, 25);
            this.ButtonExDelete.TabIndex = 2;
            this.ButtonExDelete.Text = "删 除";
            this.ButtonExDelete.UseVisualStyleBackColor = true;
            this.ButtonExDelete.Click += new System.EventHandler(this.ButtonExDelete_Click);
            // 
            // FormAddTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 330);
            this.Name = "FormAddTask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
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
