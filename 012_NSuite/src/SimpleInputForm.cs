/*
 * Fills a docked ListBox with words and sizes the form to show up to eight rows. Because SetWords
 * changes ClientSize, it ends in OnSizeChanged, which raises ToRelocateEvent for the host. A mouse
 * click is mapped to a row, and that row's text goes out through SelectedWord.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 来电弹屏中备注框下方的快捷输入面板(非顶层窗体)，列出常用词，单击一个词引发 SelectedWord。
    /// SetWords 按词数调整高度，大小改变时引发 ToRelocateEvent 让宿主重新定位。
    /// </summary>
    public partial class SimpleInputForm : Form
    {
        #region 常量

        /// <summary>
        /// 最多同时显示的行数，更多时出现滚动条
        /// </summary>
        private const int MAXVISIBLEROWS = 8;

        #endregion

        #region 事件

        /// <summary>
        /// 选中一个常用词时引发
        /// </summary>
        public event SelectedWordHandler SelectedWord;

        /// <summary>
        /// 面板大小改变、需要宿主重新定位时引发
        /// </summary>
        public event EventHandler ToRelocateEvent;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.SimpleInputForm 类的实例。
        /// </summary>
        public SimpleInputForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 填入常用词并按行数调整高度
        /// </summary>
        public void SetWords(List<string> words)
        {
            ListBoxWords.Items.Clear();
            foreach (string word in words)
                ListBoxWords.Items.Add(word);
            // The row count is clamped to the range 1 to 8. With the designer's 18-pixel rows, 3
            // words give 3*18+4 = 58, an empty list gives 22, and 12 words give 148.
            int rows = Math.Max(1, Math.Min(MAXVISIBLEROWS, words.Count));
            ClientSize = new System.Drawing.Size(ClientSize.Width, rows * ListBoxWords.ItemHeight + 4);
        }

        #endregion

        #region 事件处理

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (ToRelocateEvent != null)
                ToRelocateEvent(this, EventArgs.Empty);
        }

        private void ListBoxWords_MouseClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns a negative value for a click below the last word, so that
            // click raises nothing.
            int index = ListBoxWords.IndexFromPoint(e.Location);
            if (index >= 0 && SelectedWord != null)
                SelectedWord(ListBoxWords.Items[index].ToString());
        }

        #endregion
    }
}
