/*
 * Shows one contact's details in a form that is hosted inside another control. Contact data goes
 * on the left and the consume history goes on the right, in a panel the splitter can collapse.
 * LoadDetails fetches the contact by id, puts its name in the title, and passes the record to the
 * details view and its mobile number to the history control. Edits from either the Edit button or
 * the details view open the edit window with CallBack, which reloads through LoadDetails and keeps
 * the stored group id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using RalreRio;
using System.Windows.Forms.VisualStyles;
using System.Security.Principal;
using System.Security.AccessControl;
using NJFLib.Controls;
using System.Security.Permissions;
using NSuite.ConsumeHistoryControl;

namespace NSuite
{
    public class ContactDetailsEx : TemplateForm.Template_WorkArea_A1,ICustomControl
    {
        /// <summary>
        /// Raised with the contact id whenever the embedded details view reports that its tags
        /// changed.
        /// </summary>
        public delegate void LinkmanUpdateEventHandler(object sender, string ContactId);
        public event LinkmanUpdateEventHandler LinkManUpdate;

        public string LinkId
        {
            get { return linkid; }
            set { linkid = value; }
        }

        public string GId
        {
            get { return m_GId; }
            set { m_GId = value; }
        }
        /// <summary>
        /// Empty until LoadDetails runs, so editing before any load opens the edit window with an
        /// empty id.
        /// </summary>
        private string linkid = "";

        /// <summary>
        /// Group id saved by LoadDetails and reused by CallBack and by the Back button.
        /// </summary>
        private string m_GId = "";

        private ControlContactHistory contactForm = new ControlContactHistory(ShowType.BoundHist);

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel ExPanel;
        private System.Windows.Forms.Panel PanelMain;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private TemplateForm.FillBorderPanel FBPanelTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel ContactDetails;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        private NJFLib.Controls.CollapsibleSplitter collapsibleSplitter1;
        private RalreRio.ButtonEx btnEdit;
        private RalreRio.ButtonEx btnBack;

        /// <summary>
        /// Builds the designer controls first, because the handlers and docking below need
        /// ContactDetails and ExPanel to exist.
        /// </summary>
        public ContactDetailsEx()
        {
            InitializeComponent();

            IniColorTable(BuiltInColorTable.Instance);

            // A Form must not be top-level before it can be added to another control's Controls
            // collection.
            this.TopLevel = false;

            //左边详情页
            ContactView = new contactview();
            ContactView.EditClick += new contactview.EditClickEventHandler(ContactView_EditClick);
            ContactView.UpdateTags += new contactview.UpdateTagsEventHandler(ContactView_UpdateTags);
            // Parenting the view into ContactDetails with Fill docking makes it take up the whole
            // left area under the title bar.
            ContactView.Parent = this.ContactDetails;
            ContactView.Dock = DockStyle.Fill;
            ContactView.Show();
            ContactView.BringToFront();

            //右边操作历史记录
            contactForm.Parent = this.ExPanel;
            contactForm.Dock = DockStyle.Fill;
            contactForm.Visible = true;
        }
        /// <summary>
        /// Resets the selected tab of the history control, presumably when the form is shown again.
        /// </summary>
        public void ReShow()
        {
            contactForm.resetTabSelected();
        }
        private contactview ContactView;

        private void ContactView_UpdateTags(object sender, string ContactId)
        {
            if (LinkManUpdate != null)
                LinkManUpdate(this, ContactId);
        }

        private void ContactView_CloseClick(object sender)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Sets LinkId before loading, so btnEdit_Click and the history control both use this
        /// contact's id.
        /// </summary>
        public void LoadDetails(string contactId, string gid)
        {
            LinkId = contactId;
            m_GId = gid;
            NSuite.ContactEdit.ContactPerson linkman = EditContactManager.GetContactInfo(contactId);
            this.lblTitle.Text = linkman.name;
            ContactView.LoadData(linkman);
            //加载历史消费记录
            contactForm.loadData(LinkId, linkman.Phone.MobilePhone);
        }

        /// <summary>
        /// Opens the same edit window as btnEdit_Click, but with the id passed by the view instead
        /// of the stored LinkId.
        /// </summary>
        void ContactView_EditClick(object sender, string contactID, NSuite.ContactEdit.EditSelectType Type)
        {
            NSuite.ContactEdit.LinkmanEventHandler lm = new NSuite.ContactEdit.LinkmanEventHandler(CallBack);
            NSuite.ContactEdit.EditContactEx.OpenWindow(contactID, lm);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            NSuite.ContactEdit.LinkmanEventHandler lm = new NSuite.ContactEdit.LinkmanEventHandler(CallBack);
            NSuite.ContactEdit.EditContactEx.OpenWindow(linkid, lm);
        }
        /// <summary>
        /// Reloads with the id returned by the edit window; passing m_GId back in leaves the group
        /// unchanged.
        /// </summary>
        private void CallBack(NSuite.LinkmanManage.Linkman linkmanInfo)
        {
            this.LoadDetails(linkmanInfo.ID, this.m_GId);
        }

        /// <summary>
        /// Goes back by selecting the stored group node in the contact navigation tree.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            NavigationConatact.Instance.SetSelectedGroupNodeByID(GId);
        }

        public void IniColorTable(BuiltInColorTable instance)
        {
            this.FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            this.FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientMiddleEnd;
            // The chained assignment gives btnBack.BaseColor and btnEdit.BackColor the same
            // middle-end color.
            this.btnBack.BaseColor = this.btnEdit.BackColor = instance.ColorTable.ColorGradientMiddleEnd;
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
            this.ExPanel = new System.Windows.Forms.Panel();
            this.PanelMain = new System.Windows.Forms.Panel();
            this.ContactDetails = new System.Windows.Forms.Panel();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.btnBack = new RalreRio.ButtonEx();
            this.btnEdit = new RalreRio.ButtonEx();
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.collapsibleSplitter1 = new NJFLib.Controls.CollapsibleSplitter();
            this.PanelMain.SuspendLayout();
            this.FBPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // ExPanel
            // 
            this.ExPanel.BackColor = System.Drawing.Color.Transparent;
            this.ExPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ExPanel.Location = new System.Drawing.Point(408, 0);
            this.ExPanel.Name = "ExPanel";
            this.ExPanel.Size = new System.Drawing.Size(400, 482);
            this.ExPanel.TabIndex = 7;
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.ContactDetails);
            this.PanelMain.Controls.Add(this.FBPanelTitle);
            this.PanelMain.Controls.Add(this.button1);
            this.PanelMain.Controls.Add(this.textBox1);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(400, 482);
            this.PanelMain.TabIndex = 9;
            // 
            // ContactDetails
            // 
            this.ContactDetails.BackColor = System.Drawing.Color.FromArgb(215, 227, 242);
            this.ContactDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContactDetails.Location = new System.Drawing.Point(0, 30);
            this.ContactDetails.Name = "ContactDetails";
            this.ContactDetails.Size = new System.Drawing.Size(400, 452);
            this.ContactDetails.TabIndex = 16;
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.btnBack);
            this.FBPanelTitle.Controls.Add(this.btnEdit);
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.Controls.Add(this.lblTitle);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.White;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(222, 239, 252);
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(420, 30);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(420, 30);
            this.FBPanelTitle.TabIndex = 15;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.btnBack.Font = new System.Drawing.Font("宋体", 9F);
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBack.IsFocusEffect = false;
            this.btnBack.Location = new System.Drawing.Point(239, 4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(65, 20);
            this.btnBack.TabIndex = 411;
            this.btnBack.TabStop = false;
            this.btnBack.Text = "返回";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.btnEdit.Font = new System.Drawing.Font("宋体", 9F);
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEdit.IsFocusEffect = false;
            this.btnEdit.Location = new System.Drawing.Point(168, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(65, 20);
            this.btnEdit.TabIndex = 410;
            this.btnEdit.TabStop = false;
            this.btnEdit.Text = "编辑";
            this.btnEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Image = NSuite.Properties.Resources.arrow3;
            this.PictureBoxTitle.Location = new System.Drawing.Point(8, 9);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(10, 11);
            this.PictureBoxTitle.TabIndex = 6;
            this.PictureBoxTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(21, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(57, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "详细资料";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(387, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "测试排序";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(241, 7);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(139, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.Visible = false;
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BackColor = System.Drawing.Color.FromArgb(215, 227, 242);
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.ExPanel;
            this.collapsibleSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(400, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.TabIndex = 8;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = NJFLib.Controls.VisualStyles.Mozilla;
            // 
            // ContactDetailsEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.FromArgb(215, 227, 242);
            this.ClientSize = new System.Drawing.Size(808, 482);
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.collapsibleSplitter1);
            this.Controls.Add(this.ExPanel);
            this.Name = "ContactDetailsEx";
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
