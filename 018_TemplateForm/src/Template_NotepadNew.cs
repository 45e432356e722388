/*
 * A note-style form with a title strip, close and icon pictures, a borderless rich text area, a
 * date label, and a size-grip image painted in the bottom-right corner. It exposes
 * FunctionRegionEventHandler; calling OnFunctionRegionEventHandler with a ClickType_Nodepad value
 * sends subscribers a FunctionRegionClickEventArgs that carries it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TemplateForm
{
    /// <summary>
    /// 记事本(主窗体)
    /// </summary>
    public class Template_NotepadNew : Template_BaseForm
    {
        /// <summary>
        /// Backing delegate for FunctionRegionEventHandler; it is null while nobody is subscribed.
        /// </summary>
        private EventHandler d;//event
        public FillPanel FPanelSeparator;
        public PictureBox PicBButtonClose;
        public FillPanel FPanelTitle;
        public PictureBox PicBButtonAppICO;
        public RichTextBox RichTextBoxContent;
        public Label LabelDateTime;

        private Color m_ColorTitle = Color.Navy;
        public Color ColorTitle
        {
            get { return m_ColorTitle; }
            set
            {
                m_ColorTitle = value;
                this.Invalidate();
            }
        }

        private Color m_SizeGripColor = Color.Black;
        /// <summary>
        /// Stores the color and repaints; the grip itself is drawn from an image resource in the
        /// Paint handler.
        /// </summary>
        public Color SizeGrip
        {
            get { return m_SizeGripColor; }
            set
            {
                m_SizeGripColor = value;
                this.Invalidate();
            }
        }
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Template_NotepadNew()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        ///绘制sizegrip

        private void Template_NotepadNew_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws the 14x14 grip 2 pixels in from the right and bottom edges, measured from
                // the form's outer Width and Height.
                e.Graphics.DrawImage(Properties.Resources.NotepadSizeGrip, new Rectangle(
                   this.Width - 16, this.Height - 16, 14, 14));
            }
            catch
            { }
        }
        #region event
        public event EventHandler FunctionRegionEventHandler
        {
            add
            {
                // Adding and removing lock on the form, so concurrent subscriptions do not
                // overwrite each other's delegate changes.
                lock (this)
                {
                    d += value;
                }
            }
            remove
            {
                lock (this)
                {
                    d -= value;
                }
            }
        }

        public void OnFunctionRegionEventHandler(ClickType_Nodepad clickType)
        {
            // Does nothing when there are no subscribers; the args object is built only when
            // someone will receive it.
            if (d != null)
            {
                FunctionRegionClickEventArgs e = new FunctionRegionClickEventArgs(clickType);
                d(this, e);
            }
        }
        #endregion event

        #region leftButtonMouseDown
        private void FPanelTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Routes presses on the title strip through the form's own OnMouseDown, so the base
            // form's mouse-down handling also applies to the strip.
            this.OnMouseDown(e);
        }
        #endregion
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Template_NotepadNew));
            this.FPanelSeparator = new TemplateForm.FillPanel();
            this.PicBButtonClose = new System.Windows.Forms.PictureBox();
            this.FPanelTitle = new TemplateForm.FillPanel();
            this.PicBButtonAppICO = new System.Windows.Forms.PictureBox();
            this.RichTextBoxContent = new System.Windows.Forms.RichTextBox();
            this.LabelDateTime = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PicBButtonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBButtonAppICO)).BeginInit();
            this.SuspendLayout();
            // 
            // FPanelSeparator
            // 
            this.FPanelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FPanelSeparator.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(68)))));
            this.FPanelSeparator.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(68)))));
            this.FPanelSeparator.Location = new System.Drawing.Point(9, 132);
            this.FPanelSeparator.Name = "FPanelSeparator";
            this.FPanelSeparator.Size = new System.Drawing.Size(282, 1);
            this.FPanelSeparator.TabIndex = 19;
            // 
            // PicBButtonClose
            // 
            this.PicBButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicBButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.PicBButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("PicBButtonClose.Image")));
            this.PicBButtonClose.Location = new System.Drawing.Point(281, 3);
            this.PicBButtonClose.Name = "PicBButtonClose";
            this.PicBButtonClose.Size = new System.Drawing.Size(14, 14);
            this.PicBButtonClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PicBButtonClose.TabIndex = 18;
            this.PicBButtonClose.TabStop = false;
            // 
            // FPanelTitle
            // 
            this.FPanelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.FPanelTitle.LinearGradientEndColor = System.Drawing.Color.Navy;
            this.FPanelTitle.LinearGradientStartColor = System.Drawing.Color.Navy;
            this.FPanelTitle.Location = new System.Drawing.Point(21, 3);
            this.FPanelTitle.Name = "FPanelTitle";
            this.FPanelTitle.Size = new System.Drawing.Size(258, 14);
            this.FPanelTitle.TabIndex = 17;
            this.FPanelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FPanelTitle_MouseDown);
            // 
            // PicBButtonAppICO
            // 
            this.PicBButtonAppICO.BackColor = System.Drawing.Color.Transparent;
            this.PicBButtonAppICO.Image = global::TemplateForm.Properties.Resources.NotepadICO;
            this.PicBButtonAppICO.Location = new System.Drawing.Point(3, 1);
            this.PicBButtonAppICO.Name = "PicBButtonAppICO";
            this.PicBButtonAppICO.Size = new System.Drawing.Size(17, 16);
            this.PicBButtonAppICO.TabIndex = 16;
            this.PicBButtonAppICO.TabStop = false;
            // 
            // RichTextBoxContent
            // 
            this.RichTextBoxContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.RichTextBoxContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.RichTextBoxContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxContent.Location = new System.Drawing.Point(9, 24);
            this.RichTextBoxContent.Name = "RichTextBoxContent";
            this.RichTextBoxContent.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RichTextBoxContent.Size = new System.Drawing.Size(282, 102);
            this.RichTextBoxContent.TabIndex = 20;
            this.RichTextBoxContent.Text = "";
            // 
            // LabelDateTime
            // 
            this.LabelDateTime.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.LabelDateTime.AutoSize = true;
            this.LabelDateTime.BackColor = System.Drawing.Color.Transparent;
            this.LabelDateTime.Location = new System.Drawing.Point(13, 134);
            this.LabelDateTime.Name = "LabelDateTime";
            this.LabelDateTime.Size = new System.Drawing.Size(0, 12);
            this.LabelDateTime.TabIndex = 21;
            // 
            // Template_NotepadNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.ColorBorder = System.Drawing.Color.Navy;
            this.Controls.Add(this.LabelDateTime);
            this.Controls.Add(this.RichTextBoxContent);
            this.Controls.Add(this.FPanelSeparator);
            this.Controls.Add(this.PicBButtonClose);
            this.Controls.Add(this.FPanelTitle);
            this.Controls.Add(this.PicBButtonAppICO);
            this.Name = "Template_NotepadNew";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Template_NotepadNew_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.PicBButtonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicBButtonAppICO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    #region RecordClass, EventArgs
    public class FunctionRegionClickEventArgs : EventArgs
    {
        /// <summary>
        /// Stays NoneClick when the parameterless constructor is used.
        /// </summary>
        private ClickType_Nodepad m_ClickType = ClickType_Nodepad.NoneClick;
        public ClickType_Nodepad ClickType
        {
            set { m_ClickType = value; }
            get { return m_ClickType; }
        }

        public FunctionRegionClickEventArgs()
        { }
        public FunctionRegionClickEventArgs(ClickType_Nodepad clickType)
        {
            this.m_ClickType = clickType;
        }
    }
    #endregion
}
