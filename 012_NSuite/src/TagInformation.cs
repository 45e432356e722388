/*
 * A user control that shows each tag of a TagInformationManager as a toggle-button check box in a
 * scrolling flow panel and tracks which tags the user has selected. Setting TagInfo builds the
 * buttons from AllTags and checks those whose ID appears in SelectTags. Toggling a button changes
 * its colour, adds or removes the tag in the selection list and raises the changed flag. The link
 * opens the shared configuration form at its group-management view, and a separate refresh path
 * reloads AllTags from EditContactManager, clears the panel and rebuilds the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TemplateForm;
using CommonPopup;
using CommonLogger;

namespace NSuite
{
    /// <summary>
    ///联系人分组信息界面
    /// </summary>
    public class TagInformation : UserControl
    {
        #region Instance Variable [Declaration]
        System.Windows.Forms.Label lblUserID;
        LinkLabel lnkTagConfig;
        TemplateForm.FillBorderPanel fillBorderPanel5;
        System.Windows.Forms.FlowLayoutPanel FillBorderPanel;
        private IContainer components = null;
        /// <summary>
        /// Set only through TagInfo; the fill and refresh methods dereference it and need it to be
        /// non-null.
        /// </summary>
        private TagInformationManager m_TagInfo = null;
        /// <summary>
        /// Becomes true on the first toggle and is never reset inside this class.
        /// </summary>
        private bool m_bTagChanged = false;
        /// <summary>
        /// FillData replaces this list with whatever m_TagInfo.SelectTags returns.
        /// </summary>
        private List<TagItem> m_SelectTag = new List<TagItem>();
        #endregion

        #region Dispose[Destroy]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Constructor [Initialize]
        public TagInformation()
        {
            InitializeComponent();

        }
        #endregion

        #region Component Designer Generated Code
        private void InitializeComponent()
        {
            this.lblUserID = new System.Windows.Forms.Label();
            this.lnkTagConfig = new System.Windows.Forms.LinkLabel();
            this.fillBorderPanel5 = new TemplateForm.FillBorderPanel();
            this.FillBorderPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.fillBorderPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.BackColor = System.Drawing.Color.White;
            this.lblUserID.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUserID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUserID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lblUserID.Location = new System.Drawing.Point(39, 36);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(59, 12);
            this.lblUserID.TabIndex = 41;
            this.lblUserID.Text = "分组信息:";
            this.lblUserID.Visible = false;
            // 
            // lnkTagConfig
            // 
            this.lnkTagConfig.ActiveLinkColor = System.Drawing.Color.DarkSlateBlue;
            this.lnkTagConfig.AutoSize = true;
            this.lnkTagConfig.BackColor = System.Drawing.Color.Transparent;
            this.lnkTagConfig.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lnkTagConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lnkTagConfig.LinkArea = new System.Windows.Forms.LinkArea(0, 7);
            this.lnkTagConfig.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lnkTagConfig.LinkColor = System.Drawing.Color.DarkSlateBlue;
            this.lnkTagConfig.Location = new System.Drawing.Point(423, 188);
            this.lnkTagConfig.Name = "lnkTagConfig";
            this.lnkTagConfig.Size = new System.Drawing.Size(79, 19);
            this.lnkTagConfig.TabIndex = 402;
            this.lnkTagConfig.TabStop = true;
            this.lnkTagConfig.Text = "管理分组信息";
            this.lnkTagConfig.UseCompatibleTextRendering = true;
            this.lnkTagConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkTagConfig_LinkClicked);
            // 
            // fillBorderPanel5
            // 
            this.fillBorderPanel5.BackColor = System.Drawing.Color.Transparent;
            this.fillBorderPanel5.Controls.Add(this.FillBorderPanel);
            this.fillBorderPanel5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fillBorderPanel5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.fillBorderPanel5.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.fillBorderPanel5.InBoardWidth = 1F;
            this.fillBorderPanel5.LinearGradientEndColor = System.Drawing.Color.White;
            this.fillBorderPanel5.LinearGradientStartColor = System.Drawing.Color.White;
            this.fillBorderPanel5.Location = new System.Drawing.Point(39, 51);
            this.fillBorderPanel5.Name = "fillBorderPanel5";
            this.fillBorderPanel5.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(159)))), ((int)(((byte)(161)))));
            this.fillBorderPanel5.OutBoardWidth = 1F;
            this.fillBorderPanel5.Radius = 4;
            this.fillBorderPanel5.Size = new System.Drawing.Size(463, 133);
            this.fillBorderPanel5.TabIndex = 403;
            // 
            // FillBorderPanel
            // 
            this.FillBorderPanel.AutoScroll = true;
            this.FillBorderPanel.Location = new System.Drawing.Point(6, 6);
            this.FillBorderPanel.Name = "FillBorderPanel";
            this.FillBorderPanel.Size = new System.Drawing.Size(451, 122);
            this.FillBorderPanel.TabIndex = 0;
            // 
            // TagInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.fillBorderPanel5);
            this.Controls.Add(this.lnkTagConfig);
            this.Controls.Add(this.lblUserID);
            this.Name = "TagInformation";
            this.Size = new System.Drawing.Size(525, 445);
            this.fillBorderPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Interface [Declaration]

        public TagInformationManager TagInfo
        {
            get
            {
                // The getter calls GetData before returning the manager; the setter stores the
                // value and immediately builds the buttons, so assigning null throws inside
                // FillData.
                GetData();
                return m_TagInfo;
            }
            set
            {
                m_TagInfo = value;
                FillData();
            }
        }

        public bool bTagChanged
        {
            get { return m_bTagChanged; }
        }

        /// <summary>
        /// 返回选中的Tag
        /// </summary>
        public List<TagItem> SelectTag
        {
            get { return m_SelectTag; }
            set { m_SelectTag = value; }
        }

        #endregion

        #region Method
        /// <summary>
        /// Adds to the panel's existing controls without clearing them; only the refresh path
        /// clears the panel before rebuilding.
        /// </summary>
        private void FillData()
        {
            m_SelectTag = m_TagInfo.SelectTags;
            CheckBox ckb;
            foreach (TagItem item in m_TagInfo.AllTags)
            {
                ckb = new System.Windows.Forms.CheckBox();
                ckb.Appearance = System.Windows.Forms.Appearance.Button;
                ckb.AutoEllipsis = true;
                ckb.Text = item.Name;
                // Hidden tags still get a button, kept invisible, so a hidden tag that is already
                // selected stays checked and in the selection.
                if (!item.IsVisible)
                    ckb.Visible = false;
                else
                    ckb.Visible = true;
                ckb.Tag = item;
                // Matches on ID only and ignores the Selected flag, unlike the refresh path.
                if (bContainsSelect(m_TagInfo.SelectTags, item))
                    ckb.Checked = true;

                // Checked buttons get the darker blue (176, 203, 239) and unchecked ones the pale
                // blue (231, 240, 249); the toggle handler switches between the same pair.
                if (ckb.Checked)
                    ckb.BackColor = Color.FromArgb(255, 176, 203, 239);
                else
                    ckb.BackColor = Color.FromArgb(255, 231, 240, 249);
                // The handler is attached after Checked is set, so the initial check does not fire
                // it and does not add a second copy of the tag to the selection.
                ckb.CheckedChanged += new EventHandler(lbi_CheckedChanged);
                FillBorderPanel.Controls.Add(ckb);
            }
        }

        private void lbi_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ckb = (CheckBox)sender;
            // Relies on each button's Tag holding its TagItem, as set when the buttons are built.
            TagItem tag = (TagItem)ckb.Tag;
            if (ckb.Checked)
            {
                ckb.BackColor = Color.FromArgb(255, 176, 203, 239);
                // Add does not check for duplicates, and the removal below drops every entry with
                // the same ID, so the list stays right only while each button is toggled through
                // this handler.
                m_SelectTag.Add(tag);
            }
            else
            {
                ckb.BackColor = Color.FromArgb(255, 231, 240, 249);
                m_SelectTag.RemoveAll(delegate(TagItem t) { return t.ID == tag.ID; });
            }
            // Set on both checking and unchecking, so a check followed by an uncheck still reports
            // a change.
            m_bTagChanged = true;
            GetData();
        }

        private void GetData()
        {
        }
        //判断某分组是否为已选分组
        private bool bContainsSelect(List<TagItem> select, TagItem item)
        {
            // Returns true at the first ID match; with an empty list the loop does nothing and
            // false is returned.
            bool bFind = false;
            foreach (TagItem i in select)
            {
                if (i.ID == item.ID) return true;
            }
            return bFind;
        }

        public void SetFocusControl()
        {
            // Makes the flow panel the active control before giving it focus.
            ActiveControl = FillBorderPanel;
            FillBorderPanel.Focus();
        }
        #endregion

        private void lnkTagConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reuses the single config form held by NSuiteFormEx: it is hidden first, then shown
            // with this control as owner, then switched to the group-management view.
            ViewForConfig config = NSuiteFormEx.GetInstance().ConfigForm;
            config.Visible = false;
            config.Show(this);
            config.OpenContactGroupManage();

        }

        private void Instance_LabelConfigChanged()
        {
            // Replaces AllTags with a list freshly loaded for this manager's Id, keeping the
            // current SelectTags.
            m_TagInfo.AllTags = EditContactManager.GetContactTags(m_TagInfo.Id).AllTags;
            GetData();
            // Clearing first prevents duplicate buttons, since ReflashData only appends.
            FillBorderPanel.Controls.Clear();
            ReflashData();
        }

        private void ReflashData()
        {
            CheckBox ckb;
            foreach (TagItem item in m_TagInfo.AllTags)
            {
                ckb = new System.Windows.Forms.CheckBox();
                ckb.Appearance = System.Windows.Forms.Appearance.Button;
                ckb.AutoEllipsis = true;
                ckb.Text = item.Name;
                ckb.Tag = item;
                // Unlike FillData, a tag counts as selected here only if the matching entry also
                // has Selected set, and m_SelectTag is not replaced.
                if (bContainsSelect_Reflash(m_TagInfo.SelectTags, item))
                    ckb.Checked = true;
                if (!item.IsVisible)
                    ckb.Visible = false;
                else
                    ckb.Visible = true;
                if (ckb.Checked)
                    ckb.BackColor = Color.FromArgb(255, 176, 203, 239);
                else
                    ckb.BackColor = Color.FromArgb(255, 231, 240, 249);
                ckb.CheckedChanged += new EventHandler(lbi_CheckedChanged);
                FillBorderPanel.Controls.Add(ckb);
            }
        }
        private bool bContainsSelect_Reflash(List<TagItem> select, TagItem item)
        {
            bool bFind = false;
            foreach (TagItem i in select)
            {
                // Example: a selection entry with the same ID but Selected false leaves the button
                // unchecked.
                if (i.ID == item.ID && i.Selected == true) return true;
            }
            return bFind;
        }
    }
}
