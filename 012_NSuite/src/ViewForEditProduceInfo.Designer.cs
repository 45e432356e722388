namespace NSuite
{
    partial class ViewForEditProduceInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.TextBox TextBoxName;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.Label LabelPrice;
        private System.Windows.Forms.TextBox TextBoxPrice;
        private System.Windows.Forms.Label LabelCredits;
        private System.Windows.Forms.NumericUpDown NumericUpDownCredits;
        private System.Windows.Forms.Label LabelDescription;
        private System.Windows.Forms.TextBox TextBoxDescription;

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
            this.LabelName = new System.Windows.Forms.Label();
            this.TextBoxName = new System.Windows.Forms.TextBox();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.LabelPrice = new System.Windows.Forms.Label();
            this.TextBoxPrice = new System.Windows.Forms.TextBox();
            this.LabelCredits = new System.Windows.Forms.Label();
            this.NumericUpDownCredits = new System.Windows.Forms.NumericUpDown();
            this.LabelDescription = new System.Windows.Forms.Label();
            this.TextBoxDescription = new System.Windows.Forms.TextBox();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "产品";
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
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelName);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxName);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelPrice);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxPrice);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelCredits);
            this.PanelWithFillStyleForFill.Controls.Add(this.NumericUpDownCredits);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelDescription);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxDescription);
            // 
            // LabelName
            // 
            this.LabelName.AutoSize = true;
            this.LabelName.BackColor = System.Drawing.Color.Transparent;
            this.LabelName.Location = new System.Drawing.Point(20, 18);
            this.LabelName.Name = "LabelName";
            this.LabelName.Text = "产品名称：";
            // 
            // TextBoxName
            // 
            this.TextBoxName.Location = new System.Drawing.Point(96, 14);
            this.TextBoxName.Name = "TextBoxName";
            this.TextBoxName.Size = new System.Drawing.Size(250, 21);
            this.TextBoxName.TabIndex = 0;
            this.TextBoxName.MaxLength = 50;
            // 
            // LabelPrice
            // 
            this.LabelPrice.AutoSize = true;
            this.LabelPrice.BackColor = System.Drawing.Color.Transparent;
            this.LabelPrice.Location = new System.Drawing.Point(20, 46);
            this.LabelPrice.Name = "LabelPrice";
            this.LabelPrice.Text = "价　　格：";
            // 
            // TextBoxPrice
            // 
            this.TextBoxPrice.Location = new System.Drawing.Point(96, 42);
            this.TextBoxPrice.Name = "TextBoxPrice";
            this.TextBoxPrice.Size = new System.Drawing.Size(100, 21);
            this.TextBoxPrice.TabIndex = 1;
            // 
            // LabelCredits
            // 
            this.LabelCredits.AutoSize = true;
            this.LabelCredits.BackColor = System.Drawing.Color.Transparent;
            this.LabelCredits.Location = new System.Drawing.Point(20, 74);
            this.LabelCredits.Name = "LabelCredits";
            this.LabelCredits.Text = "积　　分：";
            // 
            // NumericUpDownCredits
            // 
            this.NumericUpDownCredits.Location = new System.Drawing.Point(96, 70);
            this.NumericUpDownCredits.Name = "NumericUpDownCredits";
            this.NumericUpDownCredits.Size = new System.Drawing.Size(100, 21);
            this.NumericUpDownCredits.TabIndex = 2;
            this.NumericUpDownCredits.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            // 
            // LabelDescription
            // 
            this.LabelDescription.AutoSize = true;
            this.LabelDescription.BackColor = System.Drawing.Color.Transparent;
            this.LabelDescription.Location = new System.Drawing.Point(20, 102);
            this.LabelDescription.Name = "LabelDescription";
            this.LabelDescription.Text = "说　　明：";
            // 
            // TextBoxDescription
            // 
            this.TextBoxDescription.Location = new System.Drawing.Point(96, 98);
            this.TextBoxDescription.Name = "TextBoxDescription";
            this.TextBoxDescription.Size = new System.Drawing.Size(250, 50);
            this.TextBoxDescription.TabIndex = 3;
            this.TextBoxDescription.MaxLength = 200;
            this.TextBoxDescription.Multiline = true;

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
            // ViewForEditProduceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 240);
            this.Name = "ViewForEditProduceInfo";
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
