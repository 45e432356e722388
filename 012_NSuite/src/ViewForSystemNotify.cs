/*
 * Borderless notification popup with a title, content cut to 108 characters and an optional link
 * button. Content comes either from an "@@##"-separated Info string or from a Bulletin; both
 * setters fill the m_Content and m_URL fields that the button handler reads. Clicking the button
 * records a timestamp through ControllerForSystemNotify, opens m_URL if it is an absolute http or
 * https address, and closes the form. The form also closes after 30 seconds or on the close image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace NSuite
{
    public class ViewForSystemNotify : Form
    {
        private System.Windows.Forms.PictureBox PictureBoxForType;
        private System.Windows.Forms.LinkLabel LinkLabelToTarget;
        private System.Windows.Forms.PictureBox PictureBoxClose;
        private System.Windows.Forms.Label LabelTitle;
        private System.Windows.Forms.RichTextBox RichTextBoxForContent;
        private System.Windows.Forms.Timer TimerForClose;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Starts as an empty Bulletin so the getter returns an object before any assignment.
        /// </summary>
        private Bulletin m_Bulletin = new Bulletin();

        private string m_Content = string.Empty;

        private string m_URL = string.Empty;

        private bool m_IsShowButton = false;

        public ViewForSystemNotify()
            : base()
        {
            InitializeComponent();

            // The 30-second close countdown starts at construction.
            TimerForClose.Enabled = true;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForSystemNotify));
            this.PictureBoxForType = new System.Windows.Forms.PictureBox();
            this.LinkLabelToTarget = new System.Windows.Forms.LinkLabel();
            this.PictureBoxClose = new System.Windows.Forms.PictureBox();
            this.LabelTitle = new System.Windows.Forms.Label();
            this.RichTextBoxForContent = new System.Windows.Forms.RichTextBox();
            this.TimerForClose = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxForType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBoxForType
            // 
            this.PictureBoxForType.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxForType.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxForType.Image")));
            this.PictureBoxForType.Location = new System.Drawing.Point(22, 12);
            this.PictureBoxForType.Name = "PictureBoxForType";
            this.PictureBoxForType.Size = new System.Drawing.Size(22, 24);
            this.PictureBoxForType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxForType.TabIndex = 0;
            this.PictureBoxForType.TabStop = false;
            // 
            // LinkLabelToTarget
            // 
            this.LinkLabelToTarget.AutoSize = true;
            this.LinkLabelToTarget.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabelToTarget.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LinkLabelToTarget.Location = new System.Drawing.Point(242, 155);
            this.LinkLabelToTarget.Name = "LinkLabelToTarget";
            this.LinkLabelToTarget.Size = new System.Drawing.Size(56, 17);
            this.LinkLabelToTarget.TabIndex = 2;
            this.LinkLabelToTarget.TabStop = true;
            this.LinkLabelToTarget.Text = "立即查看";
            this.LinkLabelToTarget.Click += new System.EventHandler(this.LinkLabelToTarget_Click);
            // 
            // PictureBoxClose
            // 
            this.PictureBoxClose.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxClose.Location = new System.Drawing.Point(259, 13);
            this.PictureBoxClose.Name = "PictureBoxClose";
            this.PictureBoxClose.Size = new System.Drawing.Size(40, 14);
            this.PictureBoxClose.TabIndex = 3;
            this.PictureBoxClose.TabStop = false;
            this.PictureBoxClose.Click += new System.EventHandler(this.PictureBoxClose_Click);
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoEllipsis = true;
            this.LabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabelTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelTitle.ForeColor = System.Drawing.Color.Maroon;
            this.LabelTitle.Location = new System.Drawing.Point(49, 16);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(204, 16);
            this.LabelTitle.TabIndex = 1;
            this.LabelTitle.Text = "系统提示";
            // 
            // RichTextBoxForContent
            // 
            this.RichTextBoxForContent.BackColor = System.Drawing.Color.Honeydew;
            this.RichTextBoxForContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RichTextBoxForContent.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.RichTextBoxForContent.HideSelection = false;
            this.RichTextBoxForContent.Location = new System.Drawing.Point(19, 38);
            this.RichTextBoxForContent.Name = "RichTextBoxForContent";
            this.RichTextBoxForContent.ReadOnly = true;
            this.RichTextBoxForContent.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.RichTextBoxForContent.ShortcutsEnabled = false;
            this.RichTextBoxForContent.Size = new System.Drawing.Size(277, 117);
            this.RichTextBoxForContent.TabIndex = 4;
            this.RichTextBoxForContent.Text = "";
            this.RichTextBoxForContent.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.RichTextBoxForContent_LinkClicked);
            // 
            // TimerForClose
            // 
            this.TimerForClose.Interval = 30000;
            this.TimerForClose.Tick += new System.EventHandler(this.TimerForClose_Tick);
            // 
            // ViewForSystemNotify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(316, 189);
            this.Controls.Add(this.RichTextBoxForContent);
            this.Controls.Add(this.PictureBoxClose);
            this.Controls.Add(this.LinkLabelToTarget);
            this.Controls.Add(this.LabelTitle);
            this.Controls.Add(this.PictureBoxForType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ViewForSystemNotify";
            this.ShowInTaskbar = false;
            this.Text = "ToolTipForBirthday";
            this.TransparencyKey = System.Drawing.Color.Silver;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxForType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void PictureBoxClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region property

        private string m_Info = string.Empty;

        public string Info
        {
            get { return m_Info; }
            set
            {
                m_Info = value;

                m_Content = string.Empty;
                m_URL = string.Empty;
                m_IsShowButton = false;

                if (string.IsNullOrEmpty(m_Info))
                {
                    ;
                }
                else
                {
                    string[] array = m_Info.Split(new string[] { "@@##" }, StringSplitOptions.None);
                    if (array.GetLength(0) == 4)
                    {
                        LabelTitle.Text = array[0];
                        m_Content = array[1];
                        m_URL = array[2];
                        // On unparsable text TryParse sets false, which hides the button. It
                        // accepts "true" in any letter case.
                        bool.TryParse(array[3], out m_IsShowButton);

                        if (false == string.IsNullOrEmpty(m_Content))
                        {
                            // Line breaks are removed before the length check. Text over 108
                            // characters is cut to its first 108 plus "...", so a 150-character
                            // text shows 111 characters. Empty content leaves the box's previous
                            // text.
                            m_Content = m_Content.Replace(Environment.NewLine, "");
                            if (m_Content.Length > 108)
                            {
                                RichTextBoxForContent.Text = m_Content.Substring(0, 108) + "...";
                            }
                            else
                            {
                                RichTextBoxForContent.Text = m_Content;
                            }
                        }

                        LinkLabelToTarget.Visible = m_IsShowButton;
                    }
                    else
                    {
                        ;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike Info, this setter does not reset m_IsShowButton; button visibility comes from
        /// IsShowDetail.
        /// </summary>
        public Bulletin Bulletin
        {
            get { return m_Bulletin; }
            set
            {
                m_Bulletin = value;

                LabelTitle.Text = m_Bulletin.Title;
                m_Content = m_Bulletin.Content;
                m_URL = m_Bulletin.URL;

                if (false == string.IsNullOrEmpty(m_Content))
                {
                    m_Content = m_Content.Replace(Environment.NewLine, "");
                    if (m_Content.Length > 108)
                    {
                        RichTextBoxForContent.Text = m_Content.Substring(0, 108) + "...";
                    }
                    else
                    {
                        RichTextBoxForContent.Text = m_Content;
                    }
                }

                LinkLabelToTarget.Visible = m_Bulletin.IsShowDetail;
            }
        }

        #endregion

        private void LinkLabelToTarget_Click(object sender, EventArgs e)
        {
            try
            {
                // The timestamp is written before the URL is opened. The outer catch means a
                // failure here still reaches Close.
                ControllerForSystemNotify.Instance.WriteTimeStamp(false);

                try
                {
                    // Only absolute http or https URLs are opened; anything else just records the
                    // timestamp and closes.
                    if (IsWebAddress(m_URL))
                    {
                        UtilityHelper.OpenUrl(m_URL);
                    }
                }
                catch { }
            }
            catch
            {
            }

            Close();
        }

        /// <summary>
        /// Links detected in the text go through the same scheme check. Failures are swallowed and
        /// the popup stays open.
        /// </summary>
        private void RichTextBoxForContent_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                if (IsWebAddress(e.LinkText))
                {
                    UtilityHelper.OpenUrl(e.LinkText);
                }
            }
            catch { }
        }

        /// <summary>
        /// Relative addresses, empty strings and other schemes such as ftp return false.
        /// </summary>
        private static bool IsWebAddress(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        private void TimerForClose_Tick(object sender, EventArgs e)
        {
            Close();
        }
    }
}
