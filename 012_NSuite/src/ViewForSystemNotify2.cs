/*
 * Shows a popup notice whose title, HTML body and optional link all come from one delimited Info
 * string, and parses server replies holding notice lists and a migration code. Setting Info splits
 * the string on "@@##". With exactly three parts it fills the title label and the embedded
 * browser, and shows the link only when a URL part is present. Clicking the link opens the URL
 * only when it is an absolute http or https URI, and clicking the close image closes the form.
 * ResultForSystemNotify turns a reply into a timestamp, a count and a list of Bulletin records,
 * skipping entries that fail to parse, while ResultForMigration reads a single code and reports
 * success regardless.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CommonLogger;

namespace NSuite
{
    /// <summary>
    /// Builds on ViewForPopupEx2Base, whose top, bottom and client panels receive this form's
    /// controls in InitializeComponent.
    /// </summary>
    public class ViewForSystemNotify2 : ViewForPopupEx2Base
    {
        private System.Windows.Forms.PictureBox PictureBoxClose;
        private System.Windows.Forms.Label LabelTitle;
        private System.Windows.Forms.PictureBox PictureBoxForType;
        private System.Windows.Forms.LinkLabel LinkLabelToTarget;
        private System.Windows.Forms.WebBrowser WebBrowserForContent;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// m_Content and m_URL are derived from m_Info and are cleared on every Info assignment.
        /// </summary>
        private string m_Content = string.Empty;
        private string m_URL = string.Empty;

        private string m_Info = string.Empty;

        public ViewForSystemNotify2()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on each panel while controls are added and positioned, then resumed.
        /// The browser docks to fill the client panel, and the SetChildIndex calls fix the z-order
        /// of the panels and browser, which WinForms uses when laying out docked controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForSystemNotify2));
            this.PictureBoxClose = new System.Windows.Forms.PictureBox();
            this.LabelTitle = new System.Windows.Forms.Label();
            this.PictureBoxForType = new System.Windows.Forms.PictureBox();
            this.LinkLabelToTarget = new System.Windows.Forms.LinkLabel();
            this.WebBrowserForContent = new System.Windows.Forms.WebBrowser();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.PanelWithFillStyleForClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxForType)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelWithFillStyleForTop
            // 
            this.PanelWithFillStyleForTop.Controls.Add(this.PictureBoxClose);
            this.PanelWithFillStyleForTop.Controls.Add(this.LabelTitle);
            this.PanelWithFillStyleForTop.Controls.Add(this.PictureBoxForType);
            this.PanelWithFillStyleForTop.Size = new System.Drawing.Size(533, 32);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.LinkLabelToTarget);
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 306);
            this.PanelWithFillStyleForBottom.Size = new System.Drawing.Size(533, 33);
            // 
            // PanelWithFillStyleForClient
            // 
            this.PanelWithFillStyleForClient.Controls.Add(this.WebBrowserForContent);
            this.PanelWithFillStyleForClient.Size = new System.Drawing.Size(533, 339);
            this.PanelWithFillStyleForClient.Controls.SetChildIndex(this.PanelWithFillStyleForTop, 0);
            this.PanelWithFillStyleForClient.Controls.SetChildIndex(this.PanelWithFillStyleForBottom, 0);
            this.PanelWithFillStyleForClient.Controls.SetChildIndex(this.WebBrowserForContent, 0);
            // 
            // PictureBoxClose
            // 
            this.PictureBoxClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureBoxClose.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxClose.Location = new System.Drawing.Point(477, 10);
            this.PictureBoxClose.Name = "PictureBoxClose";
            this.PictureBoxClose.Size = new System.Drawing.Size(40, 14);
            this.PictureBoxClose.TabIndex = 6;
            this.PictureBoxClose.TabStop = false;
            this.PictureBoxClose.Click += new System.EventHandler(this.PictureBoxClose_Click);
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabelTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelTitle.ForeColor = System.Drawing.Color.Maroon;
            this.LabelTitle.Location = new System.Drawing.Point(39, 10);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(57, 12);
            this.LabelTitle.TabIndex = 5;
            this.LabelTitle.Text = "系统提示";
            // 
            // PictureBoxForType
            // 
            this.PictureBoxForType.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxForType.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxForType.Image")));
            this.PictureBoxForType.Location = new System.Drawing.Point(12, 4);
            this.PictureBoxForType.Name = "PictureBoxForType";
            this.PictureBoxForType.Size = new System.Drawing.Size(22, 24);
            this.PictureBoxForType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxForType.TabIndex = 4;
            this.PictureBoxForType.TabStop = false;
            // 
            // LinkLabelToTarget
            // 
            this.LinkLabelToTarget.AutoSize = true;
            this.LinkLabelToTarget.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabelToTarget.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LinkLabelToTarget.Location = new System.Drawing.Point(460, 11);
            this.LinkLabelToTarget.Name = "LinkLabelToTarget";
            this.LinkLabelToTarget.Size = new System.Drawing.Size(57, 12);
            this.LinkLabelToTarget.TabIndex = 3;
            this.LinkLabelToTarget.TabStop = true;
            this.LinkLabelToTarget.Text = "立即查看";
            this.LinkLabelToTarget.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelToTarget_LinkClicked);
            // 
            // WebBrowserForContent
            // 
            this.WebBrowserForContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebBrowserForContent.Location = new System.Drawing.Point(0, 32);
            this.WebBrowserForContent.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowserForContent.Name = "WebBrowserForContent";
            this.WebBrowserForContent.Size = new System.Drawing.Size(533, 274);
            this.WebBrowserForContent.TabIndex = 7;
            // 
            // ViewForSystemNotify2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(535, 341);
            this.Name = "ViewForSystemNotify2";
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForBottom.PerformLayout();
            this.PanelWithFillStyleForClient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxForType)).EndInit();
            this.ResumeLayout(false);

        }

        public string Info
        {
            get
            {
                return m_Info;
            }
            set
            {
                m_Info = value;

                // These are cleared before parsing, so an empty or malformed Info leaves no stale
                // URL for the link click. The title, browser text and link visibility are not
                // reset here.
                m_Content = string.Empty;
                m_URL = string.Empty;
                if (string.IsNullOrEmpty(m_Info))
                {
                    return;
                }

                // Example: "Notice@@##<p>Hi</p>@@##" splits into three parts. It sets the title
                // and body, and hides the link because the third part is empty. A string that
                // splits into two or four parts changes no control at all.
                string[] tempList = m_Info.Split(new string[] { "@@##" }, StringSplitOptions.None);
                if (tempList.GetLength(0) == 3)
                {
                    LabelTitle.Text = tempList[0];
                    m_Content = tempList[1];
                    m_URL = tempList[2];
                    if (!string.IsNullOrEmpty(m_Content))
                    {
                        // An empty body part skips this assignment, so the browser keeps whatever
                        // document it showed before.
                        WebBrowserForContent.DocumentText = m_Content;
                    }
                    if (string.IsNullOrEmpty(m_URL))
                    {
                        LinkLabelToTarget.Visible = false;
                    }
                    else
                    {
                        LinkLabelToTarget.Visible = true;
                    }
                }
            }
        }

        private void PictureBoxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LinkLabelToTarget_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(m_URL))
                {
                    Uri targetUri;
                    // Only an absolute URI with an http or https scheme is passed to
                    // UtilityHelper.OpenUrl. Any other value, or any exception, is ignored without
                    // notice.
                    if (Uri.TryCreate(m_URL, UriKind.Absolute, out targetUri) &&
                        (targetUri.Scheme == Uri.UriSchemeHttp || targetUri.Scheme == Uri.UriSchemeHttps))
                    {
                        UtilityHelper.OpenUrl(targetUri.AbsoluteUri);
                    }
                }
            }
            catch { }
        }
    }

    /// <summary>
    /// Reply model for the notice list. Its ExtendParse override reads the fields that go beyond
    /// the common ResultBase ones.
    /// </summary>
    public class ResultForSystemNotify : ResultBase
    {

        private string m_TimeStamp = string.Empty;
        [Category("ExReturnInfo"), Description("返回的时间戳.")]
        public string TimeStamp
        {
            get
            {
                return this.m_TimeStamp;
            }
            set
            {
                this.m_TimeStamp = value;
            }
        }

        private int m_Count = 0;
        [Category("ExReturnInfo"), Description("返回的数目.")]
        public int Count
        {
            get
            {
                return this.m_Count;
            }
            set
            {
                this.m_Count = value;
            }
        }

        private List<Bulletin> m_BulletinList = new List<Bulletin>();
        public List<Bulletin> BulletinList
        {
            get
            {
                return this.m_BulletinList;
            }
            set
            {
                this.m_BulletinList = value;
            }
        }

        public ResultForSystemNotify()
        {
        }

        public override bool ExtendParse(ElraTra.Common.JSON.JSONObject jsonObject)
        {
            // Returns false when the reply lacks a usable timestamp, count or bulletins array.
            // Individual bad bulletins do not cause a false result.
            bool result = false;
            try
            {
                // These reads have no guard. If either one throws, for example when count is not
                // an integer, control jumps to the outer catch before the list is replaced, so the
                // previous BulletinList stays and false is returned.
                TimeStamp = jsonObject["timeStamp"].ToString();
                Count = int.Parse(jsonObject["count"].ToString());

                // The list is replaced rather than cleared, so a list a caller obtained earlier
                // from BulletinList is not modified.
                m_BulletinList = new List<Bulletin>();
                ElraTra.Common.JSON.JSONArray bulletinObjects = (ElraTra.Common.JSON.JSONArray)jsonObject["bulletins"];
                // Without a bulletins array the method returns false, even though TimeStamp and
                // Count were already set and the list is now empty.
                if (bulletinObjects == null)
                {
                    return result;
                }

                for (int i = 0; i < bulletinObjects.Count; i++)
                {
                    if (bulletinObjects[i] != null && bulletinObjects[i] is ElraTra.Common.JSON.JSONObject)
                    {
                        try
                        {
                            ElraTra.Common.JSON.JSONObject bulletinObject = (ElraTra.Common.JSON.JSONObject)bulletinObjects[i];
                            Bulletin bulletin = new Bulletin();
                            bulletin.ID = bulletinObject["id"].ToString();
                            bulletin.Title = bulletinObject["title"].ToString();
                            // content and url are each optional. If reading either one fails, that
                            // property stays null and the bulletin is kept, whereas a failure
                            // reading id, title, reminderType, showDetail or createTime drops the
                            // whole bulletin.
                            try
                            {
                                bulletin.Content = bulletinObject["content"].ToString();
                            }
                            catch { }
                            try
                            {
                                bulletin.URL = bulletinObject["url"].ToString();
                            }
                            catch { }

                            bulletin.ReminderType = bulletinObject["reminderType"].ToString();
                            // The cast needs the value to be a boxed bool. Any other value throws,
                            // and the bulletin is skipped.
                            bulletin.IsShowDetail = (bool)bulletinObject["showDetail"];

                            // DateTime.TryParse overwrites tempDateTime even when it fails,
                            // setting it to DateTime.MinValue. The DateTime.Now starting value
                            // therefore never survives, and an unparseable createTime yields
                            // MinValue.
                            DateTime tempDateTime = DateTime.Now;
                            DateTime.TryParse(bulletinObject["createTime"].ToString(), out tempDateTime);
                            bulletin.CreateTime = tempDateTime;
                            m_BulletinList.Add(bulletin);
                        }
                        catch
                        {
                        }
                    }
                }
                // Becomes true once the loop finishes, even if every bulletin was skipped. Count
                // is the server's figure, so it can exceed BulletinList.Count.
                result = true;
            }
            catch { }
            return result;
        }
    }

    /// <summary>
    /// Plain holder for one parsed notice. Its fields start null, except IsShowDetail, which starts
    /// false, and CreateTime, which starts at the default DateTime.
    /// </summary>
    public class Bulletin
    {
        private string m_ID;
        private string m_Title;
        private string m_Content;
        private string m_URL;
        private string m_ReminderType;
        private Boolean m_IsShowDetail = false;
        private DateTime m_CreateTime;

        public string ID
        {
            get
            {
                return this.m_ID;
            }
            set
            {
                this.m_ID = value;
            }
        }
        public string Title
        {
            get
            {
                return this.m_Title;
            }
            set
            {
                this.m_Title = value;
            }
        }
        public string Content
        {
            get
            {
                return this.m_Content;
            }
            set
            {
                this.m_Content = value;
            }
        }
        public string URL
        {
            get
            {
                return this.m_URL;
            }
            set
            {
                this.m_URL = value;
            }
        }
        public string ReminderType
        {
            get
            {
                return this.m_ReminderType;
            }
            set
            {
                this.m_ReminderType = value;
            }
        }
        public Boolean IsShowDetail
        {
            get
            {
                return this.m_IsShowDetail;
            }
            set
            {
                this.m_IsShowDetail = value;
            }
        }
        public DateTime CreateTime
        {
            get
            {
                return this.m_CreateTime;
            }
            set
            {
                this.m_CreateTime = value;
            }
        }
    }

    /// <summary>
    /// Reply model carrying only a migration code, which is exposed as VerifyCode.
    /// </summary>
    public class ResultForMigration : ResultBase
    {
        private string m_VerifyCode = string.Empty;
        [Category("ExReturnInfo"), Description("返回的校验码.")]
        public string VerifyCode
        {
            get
            {
                return this.m_VerifyCode;
            }
            set
            {
                this.m_VerifyCode = value;
            }
        }

        public ResultForMigration()
        {
        }

        public override bool ExtendParse(ElraTra.Common.JSON.JSONObject jsonObject)
        {
            // A missing or unreadable migrationCode is swallowed, and VerifyCode keeps its
            // previous value, initially empty. The method returns true in every case.
            try
            {
                VerifyCode = jsonObject["migrationCode"].ToString();
            }
            catch
            {
            }
            return true;
        }
    }
}
