namespace NSuite
{
    partial class ControlForImportContact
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlForImportContact));
            this.PanelForClient = new System.Windows.Forms.Panel();
            this.PanelContainer = new System.Windows.Forms.Panel();
            this.PictureButtonForImportContact = new TemplateForm.PictureButton(this.components);
            this.PanelForClient.SuspendLayout();
            this.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForImportContact)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelForClient
            // 
            this.PanelForClient.BackColor = System.Drawing.Color.Transparent;
            this.PanelForClient.Controls.Add(this.PanelContainer);
            this.PanelForClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelForClient.Location = new System.Drawing.Point(0, 0);
            this.PanelForClient.Name = "PanelForClient";
            this.PanelForClient.Padding = new System.Windows.Forms.Padding(4);
            this.PanelForClient.Size = new System.Drawing.Size(598, 342);
            this.PanelForClient.TabIndex = 62;
            // 
            // PanelContainer
            // 
            this.PanelContainer.Controls.Add(this.PictureButtonForImportContact);
            this.PanelContainer.Location = new System.Drawing.Point(23, 20);
            this.PanelContainer.Name = "PanelContainer";
            this.PanelContainer.Size = new System.Drawing.Size(558, 299);
            this.PanelContainer.TabIndex = 62;
            // 
            // PictureButtonForImportContact
            // 
            this.PictureButtonForImportContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonForImportContact.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonForImportContact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PictureButtonForImportContact.Image = ((System.Drawing.Image)(resources.GetObject("PictureButtonForImportContact.Image")));
            this.PictureButtonForImportContact.ImageForDisable = ((System.Drawing.Image)(resources.GetObject("PictureButtonForImportContact.ImageForDisable")));
            this.PictureButtonForImportContact.Location = new System.Drawing.Point(171, 100);
            this.PictureButtonForImportContact.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForImportContact.MouseDownImage")));
            this.PictureButtonForImportContact.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForImportContact.MouseEnterImage")));
            this.PictureButtonForImportContact.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PictureButtonForImportContact.MouseLeaveImage")));
            this.PictureButtonForImportContact.Name = "PictureButtonForImportContact";
            this.PictureButtonForImportContact.Size = new System.Drawing.Size(210, 61);
            this.PictureButtonForImportContact.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureButtonForImportContact.TabIndex = 39;
            this.PictureButtonForImportContact.TabStop = false;
            this.PictureButtonForImportContact.Click += new System.EventHandler(this.ButtonForImportContact_Click);
            // 
            // ControlForImportContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PanelForClient);
            this.Name = "ControlForImportContact";
            this.Size = new System.Drawing.Size(598, 342);
            this.Resize += new System.EventHandler(this.ControlForModifyPassword_Resize);
            this.PanelForClient.ResumeLayout(false);
            this.PanelContainer.ResumeLayout(false);
            this.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonForImportContact)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel PanelForClient;
        private System.Windows.Forms.Panel PanelContainer;
        private TemplateForm.PictureButton PictureButtonForImportContact;
    }
}
