namespace NSuite
{
    partial class NoteItemEditForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.TextBoxContent = new System.Windows.Forms.TextBox();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxContent);
            // 
            // TextBoxContent
            // 
            this.TextBoxContent.AcceptsReturn = true;
            this.TextBoxContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxContent.Font = new System.Drawing.Font("宋体", 9.5F);
            this.TextBoxContent.MaxLength = 500;
            this.TextBoxContent.Multiline = true;
            this.TextBoxContent.Name = "TextBoxContent";
            this.TextBoxContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBoxContent.TabIndex = 0;
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Text = "保 存";
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // NoteItemEditForm
            // 
            this.Name = "NoteItemEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "便笺";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NoteItemEditForm_FormClosing);
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox TextBoxContent;
    }
}
