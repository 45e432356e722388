namespace TemplateForm
{
    partial class Template_BBB3
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CloseControlButton = new PictureButton(this.components);
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            this.SuspendLayout();
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.CloseControlButton);
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseControlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseControlButton.Image = TemplateForm.Properties.Resources.Close_A_Org;
            this.CloseControlButton.Location = new System.Drawing.Point(384, -1);
            this.CloseControlButton.MouseDownImage = TemplateForm.Properties.Resources.Close_A_Click;
            this.CloseControlButton.MouseEnterImage = TemplateForm.Properties.Resources.Close_A_Enter;
            this.CloseControlButton.MouseLeaveImage = TemplateForm.Properties.Resources.Close_A_Org;
            this.CloseControlButton.Name = "CloseControlButton";
            this.CloseControlButton.Size = new System.Drawing.Size(43, 18);
            this.CloseControlButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.CloseControlButton.TabIndex = 5;
            this.CloseControlButton.TabStop = false;
            this.CloseControlButton.Click += new System.EventHandler(this.CloseControlButton_Click);
            // 
            // Template_BBB3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(440, 168);
            this.Name = "Template_BBB3";
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            this.ResumeLayout(false);
        }

        public PictureButton CloseControlButton;
    }
}
