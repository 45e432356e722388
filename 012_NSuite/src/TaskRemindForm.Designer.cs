namespace NSuite
{
    partial class TaskRemindForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox ListBoxTask;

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
            this.ListBoxTask = new System.Windows.Forms.ListBox();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "任务提醒";
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Text = "关闭提醒";
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Text = "稍后提醒";
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.ListBoxTask);
            // 
            // ListBoxTask
            // 
            this.ListBoxTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBoxTask.IntegralHeight = false;
            this.ListBoxTask.Name = "ListBoxTask";
            this.ListBoxTask.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.ListBoxTask.TabIndex = 0;
            // 
            // TaskRemindForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "TaskRemindForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
