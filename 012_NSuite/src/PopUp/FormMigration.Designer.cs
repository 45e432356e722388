namespace NSuite.PopUp
{
    partial class FormMigration
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelPrompt;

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
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "数据迁移";
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Text = "立即迁移";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Text = "以后再说";
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelPrompt);
            // 
            // LabelPrompt
            // 
            this.LabelPrompt.Location = new System.Drawing.Point(30, 20);
            this.LabelPrompt.Name = "LabelPrompt";
            this.LabelPrompt.Size = new System.Drawing.Size(385, 70);
            this.LabelPrompt.Text = "您的帐号数据尚未迁移到新版本，迁移完成后才能登录。\r\n\r\n点击“立即迁移”将在浏览器中打开数据迁移页面，迁移后请重新登录。";
            // 
            // FormMigration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "FormMigration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
