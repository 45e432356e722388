/*
 * Inserts text at a TextBox caret as if it were typed. The text replaces any selection, is trimmed
 * to fit MaxLength, and leaves the caret just after the insert.
 */
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 向文本框插入文字, 如同在光标处键入
    /// </summary>
    public static class TextBoxHelper
    {
        /// <summary>
        /// 在光标处插入文字(替换选中部分), 不超过文本框的 MaxLength, 光标移到插入文字之后
        /// </summary>
        public static void StandarInput(TextBox textBox, string text)
        {
            StandarInput(textBox, text, false);
        }

        /// <summary>
        /// 同上; isFocus 为 true 时插入后让文本框获得焦点
        /// </summary>
        public static void StandarInput(TextBox textBox, string text, bool isFocus)
        {
            if (textBox == null || string.IsNullOrEmpty(text))
                return;

            int start = textBox.SelectionStart;
            // Room counts the characters still free once the selection is removed. For example,
            // MaxLength 10 with 8 characters and 3 selected gives 10 - (8 - 3) = 5, so a
            // 7-character insert is cut to 5.
            int room = textBox.MaxLength - (textBox.TextLength - textBox.SelectionLength);
            if (room <= 0)
                return;
            if (text.Length > room)
                text = text.Substring(0, room);

            textBox.Text = textBox.Text.Substring(0, start) + text + textBox.Text.Substring(start + textBox.SelectionLength);
            // The caret is placed explicitly after the inserted part, then scrolled into view.
            textBox.SelectionStart = start + text.Length;
            textBox.SelectionLength = 0;
            textBox.ScrollToCaret();

            if (isFocus)
                textBox.Focus();
        }
    }
}
