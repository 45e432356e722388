/*
 * A dial pad control whose number comes from twelve generated key buttons or from typing into the
 * number box. Each change to the number looks up a contact and shows its name under the box. The
 * Call button or Enter passes the number and any matched contact to
 * CallManagerForMultipleChannel.StartDail. m_MatchedInfo carries the match from the lookup in
 * TextChanged to the call, so the call always uses the latest lookup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NSuite.Dialer
{
    /// <summary>
    /// 软拨号键盘：输入号码（按键或键盘），显示号码对应的联系人，按“呼叫”外呼。
    /// </summary>
    public partial class DialerControl : UserControl
    {
        #region 成员变量

        /// <summary>
        /// 键盘按键，自左至右、自上而下
        /// </summary>
        private static readonly string[] m_Keys = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "*", "0", "#" };

        /// <summary>
        /// 与当前号码匹配的联系人，没有时为null
        /// </summary>
        private DialerInfo m_MatchedInfo = null;

        #endregion

        public DialerControl()
        {
            InitializeComponent();
            // Key i goes to column i % 3, row i / 3, which fills the 3-by-4 grid row by row; e.g.
            // i = 10 ("0") lands in column 1, row 3.
            for (int i = 0; i < m_Keys.Length; i++)
            {
                Button key = new Button();
                key.Text = m_Keys[i];
                key.Dock = DockStyle.Fill;
                key.Margin = new Padding(3);
                key.Font = new Font("Arial", 14F, FontStyle.Bold);
                key.FlatStyle = FlatStyle.System;
                key.TabStop = false;
                key.Click += new EventHandler(Key_Click);
                tableLayoutPanelKeys.Controls.Add(key, i % 3, i / 3);
            }
        }

        #region 输入

        private void Key_Click(object sender, EventArgs e)
        {
            // Appending raises TextChanged, so every key press reruns the contact lookup, and
            // focus goes back to the box so typing can carry on.
            textBoxNumber.AppendText(((Button)sender).Text);
            textBoxNumber.Focus();
        }

        private void buttonBack_Click(object sender, EventArgs e)
        {
            // Setting Text also raises TextChanged, so the match is refreshed after each deletion;
            // an empty box is left as it is.
            if (textBoxNumber.Text.Length > 0)
                textBoxNumber.Text = textBoxNumber.Text.Substring(0, textBoxNumber.Text.Length - 1);
        }

        /// <summary>
        /// 只接受按键上的字符与退格；回车即呼叫
        /// </summary>
        private void textBoxNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter is consumed and dials. Backspace and other control characters pass through,
            // and printable characters not on a key are swallowed.
            if (e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = true;
                buttonCall_Click(sender, e);
            }
            else if (!char.IsControl(e.KeyChar) && Array.IndexOf(m_Keys, e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 号码变化后查找联系人：先精确匹配，再按号码结尾匹配。少于3位不查，以免匹配全部联系人。
        /// </summary>
        private void textBoxNumber_TextChanged(object sender, EventArgs e)
        {
            string number = textBoxNumber.Text.Trim();
            // The old match is cleared first, so a number shorter than three characters or one
            // with no hit dials with no contact.
            m_MatchedInfo = null;
            if (number.Length >= 3)
            {
                List<DialerInfo> list = DialerManager.getDialerInfoByPhone(number);
                if (list.Count == 0)
                    list = DialerManager.getDialerInfoEndwithPhone(number);
                // When several contacts match, the first one is used.
                if (list.Count > 0)
                    m_MatchedInfo = list[0];
            }
            labelLinkman.Text = m_MatchedInfo == null ? string.Empty : m_MatchedInfo.LinkmanName;
        }

        #endregion

        #region 呼叫

        private void buttonCall_Click(object sender, EventArgs e)
        {
            // Without a matched contact, the trimmed number is dialled with an empty name and an
            // empty contact ID.
            string number = textBoxNumber.Text.Trim();
            // 号码为空等情况由StartDail提示
            if (m_MatchedInfo != null)
                NSuite.Service.CallManagerForMultipleChannel.Instance.StartDail(m_MatchedInfo.LinkmanName, number, m_MatchedInfo.LinkmanID);
            else
                NSuite.Service.CallManagerForMultipleChannel.Instance.StartDail(string.Empty, number, string.Empty);
        }

        #endregion
    }
}
