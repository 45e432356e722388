namespace NSuite
{
    partial class SelectContactsForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelFilter;
        private System.Windows.Forms.TextBox TextBoxFilter;
        private System.Windows.Forms.CheckedListBox CheckedListBoxContacts;
        private System.Windows.Forms.Label LabelCount;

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
            this.LabelFilter = new System.Windows.Forms.Label();
            this.TextBoxFilter = new System.Windows.Forms.TextBox();
            this.CheckedListBoxContacts = new System.Windows.Forms.CheckedListBox();
            this.LabelCount = new System.Windows.Forms.Label();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "选择联系人";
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
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelFilter);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxFilter);
            this.PanelWithFillStyleForFill.Controls.Add(this.CheckedListBoxContacts);
            // 
            // LabelFilter
            // 
            this.LabelFilter.AutoSize = true;
            this.LabelFilter.BackColor = System.Drawing.Color.Transparent;
            this.LabelFilter.Location = new System.Drawing.Point(20, 18);
            this.LabelFilter.Name = "LabelFilter";
            this.LabelFilter.Text = "查　　找：";
            // 
            // TextBoxFilter
            // 
            this.TextBoxFilter.Location = new System.Drawing.Point(96, 14);
            this.TextBoxFilter.Name = "TextBoxFilter";
            this.TextBoxFilter.Size = new System.Drawing.Size(200, 21);
            this.TextBoxFilter.TabIndex = 0;
            // 
            // CheckedListBoxContacts
            // 
            this.CheckedListBoxContacts.Location = new System.Drawing.Point(96, 42);
            this.CheckedListBoxContacts.Name = "CheckedListBoxContacts";
            this.CheckedListBoxContacts.Size = new System.Drawing.Size(250, 230);
            this.CheckedListBoxContacts.TabIndex = 1;
            this.CheckedListBoxContacts.CheckOnClick = true;
            this.CheckedListBoxContacts.IntegralHeight = false;
            this.TextBoxFilter.TextChanged += new System.EventHandler(this.TextBoxFilter_TextChanged);
            this.CheckedListBoxContacts.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.CheckedListBoxContacts_ItemCheck);
            // 
            // LabelCount
            // 
            this.LabelCount.AutoSize = true;
            this.LabelCount.BackColor = System.Drawing.Color.Transparent;
            this.LabelCount.Location = new System.Drawing.Point(12, 11);
            this.LabelCount.Name = "LabelCount";
            this.PanelWithFillStyleForBottom.Controls.Add(this.LabelCount);
            // 
            // SelectContactsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(380, 380);
            this.Name = "SelectContactsForm";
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
