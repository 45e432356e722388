/*
 * Adds close and minimize picture buttons to the top panel inherited from Template_BB2. Both are
 * anchored top and right, so they stay in the corner when the form is resized. Each button swaps
 * its image on enter, press and leave, and its click closes or minimizes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace TemplateForm
{
	#region Designer generated code
	public class Template_BB3 : TemplateForm.Template_BB2
	{
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		public Template_BB3() : base()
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
        public TemplateForm.PictureButton CloseControlButton;
        public TemplateForm.PictureButton MinControlButton;

        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.CloseControlButton = new TemplateForm.PictureButton(this.components);
			this.MinControlButton = new TemplateForm.PictureButton(this.components);
			this.TopPanel.SuspendLayout();
			(( System.ComponentModel.ISupportInitialize ) ( this.CloseControlButton)).BeginInit();
			(( System.ComponentModel.ISupportInitialize ) ( this.MinControlButton)).BeginInit();
			this.SuspendLayout();
			// 
			// TopPanel
			// 
			this.TopPanel.Controls.Add(this.CloseControlButton);
			this.TopPanel.Controls.Add(this.MinControlButton);
			// 
			// CloseControlButton
			// 
			this.CloseControlButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.CloseControlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.CloseControlButton.Image = global::TemplateForm.Properties.Resources.Close_A_Org;
			this.CloseControlButton.Location = new System.Drawing.Point(507 , -1);
			this.CloseControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.Close_A_Click;
			this.CloseControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Close_A_Enter;
			this.CloseControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Close_A_Org;
			this.CloseControlButton.Name = "CloseControlButton";
			this.CloseControlButton.Size = new System.Drawing.Size(43 , 18);
			this.CloseControlButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.CloseControlButton.TabIndex = 4;
			this.CloseControlButton.TabStop = false;
			this.CloseControlButton.Click += new System.EventHandler(this.CloseControlButton_Click);
			// 
			// MinControlButton
			// 
			this.MinControlButton.Anchor = ( ( System.Windows.Forms.AnchorStyles ) ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.MinControlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.MinControlButton.Image = global::TemplateForm.Properties.Resources.Min_A_Org;
			this.MinControlButton.Location = new System.Drawing.Point(482 , -1);
			this.MinControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.Min_A_Click;
			this.MinControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Min_A_Enter;
			this.MinControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Min_A_Org;
			this.MinControlButton.Name = "MinControlButton";
			this.MinControlButton.Size = new System.Drawing.Size(26 , 18);
			this.MinControlButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.MinControlButton.TabIndex = 3;
			this.MinControlButton.TabStop = false;
			this.MinControlButton.Click += new System.EventHandler(this.MinControlButton_Click);
			// 
			// Template_BB3
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F , 12F);
			this.ClientSize = new System.Drawing.Size(560 , 480);
			this.Name = "Template_BB3";
			this.TopPanel.ResumeLayout(false);
			this.TopPanel.PerformLayout();
			(( System.ComponentModel.ISupportInitialize ) ( this.CloseControlButton)).EndInit();
			(( System.ComponentModel.ISupportInitialize ) ( this.MinControlButton)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
        private void MinControlButton_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void CloseControlButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
	}
	#endregion
}
