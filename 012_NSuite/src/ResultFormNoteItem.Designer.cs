namespace NSuite
{
    partial class ResultFormNoteItem
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelNoteList = new NoteListPanel();
            this.vScrollBarNote = new System.Windows.Forms.VScrollBar();
            this.contextMenuStripNote = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.FBPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            this.contextMenuStripNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.Controls.Add(this.lblTitle);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.White;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(222, 239, 252);
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(756, 30);
            this.FBPanelTitle.TabIndex = 0;
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Image = global::NSuite.Properties.Resources.arrow3;
            this.PictureBoxTitle.Location = new System.Drawing.Point(8, 9);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(10, 11);
            this.PictureBoxTitle.TabIndex = 1;
            this.PictureBoxTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(21, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(33, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "全部";
            // 
            // panelNoteList
            // 
            this.panelNoteList.BackColor = System.Drawing.Color.White;
            this.panelNoteList.ContextMenuStrip = this.contextMenuStripNote;
            this.panelNoteList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNoteList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelNoteList.Location = new System.Drawing.Point(0, 30);
            this.panelNoteList.Name = "panelNoteList";
            this.panelNoteList.Size = new System.Drawing.Size(739, 452);
            this.panelNoteList.TabIndex = 1;
            this.panelNoteList.Paint += new System.Windows.Forms.PaintEventHandler(this.panelNoteList_Paint);
            this.panelNoteList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelNoteList_MouseClick);
            this.panelNoteList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelNoteList_MouseDoubleClick);
            this.panelNoteList.MouseLeave += new System.EventHandler(this.panelNoteList_MouseLeave);
            this.panelNoteList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelNoteList_MouseMove);
            this.panelNoteList.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.panelNoteList_MouseWheel);
            // 
            // vScrollBarNote
            // 
            this.vScrollBarNote.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBarNote.LargeChange = 1;
            this.vScrollBarNote.Location = new System.Drawing.Point(739, 30);
            this.vScrollBarNote.Maximum = 0;
            this.vScrollBarNote.Name = "vScrollBarNote";
            this.vScrollBarNote.Size = new System.Drawing.Size(17, 452);
            this.vScrollBarNote.TabIndex = 2;
            this.vScrollBarNote.Visible = false;
            this.vScrollBarNote.ValueChanged += new System.EventHandler(this.vScrollBarNote_ValueChanged);
            // 
            // contextMenuStripNote
            // 
            this.contextMenuStripNote.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemNew,
            this.ToolStripMenuItemEdit,
            this.ToolStripMenuItemDelete});
            this.contextMenuStripNote.Name = "contextMenuStripNote";
            this.contextMenuStripNote.Size = new System.Drawing.Size(125, 70);
            this.contextMenuStripNote.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripNote_Opening);
            // 
            // ToolStripMenuItemNew
            // 
            this.ToolStripMenuItemNew.Name = "ToolStripMenuItemNew";
            this.ToolStripMenuItemNew.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemNew.Text = "新建便笺";
            this.ToolStripMenuItemNew.Click += new System.EventHandler(this.ToolStripMenuItemNew_Click);
            // 
            // ToolStripMenuItemEdit
            // 
            this.ToolStripMenuItemEdit.Name = "ToolStripMenuItemEdit";
            this.ToolStripMenuItemEdit.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemEdit.Text = "编辑";
            this.ToolStripMenuItemEdit.Click += new System.EventHandler(this.ToolStripMenuItemEdit_Click);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Image = global::NSuite.Properties.Resources.KD_Table_Delete;
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItemDelete.Text = "删除";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // ResultFormNoteItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 482);
            this.Controls.Add(this.panelNoteList);
            this.Controls.Add(this.vScrollBarNote);
            this.Controls.Add(this.FBPanelTitle);
            this.Name = "ResultFormNoteItem";
            this.Text = "便笺";
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            this.contextMenuStripNote.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected TemplateForm.FillBorderPanel FBPanelTitle;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        private System.Windows.Forms.Label lblTitle;
        private NoteListPanel panelNoteList;
        private System.Windows.Forms.VScrollBar vScrollBarNote;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNote;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
    }
}
