/*
 * Same maximise/restore scheme as Template_B3, built on Template_BBB2 with a resizable 560x521
 * layout and a different image set. Maximising resizes to the primary screen's working area at
 * (0,0) and saves the prior location. Restoring reapplies m_OrgSize and m_OrgPoint, and
 * SizeChanged keeps m_OrgSize current.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace TemplateForm
{
	public class Template_BBBB3 : TemplateForm.Template_BBB2
	{
		private System.ComponentModel.IContainer components = null;
       
        /// <summary>
        /// Latest size that was neither minimised nor working-area sized; the restore target.
        /// </summary>
        private Size m_OrgSize;
        /// <summary>
        /// Location recorded just before the form was last maximised.
        /// </summary>
        private Point m_OrgPoint;

        public PictureButton CloseControlButton;
        public PictureButton NormalControlButton;
        public PictureButton MinControlButton;

        public Template_BBBB3()
        {
            InitializeComponent();
            // Captured after InitializeComponent so the designer's client size is already applied.
            m_OrgPoint = new Point(this.Location.X, this.Location.Y);
            m_OrgSize  = this.Size;
        }

        private void MinControlButton_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void CloseControlButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
            
        protected void NormalControlButton_Click(object sender, EventArgs e)
        {
            // Example: with a 1366x728 working area, a form already at 1366x728 is restored, and
            // any other size is maximised.
            if (this.Size == new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height))
            {
                this.Size = m_OrgSize;
                this.Location = m_OrgPoint;
                // These are the same images InitializeComponent gives the button, so after a
                // restore it looks as it did at startup.
                NormalControlButton.MouseDownImage  = global::TemplateForm.Properties.Resources.Edit_Max_Click;
                NormalControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Edit_Max_Enter;
                NormalControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Edit_Max_Org;
            }
            else
            {
                // Resize first, then record the location. The SizeChanged raised here leaves
                // m_OrgSize alone because the size now equals the working area.
                this.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                m_OrgPoint = new Point(this.Location.X, this.Location.Y);
                this.Location = new Point(0, 0);
                NormalControlButton.MouseDownImage  = global::TemplateForm.Properties.Resources.Normal_Click_OK;
                NormalControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Normal_Max_Enter_Ok;
                NormalControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Edit_Normal_Org;
            }
        }

        private void Template_BBBB3_SizeChanged(object sender, EventArgs e)
        {
            // Minimised sizes are ignored so they never become the restore size.
            if (this.WindowState != FormWindowState.Minimized)
            {
                if (this.Size != new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height))
                {
                    m_OrgSize = this.Size;
                }
            }
        }

        private void TopPanel_DoubleClick(object sender, EventArgs e)
        {
            // Only DoubleClick is wired on TopPanel here, so each double-click toggles once.
            this.NormalControlButton_Click(sender,e);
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
            this.components = new System.ComponentModel.Container();
            this.CloseControlButton = new TemplateForm.PictureButton(this.components);
            this.NormalControlButton = new TemplateForm.PictureButton(this.components);
            this.MinControlButton = new TemplateForm.PictureButton(this.components);
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).BeginInit();
            this.SuspendLayout();
            // 
            // BottomPanel
            // 
            this.BottomPanel.Location = new System.Drawing.Point(1, 474);
            this.BottomPanel.MiddleImage = global::TemplateForm.Properties.Resources.Edit_Bottom_Middle;
            this.BottomPanel.Size = new System.Drawing.Size(558, 45);
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.CloseControlButton);
            this.TopPanel.Controls.Add(this.NormalControlButton);
            this.TopPanel.Controls.Add(this.MinControlButton);
            this.TopPanel.Size = new System.Drawing.Size(558, 27);
            this.TopPanel.DoubleClick += new System.EventHandler(this.TopPanel_DoubleClick);
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.CloseControlButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CloseControlButton.Image = global::TemplateForm.Properties.Resources.Close_A_Org;
            this.CloseControlButton.Location = new System.Drawing.Point(504, -1);
            this.CloseControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.Close_Click;
            this.CloseControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Close_Enter;
            this.CloseControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Close_A_Org;
            this.CloseControlButton.Name = "CloseControlButton";
            this.CloseControlButton.Size = new System.Drawing.Size(43, 18);
            this.CloseControlButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.CloseControlButton.TabIndex = 5;
            this.CloseControlButton.TabStop = false;
            this.CloseControlButton.Click += new System.EventHandler(this.CloseControlButton_Click);
            // 
            // NormalControlButton
            // 
            this.NormalControlButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.NormalControlButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.NormalControlButton.Image = global::TemplateForm.Properties.Resources.Edit_Max_Org;
            this.NormalControlButton.Location = new System.Drawing.Point(479, -1);
            this.NormalControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.Edit_Max_Click;
            this.NormalControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Edit_Max_Enter;
            this.NormalControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Edit_Max_Org;
            this.NormalControlButton.Name = "NormalControlButton";
            this.NormalControlButton.Size = new System.Drawing.Size(26, 18);
            this.NormalControlButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.NormalControlButton.TabIndex = 4;
            this.NormalControlButton.TabStop = false;
            this.NormalControlButton.Click += new System.EventHandler(this.NormalControlButton_Click);
            // 
            // MinControlButton
            // 
            this.MinControlButton.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.MinControlButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.MinControlButton.Image = global::TemplateForm.Properties.Resources.Min_A_Org;
            this.MinControlButton.Location = new System.Drawing.Point(454, -1);
            this.MinControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.Min_A_Click;
            this.MinControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Min_A_Enter;
            this.MinControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Min_A_Org;
            this.MinControlButton.Name = "MinControlButton";
            this.MinControlButton.Size = new System.Drawing.Size(26, 18);
            this.MinControlButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.MinControlButton.TabIndex = 3;
            this.MinControlButton.TabStop = false;
            this.MinControlButton.Click += new System.EventHandler(this.MinControlButton_Click);
            // 
            // Template_BBBB3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(560, 521);
            this.Name = "Template_BBBB3";
            this.Sizeable = true;
            this.SizeChanged += new System.EventHandler(this.Template_BBBB3_SizeChanged);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion
	}
}
