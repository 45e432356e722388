using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValriVel;

namespace NSuite
{
    /// <summary>
    /// The notes module of the main window: the notes of one kind (HostType) as a painted list
    /// (ListModelNote with NoteItemView rows). A click opens a note to its full text, a double
    /// click edits it (NoteItemEditForm); the menu edits, deletes or writes a new note. After a
    /// change the notes of the kind are read again.
    /// </summary>
    public partial class ResultFormNoteItem : TemplateForm.Template_WorkArea_A1, ICustomControl
    {
        #region 字段

        private NSuiteFormEx m_HostForm = null;
        private FilterType m_HostType = FilterType.All;
        private List<NoteItemJ> m_NoteItemList = new List<NoteItemJ>();
        private ListModelNote m_ListModel = new ListModelNote();
        private NoteItemEditForm m_NoteItemEditForm = null;

        /// <summary>
        /// The last mouse position over the list, for the hover state; outside when (-1, -1).
        /// </summary>
        private MouseEventArgs m_MouseArgs = new MouseEventArgs(MouseButtons.None, 0, -1, -1, 0);

        #endregion

        #region 构造函数

        /// <summary>
        /// Creates the view for the main window that hosts it.
        /// </summary>
        public ResultFormNoteItem(NSuiteFormEx hostForm)
            : this()
        {
            m_HostForm = hostForm;
        }

        protected ResultFormNoteItem()
        {
            InitializeComponent();
            m_ListModel.Control = panelNoteList;
            m_ListModel.SelectedRow = -1;
            IniColorTable(BuiltInColorTable.Instance);
        }

        #endregion

        #region 属性

        /// <summary>
        /// The kind of notes shown; it names the title and is the kind read again after a change.
        /// </summary>
        public FilterType HostType
        {
            get { return m_HostType; }
            set
            {
                m_HostType = value;
                lblTitle.Text = GetTitle(value);
            }
        }

        /// <summary>
        /// The notes shown.
        /// </summary>
        public List<NoteItemJ> NoteItemList
        {
            get { return m_NoteItemList; }
            set
            {
                m_NoteItemList = value ?? new List<NoteItemJ>();
                m_ListModel.Model.LoadItemList(m_NoteItemList);
                m_ListModel.FirstRow = 0;
                m_ListModel.SelectedRow = -1;
                UpdateScrollBar();
                panelNoteList.Invalidate();
            }
        }

        /// <summary>
        /// The edit window last opened from this view, or null.
        /// </summary>
        public NoteItemEditForm NoteItemEditForm
        {
            get { return m_NoteItemEditForm; }
            set { m_NoteItemEditForm = value; }
        }

        #endregion

        #region 方法

        public void IniColorTable(BuiltInColorTable instance)
        {
            FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientEnd;
        }

        /// <summary>
        /// Empties the list before new notes are given.
        /// </summary>
        public void InitContent()
        {
            m_NoteItemList = new List<NoteItemJ>();
            m_ListModel.Model = new RootGroupNote();
            m_ListModel.FirstRow = 0;
            m_ListModel.SelectedRow = -1;
            UpdateScrollBar();
            panelNoteList.Invalidate();
        }

        /// <summary>
        /// The title of a kind of notes, as the navigation tree names it.
        /// </summary>
        internal static string GetTitle(FilterType hostType)
        {
            switch (hostType)
            {
                case FilterType.Common: return "普通";
                case FilterType.Person: return "联系人便笺";
                case FilterType.BoundHistory: return "通话记录便笺";
                case FilterType.SmsHistory: return "短信历史关联便笺";
                default: return "全部";
            }
        }

        /// <summary>
        /// Reads the notes of the kind shown again.
        /// </summary>
        private void ReloadNotes()
        {
            InitContent();
            NoteItemList = CNoteManager.QueryNoteItemByType(m_HostType);
        }

        private void UpdateScrollBar()
        {
            int count = m_ListModel.Model.NodeIndex.Count;
            vScrollBarNote.Minimum = 0;
            vScrollBarNote.Maximum = Math.Max(0, count - 1);
            vScrollBarNote.LargeChange = 1;
            vScrollBarNote.Value = Math.Min(Math.Max(0, m_ListModel.FirstRow), vScrollBarNote.Maximum);
            vScrollBarNote.Visible = count > 1;
        }

