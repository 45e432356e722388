namespace NSuite
{
    partial class ViewForCloseType
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelPrompt;
        private System.Windows.Forms.RadioButton RadioButtonMin;
        private System.Windows.Forms.RadioButton RadioButtonExit;
        private System.Windows.Forms.CheckBox CheckBoxNoPrompt;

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
            this.LabelPrompt = new System.Windows.Forms.Label();
            this.RadioButtonMin = new System.Windows.Forms.RadioButton();
            this.RadioButtonExit = new System.Windows.Forms.RadioButton();
            this.CheckBoxNoPrompt = new System.Windows.Forms.CheckBox();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "关闭提示";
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
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelPrompt);
            this.PanelWithFillStyleForFill.Controls.Add(this.RadioButtonMin);
            this.PanelWithFillStyleForFill.Controls.Add(this.RadioButtonExit);
            this.PanelWithFillStyleForFill.Controls.Add(this.CheckBoxNoPrompt);
            // 
            // LabelPrompt
            // 
            this.LabelPrompt.AutoSize = true;
            this.LabelPrompt.Location = new System.Drawing.Point(30, 12);
            this.LabelPrompt.Name = "LabelPrompt";
            this.LabelPrompt.Text = "点击关闭按钮时：";
            // 
            // RadioButtonMin
            // 
            this.RadioButtonMin.AutoSize = true;
            this.RadioButtonMin.Checked = true;
            this.RadioButtonMin.Location = new System.Drawing.Point(50, 36);
            this.RadioButtonMin.Name = "RadioButtonMin";
            this.RadioButtonMin.TabIndex = 0;
            this.RadioButtonMin.TabStop = true;
            this.RadioButtonMin.Text = "最小化到系统托盘，不退出程序";
            // 
            // RadioButtonExit
            // 
            this.RadioButtonExit.AutoSize = true;
            this.RadioButtonExit.Location = new System.Drawing.Point(50, 60);
            this.RadioButtonExit.Name = "RadioButtonExit";
            this.RadioButtonExit.TabIndex = 1;
            this.RadioButtonExit.Text = "退出程序";
            // 
            // CheckBoxNoPrompt
            // 
            this.CheckBoxNoPrompt.AutoSize = true;
            this.CheckBoxNoPrompt.Location = new System.Drawing.Point(50, 90);
            this.CheckBoxNoPrompt.Name = "CheckBoxNoPrompt";
            this.CheckBoxNoPrompt.TabIndex = 2;
            this.CheckBoxNoPrompt.Text = "不再提示";
            // 
            // ViewForCloseType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "ViewForCloseType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.VisibleChanged += new System.EventHandler(this.ViewForCloseType_VisibleChanged);
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
