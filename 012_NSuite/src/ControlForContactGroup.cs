/*
 * Lists the contact groups (label type "1") in a grid whose row order always matches m_LabelList,
 * so a grid row index is used directly as an index into that list to find its CLabel. New and
 * rename go through the ViewForEditContactGroup dialog, while delete and the visibility toggle
 * call LabelManager directly. Every change ends in RefreshAll, which reloads the list and grid and
 * then rebuilds the contact navigation tree. Both grid columns are read only, so the check box can
 * only be changed through the click handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 设置窗口的“联系人分组”页：列出联系人分组，可新建、改名、删除分组，并切换分组在导航树中是否显示。
    /// 每次改动后刷新联系人导航树。
    /// </summary>
    public partial class ControlForContactGroup : UserControl
    {
        #region 常量

        /// <summary>
        /// 联系人分组的标签类型
        /// </summary>
        private const string CONTACTGROUPTYPE = "1";

        #endregion

        #region 成员变量

        /// <summary>
        /// 当前列出的分组
        /// </summary>
        private List<CLabel> m_LabelList = new List<CLabel>();

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ControlForContactGroup 类的实例。
        /// </summary>
        public ControlForContactGroup()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 从本地库读取全部联系人分组
        /// </summary>
        public void LoadData()
        {
            // The list is replaced and the rows are cleared together, so after the loop row i
            // shows m_LabelList[i]; SelectedLabel and the click handler rely on this.
            m_LabelList = LabelManager.GetAllLabel(CONTACTGROUPTYPE);
            dataGridViewGroup.Rows.Clear();
            foreach (CLabel label in m_LabelList)
            {
                // IsShow is a string, so only the exact value "1" shows as checked; any other
                // value, null included, shows unchecked.
                dataGridViewGroup.Rows.Add(label.Name, label.IsShow == "1");
            }
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 选中的分组，没有时为 null
        /// </summary>
        private CLabel SelectedLabel
        {
            get
            {
                // Returns null when the grid is empty (no current row) or the row index lies past
                // the list; every caller checks for null.
                if (dataGridViewGroup.CurrentRow == null || dataGridViewGroup.CurrentRow.Index >= m_LabelList.Count)
                    return null;
                return m_LabelList[dataGridViewGroup.CurrentRow.Index];
            }
        }

        /// <summary>
        /// 打开分组编辑对话框；label 为新的 CLabel 时新建
        /// </summary>
        private void ShowEditView(CLabel label)
        {
            using (ViewForEditContactGroup view = new ViewForEditContactGroup())
            {
                view.ContactGroup = label;
                // The handler is attached to this dialog only, and the dialog is disposed after
                // ShowDialog returns, so the page refreshes only if the dialog raises the event
                // while it is open.
                view.ContactGroupChangeHandler += new EventHandler(view_ContactGroupChangeHandler);
                view.ShowDialog(this);
            }
        }

        private void RefreshAll()
        {
            LoadData();
            // The grid is reloaded first, then the navigation tree is updated from the same stored
            // labels.
            NavigationConatact.Instance.UpdateTagNode();
        }

        #endregion

        #region 事件

        private void view_ContactGroupChangeHandler(object sender, EventArgs e)
        {
            RefreshAll();
        }

        private void ButtonExAdd_Click(object sender, EventArgs e)
        {
            // An unsaved, empty CLabel tells the dialog to create a group instead of renaming one.
            ShowEditView(new CLabel());
        }

        private void ButtonExEdit_Click(object sender, EventArgs e)
        {
            if (SelectedLabel != null)
                ShowEditView(SelectedLabel);
        }

        private void ButtonExDelete_Click(object sender, EventArgs e)
        {
            CLabel label = SelectedLabel;
            if (label == null)
                return;
            // Nothing is deleted unless the user answers Yes; the prompt says the group's contacts
            // are not deleted with it.
            if (MessageBox.Show("确实要删除分组“" + label.Name + "”吗？\r\n分组中的联系人不会被删除。", "删除分组", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                LabelManager.DeleteLabelById(label.ID);
                RefreshAll();
            }
        }

        /// <summary>
        /// 单击“显示”列切换分组是否显示
        /// </summary>
        private void dataGridViewGroup_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Skips the header row (index -1), any row with no matching label, and clicks outside
            // the "显示" column.
            if (e.RowIndex < 0 || e.RowIndex >= m_LabelList.Count || e.ColumnIndex != ColumnVisible.Index)
                return;
            // Only the ID is passed, with no new value; the check box shows the new state only
            // after RefreshAll reloads it.
            LabelManager.ChangeLabelIsShow(m_LabelList[e.RowIndex].ID);
            RefreshAll();
        }

        private void dataGridViewGroup_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a name cell reuses the rename path, which acts on the current row
            // and not on e.RowIndex.
            if (e.RowIndex >= 0 && e.ColumnIndex == ColumnName.Index)
                ButtonExEdit_Click(sender, e);
        }

        #endregion
    }
}
