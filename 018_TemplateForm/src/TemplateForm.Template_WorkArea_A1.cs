/*
 * Plain borderless form with a fixed light blue background, scaled by font from a 6 by 12 design
 * size; it defines no controls or behavior beyond this layout.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TemplateForm
{
	#region Designer generated code
	public class Template_WorkArea_A1 : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		public Template_WorkArea_A1()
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Template_WorkArea_A1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (191)))), ((int) (((byte) (219)))), ((int) (((byte) (255)))));
			this.ClientSize = new System.Drawing.Size(602, 482);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Template_WorkArea_A1";
			this.Text = "Template_WorkArea_A1";
			this.ResumeLayout(false);
		}
		#endregion
	}
	#endregion
}
