namespace NSuite
{
    partial class RelativeContactList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RelativeContactList));
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.borderPanelEx2 = new TemplateForm.CustomControl.PanelControl.BorderPanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.historylst = new ContactList();
            this.txtsearchList = new WatermarkTextBox();
            this.FBPanelTitle.SuspendLayout();
            this.borderPanelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.borderPanelEx2);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.White;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(174, 210, 255);
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(10, 33);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(371, 33);
            this.FBPanelTitle.TabIndex = 24;
            // 
            // borderPanelEx2
            // 
            this.borderPanelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanelEx2.BackColor = System.Drawing.Color.White;
            this.borderPanelEx2.BoardWidth = 1F;
            this.borderPanelEx2.BorderColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.borderPanelEx2.Controls.Add(this.txtsearchList);
            this.borderPanelEx2.Controls.Add(this.pictureBox1);
            this.borderPanelEx2.Controls.Add(this.pictureBox2);
            this.borderPanelEx2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderPanelEx2.Location = new System.Drawing.Point(194, 3);
            this.borderPanelEx2.Name = "borderPanelEx2";
            this.borderPanelEx2.Radius = 1;
            this.borderPanelEx2.Size = new System.Drawing.Size(166, 24);
            this.borderPanelEx2.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = NSuite.Properties.Resources.Array;
            this.pictureBox1.Location = new System.Drawing.Point(182, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(148, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(14, 14);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // historylst
            // 
            this.historylst.bHideRightMenu = true;
            this.historylst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.historylst.Location = new System.Drawing.Point(0, 33);
            this.historylst.Name = "historylst";
            this.historylst.Size = new System.Drawing.Size(371, 559);
            this.historylst.TabIndex = 25;
            this.historylst.Text = "contactList1";
            // 
            // txtsearchList
            // 
            this.txtsearchList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtsearchList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtsearchList.Location = new System.Drawing.Point(5, 5);
            this.txtsearchList.Name = "txtsearchList";
            this.txtsearchList.Size = new System.Drawing.Size(137, 14);
            this.txtsearchList.TabIndex = 2;
            this.txtsearchList.WatermarkTextTip = "搜索 通话记录";
            this.txtsearchList.TextChanged += new System.EventHandler(this.watermarkTextBox1_TextChanged);
            // 
            // RelativeContactList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.historylst);
            this.Controls.Add(this.FBPanelTitle);
            this.Name = "RelativeContactList";
            this.Size = new System.Drawing.Size(371, 592);
            this.FBPanelTitle.ResumeLayout(false);
            this.borderPanelEx2.ResumeLayout(false);
            this.borderPanelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TemplateForm.FillBorderPanel FBPanelTitle;
        private TemplateForm.CustomControl.PanelControl.BorderPanelEx borderPanelEx2;
        private WatermarkTextBox txtsearchList;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private ContactList historylst;
    }
}
