/*
 * Extends Template_B3 with a caption label and an icon in the title panel, plus a picture panel
 * across the body. The caption passes its mouse down, move and up events to the form's own
 * handlers, so whatever the form does with those events also happens over the caption.
 * Double-clicking the caption runs the inherited maximise/restore toggle.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace TemplateForm
{
	public class Template_B4_2 : TemplateForm.Template_B3
	{
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label lblCaption;
        public System.Windows.Forms.PictureBox AppICO;
        public PicturePanel picturePanel1;

        public Template_B4_2()
        {
            InitializeComponent();
        }

        private void lblCaption_MouseDown(object sender, MouseEventArgs e)
        {
            // The event args keep the label's client coordinates; they are not translated into
            // form coordinates.
            this.OnMouseDown(e);
        }

        private void lblCaption_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void lblCaption_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }

        private void lblCaption_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Uses MouseDoubleClick only, so each caption double-click toggles once.
            NormalControlButton_Click(sender,e);
        }


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblCaption = new System.Windows.Forms.Label();
            this.AppICO = new System.Windows.Forms.PictureBox();
            this.picturePanel1 = new TemplateForm.PicturePanel();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).BeginInit();
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).BeginInit();
            this.SuspendLayout();
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.lblCaption);
            this.TopPanel.Controls.Add(this.AppICO);
            this.TopPanel.Controls.SetChildIndex(this.MinControlButton, 0);
            this.TopPanel.Controls.SetChildIndex(this.NormalControlButton, 0);
            this.TopPanel.Controls.SetChildIndex(this.CloseControlButton, 0);
            this.TopPanel.Controls.SetChildIndex(this.AppICO, 0);
            this.TopPanel.Controls.SetChildIndex(this.lblCaption, 0);
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.lblCaption.AutoEllipsis = true;
            this.lblCaption.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCaption.Location = new System.Drawing.Point(30, 6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(207, 14);
            this.lblCaption.TabIndex = 6;
            this.lblCaption.Text = "Desktop Client";
            this.lblCaption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseMove);
            this.lblCaption.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDoubleClick);
            this.lblCaption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseDown);
            this.lblCaption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblCaption_MouseUp);
            // 
            // AppICO
            // 
            this.AppICO.Image = global::TemplateForm.Properties.Resources._16;
            this.AppICO.Location = new System.Drawing.Point(6, 5);
            this.AppICO.Name = "AppICO";
            this.AppICO.Size = new System.Drawing.Size(16, 16);
            this.AppICO.TabIndex = 5;
            this.AppICO.TabStop = false;
            // 
            // picturePanel1
            // 
            this.picturePanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.picturePanel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.picturePanel1.FillMode = DrawMode.NoFillLinearGradientMode;
            this.picturePanel1.LeftImage = null;
            this.picturePanel1.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.picturePanel1.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.picturePanel1.Location = new System.Drawing.Point(1, 28);
            this.picturePanel1.MiddleImage = global::TemplateForm.Properties.Resources.Person_BK;
            this.picturePanel1.Name = "picturePanel1";
            this.picturePanel1.RightImage = null;
            this.picturePanel1.Size = new System.Drawing.Size(348, 569);
            this.picturePanel1.TabIndex = 5;
            // 
            // Template_B4_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(350, 600);
            this.Controls.Add(this.picturePanel1);
            this.Name = "Template_B4_2";
            this.Controls.SetChildIndex(this.BottomPanel, 0);
            this.Controls.SetChildIndex(this.TopPanel, 0);
            this.Controls.SetChildIndex(this.picturePanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).EndInit();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
    }
}
