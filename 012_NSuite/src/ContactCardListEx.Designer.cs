namespace NSuite
{
    partial class ContactCardListEx
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.linkLabelBirthRange = new System.Windows.Forms.LinkLabel();
            this.labelCount = new System.Windows.Forms.Label();
            this.labelGroupName = new System.Windows.Forms.Label();
            this.flowLayoutPanelCards = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStripLinkman = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemoveFromGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCall = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSendSms = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTop.SuspendLayout();
            this.contextMenuStripLinkman.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.panelTop.Controls.Add(this.linkLabelBirthRange);
            this.panelTop.Controls.Add(this.labelCount);
            this.panelTop.Controls.Add(this.labelGroupName);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(602, 30);
            this.panelTop.TabIndex = 0;
            // 
            // linkLabelBirthRange
            // 
            this.linkLabelBirthRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelBirthRange.AutoSize = true;
            this.linkLabelBirthRange.Location = new System.Drawing.Point(510, 9);
            this.linkLabelBirthRange.Name = "linkLabelBirthRange";
            this.linkLabelBirthRange.Size = new System.Drawing.Size(83, 12);
            this.linkLabelBirthRange.TabIndex = 2;
            this.linkLabelBirthRange.TabStop = true;
            this.linkLabelBirthRange.Text = "设置生日范围";
            this.linkLabelBirthRange.Visible = false;
            this.linkLabelBirthRange.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBirthRange_LinkClicked);
            // 
            // labelCount
            // 
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(200, 9);
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(0, 12);
            this.labelCount.TabIndex = 1;
            // 
            // labelGroupName
            // 
            this.labelGroupName.AutoSize = true;
            this.labelGroupName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold);
            this.labelGroupName.Location = new System.Drawing.Point(10, 8);
            this.labelGroupName.Name = "labelGroupName";
            this.labelGroupName.Size = new System.Drawing.Size(0, 14);
            this.labelGroupName.TabIndex = 0;
            // 
            // flowLayoutPanelCards
            // 
            this.flowLayoutPanelCards.AutoScroll = true;
            this.flowLayoutPanelCards.BackColor = System.Drawing.Color.White;
            this.flowLayoutPanelCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelCards.Location = new System.Drawing.Point(0, 30);
            this.flowLayoutPanelCards.Name = "flowLayoutPanelCards";
            this.flowLayoutPanelCards.Padding = new System.Windows.Forms.Padding(6);
            this.flowLayoutPanelCards.Size = new System.Drawing.Size(602, 452);
            this.flowLayoutPanelCards.TabIndex = 1;
            // 
            // contextMenuStripLinkman
            // 
            this.contextMenuStripLinkman.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemDelete,
            this.toolStripMenuItemRemoveFromGroup,
            this.toolStripMenuItemCall,
            this.toolStripMenuItemSendSms});
            this.contextMenuStripLinkman.Name = "contextMenuStripLinkman";
            this.contextMenuStripLinkman.Size = new System.Drawing.Size(143, 114);
            this.contextMenuStripLinkman.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripLinkman_ItemClicked);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemEdit.Text = "编辑联系人";
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemDelete.Text = "删除联系人";
            // 
            // toolStripMenuItemRemoveFromGroup
            // 
            this.toolStripMenuItemRemoveFromGroup.Name = "toolStripMenuItemRemoveFromGroup";
            this.toolStripMenuItemRemoveFromGroup.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemRemoveFromGroup.Text = "从分组中移除";
            // 
            // toolStripMenuItemCall
            // 
            this.toolStripMenuItemCall.Name = "toolStripMenuItemCall";
            this.toolStripMenuItemCall.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemCall.Text = "拨打电话";
            // 
            // toolStripMenuItemSendSms
            // 
            this.toolStripMenuItemSendSms.Name = "toolStripMenuItemSendSms";
            this.toolStripMenuItemSendSms.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemSendSms.Text = "发送短信";
            // 
            // ContactCardListEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 482);
            this.Controls.Add(this.flowLayoutPanelCards);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ContactCardListEx";
            this.Text = "ContactCardListEx";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.contextMenuStripLinkman.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelGroupName;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.LinkLabel linkLabelBirthRange;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCards;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLinkman;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemoveFromGroup;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCall;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSendSms;
    }
}