        /// <summary>
        /// The note under a point of the list as last painted, or null.
        /// </summary>
        private NoteItemJ FindNote(MouseEventArgs e, bool doubleClick, out int row)
        {
            row = -1;
            List<IViewNote> views = m_ListModel.ViewList;
            for (int i = 0; i < views.Count; i++)
            {
                ClickType click = doubleClick ? views[i].MouseDoubleClickDetect(e) : views[i].MouseClickDetect(e);
                if (click != ClickType.NoneClick)
                {
                    row = m_ListModel.FirstRow + i;
                    if (row >= 0 && row < m_ListModel.Model.NodeIndex.Count)
                        return m_ListModel.Model.NodeIndex[row] as NoteItemJ;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the edit window for a note, or for a new note when noteItem is null.
        /// </summary>
        private void OpenEditForm(NoteItemJ noteItem)
        {
            if (m_NoteItemEditForm != null && !m_NoteItemEditForm.IsDisposed)
            {
                m_NoteItemEditForm.IsCloseEvent = true;
                m_NoteItemEditForm.Close();
            }
            m_NoteItemEditForm = new NoteItemEditForm(noteItem);
            m_NoteItemEditForm.NoteSaved += new EventHandler(NoteItemEditForm_NoteSaved);
            m_NoteItemEditForm.Show(this);
        }

        private NoteItemJ SelectedNote
        {
            get
            {
                int row = m_ListModel.SelectedRow;
                if (row < 0 || row >= m_ListModel.Model.NodeIndex.Count)
                    return null;
                return m_ListModel.Model.NodeIndex[row] as NoteItemJ;
            }
        }

        #endregion

        #region 事件处理

        private void panelNoteList_Paint(object sender, PaintEventArgs e)
        {
            if (m_ListModel.Model.NodeIndex.Count == 0)
            {
                TextRenderer.DrawText(e.Graphics, "没有便笺", panelNoteList.Font, new Point(10, 10), SystemColors.GrayText);
                return;
            }
            Rectangle rct = panelNoteList.ClientRectangle;
            m_ListModel.RectangleBound = rct;
            int firstRow = m_ListModel.FirstRow;
            m_ListModel.CreateNodeDataStruct(rct, true);
            m_ListModel.DrawNodes(e, m_MouseArgs);
            if (m_ListModel.FirstRow != firstRow)
                UpdateScrollBar();
        }

        private void panelNoteList_MouseMove(object sender, MouseEventArgs e)
        {
            m_MouseArgs = e;
            panelNoteList.Invalidate();
        }

        private void panelNoteList_MouseLeave(object sender, EventArgs e)
        {
            m_MouseArgs = new MouseEventArgs(MouseButtons.None, 0, -1, -1, 0);
            panelNoteList.Invalidate();
        }

        /// <summary>
        /// A left click opens a note to its full text (or closes it again); a right click selects
        /// it for the menu.
        /// </summary>
        private void panelNoteList_MouseClick(object sender, MouseEventArgs e)
        {
            int row;
            NoteItemJ note = FindNote(e, false, out row);
            if (note == null)
                return;
            m_ListModel.SelectedRow = (e.Button == MouseButtons.Left && row == m_ListModel.SelectedRow) ? -1 : row;
            panelNoteList.Invalidate();
        }

        private void panelNoteList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int row;
            NoteItemJ note = FindNote(e, true, out row);
            if (note != null && e.Button == MouseButtons.Left)
                OpenEditForm(note);
        }

        private void panelNoteList_MouseWheel(object sender, MouseEventArgs e)
        {
            int value = vScrollBarNote.Value - Math.Sign(e.Delta);
            vScrollBarNote.Value = Math.Min(Math.Max(value, vScrollBarNote.Minimum), vScrollBarNote.Maximum);
        }

        private void vScrollBarNote_ValueChanged(object sender, EventArgs e)
        {
            m_ListModel.FirstRow = vScrollBarNote.Value;
            panelNoteList.Invalidate();
        }

        private void contextMenuStripNote_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool hasNote = SelectedNote != null;
            ToolStripMenuItemEdit.Enabled = hasNote;
            ToolStripMenuItemDelete.Enabled = hasNote;
        }

        private void ToolStripMenuItemNew_Click(object sender, EventArgs e)
        {
            OpenEditForm(null);
        }

        private void ToolStripMenuItemEdit_Click(object sender, EventArgs e)
        {
            NoteItemJ note = SelectedNote;
            if (note != null)
                OpenEditForm(note);
        }

        private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            NoteItemJ note = SelectedNote;
            if (note == null)
                return;
            if (MessageBox.Show("确实要删除这条便笺吗？", "删除便笺", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (CNoteManager.DeleteNote(note))
                ReloadNotes();
            else
                MessageBox.Show("删除便笺失败", "删除便笺", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void NoteItemEditForm_NoteSaved(object sender, EventArgs e)
        {
            ReloadNotes();
        }

        #endregion

        #region 内部类

        /// <summary>
        /// The list's canvas: double buffered and repainted on resize.
        /// </summary>
        private class NoteListPanel : Panel
        {
            public NoteListPanel()
            {
                this.DoubleBuffered = true;
                this.ResizeRedraw = true;
            }
        }

        #endregion
    }
}
