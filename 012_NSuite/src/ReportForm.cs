/*
 * Builds a report screen that shows one statistics report at a time in a grid and can save it to
 * an Excel sheet. Setting ReportName calls ChangeCurrentReport, which picks the report kind from
 * the name, shows or hides the matching inputs and binds that report's empty columns. The Query
 * button runs RefreshCurrentReport, which reads the two date pickers and the day/month choice,
 * gets an IReport from FactoryForReport and has it fill the grid through a QueryReport delegate
 * over a DAOForSQLServerCE query. The input handlers clear the grid and disable export, so export
 * is re-enabled only by a completed query whose report says IsHadData. CellFormatting and
 * CellPainting style the filled grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.ImportAndExport.Excel;
using ElraTra.NSuite.Report;

namespace NSuite
{
    /// <summary>
    /// Keeps the current report in m_Report, its name in m_ReportName and the grid row of its
    /// summary line in m_TotalRowIndex; ExportDataFromDataSource reads whichever report the last
    /// ChangeCurrentReport or RefreshCurrentReport left in m_Report.
    /// </summary>
    public class ReportForm : TemplateForm.Template_WorkArea_A1, ICustomControl
    {
        #region 控件属性
        /// <summary>
        /// Copy of the start picker value, taken at the start of each query.
        /// </summary>
        private DateTime m_SelectedDateTimeStart = DateTime.Now;
        private DateTime m_SelectedDateTimeEnd = DateTime.Now;
        /// <summary>
        /// 报表名称
        /// </summary>
        public string ReportName
        {
            get
            {
                return m_ReportName;
            }
            // Each assignment rebuilds the report, even when the same name is set again; a name
            // that matches none of the three literals, including an empty one, selects the call
            // statistics report.
            set
            {
                m_ReportName = value;
                this.lblTitle.Text = m_ReportName;
                ChangeCurrentReport();
            }
        }

        /// <summary>
        ///    重新显示报表
        /// </summary>
        private void ChangeCurrentReport()
        {
            // Cleared first so that if GetReport throws, m_Report stays null and
            // ExportDataFromDataSource returns without exporting.
            m_Report = null;
            try
            {
                this.ButtonExExportCurrentReport.Enabled = false;
                // A new empty table replaces the previous one before the columns are bound.
                m_DataTableForReport = new DataTable();
                this.ButtonTest.Visible = false;
                // Maps the name to a report type and sets which inputs are visible: the sales
                // report shows the day/month controls, the two ranking reports hide them, and the
                // default also shows the call type combo. RefreshCurrentReport repeats this
                // mapping, so a new report name must be added to both switches.
                switch (m_ReportName)
                {
                    case "销售额统计":
                        {
                            
                            comboBoxBoundType.Visible = false;
                            this.radioButtonDay.Visible = true;
                            this.radioButtonMonth.Visible = true;
                            this.comboBoxTimeType.Visible = true;
                            m_ReportQueryType = EnumReportQueryType.REPORT_FOR_SALE_STASTICS;
                            break;
                        }
                    case "产品销售排行":
                        {
                            comboBoxBoundType.Visible = false;
                            this.radioButtonDay.Visible = false;
                            this.radioButtonMonth.Visible = false;
                            this.comboBoxTimeType.Visible = false;
                            m_ReportQueryType = EnumReportQueryType.REPORT_FOR_PRODUCT_RANKING;
                            break;
                        }
                    case "客户销售排行":
                        {
                            comboBoxBoundType.Visible = false;
                            this.radioButtonDay.Visible = false;
                            this.radioButtonMonth.Visible = false;
                            this.comboBoxTimeType.Visible = false;
                            m_ReportQueryType = EnumReportQueryType.REPORT_FOR_CUSTOMER_RANKING;
                            break;
                        }
                    default:
                        {
                            comboBoxBoundType.Visible = true;
                            this.radioButtonDay.Visible = true;
                            this.radioButtonMonth.Visible = true;
                            this.comboBoxTimeType.Visible = true;
                            m_ReportQueryType = EnumReportQueryType.REPORT_FOR_BOUND_STASTICS;
                            break;
                        }
                }


                // Detaches the previous result before the new report creates its columns on the
                // grid.
                this.dataGridViewForReport.DataSource = null;
                m_Report = FactoryForReport.Instance.GetReport(m_ReportQueryType);
                m_Report.CreateColumnsAndBindData(this.dataGridViewForReport, m_DataTableForReport);
            }
            catch (Exception ex)
            {
                Console.WriteLine("RefreshCurrentReport" + ex.Message);
            }
            finally
            {

            }
        }

        /// <summary>
        /// 刷新当前报表
        /// </summary>
        private void RefreshCurrentReport()
        {
            // Cleared first so that a failure in GetReport leaves no report from an earlier query
            // behind.
            m_Report = null;
            try
            {
                this.ButtonExExportCurrentReport.Enabled = false;
                m_SelectedDateTimeStart = this.dateTimePickerForQueryStart.Value;
                m_SelectedDateTimeEnd = this.dateTimePickerForQueryEnd.Value;
                // Resets the summary row marker so a row index from the previous result is not
                // highlighted in the new one; CellFormatting sets it again when it meets the
                // summary label.
                m_TotalRowIndex = -1;
                // radioButtonDay checked gives daily figures, anything else monthly; for example
                // choosing the monthly item in comboBoxTimeType checks radioButtonMonth, which
                // leaves radioButtonDay unchecked and gives SHORTCUT_MONTH.
                EnumReportQueryTimeType queryTimeType = this.radioButtonDay.Checked ? EnumReportQueryTimeType.REPORT_FOR_SHORTCUT_DAY : EnumReportQueryTimeType.REPORT_FOR_SHORTCUT_MONTH;
                // Each case pairs a report type with a name string and a QueryReport delegate over
                // the matching DAOForSQLServerCE method, then passes both, the raw picker range
                // and the grid to CreateReport.
                switch (m_ReportName)
                {
                    case "销售额统计":
                        {
                            
                            comboBoxBoundType.Visible = false;
                            radioButtonDay.Visible = true;
                            radioButtonMonth.Visible = true;
                            m_ReportQueryType = EnumReportQueryType.REPORT_FOR_SALE_STASTICS;
                            m_Report = FactoryForReport.Instance.GetReport(EnumReportQueryType.REPORT_FOR_SALE_STASTICS);
                            m_Report.CreateReport(queryTimeType, dateTimePickerForQueryStart.Value
           , dateTimePickerForQueryEnd.Value, "REPORTFORSALE", new QueryReport(DAOForSQLServerCE.Instance.QueryReportDataForSale), this.dataGridViewForReport);
                            break;
                        }
                    case "产品销售排行":
                        {
                            comboBoxBoundType.Visible = false;
                            radioButtonDay.Visible = false;
                            radioButtonMonth.Visible = false;
                            m_ReportQueryType = EnumReportQueryType.REPORT_FOR_PRODUCT_RANKING;
                            m_Report = FactoryForReport.Instance.GetReport(EnumReportQueryType.REPORT_FOR_PRODUCT_RANKING);
                            m_Report.CreateReport(queryTimeType, dateTimePickerForQueryStart.Value, dateTimePickerForQueryEnd.Value, "REPORTFORPRODUCT", new QueryReport(DAOForSQLServerCE.Instance.QueryReportDataForProduce), this.dataGridViewForReport);
                            break;
                        }
                    case "客户销售排行":
                        {
                            comboBoxBoundType.Visible = false;
                            radioButtonDay.Visible = false;
                            radioButtonMonth.Visible = false;
                            m_ReportQueryType = EnumReportQueryType.REPORT_FOR_CUSTOMER_RANKING;
                            m_Report = FactoryForReport.Instance.GetReport(EnumReportQueryType.REPORT_FOR_CUSTOMER_RANKING);
                            m_Report.CreateReport(queryTimeType, dateTimePickerForQueryStart.Value, dateTimePickerForQueryEnd.Value, "REPORTFORCUSTOMER", new QueryReport(DAOForSQLServerCE.Instance.QueryReportDataForCustomer), this.dataGridViewForReport);
                            break;
                        }
                    default:
                        {
                            comboBoxBoundType.Visible = true;
                            radioButtonDay.Visible = true;
                            radioButtonMonth.Visible = true;
                            m_ReportQueryType = EnumReportQueryType.REPORT_FOR_BOUND_STASTICS;
                            // The starting value is overwritten by every branch below: text
                            // matching the first combo item gives INBOUND_TALKED, the second gives
                            // INBOUND_NOTALKED, and any other text, including the third item,
                            // gives OUTBOUND.
                            EnumBoundType boundType = EnumBoundType.INBOUND_TALKED;
                            if (comboBoxBoundType.Text == "呼入已接电话")
                            {
                                boundType = EnumBoundType.INBOUND_TALKED;
                            }
                            else if (comboBoxBoundType.Text == "呼入未接电话")
                            {
                                boundType = EnumBoundType.INBOUND_NOTALKED;
                            }
                            else
                            {
                                boundType = EnumBoundType.OUTBOUND;
                            }
                            m_Report = FactoryForReport.Instance.GetReport(EnumReportQueryType.REPORT_FOR_BOUND_STASTICS);
                            // The call statistics report is the only one given the call type as an
                            // extra argument.
                            m_Report.CreateReport(queryTimeType, dateTimePickerForQueryStart.Value
                                ,dateTimePickerForQueryEnd.Value, "REPORTFORBOUND", new QueryReport(DAOForSQLServerCE.Instance.QueryReportDataForBound), this.dataGridViewForReport, boundType);
                            break;
                        }
                }
               
            }
            catch (Exception ex)
            {
                Console.WriteLine("RefreshCurrentReport"+ex.Message);
            }
            finally
            {
                // Export becomes available only when the report just built says it holds data.
                this.ButtonExExportCurrentReport.Enabled = m_Report.IsHadData;
            }
        }
        /// <summary>
        /// 将DataGridView的列排序设置为非排序列
        /// </summary>
        private void SetColumnsNoSort()
        {
            // Turning off sorting for each column keeps the rows in the order they were bound.
            for (int i = 0; i < this.dataGridViewForReport.Columns.Count; i++)
            {
                dataGridViewForReport.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }


        private DateTime m_DateTimeForStart = DateTime.Now;
        private DateTime m_DateTimeForEnd = DateTime.Now;
        /// <summary>
        /// Only handed to CreateColumnsAndBindData; export reads m_Report.DataTableForReport
        /// instead.
        /// </summary>
        private DataTable m_DataTableForReport = null;
        private IReport m_Report = null;
        /// <summary>
        /// -1 means no summary row has been seen in the current result.
        /// </summary>
        private int m_TotalRowIndex = -1;
        private EnumReportQueryType m_ReportQueryType = EnumReportQueryType.REPORT_FOR_SALE_STASTICS;
        private string m_ReportName = string.Empty;
        #endregion

        #region 构造函数

        /// <summary>
        /// The two SelectedIndex assignments raise SelectedIndexChanged: the first runs
        /// radioButton_CheckedChanged, and the second runs comboBoxTimeType_SelectedIndexChanged,
        /// which checks radioButtonDay. The form therefore starts on daily figures even though the
        /// designer checks radioButtonMonth.
        /// </summary>
        public ReportForm()
        {
            InitializeComponent();
            this.comboBoxBoundType.SelectedIndex = 0;
            this.comboBoxTimeType.SelectedIndex = 0;
            // Colors and header painting are set up on Load rather than in the constructor.
            this.Load += new EventHandler(ReportForm_Load);
        }
        /// <summary>
        /// hostForm is not used; construction is the same as the default constructor.
        /// </summary>
        public ReportForm(NSuiteFormEx hostForm)
            : this()
        {
        }

        void ReportForm_Load(object sender, EventArgs e)
        {
            IniColorTable(BuiltInColorTable.Instance);
            this.dataGridViewForReport.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridViewForReport_CellPainting);
            // The designer leaves all three range buttons unchecked, so this raises
            // radioButtonToDay_CheckedChanged, which sets both pickers to now, locks them and
            // selects daily figures.
            this.radioButtonToDay.Checked = true; 
        }
        #region 自划颜色界面区域

        /// <summary>
        /// Draws only the column header row: a vertical grey gradient, a top and bottom line and a
        /// short separator on the right. PaintContent then draws the text over it, and Handled
        /// stops the grid drawing its own header. Drawing errors are swallowed, so a bad cell keeps
        /// the default look.
        /// </summary>
        private void dataGridViewForReport_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    LinearGradientBrush brush = new LinearGradientBrush(e.CellBounds, Color.FromArgb(244, 244, 244),
                                                                        Color.FromArgb(210, 210, 210),
                                                                        LinearGradientMode.Vertical);
                    SolidBrush pb1 = new SolidBrush(Color.FromArgb(165, 172, 182));
                    SolidBrush pb2 = new SolidBrush(Color.FromArgb(165, 172, 182));
                    SolidBrush pb3 = new SolidBrush(Color.FromArgb(165, 172, 182));
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                    //上边线                            
                    e.Graphics.DrawLine(new Pen(pb1, 1), e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Right, e.CellBounds.Top + 1);
                    // No separator after the last column; with four columns it is drawn for
                    // columns 0 to 2.
                    if (e.ColumnIndex < this.dataGridViewForReport.Columns.Count - 1)
                    {
                        // The separator sits 2 pixels in from the right edge and stops 6 pixels
                        // short of the top and bottom.
                        e.Graphics.DrawLine(new Pen(pb2, 1), e.CellBounds.Right - 2, e.CellBounds.Top + 6, e.CellBounds.Right - 2, e.CellBounds.Bottom - 6);
                    }
                    //底边线                            
                    e.Graphics.DrawLine(new Pen(pb3, 1), e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion

        #region radiobutton状态改变事件
        /// <summary>
        /// 报表类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the call type combo, both date pickers and the day/month buttons. It moves
            // an end date later than now back to now, then moves a start date later than the end
            // onto the end. Setting a picker here raises this handler again, and that pass finds
            // the values in range and only clears the grid.
            this.ButtonExExportCurrentReport.Enabled = false;
            if (DateTime.Compare(dateTimePickerForQueryEnd.Value, DateTime.Now) > 0)
                dateTimePickerForQueryEnd.Value = DateTime.Now;
            if (DateTime.Compare(dateTimePickerForQueryStart.Value, dateTimePickerForQueryEnd.Value) > 0)
                dateTimePickerForQueryStart.Value = dateTimePickerForQueryEnd.Value;
            this.dataGridViewForReport.DataSource = null;
        }
        #endregion

        #region 格式化DataGridView
        private void dataGridViewForReport_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {

                // Skips header cells, cells with no value and a null argument.
                if (e != null && e.Value != null && e.RowIndex > -1)
                {
                    // The summary label marks its row; the row's cells formatted after it are
                    // drawn blue and bold.
                    if (Convert.ToString(e.Value) == "汇总数据")
                    {
                        m_TotalRowIndex = e.RowIndex;
                    }
                    if (this.dataGridViewForReport.Columns[e.ColumnIndex].Name == "销售总额")
                    {
                        // C3 is the current culture's currency format with three decimals: 1234.5
                        // shows as the culture's currency symbol with 1,234.500.
                        e.Value = String.Format("{0:C3}", Convert.ToDouble(e.Value));
                    }
                    if (this.dataGridViewForReport.Columns[e.ColumnIndex].Name == "平均售价")
                    {
                        e.Value = String.Format("{0:C3}", Convert.ToDouble(e.Value));
                    }
                    if (this.dataGridViewForReport.Columns[e.ColumnIndex].Name == "折扣率")
                    {
                        e.Value = String.Format("{0:P}", Convert.ToDouble(e.Value));
                    }
                    if (m_TotalRowIndex == e.RowIndex)
                    {
                        e.CellStyle.ForeColor = System.Drawing.Color.Blue;
                        e.CellStyle.Font = new System.Drawing.Font("宋体", (float)9.5, System.Drawing.FontStyle.Bold);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("dataGridViewForReport_CellFormatting {0}", ex.Message);
            }
        }
        #endregion

        #region 按钮单击事件

        /// <summary>
        /// Also the form's AcceptButton, so Enter runs the query.
        /// </summary>
        private void ButtonExQuery_Click(object sender, EventArgs e)
        {
            RefreshCurrentReport();
        }
        #endregion

        #region 窗体颜色

        /// <summary>
        /// Copies the begin and end gradient colors of the color table onto the title and filter
        /// panels; errors are swallowed and the designer colors stay.
        /// </summary>
        public void IniColorTable(BuiltInColorTable instance)
        {
            try
            {

                this.FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
                this.FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientEnd;

                this.FillBorderPanel.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
                this.FillBorderPanel.LinearGradientEndColor = instance.ColorTable.ColorGradientEnd;


            }
            catch
            {
            }
        }
        #endregion

        #region 统计类型事件
        /// <summary>
        /// The visible combo drives the hidden day/month buttons; checking one unchecks the other
        /// in the same group and raises radioButton_CheckedChanged.
        /// </summary>
        private void comboBoxTimeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ButtonExExportCurrentReport.Enabled = false;
            dataGridViewForReport.DataSource = null;
            if (this.comboBoxTimeType.Text == "按日统计")
            {
                radioButtonDay.Checked = true;
            }
            else
            {
                radioButtonMonth.Checked = true;
            }
        }
        #endregion

        #region 选择时段统计选中时事件
        /// <summary>
        /// Unlocks the pickers and the time type combo so any range and granularity can be queried.
        /// </summary>
        private void radioButtonCustom_CheckedChanged(object sender, EventArgs e)
        {
            this.ButtonExExportCurrentReport.Enabled = false;
            dateTimePickerForQueryStart.Enabled = true;
            dateTimePickerForQueryEnd.Enabled = true;
            comboBoxTimeType.Enabled = true;
            dataGridViewForReport.DataSource = null;
        }
        /// <summary>
        /// 当日快捷统计选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonToDay_CheckedChanged(object sender, EventArgs e)
        {
            // End is set before start, and each assignment runs radioButton_CheckedChanged, so the
            // start never ends up after the end.
            this.ButtonExExportCurrentReport.Enabled = false;
            this.dateTimePickerForQueryEnd.Value = DateTime.Now;
            this.dateTimePickerForQueryStart.Value = DateTime.Now;
            dateTimePickerForQueryStart.Enabled = false;
            dateTimePickerForQueryEnd.Enabled = false;
            comboBoxTimeType.Enabled = false;
            // Forces daily figures; this raises comboBoxTimeType_SelectedIndexChanged only when
            // the index actually changes.
            this.comboBoxTimeType.SelectedIndex = 0;
            dataGridViewForReport.DataSource = null;

        }

        /// <summary>
        /// 当月快捷统计选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonToMonth_CheckedChanged(object sender, EventArgs e)
        {
            this.ButtonExExportCurrentReport.Enabled = false;
            // End becomes today at midnight, round-tripped through the current culture's date
            // text.
            this.dateTimePickerForQueryEnd.Value = DateTime.Parse(DateTime.Now.Date.ToString());
            // Start becomes the first day of the current month at 00:00; for month 7 the text ends
            // in -7-01 00:00:00. If the start was later than the new end, the clamp in
            // radioButton_CheckedChanged first moves it onto the end, and this line then moves it
            // to the month's start.
            this.dateTimePickerForQueryStart.Value = DateTime.Parse(DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-01 00:00:00");
            dateTimePickerForQueryStart.Enabled = false;
            dateTimePickerForQueryEnd.Enabled = false;
            comboBoxTimeType.Enabled = false;
            this.comboBoxTimeType.SelectedIndex = 0;
            dataGridViewForReport.DataSource = null;
        }
        #endregion

        #region 测试按钮
        /// <summary>
        /// Builds a sales report straight into the grid under the name SALE using a local report,
        /// so m_Report and the export button are left as they were. The designer and
        /// ChangeCurrentReport both hide this button.
        /// </summary>
        private void ButtonTest_Click(object sender, EventArgs e)
        {

            EnumReportQueryTimeType queryTimeType = this.radioButtonDay.Checked ? EnumReportQueryTimeType.REPORT_FOR_SHORTCUT_DAY : EnumReportQueryTimeType.REPORT_FOR_SHORTCUT_MONTH;
            IReport m_ReportSale = FactoryForReport.Instance.GetReport( EnumReportQueryType.REPORT_FOR_SALE_STASTICS);
            m_ReportSale.CreateReport(queryTimeType, dateTimePickerForQueryStart.Value
                   , dateTimePickerForQueryEnd.Value, "SALE", new QueryReport(DAOForSQLServerCE.Instance.QueryReportDataForSale), this.dataGridViewForReport);
        }
        #endregion

        #region 导出到EXCEL文档中
        /// <summary>
        /// Starts at the desktop; after each export it holds the chosen file name, which the next
        /// dialog uses as InitialDirectory.
        /// </summary>
        private string m_StorePath = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
        public string StorePath
        {
            get { return m_StorePath; }
            set { m_StorePath = value; }
        }
        private void ButtonExExportCurrentReport_Click(object sender, EventArgs e)
        {
            try
            {
                
                // An open dialog with CheckFileExists off lets the user type the name of a file
                // that does not yet exist, as long as its folder exists.
                OpenFileDialog dlgForChooseStorePath = new OpenFileDialog();
                dlgForChooseStorePath.InitialDirectory = StorePath;
                dlgForChooseStorePath.Filter = "*.xls|*.xls|*.*|*.*";
                dlgForChooseStorePath.FilterIndex = 0;
                dlgForChooseStorePath.CheckFileExists = false;
                dlgForChooseStorePath.CheckPathExists = true;
                DialogResult result = dlgForChooseStorePath.ShowDialog();
                if (result == DialogResult.Cancel)
                    return;
                StorePath = dlgForChooseStorePath.FileName;
                // The sheet name is the report name plus a timestamp to the second, so repeated
                // exports into one file get different sheet names.
                string strSheetName =m_ReportName+DateTime.Now.ToString("_yyyy_MM_dd_HH_mm_ss");
                ExportDataFromDataSource(dlgForChooseStorePath.FileName,strSheetName);
            }
            catch{}
        }
        /// <summary>
        /// 从数据表中将数据导出到EXCEL
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="strSheetName"></param>
        public void ExportDataFromDataSource(string strFileName, string strSheetName)
        {
            try
            {
                // Nothing to export until a report has been built.
                if (this.m_Report == null)
                    return;
                if (m_Report != null && m_Report.DataTableForReport.Rows.Count > 0)
                {
                    // The bool result of InsertTableToWorksheet decides which message is shown.
                    if (HelperForExcel.InsertTableToWorksheet(strFileName, strSheetName, m_Report.DataTableForReport, true, true))
                    {
                        MessageBox.Show("导出数据[" + strFileName + "]完成!", "导出报表数据", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    else
                        MessageBox.Show("导出数据[" + strFileName + "]失败:导出数据失败!", "导出报表数据", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // A report with no rows is reported as having nothing to export.
                    MessageBox.Show("导出数据[" + strFileName + "]失败:没有可供导出的数据!", "导出报表数据", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch { }
        }
        #endregion

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components owns the two context menus, which were created with the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The call type combo and both pickers share radioButton_CheckedChanged.
        /// GroupBoxForTimeType is hidden, so the day/month buttons are set only through
        /// comboBoxTimeType and the range handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.ExPanel = new System.Windows.Forms.Panel();
            this.PanelMain = new System.Windows.Forms.Panel();
            this.dataGridViewForReport = new System.Windows.Forms.DataGridView();
            this.FillBorderPanel = new TemplateForm.FillBorderPanel();
            this.ButtonExExportCurrentReport = new RalreRio.ButtonEx();
            this.ButtonTest = new System.Windows.Forms.Button();
            this.comboBoxTimeType = new System.Windows.Forms.ComboBox();
            this.radioButtonCustom = new System.Windows.Forms.RadioButton();
            this.radioButtonToMonth = new System.Windows.Forms.RadioButton();
            this.radioButtonToDay = new System.Windows.Forms.RadioButton();
            this.ButtonExQuery = new RalreRio.ButtonEx();
            this.LabelTo = new System.Windows.Forms.Label();
            this.comboBoxBoundType = new System.Windows.Forms.ComboBox();
            this.labelFrom = new System.Windows.Forms.Label();
            this.dateTimePickerForQueryStart = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerForQueryEnd = new System.Windows.Forms.DateTimePicker();
            this.GroupBoxForTimeType = new System.Windows.Forms.GroupBox();
            this.radioButtonMonth = new System.Windows.Forms.RadioButton();
            this.radioButtonDay = new System.Windows.Forms.RadioButton();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.contextMenuStripTaskFlag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.今天ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.明天ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.本周ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下周ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自定义ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.完成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripFunction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOutBound = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddContact = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEditContact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewForReport)).BeginInit();
            this.FillBorderPanel.SuspendLayout();
            this.GroupBoxForTimeType.SuspendLayout();
            this.FBPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // ExPanel
            // 
            this.ExPanel.BackColor = System.Drawing.Color.Transparent;
            this.ExPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExPanel.Location = new System.Drawing.Point(0, 0);
            this.ExPanel.Name = "ExPanel";
            this.ExPanel.Size = new System.Drawing.Size(756, 482);
            this.ExPanel.TabIndex = 7;
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.dataGridViewForReport);
            this.PanelMain.Controls.Add(this.FillBorderPanel);
            this.PanelMain.Controls.Add(this.FBPanelTitle);
            this.PanelMain.Controls.Add(this.textBox1);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.Size = new System.Drawing.Size(756, 482);
            this.PanelMain.TabIndex = 9;
            // 
            // dataGridViewForReport
            // 
            this.dataGridViewForReport.AllowUserToAddRows = false;
            this.dataGridViewForReport.AllowUserToDeleteRows = false;
            this.dataGridViewForReport.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewForReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(215, 227, 242);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewForReport.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewForReport.ColumnHeadersHeight = 28;
            this.dataGridViewForReport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewForReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewForReport.Location = new System.Drawing.Point(0, 92);
            this.dataGridViewForReport.Name = "dataGridViewForReport";
            this.dataGridViewForReport.ReadOnly = true;
            this.dataGridViewForReport.RowHeadersVisible = false;
            this.dataGridViewForReport.RowTemplate.Height = 23;
            this.dataGridViewForReport.Size = new System.Drawing.Size(756, 390);
            this.dataGridViewForReport.TabIndex = 19;
            this.dataGridViewForReport.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewForReport_CellFormatting);
            // 
            // FillBorderPanel
            // 
            this.FillBorderPanel.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanel.Controls.Add(this.ButtonExExportCurrentReport);
            this.FillBorderPanel.Controls.Add(this.ButtonTest);
            this.FillBorderPanel.Controls.Add(this.comboBoxTimeType);
            this.FillBorderPanel.Controls.Add(this.radioButtonCustom);
            this.FillBorderPanel.Controls.Add(this.radioButtonToMonth);
            this.FillBorderPanel.Controls.Add(this.radioButtonToDay);
            this.FillBorderPanel.Controls.Add(this.ButtonExQuery);
            this.FillBorderPanel.Controls.Add(this.LabelTo);
            this.FillBorderPanel.Controls.Add(this.comboBoxBoundType);
            this.FillBorderPanel.Controls.Add(this.labelFrom);
            this.FillBorderPanel.Controls.Add(this.dateTimePickerForQueryStart);
            this.FillBorderPanel.Controls.Add(this.dateTimePickerForQueryEnd);
            this.FillBorderPanel.Controls.Add(this.GroupBoxForTimeType);
            this.FillBorderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.FillBorderPanel.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanel.InBoardWidth = 1F;
            this.FillBorderPanel.LinearGradientEndColor = System.Drawing.Color.FromArgb(222, 239, 252);
            this.FillBorderPanel.LinearGradientStartColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FillBorderPanel.Location = new System.Drawing.Point(0, 28);
            this.FillBorderPanel.Name = "FillBorderPanel";
            this.FillBorderPanel.OutBoardBorderColor = System.Drawing.Color.FromArgb(165, 172, 182);
            this.FillBorderPanel.OutBoardWidth = 1F;
            this.FillBorderPanel.Radius = 1;
            this.FillBorderPanel.Size = new System.Drawing.Size(756, 64);
            this.FillBorderPanel.TabIndex = 18;
            // 
            // ButtonExExportCurrentReport
            // 
            this.ButtonExExportCurrentReport.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.ButtonExExportCurrentReport.Location = new System.Drawing.Point(668, 13);
            this.ButtonExExportCurrentReport.Name = "ButtonExExportCurrentReport";
            this.ButtonExExportCurrentReport.Size = new System.Drawing.Size(76, 42);
            this.ButtonExExportCurrentReport.TabIndex = 16;
            this.ButtonExExportCurrentReport.Text = "导出报表";
            this.ButtonExExportCurrentReport.UseVisualStyleBackColor = true;
            this.ButtonExExportCurrentReport.Click += new System.EventHandler(this.ButtonExExportCurrentReport_Click);
            // 
            // ButtonTest
            // 
            this.ButtonTest.Location = new System.Drawing.Point(700, 78);
            this.ButtonTest.Name = "ButtonTest";
            this.ButtonTest.Size = new System.Drawing.Size(43, 42);
            this.ButtonTest.TabIndex = 15;
            this.ButtonTest.Text = "测试";
            this.ButtonTest.UseVisualStyleBackColor = true;
            this.ButtonTest.Visible = false;
            this.ButtonTest.Click += new System.EventHandler(this.ButtonTest_Click);
            // 
            // comboBoxTimeType
            // 
            this.comboBoxTimeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTimeType.FormattingEnabled = true;
            this.comboBoxTimeType.Items.AddRange(new object[] {
            "按日统计",
            "按月统计"});
            this.comboBoxTimeType.Location = new System.Drawing.Point(414, 35);
            this.comboBoxTimeType.Name = "comboBoxTimeType";
            this.comboBoxTimeType.Size = new System.Drawing.Size(145, 20);
            this.comboBoxTimeType.TabIndex = 13;
            this.comboBoxTimeType.SelectedIndexChanged += new System.EventHandler(this.comboBoxTimeType_SelectedIndexChanged);
            // 
            // radioButtonCustom
            // 
            this.radioButtonCustom.AutoSize = true;
            this.radioButtonCustom.Location = new System.Drawing.Point(270, 11);
            this.radioButtonCustom.Name = "radioButtonCustom";
            this.radioButtonCustom.Size = new System.Drawing.Size(95, 16);
            this.radioButtonCustom.TabIndex = 12;
            this.radioButtonCustom.Text = "选定时段统计";
            this.radioButtonCustom.UseVisualStyleBackColor = true;
            this.radioButtonCustom.CheckedChanged += new System.EventHandler(this.radioButtonCustom_CheckedChanged);
            // 
            // radioButtonToMonth
            // 
            this.radioButtonToMonth.AutoSize = true;
            this.radioButtonToMonth.Location = new System.Drawing.Point(146, 11);
            this.radioButtonToMonth.Name = "radioButtonToMonth";
            this.radioButtonToMonth.Size = new System.Drawing.Size(95, 16);
            this.radioButtonToMonth.TabIndex = 11;
            this.radioButtonToMonth.Text = "本月快捷统计";
            this.radioButtonToMonth.UseVisualStyleBackColor = true;
            this.radioButtonToMonth.CheckedChanged += new System.EventHandler(this.radioButtonToMonth_CheckedChanged);
            // 
            // radioButtonToDay
            // 
            this.radioButtonToDay.AutoSize = true;
            this.radioButtonToDay.Location = new System.Drawing.Point(22, 11);
            this.radioButtonToDay.Name = "radioButtonToDay";
            this.radioButtonToDay.Size = new System.Drawing.Size(95, 16);
            this.radioButtonToDay.TabIndex = 10;
            this.radioButtonToDay.Text = "本日快捷统计";
            this.radioButtonToDay.UseVisualStyleBackColor = true;
            this.radioButtonToDay.CheckedChanged += new System.EventHandler(this.radioButtonToDay_CheckedChanged);
            // 
            // ButtonExQuery
            // 
            this.ButtonExQuery.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.ButtonExQuery.Location = new System.Drawing.Point(578, 13);
            this.ButtonExQuery.Name = "ButtonExQuery";
            this.ButtonExQuery.Size = new System.Drawing.Size(76, 42);
            this.ButtonExQuery.TabIndex = 9;
            this.ButtonExQuery.Text = "查询";
            this.ButtonExQuery.UseVisualStyleBackColor = true;
            this.ButtonExQuery.Click += new System.EventHandler(this.ButtonExQuery_Click);
            // 
            // LabelTo
            // 
            this.LabelTo.AutoSize = true;
            this.LabelTo.Location = new System.Drawing.Point(217, 38);
            this.LabelTo.Name = "LabelTo";
            this.LabelTo.Size = new System.Drawing.Size(17, 12);
            this.LabelTo.TabIndex = 8;
            this.LabelTo.Text = "至";
            // 
            // comboBoxBoundType
            // 
            this.comboBoxBoundType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBoundType.FormattingEnabled = true;
            this.comboBoxBoundType.Items.AddRange(new object[] {
            "呼入已接电话",
            "呼入未接电话",
            "呼出电话"});
            this.comboBoxBoundType.Location = new System.Drawing.Point(414, 10);
            this.comboBoxBoundType.Name = "comboBoxBoundType";
            this.comboBoxBoundType.Size = new System.Drawing.Size(145, 20);
            this.comboBoxBoundType.TabIndex = 5;
            this.comboBoxBoundType.SelectedIndexChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(21, 38);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(41, 12);
            this.labelFrom.TabIndex = 7;
            this.labelFrom.Text = "时间从";
            // 
            // dateTimePickerForQueryStart
            // 
            this.dateTimePickerForQueryStart.Location = new System.Drawing.Point(78, 34);
            this.dateTimePickerForQueryStart.Name = "dateTimePickerForQueryStart";
            this.dateTimePickerForQueryStart.Size = new System.Drawing.Size(123, 21);
            this.dateTimePickerForQueryStart.TabIndex = 2;
            this.dateTimePickerForQueryStart.ValueChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // dateTimePickerForQueryEnd
            // 
            this.dateTimePickerForQueryEnd.Location = new System.Drawing.Point(250, 34);
            this.dateTimePickerForQueryEnd.Name = "dateTimePickerForQueryEnd";
            this.dateTimePickerForQueryEnd.Size = new System.Drawing.Size(123, 21);
            this.dateTimePickerForQueryEnd.TabIndex = 6;
            this.dateTimePickerForQueryEnd.ValueChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // GroupBoxForTimeType
            // 
            this.GroupBoxForTimeType.Controls.Add(this.radioButtonMonth);
            this.GroupBoxForTimeType.Controls.Add(this.radioButtonDay);
            this.GroupBoxForTimeType.Location = new System.Drawing.Point(163, 67);
            this.GroupBoxForTimeType.Name = "GroupBoxForTimeType";
            this.GroupBoxForTimeType.Size = new System.Drawing.Size(205, 39);
            this.GroupBoxForTimeType.TabIndex = 14;
            this.GroupBoxForTimeType.TabStop = false;
            this.GroupBoxForTimeType.Visible = false;
            // 
            // radioButtonMonth
            // 
            this.radioButtonMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonMonth.AutoSize = true;
            this.radioButtonMonth.Checked = true;
            this.radioButtonMonth.Location = new System.Drawing.Point(82, 14);
            this.radioButtonMonth.Name = "radioButtonMonth";
            this.radioButtonMonth.Size = new System.Drawing.Size(59, 16);
            this.radioButtonMonth.TabIndex = 4;
            this.radioButtonMonth.TabStop = true;
            this.radioButtonMonth.Text = "月统计";
            this.radioButtonMonth.UseVisualStyleBackColor = true;
            this.radioButtonMonth.Visible = false;
            this.radioButtonMonth.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonDay
            // 
            this.radioButtonDay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButtonDay.AutoSize = true;
            this.radioButtonDay.Location = new System.Drawing.Point(17, 14);
            this.radioButtonDay.Name = "radioButtonDay";
            this.radioButtonDay.Size = new System.Drawing.Size(59, 16);
            this.radioButtonDay.TabIndex = 3;
            this.radioButtonDay.Text = "日统计";
            this.radioButtonDay.UseVisualStyleBackColor = true;
            this.radioButtonDay.Visible = false;
            this.radioButtonDay.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.lblTitle);
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(242, 243, 249);
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(242, 243, 249);
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(420, 28);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(165, 172, 182);
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(756, 28);
            this.FBPanelTitle.TabIndex = 15;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(21, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(57, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "报表统计";
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Image = global::NSuite.Properties.Resources.arrow3;
            this.PictureBoxTitle.Location = new System.Drawing.Point(8, 9);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(10, 11);
            this.PictureBoxTitle.TabIndex = 0;
            this.PictureBoxTitle.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(241, 7);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(139, 21);
            this.textBox1.TabIndex = 1;
            this.textBox1.Visible = false;
            // 
            // contextMenuStripTaskFlag
            // 
            this.contextMenuStripTaskFlag.Name = "contextMenuStripTaskFlag";
            this.contextMenuStripTaskFlag.Size = new System.Drawing.Size(61, 4);
            // 
            // 今天ToolStripMenuItem
            // 
            this.今天ToolStripMenuItem.Name = "今天ToolStripMenuItem";
            this.今天ToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // 明天ToolStripMenuItem
            // 
            this.明天ToolStripMenuItem.Name = "明天ToolStripMenuItem";
            this.明天ToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // 本周ToolStripMenuItem
            // 
            this.本周ToolStripMenuItem.Name = "本周ToolStripMenuItem";
            this.本周ToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // 下周ToolStripMenuItem
            // 
            this.下周ToolStripMenuItem.Name = "下周ToolStripMenuItem";
            this.下周ToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // 自定义ToolStripMenuItem
            // 
            this.自定义ToolStripMenuItem.Name = "自定义ToolStripMenuItem";
            this.自定义ToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
            // 
            // 完成ToolStripMenuItem
            // 
            this.完成ToolStripMenuItem.Name = "完成ToolStripMenuItem";
            this.完成ToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // contextMenuStripFunction
            // 
            this.contextMenuStripFunction.Name = "contextMenuStripFunction";
            this.contextMenuStripFunction.Size = new System.Drawing.Size(61, 4);
            // 
            // toolStripMenuItemOutBound
            // 
            this.toolStripMenuItemOutBound.Name = "toolStripMenuItemOutBound";
            this.toolStripMenuItemOutBound.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripMenuItemAddContact
            // 
            this.toolStripMenuItemAddContact.Name = "toolStripMenuItemAddContact";
            this.toolStripMenuItemAddContact.Size = new System.Drawing.Size(32, 19);
            // 
            // ToolStripMenuItemEditContact
            // 
            this.ToolStripMenuItemEditContact.Name = "ToolStripMenuItemEditContact";
            this.ToolStripMenuItemEditContact.Size = new System.Drawing.Size(32, 19);
            // 
            // toolStripMenuItemDetail
            // 
            this.toolStripMenuItemDetail.Name = "toolStripMenuItemDetail";
            this.toolStripMenuItemDetail.Size = new System.Drawing.Size(32, 19);
            // 
            // ReportForm
            // 
            this.AcceptButton = this.ButtonExQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(756, 482);
            this.Controls.Add(this.PanelMain);
            this.Controls.Add(this.ExPanel);
            this.Name = "ReportForm";
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewForReport)).EndInit();
            this.FillBorderPanel.ResumeLayout(false);
            this.FillBorderPanel.PerformLayout();
            this.GroupBoxForTimeType.ResumeLayout(false);
            this.GroupBoxForTimeType.PerformLayout();
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel ExPanel;
        private System.Windows.Forms.Panel PanelMain;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTaskFlag;
        private System.Windows.Forms.ToolStripMenuItem 今天ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 明天ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 本周ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下周ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自定义ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 完成ToolStripMenuItem;
        private TemplateForm.FillBorderPanel FBPanelTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFunction;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutBound;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDetail;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddContact;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEditContact;
        private System.Windows.Forms.DateTimePicker dateTimePickerForQueryStart;
        private System.Windows.Forms.ComboBox comboBoxBoundType;
        private System.Windows.Forms.DateTimePicker dateTimePickerForQueryEnd;
        private System.Windows.Forms.Label LabelTo;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.DataGridView dataGridViewForReport;
        private TemplateForm.FillBorderPanel FillBorderPanel;
        private RalreRio.ButtonEx ButtonExQuery;
        private System.Windows.Forms.RadioButton radioButtonToDay;
        private System.Windows.Forms.ComboBox comboBoxTimeType;
        private System.Windows.Forms.RadioButton radioButtonCustom;
        private System.Windows.Forms.RadioButton radioButtonToMonth;
        /// <summary>
        /// Hidden group whose two radio buttons carry the day or month granularity read by
        /// RefreshCurrentReport.
        /// </summary>
        private System.Windows.Forms.GroupBox GroupBoxForTimeType;
        private System.Windows.Forms.RadioButton radioButtonMonth;
        private System.Windows.Forms.RadioButton radioButtonDay;
        private System.Windows.Forms.Button ButtonTest;
        private RalreRio.ButtonEx ButtonExExportCurrentReport;
        #endregion
    }

    
}
