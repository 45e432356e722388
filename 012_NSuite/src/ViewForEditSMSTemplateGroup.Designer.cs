namespace NSuite
{
    partial class ViewForEditSMSTemplateGroup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelCategory;
        private System.Windows.Forms.TextBox TextBoxCategory;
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelCategory = new System.Windows.Forms.Label();
            this.TextBoxCategory = new System.Windows.Forms.TextBox();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "新建模板分类";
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
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelCategory);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxCategory);
            // 
            // LabelCategory
            // 
            this.LabelCategory.AutoSize = true;
            this.LabelCategory.BackColor = System.Drawing.Color.Transparent;
            this.LabelCategory.Location = new System.Drawing.Point(20, 46);
            this.LabelCategory.Name = "LabelCategory";
            this.LabelCategory.Text = "分类名称：";
            // 
            // TextBoxCategory
            // 
            this.TextBoxCategory.Location = new System.Drawing.Point(96, 42);
            this.TextBoxCategory.Name = "TextBoxCategory";
            this.TextBoxCategory.Size = new System.Drawing.Size(250, 21);
            this.TextBoxCategory.TabIndex = 0;
            this.TextBoxCategory.MaxLength = 20;

            // 
            // lblErrorTip
            // 
            this.lblErrorTip.AutoSize = true;
            this.lblErrorTip.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorTip.ForeColor = System.Drawing.Color.Red;
            this.lblErrorTip.Location = new System.Drawing.Point(12, 11);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Visible = false;
            this.PanelWithFillStyleForBottom.Controls.Add(this.lblErrorTip);
            // 
            // ViewForEditSMSTemplateGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "ViewForEditSMSTemplateGroup";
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
