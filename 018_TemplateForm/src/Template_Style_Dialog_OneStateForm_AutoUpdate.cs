/*
 * A fixed-size dialog with a single close button. The inherited titlePanel holds an icon, an
 * ellipsis-trimmed caption and the close button, and TitlePanelContent fills the area below it as
 * the body.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TemplateForm
{
    /// <summary>
    /// 单个按钮对话框
    /// </summary>
    public class Template_Style_Dialog_OneStateForm_AutoUpdate : Template_Style_Dialog_BaseForm
    {
        public PictureButton CloseControlButton;
        public System.Windows.Forms.Label lblCaption;
        public PictureBox AppICO;
        public TitlePanel TitlePanelContent;
        private System.ComponentModel.IContainer components = null;

        public Template_Style_Dialog_OneStateForm_AutoUpdate()
        {
            InitializeComponent();
        }

        //关闭
        private void CloseControlButton_Click(object sender, EventArgs e)
        {
            // Closing is the only action this dialog wires up.
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Template_Style_Dialog_OneStateForm_AutoUpdate));
            this.CloseControlButton = new TemplateForm.PictureButton(this.components);
            this.lblCaption = new System.Windows.Forms.Label();
            this.AppICO = new System.Windows.Forms.PictureBox();
            this.TitlePanelContent = new TemplateForm.TitlePanel();
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).BeginInit();
            this.SuspendLayout();
            // 
            // titlePanel
            // 
            this.titlePanel.Controls.Add(this.lblCaption);
            this.titlePanel.Controls.Add(this.AppICO);
            this.titlePanel.Controls.Add(this.CloseControlButton);
            this.titlePanel.Size = new System.Drawing.Size(525, 27);
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseControlButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseControlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseControlButton.Image = ((System.Drawing.Image)(resources.GetObject("CloseControlButton.Image")));
            this.CloseControlButton.Location = new System.Drawing.Point(503, 3);
            this.CloseControlButton.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("CloseControlButton.MouseDownImage")));
            this.CloseControlButton.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("CloseControlButton.MouseEnterImage")));
            this.CloseControlButton.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("CloseControlButton.MouseLeaveImage")));
            this.CloseControlButton.Name = "CloseControlButton";
            this.CloseControlButton.Size = new System.Drawing.Size(18, 18);
            this.CloseControlButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.CloseControlButton.TabIndex = 13;
            this.CloseControlButton.TabStop = false;
            this.CloseControlButton.Click += new System.EventHandler(this.CloseControlButton_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaption.AutoEllipsis = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.Black;
            this.lblCaption.Location = new System.Drawing.Point(30, 7);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(468, 14);
            this.lblCaption.TabIndex = 15;
            this.lblCaption.Text = "BelsaRia AutoUpdate";
            // 
            // AppICO
            // 
            this.AppICO.Image = global::TemplateForm.Properties.Resources._16;
            this.AppICO.Location = new System.Drawing.Point(6, 5);
            this.AppICO.Name = "AppICO";
            this.AppICO.Size = new System.Drawing.Size(16, 16);
            this.AppICO.TabIndex = 14;
            this.AppICO.TabStop = false;
            // 
            // TitlePanelContent
            // 
            this.TitlePanelContent.ColorBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(223)))), ((int)(((byte)(248)))));
            this.TitlePanelContent.ColorBottomBorder = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.TitlePanelContent.ColorBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(244)))), ((int)(((byte)(254)))));
            this.TitlePanelContent.ColorTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(235)))), ((int)(((byte)(246)))));
            this.TitlePanelContent.ColorTopBorder = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(207)))), ((int)(((byte)(247)))));
            this.TitlePanelContent.ColorTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(231)))), ((int)(((byte)(249)))));
            this.TitlePanelContent.Location = new System.Drawing.Point(1, 28);
            this.TitlePanelContent.Name = "TitlePanelContent";
            this.TitlePanelContent.PaintAngle = 90F;
            this.TitlePanelContent.PaintRatio = 0.9F;
            this.TitlePanelContent.Radius = 1;
            this.TitlePanelContent.Size = new System.Drawing.Size(525, 162);
            this.TitlePanelContent.TabIndex = 2;
            // 
            // Template_Style_Dialog_OneStateForm_AutoUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(527, 191);
            this.Controls.Add(this.TitlePanelContent);
            this.Name = "Template_Style_Dialog_OneStateForm_AutoUpdate";
            this.Sizeable = false;
            this.Controls.SetChildIndex(this.TitlePanelContent, 0);
            this.Controls.SetChildIndex(this.titlePanel, 0);
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).EndInit();
            this.ResumeLayout(false);

        }
    }

}
