using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using NSuite.Properties;
using NSuite.User;
using OutlookStyleControls;

namespace NSuite
{
    /// <summary>
    /// The call history module of the main window ("Bound" view): the calls of the last three
    /// months of one kind (all, missed, answered or outbound, FilterBoundType), newest first and
    /// grouped by day (today, yesterday, this week, ...). A double click opens the call's related
    /// information (RelationFormViewEx); the button in the title bar switches to the archived
    /// call history (ViewForBoundHist).
    /// </summary>
    public partial class ResultFormBoundHistoryEx : TemplateForm.Template_WorkArea_A1, ICustomControl
    {
        #region 字段

        private const string COLUMN_BOUNDTYPE = "BoundType";
        private const string COLUMN_CONTACTNAME = "ContactName";
        private const string COLUMN_BOUNDSTARTTIME = "BoundStartTime";
        private const string COLUMN_BOUNDTIMESPAN = "BoundTimeSpan";
        private const string COLUMN_TASKSTATUS = "TaskStatus";
        private const string COLUMN_BOUNDID = "BoundID";
        private const string NONAME = "未知姓名";

        private NSuiteFormEx m_HostForm = null;
        private EnumBoundType m_FilterBoundType = EnumBoundType.All;
        private List<BoundDetailInfo> m_BoundList = new List<BoundDetailInfo>();
        private GridExtend4BoundHistory m_GridExtend = null;
        private RelationFormViewEx m_RelationFormViewEx = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// Creates the view for the main window that hosts it.
        /// </summary>
        /// <param name="hostForm">The main window; its archived view is opened from the title bar.</param>
        public ResultFormBoundHistoryEx(NSuiteFormEx hostForm)
        {
            InitializeComponent();
            m_HostForm = hostForm;
            IniColorTable(BuiltInColorTable.Instance);
        }

        #endregion

        #region 属性

        /// <summary>
        /// The related-information window last opened from this view, or null.
        /// </summary>
        public RelationFormViewEx RelationFormViewEx
        {
            get { return m_RelationFormViewEx; }
            set { m_RelationFormViewEx = value; }
        }

        /// <summary>
        /// The kind of calls shown: UnAccept (missed), Accept (answered; every incoming call when
        /// the call log is not classified), OB (outbound, reached or not) or All. Setting it
        /// reloads the list.
        /// </summary>
        public EnumBoundType FilterBoundType
        {
            get { return m_FilterBoundType; }
            set
            {
                m_FilterBoundType = value;
                LoadData();
            }
        }

        #endregion

        #region 方法

        public void IniColorTable(BuiltInColorTable instance)
        {
            FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientEnd;
            ButtonExSwitchToBoundHist.BaseColor = instance.ColorTable.ColorNormalBase;
        }

        /// <summary>
        /// Reloads the list when the view is shown again.
        /// </summary>
        public void ReShow()
        {
            LoadData();
        }

        /// <summary>
        /// Whether a call of the given type belongs to the kind shown.
        /// </summary>
        internal static bool IsInFilter(EnumBoundType filter, EnumBoundType boundType, bool callLogClassification)
        {
            int type = (int)boundType;
            switch ((int)filter)
            {
                case 1:
                    return type == 1;
                case 0:
                    return type == 0 || (type == 1 && !callLogClassification);
                case 2:
                    return type == 2 || type == 3;
                default:
                    return true;
            }
        }

        /// <summary>
        /// The title of the kind shown, as the navigation tree names it.
        /// </summary>
        private string GetTitle()
        {
            switch ((int)m_FilterBoundType)
            {
                case 1:
                    return "未接来电";
                case 0:
                    return UserData.Instance.CallLogClassification ? "已接来电" : "来话记录";
                case 2:
                    return "呼出电话";
                default:
                    return "所有通话";
            }
        }

