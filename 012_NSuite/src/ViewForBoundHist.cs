/*
 * Shows call history records in a DataGridView that runs in virtual mode, with a collapsible query
 * panel, header-click sorting, task flags and per-row context menus. The grid stores no data of
 * its own. The record list, the selected row, the sort column and direction, and the hover colour
 * all live on the ControllerForBoundHist singleton, and CellValueNeeded reads each cell from it by
 * row index. A query or a sort is posted with BeginInvoke. It empties the grid, lets the
 * controller refill or reorder its DataTable, then adds one blank row per table row so the grid
 * asks for values again. Menu actions and the detail window work on the controller's current
 * record, and their change events re-run the query or repaint the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;

using ElraTra.NSuite.Tools;
using NSuite.Properties;
using System.Diagnostics;
using NSuite.Service;
using CommonLogger;
using NSuite.Task;
using NSuite.Sms.SendSms;
using SMSApplication.SmsManager;
using NSuite.ContactEdit;

namespace NSuite
{
    /// <summary>
    /// The constructor ties the view to the controller singleton, and Load builds the columns.
    /// Nothing is shown until a selection change or a query fills the controller's table.
    /// </summary>
    public class ViewForBoundHist : TemplateForm.Template_WorkArea_A1, ICustomControl
    {
        #region 控件
        private System.Windows.Forms.Panel PanelMain;
        private TemplateForm.FillBorderPanel FBPanelTitle;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Created with Visible set to false in InitializeComponent, and it has no event handlers.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        private TemplateForm.FillPanel FillPanelForQuery;
        private System.Windows.Forms.Label LabelForOppositeNumber;
        private System.Windows.Forms.Label LabelForDateTimeStart;
        private System.Windows.Forms.TextBox TextBoxForOppositeNumber;
        private System.Windows.Forms.Label LabelForDateTimeEnd;
        private System.Windows.Forms.Label LabelForContact;
        private System.Windows.Forms.TextBox TextBoxForContact;
        private System.Windows.Forms.DateTimePicker DateTimePickerForDateTimeEnd;
        private System.Windows.Forms.Label LabelForNoteContent;
        private System.Windows.Forms.DateTimePicker DateTimePickerForDateTimeStart;
        private System.Windows.Forms.TextBox TextBoxForNoteContent;
        private System.Windows.Forms.DataGridView DataGridViewForBoundHist;
        private TemplateForm.PictureButton PButtonSwitchToBound;
        private TemplateForm.PictureButton PButtonQuery;
        /// <summary>
        /// Also set as the form's AcceptButton, so pressing Enter in the query panel runs the same
        /// query as clicking it.
        /// </summary>
        private RalreRio.ButtonEx ButtonExQuery;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        /// <summary>
        /// Opens on a right-click over the task status column. Every item calls
        /// ToolStripMenuItem_Click, which chooses the action from the item's Text.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTaskFlag;
        private System.Windows.Forms.ToolStripMenuItem 今天ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 明天ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 本周ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下周ToolStripMenuItem;
        /// <summary>
        /// Created with Visible set to false, so the custom-reminder branch of
        /// ToolStripMenuItem_Click cannot be clicked while the item stays hidden.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 自定义ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 完成ToolStripMenuItem;
        /// <summary>
        /// Opens on a right-click over any other data column. CellMouseClick resets the enabled
        /// state of its call and contact items each time it opens.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFunction;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOutBound;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSendSMS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAddContact;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemEditContact;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDetail;
        private TemplateForm.PictureButton PButtonSwitchToBoundHist;
        #endregion

        #region 字段与属性
        /// <summary>
        /// Exposes the detail window that the double-click handler creates and reuses.
        /// </summary>
        public RelationFormViewEx RelationFormViewEx
        {
            get { return m_RelationFormViewEx; }
            set { m_RelationFormViewEx = value; }
        }

        /// <summary>
        /// These names are given to the grid columns in CreateColumns and are matched again in
        /// CellValueNeeded, CellFormatting and the click handlers. Changing one string in one place
        /// breaks the match. Columns are looked up by name because the MyNumber column is created
        /// only for non single-enterprise users, which shifts the index of every column after it.
        /// </summary>
        private string COLUMN_BOUNDTYPE = "BoundType";
        private string COLUMN_CONTACTNAME = "ContactName";
        private string COLUMN_OPPOSITENUMBER = "OppositeNumber";
        private string COLUMN_MYNUMBER = "MyNumber";
        private string COLUMN_BOUNDSTARTTIME = "BoundStartTime";
        private string COLUMN_BOUNDTIMESPAN = "BoundTimeSpan";
        private string COLUMN_NOTECONTENT = "NoteContent";
        private string COLUMN_TASKSTATUS = "TaskStatus";
        /// <summary>
        /// Created on the first double-click and created again only after it has been closed and
        /// disposed, so one detail window is reused across rows.
        /// </summary>
        private RelationFormViewEx m_RelationFormViewEx = null;
        /// <summary>
        /// Holds the query string from QueryObjectForHistBound.ToString(). SafeFillData stores it
        /// before posting FillDataByExQuery, and the deferred call reads it from here when it runs.
        /// </summary>
        private string m_ExQuery = string.Empty;
        /// <summary>
        /// Row index that remindForm_TaskEvent writes the task status into. -1 means no row, and it
        /// is reset to -1 after each event.
        /// </summary>
        private int m_TaskCustomSelectRow = -1;
        /// <summary>
        /// Holds the picture buttons and context menus created in InitializeComponent so that
        /// Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public string ExQuery
        {
            get { return m_ExQuery; }
            set { m_ExQuery = value; }
        }
        #endregion

        #region 初始化
        public ViewForBoundHist()
        {
            // InitializeComponent has to run first because the colour table and date defaults
            // write to controls it creates. The grid columns are not built here. They wait for the
            // Load event.
            InitializeComponent();
            IniColorTable(BuiltInColorTable.Instance);
            InitializeControlForDate();
            // Hook registers this view with the controller before the event subscription below.
            // Each SelectionChangedEventHandler raised from then on updates the title and runs a
            // fresh query.
            ControllerForBoundHist.Instance.Hook(this);
            ControllerForBoundHist.Instance.SelectionChangedEventHandler += new BoundTypeEventHandler(Instance_SelectionChangedEventHandler);
        }

        private void InitializeControlForDate()
        {
            // The designer leaves both date boxes unchecked. Setting them checked here means the
            // first query filters by date.
            DateTimePickerForDateTimeStart.Checked = true;
            // The range defaults to one month before today up to today, both at midnight.
            // AddMonths clamps the day, so on the 31st the start falls on the last day of a 30-day
            // previous month.
            DateTimePickerForDateTimeStart.Value = DateTime.Now.AddMonths(-1).Date;
            DateTimePickerForDateTimeEnd.Checked = true;
            DateTimePickerForDateTimeEnd.Value = DateTime.Now.Date;
        }

        public void IniColorTable(BuiltInColorTable instance)
        {
            // The title panel and the query panel get the same two colours in opposite order, so
            // their gradients run in opposite directions. These values replace the colours set by
            // the designer.
            FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientEnd;
            FillPanelForQuery.LinearGradientStartColor = instance.ColorTable.ColorGradientEnd;
            FillPanelForQuery.LinearGradientEndColor = instance.ColorTable.ColorGradientBegin;
            ButtonExQuery.BaseColor = instance.ColorTable.ColorNormalBase;
        }

        private void ViewForBoundHist_Load(object sender, EventArgs e)
        {
            // DoubleBuffered on DataGridView is protected, so it is set through reflection. If
            // that fails, the grid still works without it.
            try
            {
                SetDataGridViewDoubleBuffered();
            }
            catch
            {
            }
            // The columns are added only after the control has loaded, so no CellValueNeeded call
            // for a column can happen before this point.
            CreateColumns();
        }

        private void SetDataGridViewDoubleBuffered()
        {
            Type gridType = DataGridViewForBoundHist.GetType();
            // NonPublic | Instance is needed to reach the protected property. If GetProperty
            // returned null, SetValue would throw, and the empty catch in Load swallows that.
            PropertyInfo property = gridType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            property.SetValue(DataGridViewForBoundHist, true, null);
        }
        #endregion

        #region 视图绘制与数据
        /// <summary>
        /// Custom-paints only the column header row and leaves data cells to the default painter.
        /// Any drawing exception is swallowed so that one bad header cannot stop the grid from
        /// painting.
        /// </summary>
        private void DataGridViewForBoundHist_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    // The vertical gradient fills the whole header cell before any lines or text
                    // are drawn on top of it.
                    LinearGradientBrush backBrush = new LinearGradientBrush(e.CellBounds, Color.FromArgb(244, 244, 244), Color.FromArgb(210, 210, 210), LinearGradientMode.Vertical);
                    SolidBrush lineBrush = new SolidBrush(Color.FromArgb(177, 177, 177));
                    e.Graphics.FillRectangle(backBrush, e.CellBounds);
                    // A vertical separator is drawn 2 pixels inside the right edge and inset 6
                    // pixels from the top and bottom, on every header except the last. With eight
                    // columns, indices 0 to 6 get one and index 7, the task column, does not.
                    if (e.ColumnIndex < DataGridViewForBoundHist.Columns.Count - 1)
                    {
                        e.Graphics.DrawLine(new Pen(lineBrush, 1f), e.CellBounds.Right - 2, e.CellBounds.Top + 6, e.CellBounds.Right - 2, e.CellBounds.Bottom - 6);
                    }
                    e.Graphics.DrawLine(new Pen(lineBrush, 1f), e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                    e.Graphics.DrawLine(new Pen(lineBrush, 1f), e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                    // PaintContent runs after the background so the header text and the sort glyph
                    // set by SetHeaderCellSortGlyphDirection appear over the gradient. Setting
                    // Handled stops the default header painting from drawing over it.
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Virtual mode calls this for every visible cell. The value comes from the controller's
        /// record at the same row index. Each column has its own try, so a failing field leaves
        /// only that cell empty and is written to the console.
        /// </summary>
        private void DataGridViewForBoundHist_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Returns without setting a value when the controller's table is empty or the
            // requested row lies past its row count.
            if (e.RowIndex > ControllerForBoundHist.Instance.DataTable.Rows.Count || ControllerForBoundHist.Instance.DataTable.Rows.Count == 0) return;
            // Matching by column name keeps each branch correct whether or not the MyNumber column
            // exists.
            string columnName = DataGridViewForBoundHist.Columns[e.ColumnIndex].Name;
            if (columnName == COLUMN_BOUNDTYPE)
            {
                try
                {
                    // Returns the enum value itself. CellFormatting later turns it into an icon
                    // through its string name.
                    e.Value = ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(e.RowIndex).BoundType;
                }
                catch (Exception exp)
                {
                    Console.WriteLine("CellValueNeeded - e.ColumnIndex == 0 throw exception {0}", exp.Message);
                }
            }
            else if (columnName == COLUMN_CONTACTNAME)
            {
                try
                {
                    string contactName = ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(e.RowIndex).ContactName;
                    // Calling Trim on a null name would throw and be caught, leaving the cell
                    // empty. A name that is empty or only whitespace becomes the placeholder 未知姓名,
                    // which CellFormatting colours red.
                    if (string.IsNullOrEmpty(contactName.Trim()))
                        e.Value = "未知姓名";
                    else
                        e.Value = contactName;
                }
                catch (Exception exp)
                {
                    Console.WriteLine("CellValueNeeded - e.ColumnIndex == 1 throw exception {0}", exp.Message);
                }
            }
            else if (columnName == COLUMN_OPPOSITENUMBER)
            {
                try
                {
                    e.Value = ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(e.RowIndex).OppositeNumber;
                }
                catch (Exception exp)
                {
                    Console.WriteLine("CellValueNeeded - e.ColumnIndex == 2 throw exception {0}", exp.Message);
                }
            }
            else if (columnName == COLUMN_MYNUMBER)
            {
                try
                {
                    e.Value = ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(e.RowIndex).MyNumber;
                }
                catch (Exception exp)
                {
                    Console.WriteLine("CellValueNeeded - e.ColumnIndex == 3 throw exception {0}", exp.Message);
                }
            }
            else if (columnName == COLUMN_BOUNDSTARTTIME)
            {
                try
                {
                    // The start time is turned into text with the current culture and parsed back
                    // in FormatDateString. Both steps use the same culture, so the round trip
                    // succeeds for normal values.
                    string startTime = ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(e.RowIndex).BoundStartTime.ToString();
                    e.Value = FormatDateString(startTime);
                }
                catch (Exception exp)
                {
                    Console.WriteLine("CellValueNeeded - e.ColumnIndex == 4 throw exception {0}", exp.Message);
                }
            }
            else if (columnName == COLUMN_BOUNDTIMESPAN)
            {
                try
                {
                    // For example, 1 hour 2 minutes 3 seconds is shown as 01小时02分03秒.
                    e.Value = FormatTimespan(ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(e.RowIndex).BoundTimeSpan);
                }
                catch (Exception exp)
                {
                    Console.WriteLine("CellValueNeeded - e.ColumnIndex == 5 throw exception {0}", exp.Message);
                }
            }
            else if (columnName == COLUMN_NOTECONTENT)
            {
                try
                {
                    e.Value = ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(e.RowIndex).NoteContent;
                }
                catch (Exception exp)
                {
                    Console.WriteLine("CellValueNeeded - e.ColumnIndex == 6 throw exception {0}", exp.Message);
                }
            }
            else if (columnName == COLUMN_TASKSTATUS)
            {
                try
                {
                    BoundDetailInfo boundDetailInfo = ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(e.RowIndex);
                    string taskStatus = boundDetailInfo.TaskStatus;
                    // A status of "0" uses the fixed "0" flag image. A status of "1" asks
                    // TaskManager.getFlag for a flag based on the task's end time and uses that
                    // flag's integer value, as text, as the image key. Any other status, including
                    // null, shows the blank flag.
                    if (taskStatus == "0")
                    {
                        e.Value = TaskManager.flagImageDic["0"];
                    }
                    else if (taskStatus == "1")
                    {
                        TaskFlag flag = TaskManager.getFlag(boundDetailInfo.TaskEndTime);
                        e.Value = TaskManager.flagImageDic[((int)flag).ToString()];
                    }
                    else
                    {
                        e.Value = Resources.Flag_Blank;
                    }
                }
                catch (Exception exp)
                {
                    Console.WriteLine("CellFormatting - e.ColumnIndex == 7 throw exception {0}", exp.Message);
                }
            }
        }

        /// <summary>
        /// Runs after a value has been supplied. Header values are only written to the console. For
        /// data rows, the call-type value becomes an icon, the placeholder name turns red, and the
        /// task column is worked out again from the controller.
        /// </summary>
        private void DataGridViewForBoundHist_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e != null && e.Value != null && e.RowIndex == -1)
            {
                Console.WriteLine(Convert.ToString(e.Value));
            }
            if (e != null && e.Value != null && e.RowIndex > -1)
            {
                string columnName = DataGridViewForBoundHist.Columns[e.ColumnIndex].Name;
                if (columnName == COLUMN_BOUNDTYPE)
                {
                    // The enum's ToString gives its name, which the string overload compares
                    // case-insensitively.
                    e.Value = TransferBoundTypeToImage(e.Value.ToString());
                }
                else if (columnName == COLUMN_CONTACTNAME)
                {
                    // Compares against the exact placeholder set in CellValueNeeded, so a contact
                    // whose stored name is that literal text is also shown in red.
                    if (e.Value.ToString() == "未知姓名")
                    {
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (columnName == COLUMN_TASKSTATUS)
                {
                    try
                    {
                        // Ignores e.Value and reads the controller's record again, so the image
                        // always shows the record's current status, whatever was written to the
                        // cell earlier.
                        BoundDetailInfo boundDetailInfo = ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(e.RowIndex);
                        string taskStatus = boundDetailInfo.TaskStatus;
                        if (taskStatus == "0")
                        {
                            e.Value = TaskManager.flagImageDic["0"];
                        }
                        else if (taskStatus == "1")
                        {
                            TaskFlag flag = TaskManager.getFlag(boundDetailInfo.TaskEndTime);
                            e.Value = TaskManager.flagImageDic[((int)flag).ToString()];
                        }
                        else
                        {
                            e.Value = Resources.Flag_Blank;
                        }
                    }
                    catch (Exception exp)
                    {
                        Console.WriteLine("CellFormatting - e.ColumnIndex == 5 throw exception {0}", exp.Message);
                    }
                }
            }
        }

        private string FormatDateString(string strDate)
        {
            // The single-argument form passes false, so grid cells take the branches that include
            // the time of day.
            return FormatDateString(strDate, false);
        }

        private string FormatDateString(string strDate, bool isDate)
        {
            string result = "";
            // DateTime.Parse throws on text it cannot read. CellValueNeeded catches that and
            // leaves the cell empty.
            DateTime date = DateTime.Parse(strDate.ToString());
            // DateTime.MinValue marks an unset time and is shown as 未指定.
            if (date.CompareTo(DateTime.MinValue) == 0)
            {
                result = "未指定";
            }
            else if (isDate)
            {
                // Dates in the current year leave out the year. A time of 9:05 in the current year
                // ends with 09时05分, and dates from other years are prefixed with a four-digit year
                // and 年.
                if (date.Year == DateTime.Now.Year)
                    result = date.ToString("MM月dd日");
                else
                    result = date.ToString("yyyy年MM月dd日");
            }
            else if (date.Year == DateTime.Now.Year)
            {
                result = date.ToString("MM月dd日 HH时mm分");
            }
            else
            {
                result = date.ToString("yyyy年MM月dd日 HH时mm分");
            }
            return result;
        }

        /// <summary>
        /// Days appear only when they are non-zero, and hours appear when days or hours are
        /// non-zero. Minutes and seconds are always added as two digits. For example, 45 seconds
        /// gives 00分45秒, and one day and five minutes gives 1天00小时05分00秒.
        /// </summary>
        public string FormatTimespan(TimeSpan timespan)
        {
            string result = string.Empty;
            bool hasDays = timespan.Days != 0;
            bool hasHours = timespan.Hours != 0;
            if (hasDays)
            {
                result = timespan.Days + "天";
            }
            // Once days are shown, zero hours still print as 00小时, so the units stay continuous.
            if (hasDays || hasHours)
            {
                result += string.Format("{0:D2}小时", timespan.Hours);
            }
            result += string.Format("{0:D2}分", timespan.Minutes);
            result += string.Format("{0:D2}秒", timespan.Seconds);
            if (string.IsNullOrEmpty(result) || result.Trim().Length == 0) result = "00分00秒";
            return result;
        }

        /// <summary>
        /// Maps each call type to an icon. Dialed and Unanswered share the outgoing icon, and any
        /// value not listed falls back to the received icon.
        /// </summary>
        private Image TransferBoundTypeToImage(EnumBoundType boundType)
        {
            Image image = null;
            switch (boundType)
            {
                case EnumBoundType.Received:
                    image = Resources.received_call;
                    break;
                case EnumBoundType.Missed:
                    image = Resources.missed_call;
                    break;
                case EnumBoundType.Dialed:
                    image = Resources.out_call;
                    break;
                case EnumBoundType.Unanswered:
                    image = Resources.out_call;
                    break;
                default:
                    image = Resources.received_call;
                    break;
            }
            return image;
        }

        private Image TransferBoundTypeToImage(string content)
        {
            // Upper-casing both sides makes the comparison with the enum names case-insensitive.
            // Text that matches no name falls back to the received icon, just like the default
            // branch of the enum overload.
            string type = content.ToString().ToUpper();
            if (type == EnumBoundType.Received.ToString().ToUpper())
                return Resources.received_call;
            else if (type == EnumBoundType.Missed.ToString().ToUpper())
                return Resources.missed_call;
            else if (type == EnumBoundType.Dialed.ToString().ToUpper())
                return Resources.out_call;
            else if (type == EnumBoundType.Unanswered.ToString().ToUpper())
                return Resources.out_call;
            else
                return Resources.received_call;
        }

        /// <summary>
        /// A click on a header records the column and starts an asynchronous sort. A click on a
        /// data row records the row. In the task column, the click also creates a task or toggles
        /// the existing one, then writes the record's new status back to the cell.
        /// </summary>
        private void DataGridViewForBoundHist_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 && e.ColumnIndex >= 0)
                {
                    ControllerForBoundHist.Instance.CurrentSelectedColumnIndex = e.ColumnIndex;
                    SafeSortData();
                }
                else if (e.RowIndex >= 0)
                {
                    ControllerForBoundHist.Instance.CurrentSelectedRowIndex = e.RowIndex;
                    BoundDetailInfo boundDetailInfo = ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(e.RowIndex);
                    // Columns[COLUMN_TASKSTATUS] throws if the columns have not been created yet.
                    // The outer catch only writes that to the console.
                    if (e.ColumnIndex == DataGridViewForBoundHist.Columns[COLUMN_TASKSTATUS].Index)
                    {
                        CommonLogger.Logger.DEBUG(this.Name, "DataGridViewForBoundHist_CellClick".PadRight(30), "任务ID:" + boundDetailInfo.TaskID, string.Empty);
                        CommonLogger.Logger.DEBUG(this.Name, "DataGridViewForBoundHist_CellClick".PadRight(30), "通话记录ID:" + boundDetailInfo.BoundID, string.Empty);
                        // A record with no TaskID gets a new flagged task through the controller.
                        // A record that has one has its status changed by ChangeTaskStatus2. Both
                        // paths update boundDetailInfo.TaskStatus, which is then written to the
                        // cell.
                        if (string.IsNullOrEmpty(boundDetailInfo.TaskID))
                        {
                            ControllerForBoundHist.Instance.AddTaskWithFlag(boundDetailInfo);
                            DataGridViewForBoundHist.Rows[e.RowIndex].Cells[COLUMN_TASKSTATUS].Value = boundDetailInfo.TaskStatus;
                        }
                        else
                        {
                            ControllerForBoundHist.Instance.ChangeTaskStatus2(boundDetailInfo);
                            DataGridViewForBoundHist.Rows[e.RowIndex].Cells[COLUMN_TASKSTATUS].Value = boundDetailInfo.TaskStatus;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                Console.WriteLine("DataGridViewForBoundHist_CellClick", exp.Message);
            }
        }

        /// <summary>
        /// Posts SortData to the message queue, so it runs after the current click handler and the
        /// grid's own click processing have finished. The catch covers only the posting, for
        /// example when the window handle does not exist yet. Errors inside SortData are not caught
        /// here.
        /// </summary>
        private void SafeSortData()
        {
            MethodInvoker methodInvoker = null;
            try
            {
                if (methodInvoker == null)
                {
                    methodInvoker = delegate
                    {
                        SortData();
                    };
                }
                BeginInvoke(methodInvoker);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.Name, "SafeSortData".PadRight(30), "执行跨线程安全调用逻辑------异常:" + ex.Message, string.Empty);
            }
        }

        private void SortData()
        {
            // Does nothing unless the selected column is a valid grid index and the controller's
            // table has rows.
            if (ControllerForBoundHist.Instance.CurrentSelectedColumnIndex >= 0 && ControllerForBoundHist.Instance.CurrentSelectedColumnIndex < DataGridViewForBoundHist.ColumnCount)
            {
                if (ControllerForBoundHist.Instance.DataTable.Rows.Count == 0) return;
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                // The sort order is cleared and recomputed before the rows are removed. The grid
                // is then rebuilt at full size only if the controller reports a successful sort.
                ClearHeaderCellSortGlyphDirection();
                SetCurrentSortInfo();
                // Emptying the grid throws away every row index. The rows added afterwards line up
                // with the controller's new order.
                DataGridViewForBoundHist.Rows.Clear();
                if (ControllerForBoundHist.Instance.SortBoundDetailInfo() && ControllerForBoundHist.Instance.DataTable.Rows.Count > 0)
                {
                    SetHeaderCellSortGlyphDirection();
                    DataGridViewForBoundHist.VirtualMode = true;
                    // The grid needs only a row count in virtual mode. One Add followed by
                    // AddCopies of row 0 reaches the table's size in two calls. For example, 250
                    // records means one row plus 249 copies, and CellValueNeeded then fills each
                    // row from its own index.
                    DataGridViewForBoundHist.Rows.Add();
                    if (ControllerForBoundHist.Instance.DataTable.Rows.Count > 1)
                    {
                        DataGridViewForBoundHist.Rows.AddCopies(0, ControllerForBoundHist.Instance.DataTable.Rows.Count - 1);
                    }
                }
                stopwatch.Stop();
                Console.WriteLine("SortData Kill Time is {0}", stopwatch.ElapsedMilliseconds);
            }
        }

        /// <summary>
        /// Ascending is the default, except that a column mapped to BoundAnswerTime starts
        /// descending. Clicking the column that is already sorted reverses its current direction.
        /// For example, a second click on a column sorted descending switches it to ascending.
        /// </summary>
        private static void SetCurrentSortInfo()
        {
            ListSortDirection direction = ListSortDirection.Ascending;
            // DictionaryForColumns is indexed by grid column position, so it has to match the
            // order CreateColumns uses, including whether the MyNumber column exists.
            if (ControllerForBoundHist.Instance.DictionaryForColumns[ControllerForBoundHist.Instance.CurrentSelectedColumnIndex] == EnumFieldForBoundDetail.BoundAnswerTime)
                direction = ListSortDirection.Descending;
            if (ControllerForBoundHist.Instance.CurrentSelectedColumnIndex == ControllerForBoundHist.Instance.CurrentSortColumnIndex)
            {
                direction = ControllerForBoundHist.Instance.CurrentSortListSortDirection == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            }
            // CurrentSortColumnIndex is only read here. SetHeaderCellSortGlyphDirection reads it
            // after the controller has sorted.
            ControllerForBoundHist.Instance.CurrentSortInfo = new SortInfo(ControllerForBoundHist.Instance.CurrentSelectedColumnIndex, direction, ControllerForBoundHist.Instance.DictionaryForColumns[ControllerForBoundHist.Instance.CurrentSelectedColumnIndex]);
        }

        /// <summary>
        /// Updates the title first and then runs the query with whatever filters are currently
        /// entered in the panel.
        /// </summary>
        private void Instance_SelectionChangedEventHandler(object sender, BoundTypeEventArgs e)
        {
            SetBountTypeDesc();
            QueryBoundHist();
        }

        private void SafeFillData(string strExQuery)
        {
            MethodInvoker methodInvoker = null;
            try
            {
                // ExQuery is stored before posting because the deferred FillDataByExQuery reads it
                // when it runs. If two calls are posted before either runs, both fills use the
                // later string.
                ExQuery = strExQuery;
                if (methodInvoker == null)
                {
                    methodInvoker = delegate
                    {
                        FillDataByExQuery();
                    };
                }
                BeginInvoke(methodInvoker);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.Name, "SafeFillData".PadRight(30), "执行跨线程安全调用逻辑------异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// Works like SortData but for a new query. The grid is emptied, the controller runs the
        /// query, and the row count is restored when rows come back. After a query with no rows the
        /// grid stays empty.
        /// </summary>
        private void FillDataByExQuery()
        {
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();
            ClearHeaderCellSortGlyphDirection();
            DataGridViewForBoundHist.Rows.Clear();
            if (ControllerForBoundHist.Instance.QueryBoundDetailInfoByBoundType(ExQuery) && ControllerForBoundHist.Instance.DataTable.Rows.Count > 0)
            {
                // Shows the glyph for the controller's current sort column and direction again
                // after a fresh query.
                SetHeaderCellSortGlyphDirection();
                DataGridViewForBoundHist.VirtualMode = true;
                DataGridViewForBoundHist.Rows.Add();
                if (ControllerForBoundHist.Instance.DataTable.Rows.Count > 1)
                {
                    DataGridViewForBoundHist.Rows.AddCopies(0, ControllerForBoundHist.Instance.DataTable.Rows.Count - 1);
                }
            }
            stopwatch.Stop();
            Console.WriteLine("FillDataByExQuery Kill Time is {0}", stopwatch.ElapsedMilliseconds);
        }

        private void ClearHeaderCellSortGlyphDirection()
        {
            // Every column is reset, hidden ones included, so that at most one glyph is shown
            // after SetHeaderCellSortGlyphDirection.
            foreach (DataGridViewColumn column in DataGridViewForBoundHist.Columns)
            {
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }

        private void SetHeaderCellSortGlyphDirection()
        {
            // The direction comes from CurrentSortInfo, and the column comes from
            // CurrentSortColumnIndex.
            if (ControllerForBoundHist.Instance.CurrentSortInfo.SortDirection == ListSortDirection.Ascending)
                DataGridViewForBoundHist.Columns[ControllerForBoundHist.Instance.CurrentSortColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
            else
                DataGridViewForBoundHist.Columns[ControllerForBoundHist.Instance.CurrentSortColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
        }
        #endregion

        #region 筛选条件区域
        private void SetBountTypeDesc()
        {
            // Shows the controller's description of the current call-type selection in the title
            // bar.
            lblTitle.Text = ControllerForBoundHist.Instance.CurrentBoundTypeDesc;
        }
        #endregion

        #region 列定义
        private void CreateColumns()
        {
            // The order in which columns are added sets their indices: type icon, name, other
            // party's number, the optional own number, time, duration, note, task flag. Without
            // MyNumber, the time column moves from 4 to 3 and every later column moves down by
            // one.
            int index = DataGridViewForBoundHist.Columns.Add(new DataGridViewImageColumn());
            DataGridViewForBoundHist.Columns[index].Name = COLUMN_BOUNDTYPE;
            DataGridViewForBoundHist.Columns[index].HeaderText = "";
            DataGridViewForBoundHist.Columns[index].Width = 30;
            DataGridViewForBoundHist.Columns[index].SortMode = DataGridViewColumnSortMode.Automatic;

            index = DataGridViewForBoundHist.Columns.Add(new DataGridViewTextBoxColumn());
            DataGridViewForBoundHist.Columns[index].Name = COLUMN_CONTACTNAME;
            DataGridViewForBoundHist.Columns[index].HeaderText = "姓名";
            DataGridViewForBoundHist.Columns[index].Width = 60;

            index = DataGridViewForBoundHist.Columns.Add(new DataGridViewTextBoxColumn());
            DataGridViewForBoundHist.Columns[index].Name = COLUMN_OPPOSITENUMBER;
            DataGridViewForBoundHist.Columns[index].HeaderText = "对方号码";
            DataGridViewForBoundHist.Columns[index].Width = 100;

            // Own-number column only when the user is not in single-enterprise mode.
            if (!User.UserData.Instance.IsSingleEnterprise)
            {
                index = DataGridViewForBoundHist.Columns.Add(new DataGridViewTextBoxColumn());
                DataGridViewForBoundHist.Columns[index].Name = COLUMN_MYNUMBER;
                DataGridViewForBoundHist.Columns[index].HeaderText = "本方号码";
                DataGridViewForBoundHist.Columns[index].Width = 100;
            }

            index = DataGridViewForBoundHist.Columns.Add(new DataGridViewTextBoxColumn());
            DataGridViewForBoundHist.Columns[index].Name = COLUMN_BOUNDSTARTTIME;
            DataGridViewForBoundHist.Columns[index].HeaderText = "时间";
            DataGridViewForBoundHist.Columns[index].Width = 160;

            index = DataGridViewForBoundHist.Columns.Add(new DataGridViewTextBoxColumn());
            DataGridViewForBoundHist.Columns[index].Name = COLUMN_BOUNDTIMESPAN;
            DataGridViewForBoundHist.Columns[index].HeaderText = "通话时长";
            DataGridViewForBoundHist.Columns[index].Width = 80;
            // Hidden unless CallLogClassification is set. A hidden column still takes up an index.
            DataGridViewForBoundHist.Columns[index].Visible = User.UserData.Instance.CallLogClassification;

            index = DataGridViewForBoundHist.Columns.Add(new DataGridViewTextBoxColumn());
            DataGridViewForBoundHist.Columns[index].Name = COLUMN_NOTECONTENT;
            DataGridViewForBoundHist.Columns[index].HeaderText = "便笺内容";
            // The note column fills whatever width the fixed columns leave free.
            DataGridViewForBoundHist.Columns[index].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            DataGridViewForBoundHist.Columns[index].Width = 300;

            index = DataGridViewForBoundHist.Columns.Add(new DataGridViewImageColumn());
            DataGridViewForBoundHist.Columns[index].Name = COLUMN_TASKSTATUS;
            DataGridViewForBoundHist.Columns[index].HeaderText = "任务标记";
            DataGridViewForBoundHist.Columns[index].Width = 100;
            DataGridViewForBoundHist.Columns[index].SortMode = DataGridViewColumnSortMode.Automatic;
        }
        #endregion

        #region 筛选条件区域-事件
        private void PButtonQuery_Click(object sender, EventArgs e)
        {
            // Toggles the query panel. The arrow images are swapped to match: up images while the
            // panel is open, down images while it is closed.
            FillPanelForQuery.Visible = !FillPanelForQuery.Visible;

            if (FillPanelForQuery.Visible)
            {
                PButtonQuery.MouseLeaveImage = Resources.Button_Up_Pressed;
                PButtonQuery.MouseEnterImage = Resources.Button_Up_Hover;
                PButtonQuery.MouseDownImage = Resources.Button_Up_Pressed;
            }
            else
            {
                PButtonQuery.MouseLeaveImage = Resources.Button_Down_Pressed;
                PButtonQuery.MouseEnterImage = Resources.Button_Down_Hover;
                PButtonQuery.MouseDownImage = Resources.Button_Down_Pressed;
            }
            
            // Focus is set after the panel becomes visible, because a hidden control cannot take
            // focus.
            if (FillPanelForQuery.Visible)
            {
                this.TextBoxForOppositeNumber.Focus();
            }
        }

        private void ButtonExQuery_Click(object sender, EventArgs e)
        {
            // The same query also runs on selection changes and after a contact is added or
            // edited.
            this.QueryBoundHist();
        }

        /// <summary>
        /// 查询通话历史记录
        /// </summary>
        public void QueryBoundHist()
        {
            try
            {
                // Each date is passed along with its checkbox state, so an unchecked box can be
                // left out of the filter. Only building the object and posting the fill are inside
                // this try. The fill itself runs later on the message loop.
                QueryObjectForHistBound queryObject = new QueryObjectForHistBound(
                    TextBoxForContact.Text,                         //获取查询联系人查询信息
                    TextBoxForOppositeNumber.Text,                  //获取查询电话号码查询信息
                    TextBoxForNoteContent.Text,                     //获取查询便笺内容查询信息
                    DateTimePickerForDateTimeStart.Value,           //获取查询起始时间查询信息
                    DateTimePickerForDateTimeEnd.Value,             //获取查询结束时间查询信息
                    DateTimePickerForDateTimeStart.Checked,         //获取起始时间checkbox状态
                    DateTimePickerForDateTimeEnd.Checked            //获取结束时间checkbox状态
                    );
                SafeFillData(queryObject.ToString());
            }
            catch (Exception exp)
            {
                MessageBox.Show("执行查询过程中出现异常:" + exp.Message);
                return;
            }
        }
        #endregion

        #region 视图切换区域-事件
        private void PButtonSwitchToBound_Click(object sender, EventArgs e)
        {
            // Switches the main form back to the live call view through its singleton.
            NSuiteFormEx.GetInstance().CurrentBoundView = EnumBoundView.Bound;
        }
        #endregion

        #region 视图相关区域-事件
        private void DataGridViewForBoundHist_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Clicks on the header row are ignored here. Header clicks are handled by
                // CellClick.
                if (e.RowIndex < 0 && e.ColumnIndex >= 0) return;
                ControllerForBoundHist.Instance.CurrentSelectedRowIndex = e.RowIndex;
                // A right-click does not select a row by default, so it is selected here. This
                // makes the highlighted row and the controller's current row the same before a
                // menu opens.
                DataGridViewForBoundHist.Rows[e.RowIndex].Selected = true;
                if (e.Button.Equals(MouseButtons.Right))
                {
                    // The task column opens the task-flag menu, and any other column opens the
                    // function menu.
                    if (e.ColumnIndex == DataGridViewForBoundHist.Columns[COLUMN_TASKSTATUS].Index)
                    {
                        this.contextMenuStripTaskFlag.Show(Cursor.Position);
                    }
                    else
                    {
                        this.contextMenuStripFunction.Show(Cursor.Position);

                        //判断当前号码是否为联系人(打开时处理)
                        this.toolStripMenuItemAddContact.Enabled = string.IsNullOrEmpty(ControllerForBoundHist.Instance.CurrentBoundDetailInfo.ContactID);
                        // The add and edit items are enabled in opposite cases: add only when the
                        // record has no ContactID, edit only when it has one.
                        this.ToolStripMenuItemEditContact.Enabled =!string.IsNullOrEmpty(ControllerForBoundHist.Instance.CurrentBoundDetailInfo.ContactID);
                        // Calling out is offered only when outbound calling is enabled for the
                        // user and the user is not an administrator.
                        this.toolStripMenuItemOutBound.Enabled = User.UserData.Instance.IsOutboundEnabled && !User.UserData.Instance.IsAdmin;
                    }
                }
            }
            catch (Exception exp)
            {
                CommonLogger.Logger.ERROR(this.Name, "DataGridViewForBoundHist_CellMouseClick".PadRight(30), "单元格鼠标点击事件------异常:" + exp.Message, string.Empty);
            }
        }

        private void DataGridViewForBoundHist_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                // The controller holds one saved colour for all rows. Entering a cell saves the
                // row's own colour, which is Color.Empty by default, and leaving restores it.
                // Restoring Empty lets the alternating-row colour show again.
                ControllerForBoundHist.Instance.CellOrgBackColor = DataGridViewForBoundHist.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                DataGridViewForBoundHist.Rows[e.RowIndex].DefaultCellStyle.BackColor = ControllerForBoundHist.Instance.MouseEnterBackColor;
            }
            catch
            {
            }
        }

        private void DataGridViewForBoundHist_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                // Puts back the colour saved by the last CellMouseEnter.
                DataGridViewForBoundHist.Rows[e.RowIndex].DefaultCellStyle.BackColor = ControllerForBoundHist.Instance.CellOrgBackColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 任务列_右键菜单点击
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Chooses the flag by matching the clicked item's Text, so renaming a menu item
            // changes which branch runs. Text that matches nothing keeps the default of Today with
            // an empty image key. A record with no task gets a new one with the chosen flag. An
            // existing task has its flag changed using the image key.
            try
            {
                CommonLogger.Logger.INFO(this.Name, "ToolStripMenuItem_Click".PadRight(30), "任务列_右键菜单点击------开始", string.Empty);
                // Uses the row recorded by the right-click in CellMouseClick, which happens just
                // before this menu opens.
                BoundDetailInfo originalBoundDetailInfo = ControllerForBoundHist.Instance.GetBoundDetailInfoByIndex(ControllerForBoundHist.Instance.CurrentSelectedRowIndex);
                string text = "";
                string flagImageKey = "";
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
                text = toolStripMenuItem.Text;
                TaskFlag taskEnum = TaskFlag.Today;
                if (text.Equals("今日完成"))
                {
                    taskEnum = TaskFlag.Today;
                    // For an enum, GetHashCode returns its underlying integer. That gives the same
                    // key text as the int cast used in CellValueNeeded.
                    flagImageKey = TaskFlag.Today.GetHashCode().ToString();
                }
                else if (text.Equals("明日完成"))
                {
                    taskEnum = TaskFlag.Tomorrow;
                    flagImageKey = TaskFlag.Tomorrow.GetHashCode().ToString();
                }
                else if (text.Equals("本周完成"))
                {
                    taskEnum = TaskFlag.ThisWeek;
                    flagImageKey = TaskFlag.ThisWeek.GetHashCode().ToString();
                }
                else if (text.Equals("下周完成"))
                {
                    taskEnum = TaskFlag.NextWeek;
                    flagImageKey = TaskFlag.NextWeek.GetHashCode().ToString();
                }
                else if (text.Equals("已经完成"))
                {
                    taskEnum = TaskFlag.TaskDone;
                    flagImageKey = TaskFlag.TaskDone.GetHashCode().ToString();
                }
                else if (text.Equals("自定义"))
                {
                    string desc = string.Empty;
                    // Builds the reminder title from the call's start time, name and number. When
                    // CallLogClassification is set, Received and Missed calls are labelled
                    // answered incoming (已接来电) or missed incoming (未接来电). When it is off, both are
                    // labelled incoming (来话).
                    switch (originalBoundDetailInfo.BoundType)
                    {
                        case EnumBoundType.Received:
                            if (NSuite.User.UserData.Instance.CallLogClassification)
                                desc = originalBoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + originalBoundDetailInfo.ContactName + "(" + originalBoundDetailInfo.OppositeNumber + ") 已接来电任务.";
                            else
                                desc = originalBoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + originalBoundDetailInfo.ContactName + "(" + originalBoundDetailInfo.OppositeNumber + ") 来话任务.";
                            break;
                        case EnumBoundType.Missed:
                            if (NSuite.User.UserData.Instance.CallLogClassification)
                                desc = originalBoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + originalBoundDetailInfo.ContactName + "(" + originalBoundDetailInfo.OppositeNumber + ") 未接来电任务.";
                            else
                                desc = originalBoundDetailInfo.BoundStartTime.ToString("MM月dd日HH点mm分") + " 来自 " + originalBoundDetailInfo.ContactName + "(" + originalBoundDetailInfo.OppositeNumber + ") 来话任务.";
                            break;
                        case EnumBoundType.Dialed:
                            desc = originalBoundDetailInfo.BoundStartTime.ToString("MM月dd日hh点mm分") + " 呼叫 " + originalBoundDetailInfo.ContactName + "(" + originalBoundDetailInfo.OppositeNumber + ") 外呼任务.";
                            break;
                        case EnumBoundType.Unanswered:
                            desc = originalBoundDetailInfo.BoundStartTime.ToString("MM月dd日hh点mm分") + " 呼叫 " + originalBoundDetailInfo.ContactName + "(" + originalBoundDetailInfo.OppositeNumber + ") 未接外呼任务.";
                            break;
                    }
                    // The row index and task id ride on the reminder form's Tag.
                    sMenuParam paramater = new sMenuParam();
                    paramater.rowIdx = ControllerForBoundHist.Instance.CurrentSelectedRowIndex;
                    paramater.taskId = originalBoundDetailInfo.TaskID;
                    sAssignment remindItem; //任务
                    // A record with no task gets a new assignment linked to its BoundID with the
                    // built title. A record that has a task loads the existing assignment instead.
                    if(string.IsNullOrEmpty(originalBoundDetailInfo.TaskID))
                    {
                        remindItem = new sAssignment { relatedId = originalBoundDetailInfo.BoundID, title = desc, type = "2", content = "需后续工作" };
                    }
                    else
                    {
                        remindItem = TaskManager.GetAssignmentByID2(originalBoundDetailInfo.TaskID);
                    }
                    // The reminder form opens at the cursor and is owned by this view. Its
                    // TaskEvent is routed to remindForm_TaskEvent.
                    AddRemindForm remindForm = AddRemindForm.GetAddRemind();
                    remindForm.Tag = paramater;
                    remindForm.loadData(remindItem);
                    remindForm.Location = Cursor.Position;
                    remindForm.Visible = false;
                    remindForm.Show(this);
                    remindForm.TaskEvent += new EventHandler<TaskEventArgs>(remindForm_TaskEvent);

                }
                // The custom branch also reaches this step, with taskEnum still Today and
                // flagImageKey still empty.
                if (string.IsNullOrEmpty(originalBoundDetailInfo.TaskID))
                {
                    ControllerForBoundHist.Instance.AddTaskWithFlag(originalBoundDetailInfo, taskEnum);
                }
                else
                {
                    ControllerForBoundHist.Instance.ChangeTaskFlag2(originalBoundDetailInfo, flagImageKey);
                }
                // Writes the record's updated status into the task cell of the row that was
                // right-clicked.
                DataGridViewForBoundHist.Rows[ControllerForBoundHist.Instance.CurrentSelectedRowIndex].Cells[COLUMN_TASKSTATUS].Value = originalBoundDetailInfo.TaskStatus;
                CommonLogger.Logger.INFO(this.Name, "ToolStripMenuItem_Click".PadRight(30), "任务列_右键菜单点击------结束", string.Empty);
            }
            catch (Exception exp)
            {
                CommonLogger.Logger.ERROR(this.Name, "ToolStripMenuItem_Click".PadRight(30), "任务列_右键快捷菜单操作------异常:" + exp.Message, string.Empty);
            }
        }

        void remindForm_TaskEvent(object sender, TaskEventArgs e)
        {
            // A deleted assignment clears the task cell. Any other result sets it to "1", then the
            // stored row is reset.
            if (e.Assignment.isDelete)
            {
                DataGridViewForBoundHist.Rows[m_TaskCustomSelectRow].Cells[COLUMN_TASKSTATUS].Value = "";
            }
            else
            {
                DataGridViewForBoundHist.Rows[m_TaskCustomSelectRow].Cells[COLUMN_TASKSTATUS].Value = "1";
            }
            m_TaskCustomSelectRow = -1;
        }

        /// <summary>
        /// 通话历史当前选择行变更,
        /// 主要解决序列号列无法动态获取当前选择行的问题
        /// </summary>
        private void DataGridViewForBoundHist_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the controller's row in step with keyboard navigation as well as mouse clicks.
            ControllerForBoundHist.Instance.CurrentSelectedRowIndex = e.RowIndex;
        }

        private void toolStripMenuItemOutBound_Click(object sender, EventArgs e)
        {
            // Calling goes through SafeRunForOutBound, which always posts the work instead of
            // running it inside the menu click.
            SafeRunForOutBound();
        }

        private void SafeRunForOutBound()
        {
            //线程安全
            MethodInvoker methodInvoker = null;
            try
            {
                if (methodInvoker == null)
                {
                    methodInvoker = delegate
                    {
                        SafeFunctionForOutBound();
                    };
                }
                // Posted without an InvokeRequired check, so the dial starts after the menu click
                // has returned.
                BeginInvoke(methodInvoker);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.Name, "SafeRunForOutBound".PadRight(30), "执行跨线程安全调用逻辑------异常:" + ex.Message, string.Empty);
            }
        }
        
        private void SafeFunctionForOutBound()
        {
            // Does nothing when there is no current record or its number is empty.
            BoundDetailInfo boundDetailInfo = ControllerForBoundHist.Instance.CurrentBoundDetailInfo;
            if (boundDetailInfo == null) return;
            if (!string.IsNullOrEmpty(boundDetailInfo.OppositeNumber))
            {
                // Dials with the record's name, number and contact id.
                CallManagerForMultipleChannel.Instance.StartDail(boundDetailInfo.ContactName, boundDetailInfo.OppositeNumber, boundDetailInfo.ContactID);

                // Calling back a missed call is also reported to the controller through
                // CallBackByBoundDetailInfo.
                if (boundDetailInfo.BoundType == EnumBoundType.Missed)
                {
                    ControllerForBoundHist.Instance.CallBackByBoundDetailInfo(boundDetailInfo);
                }
            }
        }


        private void toolStripMenuItemSendSMS_Click(object sender, EventArgs e)
        {
            SafeRunForSendSMS();
        }

        private void SafeRunForSendSMS()
        {
            //线程安全
            MethodInvoker methodInvoker = null;
            try
            {
                // A menu click arrives on the UI thread and runs directly. The posted path is used
                // only when this is called from another thread.
                if (this.InvokeRequired)
                {
                    if (methodInvoker == null)
                    {
                        methodInvoker = delegate
                        {
                            SafeFunctionForSendSMS();
                        };
                    }
                    BeginInvoke(methodInvoker);
                }
                else
                {
                    SafeFunctionForSendSMS();
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.Name, "SafeRunForAddContact".PadRight(30), "执行跨线程安全调用逻辑------异常:" + ex.Message, string.Empty);
            }
        }

        private void SafeFunctionForSendSMS()
        {
            BoundDetailInfo boundDetailInfo = ControllerForBoundHist.Instance.CurrentBoundDetailInfo;
            if (boundDetailInfo == null) return;
            if (!string.IsNullOrEmpty(boundDetailInfo.OppositeNumber))
            {
                // The ContactID is passed only when the record has one, otherwise null. The second
                // argument is null in both calls.
                if (string.IsNullOrEmpty(boundDetailInfo.ContactID))
                {
                    SendSmsController.Instance.ShowSmsSendForm(boundDetailInfo.OppositeNumber, (String)null, (String)null, boundDetailInfo.ContactName, SmsClass.Normal);
                }
                else
                    SendSmsController.Instance.ShowSmsSendForm(boundDetailInfo.OppositeNumber, (String)null, boundDetailInfo.ContactID, boundDetailInfo.ContactName, SmsClass.Normal);
            }
        }

        private void toolStripMenuItemAddContact_Click(object sender, EventArgs e)
        {
            SafeRunForAddContact();
        }

        private void SafeRunForAddContact()
        {
            //线程安全
            MethodInvoker methodInvoker = null;
            try
            {
                if (this.InvokeRequired)
                {
                    if (methodInvoker == null)
                    {
                        methodInvoker = delegate
                        {
                            SafeFunctionForAddContact();
                        };
                    }
                    BeginInvoke(methodInvoker);
                }
                else
                {
                    SafeFunctionForAddContact();
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.Name, "SafeRunForAddContact".PadRight(30), "执行跨线程安全调用逻辑------异常:" + ex.Message, string.Empty);
            }
        }
        private void SafeFunctionForAddContact()
        {
            BoundDetailInfo boundDetailInfo = ControllerForBoundHist.Instance.CurrentBoundDetailInfo;
            if (boundDetailInfo == null) return;
            
            // Opens a modal quick-add dialog pre-filled with the record's number and call type.
            // Whether a ContactID already exists is checked only by the menu's enabled state, not
            // here.
            FormForQuickAddContact formForQuickAddContact = new FormForQuickAddContact() { TargetPhone = boundDetailInfo.OppositeNumber, EnumBoundType = boundDetailInfo.BoundType };
            DialogResult result = formForQuickAddContact.ShowDialog();
            // The query is re-run only when the dialog returns OK, so the new contact's name
            // replaces the placeholder.
            if (result == DialogResult.OK)
                QueryBoundHist();
        }

        private void ToolStripMenuItemEditContact_Click(object sender, EventArgs e)
        {
            SafeRunForEditContact();
        }

        private void SafeRunForEditContact()
        {
            //线程安全
            MethodInvoker methodInvoker = null;
            try
            {
                if (this.InvokeRequired)
                {
                    if (methodInvoker == null)
                    {
                        methodInvoker = delegate
                        {
                            SafeFunctionForEditContact();
                        };
                    }
                    BeginInvoke(methodInvoker);
                }
                else
                {
                    SafeFunctionForEditContact();
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.Name, "SafeRunForAddContact".PadRight(30), "执行跨线程安全调用逻辑------异常:" + ex.Message, string.Empty);
            }
        }

        private void SafeFunctionForEditContact()
        {
            BoundDetailInfo boundDetailInfo = ControllerForBoundHist.Instance.CurrentBoundDetailInfo;
            if (boundDetailInfo == null) return;
            // Records without a ContactID are ignored, matching the menu's enabled state.
            if (string.IsNullOrEmpty(boundDetailInfo.ContactID)) return;
            EditContactEx editEx = EditContactEx.OpenWindow(boundDetailInfo.ContactID, (LinkmanEventHandler)null);
            // The grid is re-queried when the edit window closes, however it was closed.
            editEx.FormClosed += new FormClosedEventHandler(editContact_FormClosed);
        }


        void editContact_FormClosed(object sender, FormClosedEventArgs e)
        {
            QueryBoundHist();
        }

        private void DataGridViewForBoundHist_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Ignores header double-clicks. Only a left double-click opens the detail window.
                if (e.RowIndex < 0 && e.ColumnIndex >= 0) return;
                if (e.Button.Equals(MouseButtons.Left))       //鼠标左键双击
                {
                    // Reads the controller's current record, not e.RowIndex. This lets
                    // toolStripMenuItemDetail_Click pass made-up arguments.
                    BoundDetailInfo boundDetailInfo = ControllerForBoundHist.Instance.CurrentBoundDetailInfo;
                    if (boundDetailInfo == null) return;
                    if (string.IsNullOrEmpty(boundDetailInfo.BoundID)) return;
                    // Reuses the existing window unless it has never been created or has been
                    // disposed. Its content is loaded for the record's BoundID before it is shown,
                    // owned by this view.
                    if (m_RelationFormViewEx == null || m_RelationFormViewEx.IsDisposed)
                        m_RelationFormViewEx = new RelationFormViewEx();
                    m_RelationFormViewEx.QueryContent(boundDetailInfo.BoundID);
                    m_RelationFormViewEx.Visible = false;
                    m_RelationFormViewEx.Show(this);
                    // Each handler is removed before it is added. Removing a delegate that is not
                    // subscribed does nothing, so the reused window always holds exactly one
                    // subscription per event, no matter how many double-clicks there are.
                    m_RelationFormViewEx.NoteItemDetailChangedEventHandler -= new NoteItemDetailChanged(m_RelationFormViewEx_NoteItemDetailChangedEventHandler);
                    m_RelationFormViewEx.NoteItemDetailChangedEventHandler += new NoteItemDetailChanged(m_RelationFormViewEx_NoteItemDetailChangedEventHandler);
                    m_RelationFormViewEx.TaskItemDetailChangedEventHandler -= new TaskItemDetailChanged(m_RelationFormViewEx_TaskItemDetailChangedEventHandler);
                    m_RelationFormViewEx.TaskItemDetailChangedEventHandler += new TaskItemDetailChanged(m_RelationFormViewEx_TaskItemDetailChangedEventHandler);
                    m_RelationFormViewEx.CallBackItemDetailChangedEventHandler -= new RelationFormViewEx.CallBackItemDetailChanged(m_RelationFormViewEx_CallBackItemDetailChangedEventHandler);
                    m_RelationFormViewEx.CallBackItemDetailChangedEventHandler += new RelationFormViewEx.CallBackItemDetailChanged(m_RelationFormViewEx_CallBackItemDetailChangedEventHandler);
                }

            }
            catch (Exception exp)
            {
                CommonLogger.Logger.ERROR("ResultFormBoundHistoryEx", "OutlookGridBoundHistory_CellMouseDoubleClick".PadRight(30), "单元格鼠标双击用于弹出信息框------异常:" + exp.Message, string.Empty);
            }
        }

        void m_RelationFormViewEx_NoteItemDetailChangedEventHandler(ItemDetailEventArgs e)
        {
            try
            {
                // Each of the three change events passes the changed record's BoundItemID on for a
                // refresh. Errors are swallowed so the detail window is not disturbed.
                RefreshViewDataByBoundID(e.BoundItemID);
            }
            catch
            {
            }
        }

        void m_RelationFormViewEx_TaskItemDetailChangedEventHandler(ItemDetailEventArgs e)
        {
            try
            {
                RefreshViewDataByBoundID(e.BoundItemID);
            }
            catch
            {
            }
        }

        void m_RelationFormViewEx_CallBackItemDetailChangedEventHandler(ItemDetailEventArgs e)
        {
            try
            {
                RefreshViewDataByBoundID(e.BoundItemID);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The controller updates its copy of the changed record. Refresh then repaints the grid,
        /// and CellValueNeeded pulls the new values. The row count stays the same, so no rows are
        /// rebuilt.
        /// </summary>
        public void RefreshViewDataByBoundID(string itemID)
        {
            ControllerForBoundHist.Instance.SetRelationFormDataStruct(itemID);
            DataGridViewForBoundHist.Refresh();
        }

        private void toolStripMenuItemDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // Builds a left double-click on column 1 of the current row, which passes the
                // header and button checks in the double-click handler and opens the same detail
                // window.
                DataGridViewForBoundHist_CellMouseDoubleClick(this, new DataGridViewCellMouseEventArgs(1, ControllerForBoundHist.Instance.CurrentSelectedRowIndex, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
            }
            catch (Exception exp)
            {
                CommonLogger.Logger.ERROR("ResultFormBoundHistoryEx", "toolStripMenuItemDetail_Click".PadRight(30), "右键“查看相关信息”操作逻辑------异常:" + exp.Message, string.Empty);
            }
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// Releases the menus and picture buttons created in the components container, then lets
        /// the base class dispose the rest.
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
        /// Builds the layout and wires the grid events. The grid, the query panel and the title bar
        /// are added in that order, and docking works from the last added. So the title sits at the
        /// top, the query panel below it, and the grid fills the rest. The grid is read-only,
        /// selects one full row at a time, has no row headers, and does not let the user add or
        /// delete rows. Its columns are added later, in CreateColumns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewForBoundHist));
            this.PanelMain = new System.Windows.Forms.Panel();
            this.DataGridViewForBoundHist = new System.Windows.Forms.DataGridView();
            this.FillPanelForQuery = new TemplateForm.FillPanel();
            this.ButtonExQuery = new RalreRio.ButtonEx();
            this.LabelForOppositeNumber = new System.Windows.Forms.Label();
            this.LabelForDateTimeStart = new System.Windows.Forms.Label();
            this.TextBoxForOppositeNumber = new System.Windows.Forms.TextBox();
            this.LabelForDateTimeEnd = new System.Windows.Forms.Label();
            this.LabelForContact = new System.Windows.Forms.Label();
            this.TextBoxForContact = new System.Windows.Forms.TextBox();
            this.DateTimePickerForDateTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.LabelForNoteContent = new System.Windows.Forms.Label();
            this.DateTimePickerForDateTimeStart = new System.Windows.Forms.DateTimePicker();
            this.TextBoxForNoteContent = new System.Windows.Forms.TextBox();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.PButtonSwitchToBoundHist = new TemplateForm.PictureButton(this.components);
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.PButtonQuery = new TemplateForm.PictureButton(this.components);
            this.PButtonSwitchToBound = new TemplateForm.PictureButton(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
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
            this.toolStripMenuItemSendSMS = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemAddContact = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemEditContact = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewForBoundHist)).BeginInit();
            this.FillPanelForQuery.SuspendLayout();
            this.FBPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBoundHist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBound)).BeginInit();
            this.contextMenuStripTaskFlag.SuspendLayout();
            this.contextMenuStripFunction.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelMain
            // 
            this.PanelMain.Controls.Add(this.DataGridViewForBoundHist);
            this.PanelMain.Controls.Add(this.FillPanelForQuery);
            this.PanelMain.Controls.Add(this.FBPanelTitle);
            this.PanelMain.Controls.Add(this.textBox1);
            this.PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMain.Location = new System.Drawing.Point(0, 0);
            this.PanelMain.Name = "PanelMain";
            this.PanelMain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.PanelMain.Size = new System.Drawing.Size(756, 482);
            this.PanelMain.TabIndex = 15;
            // 
            // DataGridViewForBoundHist
            // 
            this.DataGridViewForBoundHist.AllowUserToAddRows = false;
            this.DataGridViewForBoundHist.AllowUserToDeleteRows = false;
            this.DataGridViewForBoundHist.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.DataGridViewForBoundHist.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewForBoundHist.BackgroundColor = System.Drawing.SystemColors.Window;
            this.DataGridViewForBoundHist.ColumnHeadersHeight = 28;
            this.DataGridViewForBoundHist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewForBoundHist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewForBoundHist.GridColor = System.Drawing.Color.White;
            this.DataGridViewForBoundHist.Location = new System.Drawing.Point(0, 110);
            this.DataGridViewForBoundHist.MultiSelect = false;
            this.DataGridViewForBoundHist.Name = "DataGridViewForBoundHist";
            this.DataGridViewForBoundHist.ReadOnly = true;
            this.DataGridViewForBoundHist.RowHeadersVisible = false;
            this.DataGridViewForBoundHist.RowTemplate.Height = 23;
            this.DataGridViewForBoundHist.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewForBoundHist.Size = new System.Drawing.Size(756, 372);
            this.DataGridViewForBoundHist.TabIndex = 25;
            this.DataGridViewForBoundHist.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewForBoundHist_CellMouseClick);
            this.DataGridViewForBoundHist.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewForBoundHist_CellMouseLeave);
            this.DataGridViewForBoundHist.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.DataGridViewForBoundHist_CellValueNeeded);
            this.DataGridViewForBoundHist.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridViewForBoundHist_CellFormatting);
            this.DataGridViewForBoundHist.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewForBoundHist_CellMouseEnter);
            this.DataGridViewForBoundHist.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DataGridViewForBoundHist_CellPainting);
            this.DataGridViewForBoundHist.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewForBoundHist_CellClick);
            this.DataGridViewForBoundHist.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewForBoundHist_CellMouseDoubleClick);
            this.DataGridViewForBoundHist.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewForBoundHist_CellEnter);
            // 
            // FillPanelForQuery
            // 
            this.FillPanelForQuery.Controls.Add(this.ButtonExQuery);
            this.FillPanelForQuery.Controls.Add(this.LabelForOppositeNumber);
            this.FillPanelForQuery.Controls.Add(this.LabelForDateTimeStart);
            this.FillPanelForQuery.Controls.Add(this.TextBoxForOppositeNumber);
            this.FillPanelForQuery.Controls.Add(this.LabelForDateTimeEnd);
            this.FillPanelForQuery.Controls.Add(this.LabelForContact);
            this.FillPanelForQuery.Controls.Add(this.TextBoxForContact);
            this.FillPanelForQuery.Controls.Add(this.DateTimePickerForDateTimeEnd);
            this.FillPanelForQuery.Controls.Add(this.LabelForNoteContent);
            this.FillPanelForQuery.Controls.Add(this.DateTimePickerForDateTimeStart);
            this.FillPanelForQuery.Controls.Add(this.TextBoxForNoteContent);
            this.FillPanelForQuery.Dock = System.Windows.Forms.DockStyle.Top;
            this.FillPanelForQuery.LinearGradientEndColor = System.Drawing.Color.FromArgb(222, 239, 252);
            this.FillPanelForQuery.LinearGradientStartColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FillPanelForQuery.Location = new System.Drawing.Point(0, 30);
            this.FillPanelForQuery.Name = "FillPanelForQuery";
            this.FillPanelForQuery.Size = new System.Drawing.Size(756, 80);
            this.FillPanelForQuery.TabIndex = 24;
            // 
            // ButtonExQuery
            // 
            this.ButtonExQuery.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.ButtonExQuery.Location = new System.Drawing.Point(631, 43);
            this.ButtonExQuery.Name = "ButtonExQuery";
            this.ButtonExQuery.Size = new System.Drawing.Size(75, 31);
            this.ButtonExQuery.TabIndex = 16;
            this.ButtonExQuery.Text = "查询";
            this.ButtonExQuery.UseVisualStyleBackColor = true;
            this.ButtonExQuery.Click += new System.EventHandler(this.ButtonExQuery_Click);
            // 
            // LabelForOppositeNumber
            // 
            this.LabelForOppositeNumber.AutoSize = true;
            this.LabelForOppositeNumber.BackColor = System.Drawing.Color.Transparent;
            this.LabelForOppositeNumber.Location = new System.Drawing.Point(55, 17);
            this.LabelForOppositeNumber.Name = "LabelForOppositeNumber";
            this.LabelForOppositeNumber.Size = new System.Drawing.Size(65, 12);
            this.LabelForOppositeNumber.TabIndex = 10;
            this.LabelForOppositeNumber.Text = "电话号码：";
            // 
            // LabelForDateTimeStart
            // 
            this.LabelForDateTimeStart.AutoSize = true;
            this.LabelForDateTimeStart.BackColor = System.Drawing.Color.Transparent;
            this.LabelForDateTimeStart.Location = new System.Drawing.Point(55, 47);
            this.LabelForDateTimeStart.Name = "LabelForDateTimeStart";
            this.LabelForDateTimeStart.Size = new System.Drawing.Size(65, 12);
            this.LabelForDateTimeStart.TabIndex = 11;
            this.LabelForDateTimeStart.Text = "来电时间：";
            // 
            // TextBoxForOppositeNumber
            // 
            this.TextBoxForOppositeNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxForOppositeNumber.Location = new System.Drawing.Point(126, 13);
            this.TextBoxForOppositeNumber.MaxLength = 20;
            this.TextBoxForOppositeNumber.Name = "TextBoxForOppositeNumber";
            this.TextBoxForOppositeNumber.Size = new System.Drawing.Size(128, 21);
            this.TextBoxForOppositeNumber.TabIndex = 6;
            // 
            // LabelForDateTimeEnd
            // 
            this.LabelForDateTimeEnd.AutoSize = true;
            this.LabelForDateTimeEnd.BackColor = System.Drawing.Color.Transparent;
            this.LabelForDateTimeEnd.Location = new System.Drawing.Point(311, 47);
            this.LabelForDateTimeEnd.Name = "LabelForDateTimeEnd";
            this.LabelForDateTimeEnd.Size = new System.Drawing.Size(29, 12);
            this.LabelForDateTimeEnd.TabIndex = 12;
            this.LabelForDateTimeEnd.Text = "到：";
            // 
            // LabelForContact
            // 
            this.LabelForContact.AutoSize = true;
            this.LabelForContact.BackColor = System.Drawing.Color.Transparent;
            this.LabelForContact.Location = new System.Drawing.Point(287, 17);
            this.LabelForContact.Name = "LabelForContact";
            this.LabelForContact.Size = new System.Drawing.Size(53, 12);
            this.LabelForContact.TabIndex = 7;
            this.LabelForContact.Text = "联系人：";
            // 
            // TextBoxForContact
            // 
            this.TextBoxForContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxForContact.Location = new System.Drawing.Point(352, 13);
            this.TextBoxForContact.MaxLength = 20;
            this.TextBoxForContact.Name = "TextBoxForContact";
            this.TextBoxForContact.Size = new System.Drawing.Size(128, 21);
            this.TextBoxForContact.TabIndex = 9;
            // 
            // DateTimePickerForDateTimeEnd
            // 
            this.DateTimePickerForDateTimeEnd.Checked = false;
            this.DateTimePickerForDateTimeEnd.Location = new System.Drawing.Point(352, 43);
            this.DateTimePickerForDateTimeEnd.Name = "DateTimePickerForDateTimeEnd";
            this.DateTimePickerForDateTimeEnd.ShowCheckBox = true;
            this.DateTimePickerForDateTimeEnd.Size = new System.Drawing.Size(128, 21);
            this.DateTimePickerForDateTimeEnd.TabIndex = 14;
            // 
            // LabelForNoteContent
            // 
            this.LabelForNoteContent.AutoSize = true;
            this.LabelForNoteContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelForNoteContent.Location = new System.Drawing.Point(507, 17);
            this.LabelForNoteContent.Name = "LabelForNoteContent";
            this.LabelForNoteContent.Size = new System.Drawing.Size(65, 12);
            this.LabelForNoteContent.TabIndex = 8;
            this.LabelForNoteContent.Text = "便笺内容：";
            // 
            // DateTimePickerForDateTimeStart
            // 
            this.DateTimePickerForDateTimeStart.Checked = false;
            this.DateTimePickerForDateTimeStart.Location = new System.Drawing.Point(126, 43);
            this.DateTimePickerForDateTimeStart.Name = "DateTimePickerForDateTimeStart";
            this.DateTimePickerForDateTimeStart.ShowCheckBox = true;
            this.DateTimePickerForDateTimeStart.Size = new System.Drawing.Size(128, 21);
            this.DateTimePickerForDateTimeStart.TabIndex = 13;
            // 
            // TextBoxForNoteContent
            // 
            this.TextBoxForNoteContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxForNoteContent.Location = new System.Drawing.Point(578, 13);
            this.TextBoxForNoteContent.MaxLength = 20;
            this.TextBoxForNoteContent.Name = "TextBoxForNoteContent";
            this.TextBoxForNoteContent.Size = new System.Drawing.Size(128, 21);
            this.TextBoxForNoteContent.TabIndex = 15;
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.PButtonSwitchToBoundHist);
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.Controls.Add(this.PButtonQuery);
            this.FBPanelTitle.Controls.Add(this.PButtonSwitchToBound);
            this.FBPanelTitle.Controls.Add(this.lblTitle);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.White;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(222, 239, 252);
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(420, 30);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(756, 30);
            this.FBPanelTitle.TabIndex = 15;
            // 
            // PButtonSwitchToBoundHist
            // 
            this.PButtonSwitchToBoundHist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PButtonSwitchToBoundHist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PButtonSwitchToBoundHist.Image = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.Image")));
            this.PButtonSwitchToBoundHist.ImageForDisable = null;
            this.PButtonSwitchToBoundHist.Location = new System.Drawing.Point(615, 3);
            this.PButtonSwitchToBoundHist.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.MouseDownImage")));
            this.PButtonSwitchToBoundHist.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.MouseEnterImage")));
            this.PButtonSwitchToBoundHist.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBoundHist.MouseLeaveImage")));
            this.PButtonSwitchToBoundHist.Name = "PButtonSwitchToBoundHist";
            this.PButtonSwitchToBoundHist.Size = new System.Drawing.Size(87, 25);
            this.PButtonSwitchToBoundHist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PButtonSwitchToBoundHist.TabIndex = 19;
            this.PButtonSwitchToBoundHist.TabStop = false;
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Image = global::NSuite.Properties.Resources.arrow3;
            this.PictureBoxTitle.Location = new System.Drawing.Point(8, 9);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(10, 11);
            this.PictureBoxTitle.TabIndex = 17;
            this.PictureBoxTitle.TabStop = false;
            // 
            // PButtonQuery
            // 
            this.PButtonQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PButtonQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PButtonQuery.Image = ((System.Drawing.Image)(resources.GetObject("PButtonQuery.Image")));
            this.PButtonQuery.ImageForDisable = null;
            this.PButtonQuery.Location = new System.Drawing.Point(734, 5);
            this.PButtonQuery.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PButtonQuery.MouseDownImage")));
            this.PButtonQuery.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PButtonQuery.MouseEnterImage")));
            this.PButtonQuery.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PButtonQuery.MouseLeaveImage")));
            this.PButtonQuery.Name = "PButtonQuery";
            this.PButtonQuery.Size = new System.Drawing.Size(15, 20);
            this.PButtonQuery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PButtonQuery.TabIndex = 16;
            this.PButtonQuery.TabStop = false;
            this.PButtonQuery.Click += new System.EventHandler(this.PButtonQuery_Click);
            // 
            // PButtonSwitchToBound
            // 
            this.PButtonSwitchToBound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PButtonSwitchToBound.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PButtonSwitchToBound.Image = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.Image")));
            this.PButtonSwitchToBound.ImageForDisable = null;
            this.PButtonSwitchToBound.Location = new System.Drawing.Point(520, 3);
            this.PButtonSwitchToBound.MouseDownImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.MouseDownImage")));
            this.PButtonSwitchToBound.MouseEnterImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.MouseEnterImage")));
            this.PButtonSwitchToBound.MouseLeaveImage = ((System.Drawing.Image)(resources.GetObject("PButtonSwitchToBound.MouseLeaveImage")));
            this.PButtonSwitchToBound.Name = "PButtonSwitchToBound";
            this.PButtonSwitchToBound.Size = new System.Drawing.Size(87, 25);
            this.PButtonSwitchToBound.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PButtonSwitchToBound.TabIndex = 15;
            this.PButtonSwitchToBound.TabStop = false;
            this.PButtonSwitchToBound.Click += new System.EventHandler(this.PButtonSwitchToBound_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(21, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(57, 12);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "通话历史";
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
            this.contextMenuStripTaskFlag.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.contextMenuStripTaskFlag.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripTaskFlag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.今天ToolStripMenuItem,
            this.明天ToolStripMenuItem,
            this.本周ToolStripMenuItem,
            this.下周ToolStripMenuItem,
            this.自定义ToolStripMenuItem,
            this.toolStripSeparator1,
            this.完成ToolStripMenuItem});
            this.contextMenuStripTaskFlag.Name = "contextMenuStripTaskFlag";
            this.contextMenuStripTaskFlag.Size = new System.Drawing.Size(119, 142);
            // 
            // 今天ToolStripMenuItem
            // 
            this.今天ToolStripMenuItem.Image = global::NSuite.Properties.Resources.今天1;
            this.今天ToolStripMenuItem.Name = "今天ToolStripMenuItem";
            this.今天ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.今天ToolStripMenuItem.Text = "今日完成";
            this.今天ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // 明天ToolStripMenuItem
            // 
            this.明天ToolStripMenuItem.Image = global::NSuite.Properties.Resources.明天1;
            this.明天ToolStripMenuItem.Name = "明天ToolStripMenuItem";
            this.明天ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.明天ToolStripMenuItem.Text = "明日完成";
            this.明天ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // 本周ToolStripMenuItem
            // 
            this.本周ToolStripMenuItem.Image = global::NSuite.Properties.Resources.本周1;
            this.本周ToolStripMenuItem.Name = "本周ToolStripMenuItem";
            this.本周ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.本周ToolStripMenuItem.Text = "本周完成";
            this.本周ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // 下周ToolStripMenuItem
            // 
            this.下周ToolStripMenuItem.Image = global::NSuite.Properties.Resources.下周1;
            this.下周ToolStripMenuItem.Name = "下周ToolStripMenuItem";
            this.下周ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.下周ToolStripMenuItem.Text = "下周完成";
            this.下周ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // 自定义ToolStripMenuItem
            // 
            this.自定义ToolStripMenuItem.Image = global::NSuite.Properties.Resources.自定义;
            this.自定义ToolStripMenuItem.Name = "自定义ToolStripMenuItem";
            this.自定义ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.自定义ToolStripMenuItem.Text = "自定义";
            this.自定义ToolStripMenuItem.Visible = false;
            this.自定义ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(115, 6);
            // 
            // 完成ToolStripMenuItem
            // 
            this.完成ToolStripMenuItem.Image = global::NSuite.Properties.Resources.完成2;
            this.完成ToolStripMenuItem.Name = "完成ToolStripMenuItem";
            this.完成ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.完成ToolStripMenuItem.Text = "已经完成";
            this.完成ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Click);
            // 
            // contextMenuStripFunction
            // 
            this.contextMenuStripFunction.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.contextMenuStripFunction.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripFunction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOutBound,
            this.toolStripMenuItemSendSMS,
            this.toolStripMenuItemAddContact,
            this.ToolStripMenuItemEditContact,
            this.toolStripMenuItemDetail});
            this.contextMenuStripFunction.Name = "contextMenuStripTaskFlag";
            this.contextMenuStripFunction.Size = new System.Drawing.Size(143, 114);
            // 
            // toolStripMenuItemOutBound
            // 
            this.toolStripMenuItemOutBound.Image = global::NSuite.Properties.Resources.call13;
            this.toolStripMenuItemOutBound.Name = "toolStripMenuItemOutBound";
            this.toolStripMenuItemOutBound.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemOutBound.Text = "呼叫他";
            this.toolStripMenuItemOutBound.Click += new System.EventHandler(this.toolStripMenuItemOutBound_Click);
            // 
            // toolStripMenuItemSendSMS
            // 
            this.toolStripMenuItemSendSMS.Image = global::NSuite.Properties.Resources.message12;
            this.toolStripMenuItemSendSMS.Name = "toolStripMenuItemSendSMS";
            this.toolStripMenuItemSendSMS.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemSendSMS.Text = "发送短信";
            this.toolStripMenuItemSendSMS.Click += new System.EventHandler(this.toolStripMenuItemSendSMS_Click);
            // 
            // toolStripMenuItemAddContact
            // 
            this.toolStripMenuItemAddContact.Image = global::NSuite.Properties.Resources.new_man;
            this.toolStripMenuItemAddContact.Name = "toolStripMenuItemAddContact";
            this.toolStripMenuItemAddContact.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemAddContact.Text = "添加为联系人";
            this.toolStripMenuItemAddContact.Click += new System.EventHandler(this.toolStripMenuItemAddContact_Click);
            // 
            // ToolStripMenuItemEditContact
            // 
            this.ToolStripMenuItemEditContact.Image = global::NSuite.Properties.Resources.editc1;
            this.ToolStripMenuItemEditContact.Name = "ToolStripMenuItemEditContact";
            this.ToolStripMenuItemEditContact.Size = new System.Drawing.Size(142, 22);
            this.ToolStripMenuItemEditContact.Text = "编辑联系人";
            this.ToolStripMenuItemEditContact.Click += new System.EventHandler(this.ToolStripMenuItemEditContact_Click);
            // 
            // toolStripMenuItemDetail
            // 
            this.toolStripMenuItemDetail.Name = "toolStripMenuItemDetail";
            this.toolStripMenuItemDetail.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItemDetail.Text = "详细...";
            this.toolStripMenuItemDetail.Click += new System.EventHandler(this.toolStripMenuItemDetail_Click);
            // 
            // ViewForBoundHist
            // 
            this.AcceptButton = this.ButtonExQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(756, 482);
            this.Controls.Add(this.PanelMain);
            this.DoubleBuffered = true;
            this.Name = "ViewForBoundHist";
            this.Load += new System.EventHandler(this.ViewForBoundHist_Load);
            this.PanelMain.ResumeLayout(false);
            this.PanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewForBoundHist)).EndInit();
            this.FillPanelForQuery.ResumeLayout(false);
            this.FillPanelForQuery.PerformLayout();
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBoundHist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PButtonSwitchToBound)).EndInit();
            this.contextMenuStripTaskFlag.ResumeLayout(false);
            this.contextMenuStripFunction.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
