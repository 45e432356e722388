/*
 * Builds a table from the contacts checked in one list and the fields checked in another, and
 * writes it as a worksheet into a new .xls file. The constructor fills the field list from the
 * mapping manager's targets. Each time the form becomes visible, the contacts are queried again
 * into m_Contacts and listed row by row, so a list index is also a row index of that table. Export
 * checks both selections, asks for a file name, deletes any existing file and passes the result of
 * MakeupExportTable to the Excel helper. The form closes only when the write succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.ImportAndExport.Excel;
using ElraTra.NSuite.ImportAndExport.RelationMap;
using ElraTra.NSuite.ImportAndExport.SqlServerCE;

namespace ElraTra.NSuite.ImportAndExport
{
    /// <summary>
    /// 把联系人导出到Excel: 选择联系人和字段, 写入 .xls 文件的"联系人"工作表, 列名与导入时识别的字段名相同.
    /// </summary>
    public partial class ViewForExportExcelEX : Form
    {
        #region 自身域
        /// <summary>
        /// Used both as the worksheet name and as the name of the exported DataTable.
        /// </summary>
        private const string SHEETNAME = "联系人";

        /// <summary>
        /// 所有未删除的联系人及其电话, 地址, 邮件和便笺, 列名为目标字段名(<see cref="ItemTarget.TargetFieldName"/>).
        /// </summary>
        private const string QUERYCONTACTS = "SELECT T_Linkman.ID, T_Linkman.LastName, T_Linkman.Gender, T_Linkman.Birthday, T_Linkman.Reserve, T_Linkman.MemberID,"
            + " T_Linkman.Unit, T_Linkman.Department, T_Linkman.Principalship,"
            + " T_Phone.Phone0, T_Phone.Phone1, T_Phone.Phone2, T_Phone.Phone3, T_Phone.Phone4,"
            + " T_Address.Address0, T_Address.Address1, T_Internet.EMail1, T_Internet.EMail2, T_Internet.IM, T_Notes.Content"
            + " FROM T_Linkman LEFT OUTER JOIN T_Phone ON T_Phone.ID = T_Linkman.ID"
            + " LEFT OUTER JOIN T_Address ON T_Address.ID = T_Linkman.ID"
            + " LEFT OUTER JOIN T_Internet ON T_Internet.ID = T_Linkman.ID"
            + " LEFT OUTER JOIN T_Notes ON T_Notes.ID = T_Linkman.ID"
            + " WHERE T_Linkman.IsDeleted = 0 ORDER BY T_Linkman.PYM";

        /// <summary>
        /// Holds the query result, in the order of the contact list. It is null after a failed
        /// read, which makes export refuse to run.
        /// </summary>
        private DataTable m_Contacts;
        #endregion

        #region 构造函数
        public ViewForExportExcelEX()
        {
            InitializeComponent();
            // Every field starts checked. TargetList order fixes the column order of the exported
            // sheet, because checked items are enumerated in list order.
            foreach (ItemTarget target in MapManager.Instance.TargetList)
                ListForField.Items.Add(target, true);
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 每次显示时重新读取联系人.
        /// </summary>
        private void ViewForExportExcelEX_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            // Cleared before querying, so a failed read leaves an empty list instead of entries
            // with no table behind them.
            ListForContact.Items.Clear();
            try
            {
                m_Contacts = SqlServerCEManager.Instance.GetDataTable(QUERYCONTACTS);
            }
            catch (Exception ex)
            {
                m_Contacts = null;
                MessageBox.Show(this, "读取联系人失败: " + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Adds one entry per row in query order, which keeps checked indices equal to row
            // indices. Columns that are null from the outer joins come out as empty text.
            foreach (DataRow row in m_Contacts.Rows)
                ListForContact.Items.Add(Convert.ToString(row["LastName"]) + "  " + Convert.ToString(row["Phone0"]), true);
            // If the box was already checked no event fires, but the items were added checked
            // anyway.
            CheckForAll.Checked = true;
        }

        private void CheckForAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checking or unchecking the box applies that state to every contact.
            for (int i = 0; i < ListForContact.Items.Count; i++)
                ListForContact.SetItemChecked(i, CheckForAll.Checked);
        }

        private void ButtonForExport_Click(object sender, EventArgs e)
        {
            // Needs a successful read, at least one contact and at least one field.
            if (m_Contacts == null || ListForContact.CheckedIndices.Count == 0 || ListForField.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "请选择要导出的联系人和字段.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string fileName;
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Excel 文件 (*.xls)|*.xls";
                dialog.FileName = "联系人.xls";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                fileName = dialog.FileName;
            }

            // The table is built before the old file is deleted, from the current checks.
            DataTable table = MakeupExportTable();
            // 覆盖已有文件: 工作表写入新的工作簿.
            if (File.Exists(fileName))
                File.Delete(fileName);
            // On failure the form stays open, so the user can close the file elsewhere and try
            // again.
            if (HelperForExcel.InsertTableToWorksheet(fileName, SHEETNAME, table, true, true))
            {
                // The count equals the number of checked contacts.
                MessageBox.Show(this, "已导出 " + table.Rows.Count + " 个联系人.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show(this, "导出失败, 请检查文件是否被其它程序打开.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ButtonForCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 自身操作方法集
        /// <summary>
        /// 选中的联系人和字段组成的内存表; 性别写为文字, 生日写为 yyyy-MM-dd.
        /// </summary>
        internal DataTable MakeupExportTable()
        {
            // Copied once, so every row uses the same field order as the columns added below.
            List<ItemTarget> fields = new List<ItemTarget>();
            foreach (ItemTarget target in ListForField.CheckedItems)
                fields.Add(target);

            DataTable table = new DataTable(SHEETNAME);
            // Columns are named by Caption and hold only strings. Values are looked up by
            // TargetFieldName.
            foreach (ItemTarget target in fields)
                table.Columns.Add(target.Caption, typeof(string));

            foreach (int index in ListForContact.CheckedIndices)
            {
                // Relies on the list not having changed since the last time the form became
                // visible.
                DataRow contact = m_Contacts.Rows[index];
                DataRow row = table.NewRow();
                foreach (ItemTarget target in fields)
                {
                    // Each TargetFieldName must be a column of QUERYCONTACTS, or the row indexer
                    // throws.
                    object value = contact[target.TargetFieldName];
                    string text = Convert.ToString(value);
                    if (target.TargetFieldName == "Gender" && value != DBNull.Value)
                    {
                        int gender;
                        // A text that does not parse leaves 0, which is then compared like any
                        // other number. Anything that is neither Male nor Female becomes empty.
                        int.TryParse(text, out gender);
                        text = gender == (int)EnumGender.Male ? "男" : (gender == (int)EnumGender.Female ? "女" : string.Empty);
                    }
                    else if (target.TargetFieldName == "Birthday" && value != DBNull.Value)
                    {
                        DateTime birthday;
                        // A DateTime is formatted directly, and a string that parses is
                        // reformatted. For example, March 5, 1990 becomes "1990-03-05". Any other
                        // text is kept as it is.
                        if (value is DateTime)
                            text = ((DateTime)value).ToString("yyyy-MM-dd");
                        else if (DateTime.TryParse(text, out birthday))
                            text = birthday.ToString("yyyy-MM-dd");
                    }
                    // Null values of other fields arrive here as empty text.
                    row[target.Caption] = text;
                }
                table.Rows.Add(row);
            }
            return table;
        }
        #endregion
    }
}