        /// <summary>
        /// Reads the calls of the last three months, keeps those of the kind shown and fills the
        /// grid newest first, grouped by day. New calls now seen are marked as unread.
        /// </summary>
        private void LoadData()
        {
            try
            {
                List<BoundDetailInfo> list;
                if (!DAOForSQLServerCE.Instance.QueryBoundDetailInfoByBoundType4QuaroLix(EnumBoundType.AllBound, out list, true) || list == null)
                    list = new List<BoundDetailInfo>();
                bool classification = UserData.Instance.CallLogClassification;
                m_BoundList = list.FindAll(delegate (BoundDetailInfo info) { return IsInFilter(m_FilterBoundType, info.BoundType, classification); });

                m_GridExtend = new GridExtend4BoundHistory(m_FilterBoundType);
                outlookGridBoundHistory.BindData(m_BoundList, null, m_GridExtend);
                if (outlookGridBoundHistory.Columns.Contains(COLUMN_BOUNDSTARTTIME))
                {
                    m_GridExtend.SetupGroupTemplate(new GridExtend4BoundHistory.OutlookGridDateGroup(), outlookGridBoundHistory.Columns[COLUMN_BOUNDSTARTTIME]);
                    outlookGridBoundHistory.Sort(new BoundStartTimeComparer());
                }
                lblTitle.Text = GetTitle() + "(" + m_BoundList.Count + ")";
                DAOForSQLServerCE.Instance.SetIsRead();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.Name, "LoadData".PadRight(30), "读取通话记录------异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// The call of a grid row, found by its BoundID cell; null for group rows.
        /// </summary>
        private BoundDetailInfo GetBoundDetailInfo(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= outlookGridBoundHistory.Rows.Count)
                return null;
            OutlookGridRow row = outlookGridBoundHistory.Rows[rowIndex] as OutlookGridRow;
            if (row == null || row.IsGroupRow || !outlookGridBoundHistory.Columns.Contains(COLUMN_BOUNDID))
                return null;
            string boundID = Convert.ToString(row.Cells[COLUMN_BOUNDID].Value);
            return m_BoundList.Find(delegate (BoundDetailInfo info) { return info.BoundID == boundID; });
        }

        private static Image GetBoundTypeImage(string value)
        {
            EnumBoundType type;
            try
            {
                type = (EnumBoundType)Enum.Parse(typeof(EnumBoundType), value);
            }
            catch
            {
                return Resources.received_call;
            }
            switch ((int)type)
            {
                case 1:
                    return Resources.missed_call;
                case 2:
                case 3:
                    return Resources.out_call;
                default:
                    return Resources.received_call;
            }
        }

        /// <summary>
        /// Date and time, the year left out for this year: "03月05日 14时07分".
        /// </summary>
        private static string FormatDate(DateTime date)
        {
            if (date == DateTime.MinValue)
                return "未指定";
            return date.Year == DateTime.Now.Year ? date.ToString("MM月dd日 HH时mm分") : date.ToString("yyyy年MM月dd日 HH时mm分");
        }

        /// <summary>
        /// Days and hours only when there are any: "1天00小时05分00秒", "00分45秒".
        /// </summary>
        private static string FormatTimespan(TimeSpan timespan)
        {
            string result = string.Empty;
            if (timespan.Days != 0)
                result = timespan.Days + "天";
            if (timespan.Days != 0 || timespan.Hours != 0)
                result += string.Format("{0:D2}小时", timespan.Hours);
            return result + string.Format("{0:D2}分{1:D2}秒", timespan.Minutes, timespan.Seconds);
        }

        #endregion

        #region 事件

        private void ButtonExSwitchToBoundHist_Click(object sender, EventArgs e)
        {
            if (m_HostForm != null)
                m_HostForm.OnGoBackward();
        }

        private void outlookGridBoundHistory_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.Value == null)
                return;
            OutlookGridRow row = outlookGridBoundHistory.Rows[e.RowIndex] as OutlookGridRow;
            if (row == null || row.IsGroupRow)
                return;
            try
            {
                string columnName = outlookGridBoundHistory.Columns[e.ColumnIndex].Name;
                string value = e.Value.ToString();
                if (columnName == COLUMN_BOUNDTYPE)
                {
                    e.Value = GetBoundTypeImage(value);
                }
                else if (columnName == COLUMN_CONTACTNAME)
                {
                    if (value.Trim().Length == 0)
                    {
                        e.Value = NONAME;
                        e.CellStyle.ForeColor = Color.Red;
                    }
                }
                else if (columnName == COLUMN_BOUNDSTARTTIME)
                {
                    e.Value = FormatDate(DateTime.Parse(value));
                }
                else if (columnName == COLUMN_BOUNDTIMESPAN)
                {
                    e.Value = FormatTimespan(TimeSpan.Parse(value));
                }
                else if (columnName == COLUMN_TASKSTATUS)
                {
                    if (value == "0")
                        e.Value = TaskManager.flagImageDic["0"];
                    else if (value == "1")
                    {
                        BoundDetailInfo info = GetBoundDetailInfo(e.RowIndex);
                        TaskFlag flag = TaskManager.getFlag(info == null ? DateTime.Today : info.TaskEndTime);
                        e.Value = TaskManager.flagImageDic[((int)flag).ToString()];
                    }
                    else
                        e.Value = Resources.Flag_Blank;
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.Name, "CellFormatting".PadRight(30), "格式化通话记录------异常:" + ex.Message, string.Empty);
            }
        }

        private void outlookGridBoundHistory_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.Button != MouseButtons.Left)
                    return;
                BoundDetailInfo info = GetBoundDetailInfo(e.RowIndex);
                if (info == null || string.IsNullOrEmpty(info.BoundID))
                    return;
                // One related-information window is reused until it is closed.
                if (m_RelationFormViewEx == null || m_RelationFormViewEx.IsDisposed)
                {
                    m_RelationFormViewEx = new RelationFormViewEx();
                    m_RelationFormViewEx.NoteItemDetailChangedEventHandler += new NoteItemDetailChanged(RelationFormViewEx_ItemDetailChanged);
                    m_RelationFormViewEx.TaskItemDetailChangedEventHandler += new TaskItemDetailChanged(RelationFormViewEx_ItemDetailChanged);
                    m_RelationFormViewEx.CallBackItemDetailChangedEventHandler += new RelationFormViewEx.CallBackItemDetailChanged(RelationFormViewEx_ItemDetailChanged);
                }
                m_RelationFormViewEx.QueryContent(info.BoundID);
                m_RelationFormViewEx.Visible = false;
                m_RelationFormViewEx.Show(this);
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(this.Name, "CellMouseDoubleClick".PadRight(30), "单元格鼠标双击用于弹出信息框------异常:" + ex.Message, string.Empty);
            }
        }

        /// <summary>
        /// A note, task or call-back changed in the related-information window: the list is read
        /// again.
        /// </summary>
        private void RelationFormViewEx_ItemDetailChanged(ItemDetailEventArgs e)
        {
            LoadData();
        }

        #endregion

        #region 内部类

        /// <summary>
        /// Orders calls newest first.
        /// </summary>
        private class BoundStartTimeComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                return ((BoundDetailInfo)y).BoundStartTime.CompareTo(((BoundDetailInfo)x).BoundStartTime);
            }
        }

        #endregion
    }
}
