/*
 * Lays out a notification window on top of Template_B1. A gradient panel, inset 2 pixels on every
 * side and anchored to all edges, holds an icon and a caption that ends overlong text with an
 * ellipsis. The form cannot shrink below 131 by 86.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TemplateForm
{
	#region Designer generated code
	public class Template_InfoNotify : TemplateForm.Template_B1
	{
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		public Template_InfoNotify() : base()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        public TemplateForm.FillPanel BackgroundFillPanel;
        public System.Windows.Forms.Label lblCaption;
        public System.Windows.Forms.PictureBox AppICO;

        private void InitializeComponent()
		{
			this.BackgroundFillPanel = new TemplateForm.FillPanel();
			this.lblCaption = new System.Windows.Forms.Label();
			this.AppICO = new System.Windows.Forms.PictureBox();
			this.BackgroundFillPanel.SuspendLayout();
			(( System.ComponentModel.ISupportInitialize ) ( this.AppICO)).BeginInit();
			this.SuspendLayout();
			// 
			// BackgroundFillPanel
			// 
			this.BackgroundFillPanel.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )  | System.Windows.Forms.AnchorStyles.Left )  | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.BackgroundFillPanel.Controls.Add(this.lblCaption);
			this.BackgroundFillPanel.Controls.Add(this.AppICO);
			this.BackgroundFillPanel.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int) ( ( ( byte ) ( 230 ) ) ) ) , ( ( int ) ( ( ( byte ) ( 238 ) ) ) ) , ( ( int ) ( ( ( byte ) ( 248 ) ) ) ) );
			this.BackgroundFillPanel.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int) ( ( ( byte ) ( 246 ) ) ) ) , ( ( int ) ( ( ( byte ) ( 249 ) ) ) ) , ( ( int ) ( ( ( byte ) ( 253 ) ) ) ) );
			this.BackgroundFillPanel.Location = new System.Drawing.Point(2 , 2);
			this.BackgroundFillPanel.Name = "BackgroundFillPanel";
			this.BackgroundFillPanel.Size = new System.Drawing.Size(264 , 116);
			this.BackgroundFillPanel.TabIndex = 6;
			// 
			// lblCaption
			// 
			this.lblCaption.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )  | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblCaption.AutoEllipsis = true;
			this.lblCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblCaption.Font = new System.Drawing.Font("Verdana" , 9F , System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point , ( ( byte ) ( 0 ) ) );
			this.lblCaption.ForeColor = System.Drawing.Color.Black;
			this.lblCaption.Location = new System.Drawing.Point(28 , 7);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(230 , 14);
			this.lblCaption.TabIndex = 12;
			this.lblCaption.Text = "漏话信息提示";
			// 
			// AppICO
			// 
			this.AppICO.Image = global::TemplateForm.Properties.Resources._16;
			this.AppICO.Location = new System.Drawing.Point(4 , 5);
			this.AppICO.Name = "AppICO";
			this.AppICO.Size = new System.Drawing.Size(17 , 16);
			this.AppICO.TabIndex = 11;
			this.AppICO.TabStop = false;
			// 
			// Template_InfoNotify
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F , 12F);
			this.ClientSize = new System.Drawing.Size(268 , 120);
			this.Controls.Add(this.BackgroundFillPanel);
			this.MinimumSize = new System.Drawing.Size(131 , 86);
			this.Name = "Template_InfoNotify";
			this.BackgroundFillPanel.ResumeLayout(false);
			(( System.ComponentModel.ISupportInitialize ) ( this.AppICO)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
	#endregion
}
