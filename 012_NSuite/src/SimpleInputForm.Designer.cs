namespace NSuite
{
    partial class SimpleInputForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox ListBoxWords;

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
            this.ListBoxWords = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // ListBoxWords
            // 
            this.ListBoxWords.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(236)))));
            this.ListBoxWords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ListBoxWords.IntegralHeight = false;
            this.ListBoxWords.ItemHeight = 18;
            this.ListBoxWords.Location = new System.Drawing.Point(0, 0);
            this.ListBoxWords.Name = "ListBoxWords";
            this.ListBoxWords.Size = new System.Drawing.Size(220, 76);
            this.ListBoxWords.TabIndex = 0;
            this.ListBoxWords.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ListBoxWords_MouseClick);
            // 
            // SimpleInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 76);
            this.Controls.Add(this.ListBoxWords);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SimpleInputForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
