/*
 * Shows a grouped, sortable task list in an OutlookGrid and lets the user change tasks in place.
 * loadData stores a search type, fetches CAssignment records from TaskManager, binds them through
 * a shared GridExtend4TaskManager and then calls changeStyle, which sets the title, hides columns
 * and groups by EndDate. Clicks, menu items and child forms call TaskManager to change a task,
 * write the returned values into the row, then refresh through rebindData or reloadData with the
 * same search type. The in-memory m_taskList is the source for text filtering, so every add path
 * fetches it again before filtering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OutlookStyleControls;
using TemplateForm;
using System.ComponentModel;
using NSuite.Task;

namespace NSuite
{
    public partial class TaskListForm : Template_WorkArea_A1, ICustomControl
    {
        #region Define
        /// <summary>
        /// Hover highlight colour; CellMouseEnter saves the row's own back colour in orgColor and
        /// CellMouseLeave puts it back.
        /// </summary>
        private Color mouseEnterColor = Color.FromArgb(214, 240, 253);
        private Color mouseLeaveColor = Color.White;
        private Color orgColor = Color.White;

        /// <summary>
        /// One grid extension instance, attached to outlookGrid1 in the constructor and passed to
        /// every BindData call, so grouping and column handling stay the same across refreshes.
        /// </summary>
        private GridExtend4TaskManager m_GridExtend = null;

        /// <summary>
        /// Column index and direction of the last header-driven sort; SetOrderByIndex reads them to
        /// flip the direction when the same header is clicked twice. -1 means no header has been
        /// clicked yet.
        /// </summary>
        private int m_PrevColIndex = -1;

        private ListSortDirection m_PrevSortDirection = ListSortDirection.Descending;

        /// <summary>
        /// Row index of the last clicked or double-clicked task row; reloadData selects this index
        /// again after rebinding if the new row count still covers it.
        /// </summary>
        private int m_SelectRow = 0;
        private int m_FirstRow = 0;
        /// <summary>
        /// When true, the filter box filters on every text change; when false, filtering waits for
        /// the Enter key.
        /// </summary>
        private bool m_IsJustInTime = true;
        private int prevColIndex = -1;


        /// <summary>
        /// A single relation view is reused for tasks of the special type; it is recreated only
        /// when it is null or has been disposed.
        /// </summary>
        private RelationFormViewEx m_RelationFormViewEx = null;

        private string m_BoundID;


        public int SelectRow
        {
            get { return this.m_SelectRow; }
            set { this.m_SelectRow = value; }
        }

        public int FirstRow
        {
            get { return this.m_FirstRow; }
            set { this.m_FirstRow = value; }
        }

        public bool JustInTime
        {
            get { return this.m_IsJustInTime; }
            set { this.m_IsJustInTime = value; }
        }
        #endregion

        List<CAssignment> m_taskList;
        /// <summary>
        /// Returns the same list instance that loadData, rebindData, reloadData and the add
        /// handlers assign, and FilterItem searches it.
        /// </summary>
        public List<CAssignment> TaskList
        {
            get { return m_taskList; }
            set { m_taskList = value; }
        }
        Color[] m_BackGroupColors;

        /// <summary>
        /// Index 0 and 1 colour the title gradient while the filter box is not focused, and 2 and 3
        /// while it is. The setter repaints the form, but TaskListForm_Load assigns the field
        /// directly.
        /// </summary>
        public Color[] BackGroupColors
        {
            get { return m_BackGroupColors; }
            set
            {
                m_BackGroupColors = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Search type from the last loadData call, reused by every refresh so that the list keeps
        /// the same scope.
        /// </summary>
        private TaskSearchType m_searchType;

        /// <summary>
        /// Names of the only columns changeStyle leaves visible. Other columns such as ID, Status,
        /// NeedRemind and RemindTime are hidden, but the handlers still read their cell values by
        /// index.
        /// </summary>
        List<string> PropsShowList;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TaskListForm()
        {
            // InitializeComponent must run first, because IniColorTable writes to FBPanelTitle,
            // FillPanelAdd and ButtonExNewTask, which it creates.
            InitializeComponent();
            IniColorTable(BuiltInColorTable.Instance);
            // The extension gets a reference to the grid before any BindData call uses it.
            m_GridExtend = new GridExtend4TaskManager();
            m_GridExtend.BindGrid = outlookGrid1;

            // Column names must match the property names that BindData turns into columns;
            // changeStyle compares them with col.Name exactly.
            PropsShowList = new List<string>();
            PropsShowList.Add("Type");
            PropsShowList.Add("Title");
            PropsShowList.Add("EndDate");
            PropsShowList.Add("Flag");
            PropsShowList.Add("AccomplishedTime");
        }

        /// <summary>
        /// Public entry point. The search type it stores scopes every later fetch, so it should be
        /// called before any refresh path runs.
        /// </summary>
        public void loadData(TaskSearchType searchType)
        {
            m_searchType = searchType; 
            m_taskList = TaskManager.GetAssignmentList(m_searchType); 
            outlookGrid1.BindData(m_taskList, null, m_GridExtend);  
            this.changeStyle();
        }
        /// <summary>
        /// 重新绑定数据
        /// </summary>
        private void rebindData()
        {
            m_taskList = TaskManager.GetAssignmentList(m_searchType);
            // This only swaps the DataSource. It skips BindData and changeStyle, so the current
            // group template, sort and hidden columns are left as they are. Use reloadData when
            // the grouping must be rebuilt.
            // The OutlookGrid stand-in fills its rows only through BindData (a plain DataSource
            // would add a column per property), so the grouping is set up again.
            outlookGrid1.BindData(m_taskList, null, m_GridExtend);
            // changeStyle re-applies the title, the hidden columns and the default EndDate date
            // grouping after the rebind.
            this.changeStyle();
        }
        /// <summary>
        /// 重新加载数据
        /// </summary>
        private void reloadData()
        {
            // The grid is rebuilt from a fresh fetch, so cell values written earlier by click
            // handlers are replaced by what TaskManager returns now.
            m_taskList = TaskManager.GetAssignmentList(m_searchType);
            outlookGrid1.BindData(m_taskList, null, m_GridExtend);
            
            // Re-selects the previous row only when it still exists. For example, with SelectRow 5
            // and a list that now has 4 rows, nothing is selected.
            if (outlookGrid1.Rows.Count > SelectRow)
            { 
                outlookGrid1.Rows[SelectRow].Selected = true;
            }
            this.changeStyle();
        }


        #region 设置显示样式
        /// <summary>
        /// Runs for each cell paint. It replaces raw string values with display text or with images
        /// looked up in TaskManager's dictionaries, so the dictionary keys must cover every value
        /// that appears in these columns.
        /// </summary>
        private void outlookGrid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            int idxStatus = ListUtil.GetIndexByColumnName(outlookGrid1, "Time");
            if (outlookGrid1.Columns[e.ColumnIndex].Name == "StartDate" || outlookGrid1.Columns[e.ColumnIndex].Name == "EndDate")
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        e.Value = getShowDateStr(e.Value.ToString());
                    }
                }
            }
            else if (outlookGrid1.Columns[e.ColumnIndex].Name == "Type")
            {

                if (e != null)
                {
                    if (e.Value != null)
                    {
                        // A Type value equal to the BoundHistory code gets that type's image, and
                        // any other type falls back to the image stored under key "0".
                        if (e.Value.Equals(TaskType.BoundHistory.GetHashCode().ToString()))
                            e.Value = TaskManager.typeImageDic[TaskType.BoundHistory.GetHashCode().ToString()];
                        else
                        {
                            e.Value = TaskManager.typeImageDic["0"];
                        }

                    }
                }

            }
            else if (outlookGrid1.Columns[e.ColumnIndex].Name == "RemindTime")
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        e.Value = getShowTimeStr(e.Value.ToString());
                    }
                }
            }
            else if (outlookGrid1.Columns[e.ColumnIndex].Name == "AccomplishedTime")
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        e.Value = getShowTimeStr2(e.Value.ToString());
                    }
                }
            }
            else if (outlookGrid1.Columns[e.ColumnIndex].Name == "Status")
            {
                if (e != null)
                {
                    // A Status cell that is null or empty shows the image under key "1".
                    if (e.Value == null || e.Value.ToString().Equals(string.Empty))
                    {
                        e.Value = TaskManager.statusImageDic["1"];
                    }
                    else
                    {
                        // For an undone task the hidden Time cell is parsed as an integer. A
                        // negative value, for example "-3", turns the whole row's text red, and
                        // the status image is still mapped below.
                        if (e.Value.ToString().Equals(TaskStatus.Undone.GetHashCode().ToString()))
                        {
                            if (outlookGrid1.Rows[e.RowIndex].Cells[idxStatus].Value != null)
                            {
                                int idxTime = ListUtil.GetIndexByColumnName(outlookGrid1, "Time");

                                string time = outlookGrid1.Rows[e.RowIndex].Cells[idxTime].Value.ToString();
                                int diffTime = 0;
                                if (null != time)
                                {
                                    diffTime = int.Parse(time);
                                    if (diffTime < 0)
                                        outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Red;
                                }
                            }
                        }
                        // The raw status string must be a key of statusImageDic.
                        e.Value = TaskManager.statusImageDic[e.Value.ToString()];
                    }

                }
            }
            else if (outlookGrid1.Columns[e.ColumnIndex].Name == "NeedRemind")
            {
                if (e != null)
                {
                    // Only the Remind code shows the image under "0"; every other value, null
                    // included, shows the image under "1".
                    if (e.Value != null && e.Value.ToString().Equals(TaskNeedRemind.Remind.GetHashCode().ToString()))
                    {
                        e.Value = TaskManager.remindImageDic["0"];
                    }
                    else
                    {
                        e.Value = TaskManager.remindImageDic["1"];
                    }
                }
            }
            else if (outlookGrid1.Columns[e.ColumnIndex].Name == "Flag")
            {

                if (e != null)
                {
                    // A null Flag is left as it is, and any other value must be a key of
                    // flagImageDic.
                    if (e.Value != null)
                        e.Value = TaskManager.flagImageDic[e.Value.ToString()];
                }

            }
        }
        /// <summary>
        /// Runs after every bind. It titles the view by search type (any type not listed keeps the
        /// old label text), hides the columns not in PropsShowList, groups and sorts by EndDate,
        /// and focuses the grid.
        /// </summary>
        private void changeStyle()
        {
            if (m_searchType.Equals(TaskSearchType.All))
            {
                lblTaskTitle.Text = "所有任务";
            }
            else if (m_searchType.Equals(TaskSearchType.Expire))
            {
                lblTaskTitle.Text = "过期任务";
            }
            else if (m_searchType.Equals(TaskSearchType.InSevenDay))
            {
                lblTaskTitle.Text = "7天内任务";
            }
            else if (m_searchType.Equals(TaskSearchType.Totay))
            {
                lblTaskTitle.Text = "今日任务";
            }
            else if (m_searchType.Equals(TaskSearchType.UnDone))
            {
                lblTaskTitle.Text = "待办任务";
            }
            // An empty or null bind can leave the grid with no columns; the method stops here so
            // that no column loop or sort runs.
            if (outlookGrid1.Columns.Count < 1) return;

            // This only hides columns and never sets Visible back to true.
            foreach (DataGridViewColumn col in outlookGrid1.Columns)
            {
                if (!PropsShowList.Contains(col.Name))
                {
                    col.Visible = false;
                }
            }

            // Each call re-applies the EndDate grouping and discards any header-chosen grouping.
            // It does not update m_PrevColIndex or the header glyphs.
            setDefaultOrder("EndDate");
            // Giving the grid focus raises outlookGrid1_GotFocus, which empties the add box, so
            // every call through changeStyle clears text waiting to be added.
            outlookGrid1.Focus();
        }
        /// <summary>
        /// Groups by date on the named column and sorts it descending. Any exception from the
        /// lookup, grouping or sort is swallowed, so a missing column leaves the grid unsorted.
        /// </summary>
        private void setDefaultOrder(string colName)
        { 
            try
            {
                int idxEndDate = ListUtil.GetIndexByColumnName(outlookGrid1, colName);
                if (idxEndDate >= 0 && idxEndDate < outlookGrid1.ColumnCount)
                {
                    ListSortDirection sortOrderll = ListSortDirection.Descending;
                    // A new date group template is created each time, and its Column must be set
                    // before Sort, which uses the template to build group rows.
                    outlookGrid1.GroupTemplate = new GridExtend4TaskManager.OutlookGridDateGroup();
                    outlookGrid1.GroupTemplate.Column = outlookGrid1.Columns[idxEndDate];
                    outlookGrid1.Sort(new TaskInfoComparer(idxEndDate, sortOrderll));
                }
            }
            catch { }
        }
        /// <summary>
        /// Turns a parsed date into display text: DateTime.MinValue or earlier shows "未指定", today
        /// shows "今日", a date in the current year shows month and day, and any other date adds the
        /// year. Every result except "未指定" ends with the weekday in brackets.
        /// </summary>
        private string getShowDateStr(string value)
        {
            string showstr = "";
            DateTime temp = DateTime.Parse(value.ToString());
            TimeSpan ts = temp.Date.Subtract(DateTime.Today);
            int dateNum = ts.Days;
            // The MinValue test comes before the day comparison, so an unset date never shows as
            // "今日".
            if (temp.CompareTo(DateTime.MinValue) <= 0)
            {
                showstr = "未指定";
                return showstr;
            }
            else
            {
                // The comparison uses whole calendar days through .Date, so any time of day on
                // today's date counts as today.
                if (dateNum == 0)
                {
                    showstr = "今日";
                }
                else
                {
                    if (DateTime.Today.Year.Equals(temp.Year))
                    {
                        showstr = temp.ToString("MM月dd日");
                    }
                    else
                    {
                        showstr = temp.ToString("yyyy年MM月dd日");
                    }
                }
                // The weekday is added after both the "今日" and the dated forms, giving for example
                // "今日(" plus the weekday plus ")".
                showstr += ("(" + DateUtil.getDayOfWeekCn(((int)(temp.DayOfWeek)))); showstr += ")";
                return showstr;
            }
        }
        /// <summary>
        /// Format for completion times: DateTime.MinValue or earlier yields an empty string, so
        /// tasks not yet done show a blank cell, and any other value shows the date with the year
        /// only outside the current year, followed by hour and minute.
        /// </summary>
        private string getShowTimeStr2(string value)
        {
            string showstr = "";
            DateTime temp = DateTime.Parse(value.ToString());

            TimeSpan ts = temp.Date.Subtract(DateTime.Today);
            int dateNum = ts.Days;
            // This differs from getShowTimeStr only in returning an empty string instead of "未指定"
            // for an unset value.
            if (temp.CompareTo(DateTime.MinValue) <= 0)
            {
                showstr = "";
                return showstr;
            }
            else
            {
                if (DateTime.Today.Year.Equals(temp.Year))
                {
                    showstr = temp.ToString("MM月dd日");
                }
                else
                {
                    showstr = temp.ToString("yyyy年MM月dd日");
                }
                showstr += temp.ToString(" HH时mm分");
                return showstr;
            }
        }
        /// <summary>
        /// Format for reminder times: an unset value shows "未指定", and otherwise the date (with the
        /// year only outside the current year) is followed by the hour and minute.
        /// </summary>
        private string getShowTimeStr(string value)
        {
            string showstr = "";
            DateTime temp = DateTime.Parse(value.ToString());

            TimeSpan ts = temp.Date.Subtract(DateTime.Today);
            int dateNum = ts.Days;
            if (temp.CompareTo(DateTime.MinValue) <= 0)
            {
                showstr = "未指定";
                return showstr;
            }
            else
            {
                if (DateTime.Today.Year.Equals(temp.Year))
                {
                    showstr = temp.ToString("MM月dd日");
                }
                else
                {
                    showstr = temp.ToString("yyyy年MM月dd日");
                }
                showstr += temp.ToString(" HH时mm分");
                return showstr;
            }
        }
        #endregion


        #region Grid排序过滤
        /// <summary>
        /// One handler serves header and body clicks. Header clicks on the listed columns change
        /// the sort and grouping; a body click on Status or NeedRemind changes that task in
        /// TaskManager.
        /// </summary>
        private void outlookGrid1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index with a valid column means a column header; only the listed
            // names can be sorted from here.
            if (e.RowIndex < 0 && e.ColumnIndex >= 0)
            {
                string colName = this.outlookGrid1.Columns[e.ColumnIndex].Name;
                if (colName.Equals("EndDate")
                     || colName.Equals("Status")
                     || colName.Equals("NeedRemind")
                     || colName.Equals("RemindTime")
                     || colName.Equals("AccomplishedTime")
                     || colName.Equals("Type")
                     || colName.Equals("Flag")
                     || colName.Equals("Title"))
                    SetOrderByIndex(outlookGrid1, e.ColumnIndex);
            }
            else
            {
                OutlookGridRow row = (OutlookGridRow)this.outlookGrid1.Rows[e.RowIndex];
                // Group header rows carry no task, so they are skipped before the ID cell is read.
                if (row.IsGroupRow) return; // 分组

                // Remembered so that a later reloadData can select this row again.
                SelectRow = e.RowIndex;
                string colname = this.outlookGrid1.Columns[e.ColumnIndex].Name;
                int idxId = ListUtil.GetIndexByColumnName(outlookGrid1, "ID");
                int idxFlag = ListUtil.GetIndexByColumnName(outlookGrid1, "Flag");
                int idxAccomplishedTime = ListUtil.GetIndexByColumnName(outlookGrid1, "AccomplishedTime");
                int idxNeedRemind = ListUtil.GetIndexByColumnName(outlookGrid1, "NeedRemind");
                int idxRemindTime = ListUtil.GetIndexByColumnName(outlookGrid1, "RemindTime");
                string taskId = this.outlookGrid1.Rows[e.RowIndex].Cells[idxId].Value.ToString();

                // The new status, flag, completion time and remind state come back from
                // TaskManager and are written into the row before the rebind.
                if (colname.Equals("Status"))//处理任务状态
                {
                    CAssignment task = TaskManager.ChangeTaskStatus(taskId);
                    this.outlookGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = task.Status;
                    this.outlookGrid1.Rows[e.RowIndex].Cells[idxFlag].Value = task.Flag;
                    this.outlookGrid1.Rows[e.RowIndex].Cells[idxAccomplishedTime].Value = task.AccomplishedTime;
                    this.outlookGrid1.Rows[e.RowIndex].Cells[idxNeedRemind].Value = task.NeedRemind;
                    // The rebind fetches the list again and reapplies changeStyle, so the row may
                    // move to another group or drop out of the current search type.
                    rebindData();
                }
                else if (colname.Equals("NeedRemind"))
                {
                    // Toggles the reminder and shows the RemindTime that TaskManager returns, then
                    // rebinds like the Status branch.
                    CAssignment task = TaskManager.ChangeTaskNeedRemind(taskId);
                    this.outlookGrid1.Rows[e.RowIndex].Cells[idxNeedRemind].Value = task.NeedRemind;
                    this.outlookGrid1.Rows[e.RowIndex].Cells[idxRemindTime].Value = task.RemindTime;
                    rebindData();
                }
            }
        }

        /// <summary>
        /// Chooses a group template from the column name, decides the sort direction, moves the
        /// header sort glyph and sorts with TaskInfoComparer. Any exception is swallowed, leaving
        /// the grid as it was.
        /// </summary>
        public void SetOrderByIndex(OutlookStyleControls.OutlookGrid grid, int index)
        {
            try
            {
                if (index >= 0 && index < grid.ColumnCount)
                {
                    // The starting direction is Ascending, except for the three date columns,
                    // which start Descending and group by date. Types, status, remind and flag
                    // each get their own template, and any other column uses the default group.
                    ListSortDirection sortOrderll = ListSortDirection.Ascending;
                    string colName = ListUtil.GetColunmNameByIndex(grid, index).ToUpper();
                    if (colName == "EndDate".ToUpper() || colName == "RemindTime".ToUpper() || colName == "AccomplishedTime".ToUpper())
                    {
                        sortOrderll = ListSortDirection.Descending;
                        grid.GroupTemplate = new GridExtend4TaskManager.OutlookGridDateGroup();
                    }
                    else if (colName == "Type".ToUpper())
                    {
                        grid.GroupTemplate = new GridExtend4TaskManager.OutlookGridTaskTypeGroup();
                    }
                    else if (colName == "Status".ToUpper())
                    {
                        grid.GroupTemplate = new GridExtend4TaskManager.OutlookGridTaskStatusGroup();
                    }
                    else if (colName == "NeedRemind".ToUpper())
                    {
                        grid.GroupTemplate = new GridExtend4TaskManager.OutlookGridNeedRemindGroup();
                    }
                    else if (colName == "Flag".ToUpper())
                    {
                        grid.GroupTemplate = new GridExtend4TaskManager.OutlookGridFlagGroup();
                    }
                    else grid.GroupTemplate = new OutlookStyleControls.OutlookgGridDefaultGroup();

                    // Clicking the same header again flips the last direction and ignores the
                    // column's default. For example, a first click on Title sorts Ascending and a
                    // second click sorts Descending; on EndDate the first click sorts Descending
                    // and the second Ascending.
                    if (index == m_PrevColIndex)
                        sortOrderll = m_PrevSortDirection == ListSortDirection.Descending ? ListSortDirection.Ascending : ListSortDirection.Descending;
                    else if (m_PrevColIndex != -1)
                        grid.Columns[m_PrevColIndex].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.None;
                    grid.Columns[index].HeaderCell.SortGlyphDirection = (sortOrderll == ListSortDirection.Descending) ? SortOrder.Descending : SortOrder.Ascending;
                    m_PrevColIndex = index;
                    m_PrevSortDirection = sortOrderll;

                    // The template's Column must be set before Sort, because the grouping reads
                    // it.
                    grid.GroupTemplate.Column = grid.Columns[index];
                    grid.Sort(new TaskInfoComparer(index, sortOrderll));
                }
            }
            catch { }
        }
        /// <summary>
        /// Looks up the column by name and does nothing when the lookup returns -1.
        /// </summary>
        public void SetOrderByColumnName(OutlookStyleControls.OutlookGrid grid, string strColumnName)
        {
            int colIndex = -1;
            colIndex = ListUtil.GetIndexByColumnName(grid, strColumnName);
            if (colIndex != -1)
            {
                SetOrderByIndex(grid, colIndex);
            }
        }
        #endregion
        public RelationFormViewEx RelationFormViewEx
        {
            get { return m_RelationFormViewEx; }
            set { m_RelationFormViewEx = value; }
        }  
        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void outlookGrid1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 && e.ColumnIndex >= 0)
            {

            }
            else
            {
                SelectRow = e.RowIndex;
                string colname = this.outlookGrid1.Columns[e.ColumnIndex].Name;
                // Single clicks on these columns already change the task, so a double click on
                // them does not open an editor.
                if (colname.Equals("Status") || colname.Equals("Flag") || colname.Equals("NeedRemind"))
                {
                    return;
                }
                else
                { 
                    int idxId = ListUtil.GetIndexByColumnName(outlookGrid1, "ID");
                    string taskId = this.outlookGrid1.Rows[e.RowIndex].Cells[idxId].Value.ToString();
                    sAssignment ass = TaskManager.GetAssignmentByID(taskId);
                    FormAddTask addTaskForm;

                    // Tasks whose type string is "2" open the relation view for their relatedId;
                    // any other type opens the FormAddTask editor.
                    if (ass.type.Equals(2.ToString()))//重大事件需要显示特殊的界面
                    {
                        m_BoundID = ass.relatedId;
                        // The existing relation view is reused unless it is null or disposed, and
                        // QueryContent loads the new related ID into it.
                        if (m_RelationFormViewEx == null || m_RelationFormViewEx.IsDisposed)
                            m_RelationFormViewEx = new RelationFormViewEx();
                        m_RelationFormViewEx.QueryContent(m_BoundID);
                        m_RelationFormViewEx.Visible = false;

                        m_RelationFormViewEx.Show(this);
                        // Removing the handler before adding it keeps a reused view from calling
                        // reloadData more than once per change.
                        m_RelationFormViewEx.TaskItemDetailChangedEventHandler -= new TaskItemDetailChanged(rfv_TaskItemDetailChangedEventHandler);
                        m_RelationFormViewEx.TaskItemDetailChangedEventHandler += new TaskItemDetailChanged(rfv_TaskItemDetailChangedEventHandler);
                    }
                    else
                    {
                        addTaskForm = FormAddTask.GetTaskAddForm(ass);
                        addTaskForm.TaskEvent += new EventHandler<TaskEventArgs>(ShowResult);
                        // Centres the editor on the primary screen's working area. For example, a
                        // working area 1920 wide and an editor 600 wide give x = (1920 - 600) / 2
                        // = 660.
                        addTaskForm.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - addTaskForm.Width) / 2,
                                          (Screen.PrimaryScreen.WorkingArea.Height - addTaskForm.Height) / 2);
                        addTaskForm.Visible = false;
                        addTaskForm.BringToFront();
                        addTaskForm.Show(this);
                    }
                }
            }
        }      
        /// <summary>
        /// Called by the relation view when a task detail changes; it reloads the grid and swallows
        /// any exception from the refresh.
        /// </summary>
        private void rfv_TaskItemDetailChangedEventHandler(ItemDetailEventArgs e)
        {
            try
            {
                this.reloadData();
            }
            catch { }
        }
        private void rfv_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                this.reloadData();
            }
            catch { }
        }
   
        /// <summary>
        /// Shared callback for the editor and reminder forms' TaskEvent, so any save made there
        /// reloads the list and re-selects SelectRow.
        /// </summary>
        private void ShowResult(object sender, TaskEventArgs e)
        {
            this.reloadData();
        }
        /// <summary>
        /// 窗口加载完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskListForm_Load(object sender, EventArgs e)
        {
            // The title gradient colours used while the filter box has focus and while it does
            // not. They are set here, at Load and not in the constructor, so the focus handlers
            // depend on Load having run.
            m_BackGroupColors = new Color[] 
            {
                Color.FromArgb(244,244,244),
                Color.FromArgb(210,210,210),
                Color.FromArgb(255, 255, 220),
                Color.FromArgb(247, 190, 87)
            };
            // These handlers are attached at Load rather than in the designer; the designer wires
            // only the click, mouse and formatting events.
            outlookGrid1.GotFocus += new EventHandler(outlookGrid1_GotFocus);
            this.WMTextBoxFilter.GotFocus += new EventHandler(WMTextBoxFilter_GotFocus);
            this.WMTextBoxFilter.LostFocus += new EventHandler(WMTextBoxFilter_LostFocus);
            this.WMTextBoxFilter.KeyDown += new KeyEventHandler(WMTextBoxFilter_KeyDown);
            this.WMTextBoxFilter.TextChanged += new EventHandler(WMTextBoxFilter_TextChanged);
            this.WMTextBoxAdd.KeyDown += new KeyEventHandler(WMTextBoxAdd_KeyDown);
        }
        /// <summary>
        /// 表格获焦事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void outlookGrid1_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.WMTextBoxAdd.Text)) this.WMTextBoxAdd.Text = string.Empty;
            }
            catch { }
        }
        /// <summary>
        /// 任务框获焦事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WMTextBoxFilter_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Focus switches the title to colours 2 and 3. Any failure, such as the array not
                // being set yet, is swallowed.
                this.FBPanelTitle.LinearGradientStartColor = BackGroupColors[2];
                this.FBPanelTitle.LinearGradientEndColor = BackGroupColors[3];
            }
            catch { }
        }
        /// <summary>
        /// 任务框失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WMTextBoxFilter_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // On losing focus the title switches to colours 0 and 1, not back to the skin
                // colours that IniColorTable set in the constructor.
                this.FBPanelTitle.LinearGradientStartColor = BackGroupColors[0];
                this.FBPanelTitle.LinearGradientEndColor = BackGroupColors[1];

            }
            catch { }
        }
        /// <summary>
        /// 任务框文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void WMTextBoxFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With live filtering on, each keystroke rebinds the grid; FilterItem then calls
                // changeStyle, which moves focus to the grid.
                if (m_IsJustInTime)
                {
                    FilterItem(this.WMTextBoxFilter.Text);
                }
            }
            catch { }
        }
        /// <summary>
        /// 任务框键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void WMTextBoxFilter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter filters even when live filtering is off.
                if (e.KeyData == Keys.Enter)
                {
                    FilterItem(this.WMTextBoxFilter.Text);
                }
            }
            catch { }
        }
        /// <summary>
        /// 过滤工作项
        /// </summary>
        /// <param name="filterString"></param>
        private void FilterItem(string filterString)
        {
            // With no loaded tasks it returns at once, and the grid keeps whatever it already
            // shows.
            if (TaskList == null || TaskList.Count == 0) return;
            // An empty filter rebinds the full cached list, without calling TaskManager again.
            if (string.IsNullOrEmpty(filterString))
            {
                outlookGrid1.BindData(TaskList, null, m_GridExtend);  
                this.changeStyle();
            }
            else
            {
                ArrayList list = new ArrayList();
                for (int index = 0; index < TaskList.Count; index++)
                {
                    // A task matches when the filter text appears anywhere in its Title or its
                    // Content, ignoring case. For example, "rep" matches the title "Weekly
                    // Report".
                    if (TaskList[index].Title.IndexOf(filterString, StringComparison.OrdinalIgnoreCase) >= 0 || TaskList[index].Content.IndexOf(filterString, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        list.Add(TaskList[index]);
                    }
                }
                // With no match, null is bound instead of an empty list, and changeStyle then
                // returns early if the grid is left with no columns.
                if (list.Count == 0) list = null;
                outlookGrid1.BindData(list, null, m_GridExtend);   
                this.changeStyle();
            }
        }
        /// <summary>
        /// 任务添加框键盘事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void WMTextBoxAdd_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Enter)
                {
                    // Enter on an empty box does nothing.
                    if (string.IsNullOrEmpty(this.WMTextBoxAdd.Text)) return;
                    string title = this.WMTextBoxAdd.Text;
                    // Titles longer than 256 characters are refused with a message, and nothing is
                    // saved.
                    if (title.Length > 256)
                    {
                        MessageBox.Show("title过长");
                        return;
                    }
                    else
                    {
                        // The quick-add task is of the Common type, uses the title as its content
                        // and starts and ends today, with the time of day cut off.
                        TaskManager.AddAssignment(new sAssignment()
                        {
                            title = title,
                            type = TaskType.Common.GetHashCode().ToString(),
                            content = title,
                            startDate = DateTime.Now.Date,
                            endDate = DateTime.Now.Date
                        });
                        this.WMTextBoxAdd.Text = string.Empty;
                        // The cache is fetched again before filtering, so the new task appears
                        // only if it fits both the search type and the current filter text.
                        m_taskList = TaskManager.GetAssignmentList(m_searchType);
                        FilterItem(this.WMTextBoxFilter.Text);
                    }
                }
            }
            catch { }
        }

        #region 标识调整
        /// <summary>
        /// Handles the Flag column and the context menus. CellClick handles Status and NeedRemind
        /// for the same click, so a single left click changes a task only once.
        /// </summary>
        private void outlookGrid1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Row -1, including the top-left corner, is caught by the check above, so this cast
            // never sees a negative index.
            OutlookGridRow row = (OutlookGridRow)this.outlookGrid1.Rows[e.RowIndex];
            // Group header rows carry no task ID, so they get no menu and no state change.
            if (row.IsGroupRow) return; // 分组

            SelectRow = e.RowIndex;
            int idxId = ListUtil.GetIndexByColumnName(outlookGrid1, "ID");
            int idxFlag = ListUtil.GetIndexByColumnName(outlookGrid1, "Flag");
            int idxAccomplishedTime = ListUtil.GetIndexByColumnName(outlookGrid1, "AccomplishedTime");
            int idxNeedRemind = ListUtil.GetIndexByColumnName(outlookGrid1, "NeedRemind");
            int idxStatus = ListUtil.GetIndexByColumnName(outlookGrid1, "Status");
            // Rows without an ID, an empty ID or an empty column name stop here before any
            // TaskManager call.
            if (outlookGrid1.Rows[e.RowIndex].Cells[idxId].Value == null)
            {
                return;
            }
            string taskId = this.outlookGrid1.Rows[e.RowIndex].Cells[idxId].Value.ToString();
            if (string.IsNullOrEmpty(taskId))
            {
                return;
            }
            string colName = this.outlookGrid1.Columns[e.ColumnIndex].Name;
            if (string.IsNullOrEmpty(colName))
            {
                return;
            }
            // A left click on Flag toggles the task status and copies the returned status, flag,
            // remind state and completion time into the row before the rebind.
            if (e.Button.Equals(MouseButtons.Left))
            {
                if (colName != null && colName.Equals("Flag"))//处理任务状态
                {
                    CAssignment task = TaskManager.ChangeTaskStatus(taskId);
                    this.outlookGrid1.Rows[e.RowIndex].Cells[idxStatus].Value = task.Status;
                    this.outlookGrid1.Rows[e.RowIndex].Cells[idxFlag].Value = task.Flag;
                    this.outlookGrid1.Rows[e.RowIndex].Cells[idxNeedRemind].Value = task.NeedRemind;
                    this.outlookGrid1.Rows[e.RowIndex].Cells[idxAccomplishedTime].Value = task.AccomplishedTime;
                    rebindData();
                }

            }
            else if (e.Button.Equals(MouseButtons.Right))
            {
                // Right-clicking first selects the clicked cell, so the menu applies to a visibly
                // selected task.
                if (e.RowIndex >= 0 && e.RowIndex < outlookGrid1.Rows.Count)
                {
                    if (e.ColumnIndex >= 0 && e.ColumnIndex < outlookGrid1.Rows[e.RowIndex].Cells.Count)
                    {
                        outlookGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    }
                }
                // The flag menu opens only on the Flag column. Its Tag carries the row, column and
                // task ID that Item_Click reads back through the menu item's parent.
                if (colName != null && colName.Equals("Flag"))
                {
                    string id = this.outlookGrid1.Rows[e.RowIndex].Cells[idxId].Value.ToString();
                    int r = e.RowIndex;
                    int c = e.ColumnIndex;
                    sMenuParam param = new sMenuParam();
                    param.colIdx = c;
                    param.rowIdx = r;
                    param.taskId = id;
                    contextMenuStripTaskFlag.Tag = param;
                    contextMenuStripTaskFlag.Show(Cursor.Position);
                }
                else if (!colName.Equals("Status") && !colName.Equals("NeedRemind"))
                {
                    // Columns other than Flag, Status and NeedRemind get the view and delete menu,
                    // with the same kind of sMenuParam in its Tag.
                    string id = this.outlookGrid1.Rows[e.RowIndex].Cells[idxId].Value.ToString();
                    int r = e.RowIndex;
                    int c = e.ColumnIndex;
                    sMenuParam param = new sMenuParam();
                    param.colIdx = c;
                    param.rowIdx = r;
                    param.taskId = id;
                    contextMenuStrip1.Tag = param;
                    contextMenuStrip1.Show(Cursor.Position);

                }
                
            }


        }

        private void 今天ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 明天ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 完成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);

        }
        /// <summary>
        /// Shared by every item of both context menus. It chooses the action by the item's Text,
        /// not by its field name; for example, the field 明天ToolStripMenuItem carries the text
        /// "今日完成" and so sets the Today flag.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            string txt = "";
            string currFlag = "";
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            txt = item.Text;
            // GetCurrentParent returns the ContextMenuStrip that holds the item, whose Tag was set
            // to an sMenuParam just before it was shown.
            sMenuParam param = (sMenuParam)(item.GetCurrentParent().Tag);
            // These texts must match the designer's item texts exactly. An unmatched text leaves
            // currFlag empty and falls through to ChangeTaskFlag.
            if (txt.Equals("今日完成"))
            {
                currFlag = TaskFlag.Today.GetHashCode().ToString();
            }
            else if (txt.Equals("明日完成"))
            {
                currFlag = TaskFlag.Tomorrow.GetHashCode().ToString();
            }
            else if (txt.Equals("本周完成"))
            {
                currFlag = TaskFlag.ThisWeek.GetHashCode().ToString();
            }
            else if (txt.Equals("下周完成"))
            {
                currFlag = TaskFlag.NextWeek.GetHashCode().ToString();
            }
            else if (txt.Equals("已经完成"))
            {
                currFlag = TaskFlag.TaskDone.GetHashCode().ToString();
            }

            else if (txt.Equals("查看任务"))
            {
                // The view action opens the same relation view or editor as a double click, but it
                // tests the type against the BoundHistory code.
                sAssignment ass = TaskManager.GetAssignmentByID(param.taskId);
                if (ass.type.Equals(TaskType.BoundHistory.GetHashCode().ToString()))
                {
                    m_BoundID = ass.relatedId;
                    if (m_RelationFormViewEx == null || m_RelationFormViewEx.IsDisposed)
                        m_RelationFormViewEx = new RelationFormViewEx();
                    m_RelationFormViewEx.QueryContent(m_BoundID);
                    m_RelationFormViewEx.Visible = false;

                    m_RelationFormViewEx.Show(this);
                    m_RelationFormViewEx.TaskItemDetailChangedEventHandler -= new TaskItemDetailChanged(rfv_TaskItemDetailChangedEventHandler);
                    m_RelationFormViewEx.TaskItemDetailChangedEventHandler += new TaskItemDetailChanged(rfv_TaskItemDetailChangedEventHandler);
                }
                else
                {
                    FormAddTask addTaskForm = FormAddTask.GetTaskAddForm(ass);
                    addTaskForm.TaskEvent += new EventHandler<TaskEventArgs>(ShowResult);
                    addTaskForm.Visible = false;
                    addTaskForm.BringToFront();
                    addTaskForm.Show(this);
                }
                return;
            }
            else if (txt.Equals("删除任务"))
            {
                // Both context menus have a "删除任务" item, and both end here: the task is deleted,
                // then the grid is reloaded.
                TaskManager.DeleteAssignment(param.taskId);
                reloadData();
                return;
            }
            int idxId = ListUtil.GetIndexByColumnName(outlookGrid1, "ID");
            int idxFlag = ListUtil.GetIndexByColumnName(outlookGrid1, "Flag");
            int idxNeedRemind = ListUtil.GetIndexByColumnName(outlookGrid1, "NeedRemind");
            int idxStatus = ListUtil.GetIndexByColumnName(outlookGrid1, "Status");
            int idxRemind = ListUtil.GetIndexByColumnName(outlookGrid1, "RemindTime");
            int idxStartDate = ListUtil.GetIndexByColumnName(outlookGrid1, "StartDate");
            int idxEndDate = ListUtil.GetIndexByColumnName(outlookGrid1, "EndDate");
            // TaskManager returns the updated task. The flag is written into the clicked cell,
            // which is the Flag column, because only that column opens this menu.
            CAssignment task = TaskManager.ChangeTaskFlag(param.taskId, currFlag);
            this.outlookGrid1.Rows[param.rowIdx].Cells[param.colIdx].Value = task.Flag;
            this.outlookGrid1.Rows[param.rowIdx].Cells[idxStatus].Value = task.Status;
            this.outlookGrid1.Rows[param.rowIdx].Cells[idxNeedRemind].Value = task.NeedRemind;
            // For any flag other than "0", the start date, end date and reminder time from
            // TaskManager are also copied into the row.
            if (!task.Flag.Equals("0"))
            {
                this.outlookGrid1.Rows[param.rowIdx].Cells[idxStartDate].Value = task.StartDate;
                this.outlookGrid1.Rows[param.rowIdx].Cells[idxEndDate].Value = task.EndDate;
                this.outlookGrid1.Rows[param.rowIdx].Cells[idxRemind].Value = task.RemindTime;
            }
            // The rebind replaces the values written above with a fresh fetch and re-groups by
            // EndDate.
            rebindData();
        }
        #endregion

        /// <summary>
        /// The designer wires this to the item whose Text is "明日完成", so Item_Click sets the
        /// Tomorrow flag.
        /// </summary>
        private void 今天ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 明天ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 完成ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 本周ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        private void 下周ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }
        /// <summary>
        /// 自定义任务完成日期菜单项事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 自定义ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string txt = "";

            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            txt = item.Text;
            // The parameter is read from the flag menu's Tag, which is set by a right-click on the
            // Flag column.
            sMenuParam param = (sMenuParam)(this.contextMenuStripTaskFlag.Tag);
            string taskID = param.taskId;
            sAssignment ass = TaskManager.GetAssignmentByID(taskID);
            showRemindForm(param, ass); 
        }
        private void showRemindForm(sMenuParam param, sAssignment ass)
        {
            // The struct is passed by value, so overwriting taskId with the stored ID changes only
            // this copy, which then becomes the form's Tag.
            param.taskId = ass.id;
            // The reminder form comes from GetAddRemind, and loadData fills it with the task
            // before it is shown at the cursor.
            AddRemindForm rfrom = NSuite.Task.AddRemindForm.GetAddRemind();
            rfrom.Tag = param;
            rfrom.loadData(ass);
            rfrom.Location = Cursor.Position;
            rfrom.Visible = false;
            rfrom.Show(this);
            // A save in the reminder form raises TaskEvent, which calls ShowResult and reloads the
            // grid.
            rfrom.TaskEvent += new EventHandler<TaskEventArgs>(ShowResult);
        }

        #region 给表格添加事件Enter MouseClick Leave效果
        /// <summary>
        /// Only one original colour is kept. Enter and leave must come in pairs, or the colour
        /// saved for one row is restored onto another.
        /// </summary>
        private void outlookGrid1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                orgColor = this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = mouseEnterColor;
            }
        }
        /// <summary>
        /// Restores the colour saved by the matching enter event; header events, with row -1, are
        /// ignored.
        /// </summary>
        private void outlookGrid1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = orgColor;
        }
        #endregion

        /// <summary>
        /// The flag menu's delete item, which Item_Click handles by its text "删除任务".
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }
        /// <summary>
        /// 新任务按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEx1_Click(object sender, EventArgs e)
        {
            // An empty sAssignment opens the editor for a new task, and ShowResult reloads the
            // list after it is saved.
            FormAddTask addTaskForm = FormAddTask.GetTaskAddForm(new sAssignment());
            addTaskForm.TaskEvent += new EventHandler<TaskEventArgs>(ShowResult);
            addTaskForm.Show(this);
        }
        /// <summary>
        /// 查看任务菜单项事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }
        /// <summary>
        /// 删除任务菜单项事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Item_Click(sender, e);
        }

        #region ICustomControl 成员
        /// <summary>
        /// 初始化皮肤
        /// </summary>
        /// <param name="instance"></param>
        public void IniColorTable(BuiltInColorTable instance)
        {
            // The skin colours the title gradient until the filter box first gains or loses focus,
            // after which the BackGroupColors entries are used.
            this.FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            this.FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientMiddleEnd;

            // The add strip and the new-task button take colours from the same table;
            // ButtonExAddTask keeps its designer colour.
            this.FillPanelAdd.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            this.FillPanelAdd.LinearGradientEndColor = instance.ColorTable.ColorGradientMiddleEnd;
            ButtonExNewTask.BaseColor = instance.ColorTable.ColorGradientMiddleEnd;
        }
        #endregion
        /// <summary>
        /// 添加任务按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ButtonExAddTask_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty box gets focus instead of adding a task, so the user can type a title.
                if (string.IsNullOrEmpty(this.WMTextBoxAdd.Text))
                {
                    this.WMTextBoxAdd.Focus();
                    return;
                }
                string title = this.WMTextBoxAdd.Text;
                // Same 256-character limit and the same saved fields as the Enter path in
                // WMTextBoxAdd_KeyDown.
                if (title.Length > 256)
                {
                    MessageBox.Show("title过长");
                    return;
                }
                else
                {
                    TaskManager.AddAssignment(new sAssignment()
                    {
                        title = title,
                        type = TaskType.Common.GetHashCode().ToString(),
                        content = title,
                        startDate = DateTime.Now.Date,
                        endDate = DateTime.Now.Date
                    });
                    this.WMTextBoxAdd.Text = string.Empty;
                    // The cache is fetched again before FilterItem, because filtering reads
                    // m_taskList and does not call TaskManager.
                    m_taskList = TaskManager.GetAssignmentList(m_searchType);
                    FilterItem(this.WMTextBoxFilter.Text);
                }
            }
            catch { }
        }
    }
}
