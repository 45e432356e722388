/*
 * Keeps three lists: every contact, loaded once at construction; the checked contacts; and the
 * contacts now listed, in row order. FillList rebuilds the rows from the filter text and restores
 * each check mark from the checked list, so checks survive filter changes. ItemCheck keeps the
 * checked list in step, and Confirm hands it to subscribers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 发短信时选择收信联系人的窗口：按姓名、拼音或号码过滤联系人并勾选，确定时以勾选的联系人引发 SelectedEvent。
    /// </summary>
    public partial class SelectContactsForm : ViewForDialog
    {
        #region 事件

        /// <summary>
        /// 确定选择时引发
        /// </summary>
        public event SelectedHanlder SelectedEvent;

        #endregion

        #region 成员变量

        /// <summary>
        /// 全部联系人
        /// </summary>
        private List<CLinkMan> m_AllLinkMan;

        /// <summary>
        /// 已勾选的联系人(过滤时保留)
        /// </summary>
        private List<CLinkMan> m_Selected = new List<CLinkMan>();

        /// <summary>
        /// 当前列出的联系人，与列表项一一对应
        /// </summary>
        private List<CLinkMan> m_Shown = new List<CLinkMan>();

        /// <summary>
        /// 正在重建列表，此时不记录勾选变化
        /// </summary>
        private bool m_IsFilling = false;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.SelectContactsForm 类的实例。
        /// </summary>
        public SelectContactsForm()
        {
            InitializeComponent();
            m_AllLinkMan = ContactManager.GetAllSimpleLinkMan();
            FillList();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 按过滤文字列出联系人
        /// </summary>
        private void FillList()
        {
            string filter = TextBoxFilter.Text.Trim().ToUpper();
            // While this flag is set, ItemCheck events are ignored, so rebuilding the rows never
            // changes m_Selected.
            m_IsFilling = true;
            CheckedListBoxContacts.BeginUpdate();
            CheckedListBoxContacts.Items.Clear();
            m_Shown.Clear();
            foreach (CLinkMan linkman in m_AllLinkMan)
            {
                string phone = ContactManager.GetFirstValidPhoneNumber(linkman) ?? string.Empty;
                // A contact is skipped only when a non-empty filter matches neither the name
                // anywhere, nor the start of either pinyin code, nor the phone number anywhere.
                // For example, filter zs keeps a contact whose PYM starts with ZS.
                if (filter.Length > 0
                    && (linkman.name ?? string.Empty).ToUpper().IndexOf(filter) < 0
                    && !(linkman.PYM ?? string.Empty).ToUpper().StartsWith(filter)
                    && !(linkman.Full_PYM ?? string.Empty).ToUpper().StartsWith(filter)
                    && phone.IndexOf(filter) < 0)
                    continue;
                m_Shown.Add(linkman);
                // Rows and m_Shown grow together, so row i always stands for m_Shown[i].
                CheckedListBoxContacts.Items.Add(linkman.name + "  " + phone, m_Selected.Contains(linkman));
            }
            CheckedListBoxContacts.EndUpdate();
            m_IsFilling = false;
            LabelCount.Text = "已选 " + m_Selected.Count + " 人";
        }

        #endregion

        #region 事件处理

        private void TextBoxFilter_TextChanged(object sender, EventArgs e)
        {
            FillList();
        }

        private void CheckedListBoxContacts_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_IsFilling)
                return;
            CLinkMan linkman = m_Shown[e.Index];
            // Contains keeps a contact from being added twice. Removing a contact that is not in
            // the list does nothing.
            if (e.NewValue == CheckState.Checked && !m_Selected.Contains(linkman))
                m_Selected.Add(linkman);
            else if (e.NewValue != CheckState.Checked)
                m_Selected.Remove(linkman);
            // ItemCheck fires before the box applies the new state, but the count is read from
            // m_Selected, which already reflects it.
            LabelCount.Text = "已选 " + m_Selected.Count + " 人";
        }

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            if (SelectedEvent != null)
                SelectedEvent(this, m_Selected);
            // Close runs even with no subscriber, so confirming without a handler just dismisses
            // the window.
            Close();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
