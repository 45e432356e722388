namespace NSuite
{
    partial class FormExchangePoint
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelLabelNameContent;
        private System.Windows.Forms.Label LabelNameContent;
        private System.Windows.Forms.Label LabelLabelPointsContent;
        private System.Windows.Forms.Label LabelPointsContent;
        private System.Windows.Forms.Label LabelPoints;
        private System.Windows.Forms.NumericUpDown NumericUpDownPoints;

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
            this.LabelLabelNameContent = new System.Windows.Forms.Label();
            this.LabelNameContent = new System.Windows.Forms.Label();
            this.LabelLabelPointsContent = new System.Windows.Forms.Label();
            this.LabelPointsContent = new System.Windows.Forms.Label();
            this.LabelPoints = new System.Windows.Forms.Label();
            this.NumericUpDownPoints = new System.Windows.Forms.NumericUpDown();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "积分兑换";
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Text = "兑 换";
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelLabelNameContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelNameContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelLabelPointsContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelPointsContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelPoints);
            this.PanelWithFillStyleForFill.Controls.Add(this.NumericUpDownPoints);
            // 
            // LabelLabelNameContent
            // 
            this.LabelLabelNameContent.AutoSize = true;
            this.LabelLabelNameContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelLabelNameContent.Location = new System.Drawing.Point(20, 18);
            this.LabelLabelNameContent.Name = "LabelLabelNameContent";
            this.LabelLabelNameContent.Text = "会　　员：";
            // 
            // LabelNameContent
            // 
            this.LabelNameContent.Location = new System.Drawing.Point(96, 14);
            this.LabelNameContent.Name = "LabelNameContent";
            this.LabelNameContent.Size = new System.Drawing.Size(200, 21);
            this.LabelNameContent.TabIndex = 0;
            // 
            // LabelLabelPointsContent
            // 
            this.LabelLabelPointsContent.AutoSize = true;
            this.LabelLabelPointsContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelLabelPointsContent.Location = new System.Drawing.Point(20, 46);
            this.LabelLabelPointsContent.Name = "LabelLabelPointsContent";
            this.LabelLabelPointsContent.Text = "现有积分：";
            // 
            // LabelPointsContent
            // 
            this.LabelPointsContent.Location = new System.Drawing.Point(96, 42);
            this.LabelPointsContent.Name = "LabelPointsContent";
            this.LabelPointsContent.Size = new System.Drawing.Size(200, 21);
            this.LabelPointsContent.TabIndex = 1;
            // 
            // LabelPoints
            // 
            this.LabelPoints.AutoSize = true;
            this.LabelPoints.BackColor = System.Drawing.Color.Transparent;
            this.LabelPoints.Location = new System.Drawing.Point(20, 74);
            this.LabelPoints.Name = "LabelPoints";
            this.LabelPoints.Text = "兑换积分：";
            // 
            // NumericUpDownPoints
            // 
            this.NumericUpDownPoints.Location = new System.Drawing.Point(96, 70);
            this.NumericUpDownPoints.Name = "NumericUpDownPoints";
            this.NumericUpDownPoints.Size = new System.Drawing.Size(100, 21);
            this.NumericUpDownPoints.TabIndex = 2;

            // 
            // FormExchangePoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "FormExchangePoint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormExchangePoint_FormClosing);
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
