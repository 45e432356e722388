namespace TemplateForm
{
    partial class Template_Style_Dialog_TwoStateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Template_Style_Dialog_TwoStateForm));
            this.CloseControlButton = new PictureButton(this.components);
            this.MinControlButton = new PictureButton(this.components);
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.Controls.Add(this.CloseControlButton);
            this.titlePanel.Controls.Add(this.MinControlButton);
            this.titlePanel.Size = new System.Drawing.Size(457, 29);
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseControlButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseControlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseControlButton.Image = ((System.Drawing.Image)(resources.GetObject("CloseControlButton.Image")));
            this.CloseControlButton.Location = new System.Drawing.Point(428, 3);
            this.CloseControlButton.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("CloseControlButton.MouseDownImage")));
            this.CloseControlButton.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("CloseControlButton.MouseEnterImage")));
            this.CloseControlButton.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("CloseControlButton.MouseLeaveImage")));
            this.CloseControlButton.Name = "CloseControlButton";
            this.CloseControlButton.Size = new System.Drawing.Size(18, 18);
            this.CloseControlButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.CloseControlButton.TabIndex = 13;
            this.CloseControlButton.TabStop = false;
            this.CloseControlButton.Click += new System.EventHandler(this.CloseControlButton_Click);
            // 
            // MinControlButton
            // 
            this.MinControlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MinControlButton.BackColor = System.Drawing.Color.Transparent;
            this.MinControlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MinControlButton.Image = ((System.Drawing.Image)(resources.GetObject("MinControlButton.Image")));
            this.MinControlButton.Location = new System.Drawing.Point(410, 3);
            this.MinControlButton.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("MinControlButton.MouseDownImage")));
            this.MinControlButton.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("MinControlButton.MouseEnterImage")));
            this.MinControlButton.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("MinControlButton.MouseLeaveImage")));
            this.MinControlButton.Name = "MinControlButton";
            this.MinControlButton.Size = new System.Drawing.Size(18, 18);
            this.MinControlButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MinControlButton.TabIndex = 12;
            this.MinControlButton.TabStop = false;
            this.MinControlButton.Click += new System.EventHandler(this.MinControlButton_Click);
            // 
            // Template_Style_Dialog_TwoStateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(459, 259);
            this.ControlBox = false;
            this.Name = "Template_Style_Dialog_TwoStateForm";
            this.Sizeable = false;
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).EndInit();
            this.ResumeLayout(false);
        }

        public PictureButton CloseControlButton;
        public PictureButton MinControlButton;
    }
}
