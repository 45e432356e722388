/*
 * Adds an icon and a title label to the inherited title panel. A press or move on the label is
 * forwarded to OnMouseDown and OnMouseMove, which raise the form's own events, so form-level mouse
 * handlers react as if the form itself was used.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TemplateForm
{
    public class Template_Style_E4 : Template_Style_E3
    {
        public System.Windows.Forms.PictureBox CusIcon;
        public System.Windows.Forms.Label CusTitle;

        private System.ComponentModel.IContainer components = null;


        public Template_Style_E4()
        {
            InitializeComponent();
        }

        private void label1_MouseDoubleClick(object sender, MouseEventArgs e)
        {


        }

        private void label1_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }

        private void label1_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void label1_MouseUp(object sender, MouseEventArgs e)
        {

        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(x, 0) brings x to the front, so the final front-to-back order is
        /// close, minimize, title, icon and then the restore button.
        /// </summary>
        private void InitializeComponent()
        {
            this.CusIcon = new System.Windows.Forms.PictureBox();
            this.CusTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).BeginInit();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CusIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.ColorBottomBegin = System.Drawing.Color.FromArgb(222, 239, 252);
            this.titlePanel.Controls.Add(this.CusTitle);
            this.titlePanel.Controls.Add(this.CusIcon);
            this.titlePanel.Controls.SetChildIndex(this.NormalControlButton, 0);
            this.titlePanel.Controls.SetChildIndex(this.CusIcon, 0);
            this.titlePanel.Controls.SetChildIndex(this.CusTitle, 0);
            this.titlePanel.Controls.SetChildIndex(this.MinControlButton, 0);
            this.titlePanel.Controls.SetChildIndex(this.CloseControlButton, 0);
            // 
            // CusIcon
            // 
            this.CusIcon.BackColor = System.Drawing.Color.Transparent;
            this.CusIcon.Image = global::TemplateForm.Properties.Resources.History24;
            this.CusIcon.Location = new System.Drawing.Point(2, 0);
            this.CusIcon.Name = "CusIcon";
            this.CusIcon.Size = new System.Drawing.Size(17, 18);
            this.CusIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.CusIcon.TabIndex = 6;
            this.CusIcon.TabStop = false;
            // 
            // CusTitle
            // 
            this.CusTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.CusTitle.AutoEllipsis = true;
            this.CusTitle.BackColor = System.Drawing.Color.Transparent;
            this.CusTitle.Location = new System.Drawing.Point(26, 5);
            this.CusTitle.Name = "CusTitle";
            this.CusTitle.Size = new System.Drawing.Size(385, 12);
            this.CusTitle.TabIndex = 7;
            this.CusTitle.Text = "NSuite";
            this.CusTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
            this.CusTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDoubleClick);
            this.CusTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            this.CusTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label1_MouseUp);
            // 
            // Template_Style_E4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(514, 500);
            this.Name = "Template_Style_E4";
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NormalControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinControlButton)).EndInit();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CusIcon)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
