/*
 * Lets the user choose an .xls file and a worksheet, map its columns onto contact fields in a
 * grid, and hand the sheet to the import controller. Grid rows are added in the constructor in
 * TargetList order, so row i always stands for target i. Choosing a sheet loads m_DataSource and
 * m_SourceList and pre-selects columns whose names equal a field caption. Import rebuilds the
 * relations in MapManager from the grid, requires the name and phone fields, stores the conflict
 * policy and runs the import. It then reports the outcome and raises ExcelDateImported when at
 * least one contact came in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.ImportAndExport.Excel;
using ElraTra.NSuite.ImportAndExport.RelationMap;

namespace ElraTra.NSuite.ImportAndExport
{
    /// <summary>
    /// 从Excel导入联系人: 选择文件和工作表, 把Excel列对应到联系人字段, 选择与已有联系人冲突时的处理方式, 导入.
    /// 导入了联系人后引发<see cref="ExcelDateImported"/>.
    /// </summary>
    public partial class ViewForImportExcel : Form
    {
        #region 自身域
        /// <summary>
        /// 不导入的字段在对应列中显示的文字.
        /// </summary>
        private const string NOTIMPORTED = "(不导入)";

        /// <summary>
        /// 当前工作表的数据.
        /// </summary>
        private DataTable m_DataSource;

        /// <summary>
        /// Columns of the current sheet, matched by name both when mapping automatically and when
        /// importing.
        /// </summary>
        private List<ItemSource> m_SourceList = new List<ItemSource>();
        #endregion

        #region 事件
        /// <summary>
        /// 导入了联系人.
        /// </summary>
        public event EventHandler ExcelDateImported;
        #endregion

        #region 构造函数
        public ViewForImportExcel()
        {
            InitializeComponent();
            // Added before the rows are created, because each new row's source cell is given this
            // value and a combo cell's value must appear in its items.
            ColumnForSource.Items.Add(NOTIMPORTED);
            foreach (ItemTarget target in MapManager.Instance.TargetList)
                GridForRelation.Rows.Add(target.Caption, NOTIMPORTED);
            // Any stored policy other than Override selects Keep.
            RadioForKeep.Checked = ControllerForImportExcel.Instance.ConflictProcessPolicy != EnumConflictProcessPolicy.Override;
            RadioForOverride.Checked = !RadioForKeep.Checked;
        }
        #endregion

        #region 事件处理
        private void ButtonForBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Excel 文件 (*.xls)|*.xls";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                TextForFileName.Text = dialog.FileName;
            }

            List<string> sheets;
            ComboForSheet.Items.Clear();
            if (!HelperForExcel.GetSheets(TextForFileName.Text, out sheets) || sheets.Count == 0)
            {
                MessageBox.Show(this, "无法读取该文件中的工作表.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (string sheet in sheets)
                ComboForSheet.Items.Add(sheet);
            // The list was just cleared, so this changes the index from -1 and raises
            // SelectedIndexChanged, which loads the first sheet.
            ComboForSheet.SelectedIndex = 0;
        }

        /// <summary>
        /// 读取工作表, 把与联系人字段同名的列自动对应上.
        /// </summary>
        private void ComboForSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!HelperForExcel.LoadDataFromExcel(TextForFileName.Text, Convert.ToString(ComboForSheet.SelectedItem), true, out m_DataSource))
            {
                // Reset to null so Import refuses until a sheet loads.
                m_DataSource = null;
                MessageBox.Show(this, "无法读取该工作表.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            HelperForImport.ConvertDataTableToList(m_DataSource, out m_SourceList);

            // Cells are reset before the item list is replaced, so no cell keeps a name that is
            // missing from the new list.
            foreach (DataGridViewRow row in GridForRelation.Rows)
                row.Cells[1].Value = NOTIMPORTED;
            ColumnForSource.Items.Clear();
            ColumnForSource.Items.Add(NOTIMPORTED);
            foreach (ItemSource source in m_SourceList)
                ColumnForSource.Items.Add(source.SourceFieldName);
            // A sheet written by the export form uses the field captions as headers, so every one
            // of its columns maps itself. Find takes the first column with that name.
            for (int i = 0; i < MapManager.Instance.TargetList.Count; i++)
            {
                ItemSource source = m_SourceList.Find(s => s.SourceFieldName == MapManager.Instance.TargetList[i].Caption);
                GridForRelation.Rows[i].Cells[1].Value = source == null ? NOTIMPORTED : source.SourceFieldName;
            }
            LabelForCount.Text = "共 " + m_DataSource.Rows.Count + " 行数据";
        }

        private void ButtonForImport_Click(object sender, EventArgs e)
        {
            if (m_DataSource == null)
            {
                MessageBox.Show(this, "请先选择要导入的Excel文件和工作表.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Commits a combo choice that is still being edited, so it is read below.
            GridForRelation.EndEdit();
            // Relations from an earlier attempt are dropped before the grid is read again.
            MapManager.Instance.Clear();
            ControllerForImportExcel.Instance.MutileSelectSourceList.Clear();
            for (int i = 0; i < MapManager.Instance.TargetList.Count; i++)
            {
                string name = Convert.ToString(GridForRelation.Rows[i].Cells[1].Value);
                // NOTIMPORTED normally matches no column, so that field is skipped.
                ItemSource source = m_SourceList.Find(s => s.SourceFieldName == name);
                if (source != null)
                    MapManager.Instance.AddRelation(source, MapManager.Instance.TargetList[i]);
            }
            if (!MapManager.Instance.HadNameAndPhone)
            {
                MessageBox.Show(this, "请为\"" + DEFAULTFORIMPORTANDEXPORT.FIELD_CONTACTNAME + "\"和\"" + DEFAULTFORIMPORTANDEXPORT.FIELD_PHONE0 + "\"选择对应的Excel列.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Keep is stored as PrimaryTarget.
            ControllerForImportExcel.Instance.ConflictProcessPolicy = RadioForOverride.Checked ? EnumConflictProcessPolicy.Override : EnumConflictProcessPolicy.PrimaryTarget;

            List<string> failures;
            Cursor = Cursors.WaitCursor;
            int count = ControllerForImportExcel.Instance.Import(m_DataSource, out failures);
            Cursor = Cursors.Default;

            string message = "成功导入 " + count + " 个联系人.";
            // Only the first 10 failures are listed. For example, 25 failures give "25 行未导入"
            // followed by 10 lines.
            if (failures.Count > 0)
                message += "\r\n" + failures.Count + " 行未导入:\r\n" + string.Join("\r\n", failures.GetRange(0, Math.Min(failures.Count, 10)).ToArray());
            MessageBox.Show(this, message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // The event is raised only if some contact was imported, but the form closes in either
            // case.
            if (count > 0 && ExcelDateImported != null)
                ExcelDateImported(this, EventArgs.Empty);
            Close();
        }

        private void ButtonForCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
