using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// Edits the text of one note, or writes a new plain note. Confirm saves and raises NoteSaved;
    /// closing with unsaved changes asks whether to save them, unless the main window closes the
    /// form itself (IsCloseEvent set first).
    /// </summary>
    public partial class NoteItemEditForm : ViewForDialog
    {
        #region 字段

        private NoteItemJ m_NoteItem;
        private string m_OriginalContent;
        private bool m_IsCloseEvent = false;

        #endregion

        #region 事件

        /// <summary>
        /// Raised after the note was saved.
        /// </summary>
        public event EventHandler NoteSaved;

        #endregion

        #region 构造函数

        /// <summary>
        /// Opens a note for editing, or a new plain note when noteItem is null.
        /// </summary>
        /// <param name="noteItem">The note to edit, or null.</param>
        public NoteItemEditForm(NoteItemJ noteItem)
        {
            InitializeComponent();
            m_NoteItem = noteItem;
            // Stored notes use bare line feeds, the text box CR LF.
            m_OriginalContent = noteItem == null ? string.Empty : (noteItem.Content ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n");
            TextBoxContent.Text = m_OriginalContent;
            LabelText.Text = noteItem == null ? "新建便笺" : "编辑便笺";
        }

        #endregion

        #region 属性

        /// <summary>
        /// Set by the main window before it closes the form itself; the form then closes without
        /// asking to save.
        /// </summary>
        public bool IsCloseEvent
        {
            get { return m_IsCloseEvent; }
            set { m_IsCloseEvent = value; }
        }

        /// <summary>
        /// The note edited, or null for a new note.
        /// </summary>
        public NoteItemJ NoteItem
        {
            get { return m_NoteItem; }
        }

        #endregion

        #region 方法

        /// <summary>
        /// Writes the text; a new note is added as a plain note. An empty text is refused.
        /// </summary>
        /// <returns>true when saved.</returns>
        private bool Save()
        {
            string content = TextBoxContent.Text.Trim();
            if (content.Length == 0)
            {
                MessageBox.Show("便笺内容不能为空", "便笺", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            content = content.Replace("\r\n", "\n");
            bool saved = m_NoteItem == null
                ? CNoteManager.AddNote(content, NoteType.Common, string.Empty)
                : CNoteManager.UpdateNote(m_NoteItem.ID, content);
            if (!saved)
            {
                MessageBox.Show("保存便笺失败", "便笺", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (m_NoteItem != null)
                m_NoteItem.Content = content;
            m_OriginalContent = TextBoxContent.Text;
            if (NoteSaved != null)
                NoteSaved(this, EventArgs.Empty);
            return true;
        }

        #endregion

        #region 事件处理

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            if (Save())
                Close();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            // Cancel drops the changes without asking.
            m_OriginalContent = TextBoxContent.Text;
            Close();
        }

        private void NoteItemEditForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_IsCloseEvent || TextBoxContent.Text == m_OriginalContent)
                return;
            DialogResult result = MessageBox.Show("便笺内容已修改，是否保存？", "便笺", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Cancel || (result == DialogResult.Yes && !Save()))
                e.Cancel = true;
        }

        #endregion
    }
}
