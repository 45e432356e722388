/*
 * Same layout as Template_B2 with white strip images and a light gradient. Only the top strip
 * forwards MouseDown to the form, so pressing there starts the base's window move.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TemplateForm.Properties;

namespace TemplateForm
{
    /// <summary>
    /// 定义窗体样式为 "None"的类
    /// </summary>
    public class Template_BB2 : TemplateForm.Template_B1
    {
        public PicturePanel BottomPanel;
        public PicturePanel TopPanel;

        private System.ComponentModel.IContainer components = null;

        public Template_BB2()
        {
            InitializeComponent();
        }

        private void TopPanel_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown (e);
        }

        private void TopPanel_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
        }

        private void TopPanel_MouseUp(object sender, MouseEventArgs e)
        {
            this.OnMouseUp(e);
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
        /// In the 560 by 480 client, the 7-pixel bottom strip covers rows 472 to 478 and the top
        /// strip covers x 1 to 558. This leaves the base outline's row 479 and column 559
        /// uncovered.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopPanel = new PicturePanel();
            this.BottomPanel = new PicturePanel();
            this.SuspendLayout();
            // 
            // TopPanel
            // 
            this.TopPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TopPanel.BackColor = System.Drawing.Color.Transparent;
            this.TopPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TopPanel.FillMode = DrawMode.HeadMode;
            this.TopPanel.LeftImage = global::TemplateForm.Properties.Resources.Head_BK_White_Left;
            this.TopPanel.LinearGradientEndColor = System.Drawing.Color.FromArgb(230, 238, 248);
            this.TopPanel.LinearGradientStartColor = System.Drawing.Color.FromArgb(246, 249, 253);
            this.TopPanel.Location = new System.Drawing.Point(1, 1);
            this.TopPanel.MiddleImage = global::TemplateForm.Properties.Resources.Head_BK_White_Middle;
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.RightImage = global::TemplateForm.Properties.Resources.Head_BK_White_Right;
            this.TopPanel.Size = new System.Drawing.Size(558, 27);
            this.TopPanel.TabIndex = 4;
            this.TopPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseDown);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BottomPanel.FillMode = DrawMode.BottomMode;
            this.BottomPanel.LeftImage = null;
            this.BottomPanel.LinearGradientEndColor = System.Drawing.Color.FromArgb(230, 238, 248);
            this.BottomPanel.LinearGradientStartColor = System.Drawing.Color.FromArgb(246, 249, 253);
            this.BottomPanel.Location = new System.Drawing.Point(1, 472);
            this.BottomPanel.MiddleImage = global::TemplateForm.Properties.Resources.Bottom_BK_White_Middle;
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.RightImage = null;
            this.BottomPanel.Size = new System.Drawing.Size(558, 7);
            this.BottomPanel.TabIndex = 3;
            // 
            // Template_BB2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(560, 480);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.BottomPanel);
            this.Name = "Template_BB2";
            this.ResumeLayout(false);
        }
        #endregion
    }

}
