/*
 * Edits the list of quick-input note words in a list box and writes the whole list to the local
 * store. Every add, modify or delete calls OnContentChange, which sets IsModify and raises
 * ControlContentChange. InputWord trims the text box and refuses empty or already listed words, so
 * the list stays free of duplicates. SaveData replaces the stored list, calls
 * ConfigManager.Instance.GetAllVocabularyList, and clears IsModify only on success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 设置窗口的“便笺常用词”页：增加、修改、删除来电备注的快捷输入词。内容改动后 IsModify 为 true
    /// 并引发 ControlContentChange，SaveData 整表写回本地库并重新加载常用词。
    /// </summary>
    public partial class ControlForVacabulary : UserControl
    {
        #region 事件

        /// <summary>
        /// 常用词被修改时引发
        /// </summary>
        public event EventHandler ControlContentChange;

        #endregion

        #region 成员变量

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        private bool m_IsModify = false;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ControlForVacabulary 类的实例。
        /// </summary>
        public ControlForVacabulary()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有成员

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        public bool IsModify
        {
            get { return m_IsModify; }
        }

        /// <summary>
        /// 从本地库读取常用词
        /// </summary>
        public void LoadData()
        {
            // Clears both list and text box, so reloading discards unsaved edits.
            ListBoxWords.Items.Clear();
            foreach (string word in VocabularyManager.GetSimpleStringVocabulary())
                ListBoxWords.Items.Add(word);
            TextBoxWord.Clear();
            m_IsModify = false;
        }

        /// <summary>
        /// 把常用词整表写回本地库
        /// </summary>
        public void SaveData()
        {
            List<string> words = new List<string>();
            foreach (object word in ListBoxWords.Items)
                words.Add(word.ToString());
            // On failure IsModify stays true, so the page still counts as modified.
            if (VocabularyManager.SaveAllVocabularyList(words))
            {
                ConfigManager.Instance.GetAllVocabularyList();
                m_IsModify = false;
            }
        }

        #endregion

        #region 私有方法

        private void OnContentChange()
        {
            m_IsModify = true;
            if (ControlContentChange != null)
                ControlContentChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// 输入框中的词，为空或已存在时返回 null
        /// </summary>
        private string InputWord()
        {
            string word = TextBoxWord.Text.Trim();
            // "  note " becomes "note". Containment uses exact string equality, so a word
            // differing only in case is accepted.
            if (word.Length == 0 || ListBoxWords.Items.Contains(word))
                return null;
            return word;
        }

        #endregion

        #region 事件处理

        private void ListBoxWords_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Because the selected word is copied here, pressing Modify without editing returns
            // null from InputWord and does nothing.
            if (ListBoxWords.SelectedItem != null)
                TextBoxWord.Text = ListBoxWords.SelectedItem.ToString();
        }

        private void ButtonExAdd_Click(object sender, EventArgs e)
        {
            string word = InputWord();
            if (word == null)
                return;
            ListBoxWords.Items.Add(word);
            TextBoxWord.Clear();
            OnContentChange();
        }

        private void ButtonExModify_Click(object sender, EventArgs e)
        {
            string word = InputWord();
            if (word == null || ListBoxWords.SelectedIndex < 0)
                return;
            // Replaces the word in place, keeping its position in the list.
            ListBoxWords.Items[ListBoxWords.SelectedIndex] = word;
            OnContentChange();
        }

        private void ButtonExDelete_Click(object sender, EventArgs e)
        {
            if (ListBoxWords.SelectedIndex < 0)
                return;
            ListBoxWords.Items.RemoveAt(ListBoxWords.SelectedIndex);
            TextBoxWord.Clear();
            OnContentChange();
        }

        #endregion
    }
}
