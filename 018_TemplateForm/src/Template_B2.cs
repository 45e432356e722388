/*
 * Adds a top strip and a bottom strip, both PicturePanels, to the borderless base. A press on the
 * top strip goes to OnMouseDown, which raises the form's MouseDown event, so the base's handler
 * moves the window as if the form itself was pressed.
 */
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;
using TemplateForm.Properties;

namespace TemplateForm
{
    /// <summary>
    /// 定义窗体样式为 "None"的类
    /// </summary>
    public class Template_B2 : Template_B1
    {
        public PicturePanel BottomPanel;
        public PicturePanel TopPanel;

        private System.ComponentModel.IContainer components = null;

        public Template_B2()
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

        private void TopPanel_MouseDoubleClick(object sender, MouseEventArgs e)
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
        /// The panels are inset by one pixel. In the 350 by 600 client, the top panel covers x 1 to
        /// 348, and the bottom panel covers rows 474 to 598. The outermost row and column stay free
        /// for the outline the base draws at Width-1 and Height-1.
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
            this.TopPanel.LeftImage = global::TemplateForm.Properties.Resources.Head_BK_Left;
            this.TopPanel.Location = new System.Drawing.Point(1, 1);
            this.TopPanel.MiddleImage = global::TemplateForm.Properties.Resources.Head_BK_Middle;
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.RightImage = global::TemplateForm.Properties.Resources.Head_BK_Right;
            this.TopPanel.Size = new System.Drawing.Size(348, 27);
            this.TopPanel.TabIndex = 4;
            this.TopPanel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseDoubleClick);
            this.TopPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TopPanel_MouseDown);
            // 
            // BottomPanel
            // 
            this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BottomPanel.FillMode = DrawMode.BottomMode;
            this.BottomPanel.LeftImage = null;
            this.BottomPanel.Location = new System.Drawing.Point(1, 474);
            this.BottomPanel.MiddleImage = global::TemplateForm.Properties.Resources.Bottom_BK_Middle;
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.RightImage = null;
            this.BottomPanel.Size = new System.Drawing.Size(348, 125);
            this.BottomPanel.TabIndex = 3;
            // 
            // Template_B2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(350, 600);
            this.Controls.Add(this.TopPanel);
            this.Controls.Add(this.BottomPanel);
            this.Name = "Template_B2";
            this.ResumeLayout(false);
        }
        #endregion

    }

}
