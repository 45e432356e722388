namespace TemplateForm
{
    partial class Template_BBB4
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
            this.fillPanel1 = new FillPanel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.AppICO = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).BeginInit();
            this.SuspendLayout();
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.lblCaption);
            this.TopPanel.Controls.Add(this.AppICO);
            this.TopPanel.Controls.SetChildIndex(this.CloseControlButton, 0);
            this.TopPanel.Controls.SetChildIndex(this.AppICO, 0);
            this.TopPanel.Controls.SetChildIndex(this.lblCaption, 0);
            // 
            // fillPanel1
            // 
            this.fillPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fillPanel1.LinearGradientEndColor = System.Drawing.Color.FromArgb(230, 238, 248);
            this.fillPanel1.LinearGradientStartColor = System.Drawing.Color.FromArgb(246, 249, 253);
            this.fillPanel1.Location = new System.Drawing.Point(1, 28);
            this.fillPanel1.Name = "fillPanel1";
            this.fillPanel1.Size = new System.Drawing.Size(438, 129);
            this.fillPanel1.TabIndex = 5;
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaption.AutoEllipsis = true;
            this.lblCaption.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.Black;
            this.lblCaption.Location = new System.Drawing.Point(30, 7);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(348, 14);
            this.lblCaption.TabIndex = 8;
            this.lblCaption.Text = "Desktop Client";
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseMove);
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            this.lblCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseUp);
            // 
            // AppICO
            // 
            this.AppICO.Image = TemplateForm.Properties.Resources._16;
            this.AppICO.Location = new System.Drawing.Point(6, 5);
            this.AppICO.Name = "AppICO";
            this.AppICO.Size = new System.Drawing.Size(16, 16);
            this.AppICO.TabIndex = 7;
            this.AppICO.TabStop = false;
            // 
            // Template_BBB4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(440, 168);
            this.Controls.Add(this.fillPanel1);
            this.Name = "Template_BBB4";
            this.Controls.SetChildIndex(this.fillPanel1, 0);
            this.Controls.SetChildIndex(this.BottomPanel, 0);
            this.Controls.SetChildIndex(this.TopPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lblCaption;
        public System.Windows.Forms.PictureBox AppICO;
        public FillPanel fillPanel1;
    }
}
