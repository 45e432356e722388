namespace NSuite
{
    partial class ViewForEditSMSTemplate
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelLabelCategoryContent;
        private System.Windows.Forms.Label LabelCategoryContent;
        private System.Windows.Forms.Label LabelContent;
        private System.Windows.Forms.TextBox TextBoxContent;
        private System.Windows.Forms.Label LabelLength;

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
            this.LabelLabelCategoryContent = new System.Windows.Forms.Label();
            this.LabelCategoryContent = new System.Windows.Forms.Label();
            this.LabelContent = new System.Windows.Forms.Label();
            this.TextBoxContent = new System.Windows.Forms.TextBox();
            this.LabelLength = new System.Windows.Forms.Label();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "短信模板";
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
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelLabelCategoryContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelCategoryContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelLength);
            // 
            // LabelLabelCategoryContent
            // 
            this.LabelLabelCategoryContent.AutoSize = true;
            this.LabelLabelCategoryContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelLabelCategoryContent.Location = new System.Drawing.Point(20, 18);
            this.LabelLabelCategoryContent.Name = "LabelLabelCategoryContent";
            this.LabelLabelCategoryContent.Text = "分　　类：";
            // 
            // LabelCategoryContent
            // 
            this.LabelCategoryContent.Location = new System.Drawing.Point(96, 14);
            this.LabelCategoryContent.Name = "LabelCategoryContent";
            this.LabelCategoryContent.Size = new System.Drawing.Size(300, 21);
            this.LabelCategoryContent.TabIndex = 0;
            // 
            // LabelContent
            // 
            this.LabelContent.AutoSize = true;
            this.LabelContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelContent.Location = new System.Drawing.Point(20, 46);
            this.LabelContent.Name = "LabelContent";
            this.LabelContent.Text = "模板内容：";
            // 
            // TextBoxContent
            // 
            this.TextBoxContent.Location = new System.Drawing.Point(96, 42);
            this.TextBoxContent.Name = "TextBoxContent";
            this.TextBoxContent.Size = new System.Drawing.Size(320, 120);
            this.TextBoxContent.TabIndex = 1;
            this.TextBoxContent.MaxLength = 500;
            this.TextBoxContent.Multiline = true;
            this.TextBoxContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // LabelLength
            // 
            this.LabelLength.Location = new System.Drawing.Point(96, 182);
            this.LabelLength.Name = "LabelLength";
            this.LabelLength.Size = new System.Drawing.Size(200, 21);
            this.LabelLength.TabIndex = 2;
            this.TextBoxContent.TextChanged += new System.EventHandler(this.TextBoxContent_TextChanged);
            // 
            // ViewForEditSMSTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 280);
            this.Name = "ViewForEditSMSTemplate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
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
