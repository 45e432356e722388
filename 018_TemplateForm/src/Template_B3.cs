/*
 * Adds minimise, maximise/restore and close picture buttons to the title panel inherited from
 * Template_B2. Maximising does not use WindowState: the form is resized to the primary screen's
 * working area and moved to (0,0), and restoring uses the size and location saved in m_OrgSize and
 * m_OrgPoint. SizeChanged keeps m_OrgSize equal to the latest size that is neither minimised nor
 * working-area sized. Double-clicking the title panel runs the same toggle, and the button's
 * images are swapped to show which action it will perform next.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace TemplateForm
{
	public class Template_B3 : TemplateForm.Template_B2
	{
        private System.ComponentModel.IContainer components = null;

        public PictureButton CloseControlButton;
        public PictureButton NormalControlButton;
        public PictureButton MinControlButton;
        /// <summary>
        /// Last size that differed from the working area; used as the restore size.
        /// </summary>
        private Size m_OrgSize;
        /// <summary>
        /// Location the form had just before the last maximise.
        /// </summary>
        private Point m_OrgPoint;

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
            this.MinControlButton = new TemplateForm.PictureButton(this.components);
            this.NormalControlButton = new TemplateForm.PictureButton(this.components);
            this.CloseControlButton = new TemplateForm.PictureButton(this.components);
            this.TopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            this.SuspendLayout();
            // 
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.CloseControlButton);
            this.TopPanel.Controls.Add(this.NormalControlButton);
            this.TopPanel.Controls.Add(this.MinControlButton);
            this.TopPanel.DoubleClick += new System.EventHandler(this.TopPanel_DoubleClick);
            this.TopPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseDoubleClick);
            // 
            // MinControlButton
            // 
            this.MinControlButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.MinControlButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.MinControlButton.Image = global::TemplateForm.Properties.Resources.Min_Org;
            this.MinControlButton.Location = new System.Drawing.Point(243, -1);
            this.MinControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.Min_Click;
            this.MinControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Min_Enter;
            this.MinControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Min_Org;
            this.MinControlButton.Name = "MinControlButton";
            this.MinControlButton.Size = new System.Drawing.Size(26, 18);
            this.MinControlButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.MinControlButton.TabIndex = 0;
            this.MinControlButton.TabStop = false;
            this.MinControlButton.Click += new System.EventHandler(this.MinControlButton_Click);
            // 
            // NormalControlButton
            // 
            this.NormalControlButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.NormalControlButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.NormalControlButton.Image = global::TemplateForm.Properties.Resources.Max_Org;
            this.NormalControlButton.Location = new System.Drawing.Point(268, -1);
            this.NormalControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.Max_Click;
            this.NormalControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Max_Enter;
            this.NormalControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Max_Org;
            this.NormalControlButton.Name = "NormalControlButton";
            this.NormalControlButton.Size = new System.Drawing.Size(26, 18);
            this.NormalControlButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.NormalControlButton.TabIndex = 1;
            this.NormalControlButton.TabStop = false;
            this.NormalControlButton.Click += new System.EventHandler(this.NormalControlButton_Click);
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.CloseControlButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CloseControlButton.Image = global::TemplateForm.Properties.Resources.Close_Org;
            this.CloseControlButton.Location = new System.Drawing.Point(293, -1);
            this.CloseControlButton.MouseDownImage = global::TemplateForm.Properties.Resources.Close_Click;
            this.CloseControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Close_Enter;
            this.CloseControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Close_Org;
            this.CloseControlButton.Name = "CloseControlButton";
            this.CloseControlButton.Size = new System.Drawing.Size(43, 18);
            this.CloseControlButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.CloseControlButton.TabIndex = 2;
            this.CloseControlButton.TabStop = false;
            this.CloseControlButton.Click += new System.EventHandler(this.CloseControlButton_Click);
            // 
            // Template_B3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(350, 600);
            this.Name = "Template_B3";
            this.SizeChanged += new System.EventHandler(this.Template_B3_SizeChanged);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        public Template_B3()
        {
            InitializeComponent();
            // Both saved values are only starting points: a maximise overwrites m_OrgPoint, and
            // SizeChanged overwrites m_OrgSize.
            m_OrgPoint = new Point(this.Location.X, this.Location.Y);
            m_OrgSize  = this.Size;
        }
        private void MinControlButton_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        protected void NormalControlButton_Click(object sender, EventArgs e)
        {
            // The maximised state is detected only by size equality: with a 1920x1040 working
            // area, a form of exactly 1920x1040 is treated as maximised and gets restored,
            // whatever size reached it.
            if (this.Size == new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height))
            {
                this.Size = m_OrgSize;
                this.Location = m_OrgPoint;
                NormalControlButton.MouseDownImage  = global::TemplateForm.Properties.Resources.Max_Click;
                NormalControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Max_Enter;
                NormalControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Max_Org;
            }
            else
            {
                // Size is set before the location is recorded. The SizeChanged this raises skips
                // the save because the new size equals the working area, so m_OrgSize keeps the
                // pre-maximise size.
                this.Size = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                m_OrgPoint = new Point(this.Location.X, this.Location.Y);
                this.Location = new Point(0, 0);
                NormalControlButton.MouseDownImage  = global::TemplateForm.Properties.Resources.Normal_Click_OK;
                NormalControlButton.MouseEnterImage = global::TemplateForm.Properties.Resources.Normal_Max_Enter_Ok;
                NormalControlButton.MouseLeaveImage = global::TemplateForm.Properties.Resources.Normal_Org;
            }
        }

        private void Template_B3_SizeChanged(object sender, EventArgs e)
        {
            // A minimised form reports a different size, which must not replace the restore size.
            if (this.WindowState != FormWindowState.Minimized)
            {
                if (this.Size != new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height))
                {
                    m_OrgSize = this.Size;
                }
            }
        }

        private void CloseControlButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TopPanel_DoubleClick(object sender, EventArgs e)
        {
            // A mouse double-click also raises MouseDoubleClick, which performs the toggle.
            if (!(e is MouseEventArgs))
            {
                // Without this guard, one mouse double-click would toggle twice and leave the
                // window as it was.
                this.NormalControlButton_Click(sender,e);
            }
        }

        private void TopPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Gives a mouse double-click on the title panel exactly one maximise/restore toggle.
            this.NormalControlButton_Click(sender,e);
        }
    }
}
