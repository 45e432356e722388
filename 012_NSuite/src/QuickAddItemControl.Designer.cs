namespace NSuite
{
    partial class QuickAddItemControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NSuite.WatermarkTextBox TextBoxContent;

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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TextBoxContent = new NSuite.WatermarkTextBox();
            this.SuspendLayout();
            // 
            // TextBoxContent
            // 
            this.TextBoxContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TextBoxContent.Location = new System.Drawing.Point(0, 0);
            this.TextBoxContent.MaxLength = 500;
            this.TextBoxContent.Name = "TextBoxContent";
            this.TextBoxContent.Size = new System.Drawing.Size(300, 21);
            this.TextBoxContent.TabIndex = 0;
            this.TextBoxContent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxContent_KeyDown);
            // 
            // QuickAddItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TextBoxContent);
            this.Name = "QuickAddItemControl";
            this.Size = new System.Drawing.Size(300, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
