/*
 * Holds the state for a call-history view and passes its queries, sorting, filtering, task changes
 * and call-back changes to the DAOForSQLServerCE singleton. A single instance, built once in a
 * static field, keeps the selected bound type, the sort settings for each bound type, the selected
 * row and column, the search filter and the column-to-field layout fixed in its constructor.
 * Queries and sorts work on the shared table exposed as DataTableForQueryBoundHist. Task and
 * call-back methods change a record through TaskManager or the DAO, then copy the result into the
 * matching row of that table and into the BoundDetailInfo passed in. OnSelectionChanged must set
 * the bound type before the Current* sort properties and the parameterless query overloads can use
 * it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;

using ElraTra.NSuite.Common.Global;
using NSuite.User;
using ElraTra.Common.Tools;
using ElraTra.NSuite.ImportAndExport;
using ElraTra.NSuite.ImportAndExport.Excel;
using ElraTra.Common.UI;

namespace NSuite
{
    /// <summary>
    /// Signature of SelectionChangedEventHandler; the args carry the bound type that was just
    /// selected.
    /// </summary>
    public delegate void BoundTypeEventHandler(object sender, BoundTypeEventArgs e);
    public class BoundTypeEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the same value as CurrentBoundType at the moment OnSelectionChanged raises the
        /// event.
        /// </summary>
        public ElraTra.NSuite.Common.Global.EnumBoundType BoundType;
        public BoundTypeEventArgs(ElraTra.NSuite.Common.Global.EnumBoundType boundType)
        {
            this.BoundType = boundType;
        }
    }
    public  class ControllerForBoundHist
    {
        #region static
        /// <summary>
        /// The constructor is private, so this field holds the only instance. Initialize runs while
        /// the instance is built, which reads the user settings once; later changes to
        /// IsSingleEnterprise do not change the column layout.
        /// </summary>
        private static ControllerForBoundHist m_Instance = new ControllerForBoundHist();
        #endregion

        #region Members

        private ViewForBoundHist m_Host = null;

        #region public
        public System.Drawing.Color MouseEnterBackColor = System.Drawing.Color.FromArgb(214, 240, 253);
        public System.Drawing.Color CellOrgBackColor = System.Drawing.Color.White;
        #endregion

        #region private

        /// <summary>
        /// Only stored and returned by JustInTime; no shown method reads it.
        /// </summary>
        private bool m_IsJustInTime = false;
        
        

        /// <summary>
        /// A value of -1 means no row is selected, and CurrentBoundDetailInfo then returns null.
        /// </summary>
        private int m_CurrentSelectedRowIndex = -1;
        

        private int m_CurrentSelectedColumnIndex = -1;
        

        private SearchFilter m_SearchFilter = null;
        

        /// <summary>
        /// Chooses which DAO sort overload SortBoundDetailInfo calls. FilterBoundDetailInfo resets
        /// it from the search filter, and CurrentOperationType can also set it directly.
        /// </summary>
        private EnumOperationType m_EnumOperationType = EnumOperationType.QUERY;
        

        /// <summary>
        /// Key into m_DicSortInfo for every Current* sort property. Only OnSelectionChanged changes
        /// it.
        /// </summary>
        ElraTra.NSuite.Common.Global.EnumBoundType m_BoundType = ElraTra.NSuite.Common.Global.EnumBoundType.AllCall;
        

        /// <summary>
        /// Initialize fills this with one entry for each of five bound types. Each entry starts as
        /// a descending sort on the column that shows BoundStartTime in the current layout.
        /// </summary>
        Dictionary<ElraTra.NSuite.Common.Global.EnumBoundType, SortInfo> m_DicSortInfo = new Dictionary<ElraTra.NSuite.Common.Global.EnumBoundType, SortInfo>();
        

        /// <summary>
        /// Maps a column index to the field it shows. m_DictionaryForFields is the reverse map, and
        /// Initialize fills both so that they stay inverse to each other.
        /// </summary>
        Dictionary<int, EnumFieldForBoundDetail> m_DictionaryForColumns = new Dictionary<int, EnumFieldForBoundDetail>();
        

        Dictionary<EnumFieldForBoundDetail, int> m_DictionaryForFields = new Dictionary<EnumFieldForBoundDetail, int>();

        private Color[] m_BackGroupColors;//表格分色显示

        #endregion
        #endregion

        #region Properties
        public event BoundTypeEventHandler SelectionChangedEventHandler;

        public static ControllerForBoundHist Instance
        {
            get 
            {
                return m_Instance;
            }
        }

        public bool JustInTime
        {
            set
            {
                m_IsJustInTime = value;
            }
            get
            {
                return m_IsJustInTime;
            }
        }

        public int CurrentSelectedRowIndex
        {
            get
            {
                return m_CurrentSelectedRowIndex;
            }
            set
            {
                m_CurrentSelectedRowIndex = value;
            }
        }

        /// <summary>
        /// Builds a new BoundDetailInfo from the selected table row on each get, so changes made to
        /// the returned object do not reach the row.
        /// </summary>
        public BoundDetailInfo CurrentBoundDetailInfo
        {
            get
            {
                // Both bounds are checked, as in GetBoundDetailInfoByIndex, so the default index of -1
                // returns null.
                if (CurrentSelectedRowIndex >= 0 && CurrentSelectedRowIndex < DAOForSQLServerCE.Instance.DataTableForQueryBoundHist.Rows.Count)
                {
                    return TransferDataRowToBoundDetailInfo(DAOForSQLServerCE.Instance.DataTableForQueryBoundHist.Rows[CurrentSelectedRowIndex]);
                }
                else
                {
                    return null;
                }
            }
        }

        public int CurrentSelectedColumnIndex
        {
            get
            {
                return m_CurrentSelectedColumnIndex;
            }
            set
            {
                m_CurrentSelectedColumnIndex = value;
            }
        }

        /// <summary>
        /// Reads the entry for the current bound type. If the bound type has no entry in
        /// m_DicSortInfo, the dictionary indexer throws KeyNotFoundException. The same holds for
        /// CurrentSortInfo, CurrentSortField and CurrentSortListSortDirection.
        /// </summary>
        public int CurrentSortColumnIndex
        {
            get
            {
                return m_DicSortInfo[m_BoundType].SortColumnIndex;
            }            
        }

        public Color[] BackGroupColors
        {
            get { return m_BackGroupColors; }
            set { m_BackGroupColors = value; }
        }
        public SearchFilter SearchFilter
        {
            set
            {
                m_SearchFilter = value;
            }
            get
            {
                return m_SearchFilter;
            }
        }

        public EnumOperationType CurrentOperationType
        {
            set
            {
                m_EnumOperationType = value;
            }
            get
            {
                return m_EnumOperationType;
            }
        }
        /// <summary>
        /// Returns the DAO's shared query table itself, so every reader and writer in this class
        /// works on the same rows.
        /// </summary>
        public  DataTable DataTable
        {
            get
            {
                return DAOForSQLServerCE.Instance.DataTableForQueryBoundHist;
            }
        }

        public ElraTra.NSuite.Common.Global.EnumBoundType CurrentBoundType
        {            
            get
            {
                return m_BoundType;
            }
        }

        /// <summary>
        /// Label for the selected bound type. The InPhoneCall_Received label depends on the user's
        /// CallLogClassification setting. The default branch covers OutPhoneCall_Unreached and any
        /// other value, and it returns the same label as OutPhoneCall_Received.
        /// </summary>
        public string CurrentBoundTypeDesc 
        {
            get
            {
                string str = string.Empty;
                switch (m_BoundType)
                {
                    case EnumBoundType.InPhoneCall_Missed:
                        str = "未接来电";
                        break;
                    case EnumBoundType.InPhoneCall_Received:
                        {
                            if (User.UserData.Instance.CallLogClassification)
                            str = "已接来电";
                        else
                            str = "来话记录";
                        }
                        break;
                    case EnumBoundType.AllCall:
                        str = "所有通话";
                        break;
                    case EnumBoundType.OutPhoneCall_Received:
                        str = "呼出电话";
                        break;
                    default:
                        str = "呼出电话";
                        break;
                }
                return str;
            }
        }

        /// <summary>
        /// The setter replaces the whole dictionary. The new one must contain the current bound
        /// type, or the Current* sort properties throw.
        /// </summary>
        public Dictionary<ElraTra.NSuite.Common.Global.EnumBoundType, SortInfo> DicSortInfo
        {
            get
            {
                return m_DicSortInfo;
            }
            set
            {
                m_DicSortInfo = value;
            }
        }

        public SortInfo CurrentSortInfo
        {
            get
            {
                return m_DicSortInfo[m_BoundType]; 
            }
            // Writing through the indexer adds or replaces the entry only for the current bound
            // type; the sort settings of the other types are kept.
            set
            {
                m_DicSortInfo[m_BoundType] = value;
            }
        }

        public EnumFieldForBoundDetail CurrentSortField
        {
            get
            {
                return m_DicSortInfo[m_BoundType].BoundDetail;
            }
        }

        public ListSortDirection CurrentSortListSortDirection
        {
            get
            {
                return m_DicSortInfo[m_BoundType].SortDirection;
            }
        }

        public Dictionary<int, EnumFieldForBoundDetail> DictionaryForColumns
        {
            get
            {
                return m_DictionaryForColumns;
            }
            set
            {
                m_DictionaryForColumns = value;
            }
        }

        public Dictionary<EnumFieldForBoundDetail, int> DictionaryForFields
        {
            get
            {
                return m_DictionaryForFields;
            }
            set
            {
                m_DictionaryForFields = value;
            }
        }
        #endregion

        #region Interfaces

        private ControllerForBoundHist()
        {
            Initialize();
        }

        #region Private Method
        /// <summary>
        /// Sets up two column layouts. For a single enterprise there are seven columns (0–6), and
        /// BoundStartTime is column 3. Otherwise MyNumber is put in at column 3, which moves
        /// BoundStartTime to 4 and TaskStatus to 7. The default sort column (3 or 4) is set to
        /// match, so both layouts start sorted by start time, newest first. Dictionary.Add throws
        /// on a duplicate key, so this method must run only once per instance.
        /// </summary>
        private void Initialize()
        {
            if (User.UserData.Instance.IsSingleEnterprise)
            {
                m_DictionaryForColumns.Add(0, EnumFieldForBoundDetail.BoundType);
                m_DictionaryForColumns.Add(1, EnumFieldForBoundDetail.ContactName);
                m_DictionaryForColumns.Add(2, EnumFieldForBoundDetail.OppositeNumber);
                m_DictionaryForColumns.Add(3, EnumFieldForBoundDetail.BoundStartTime);
                m_DictionaryForColumns.Add(4, EnumFieldForBoundDetail.BoundTimeSpan);
                m_DictionaryForColumns.Add(5, EnumFieldForBoundDetail.NoteContent);
                m_DictionaryForColumns.Add(6, EnumFieldForBoundDetail.TaskStatus);

                m_DictionaryForFields.Add(EnumFieldForBoundDetail.BoundType, 0);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.ContactName, 1);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.OppositeNumber, 2);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.BoundStartTime, 3);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.BoundTimeSpan, 4);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.NoteContent, 5);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.TaskStatus, 6);

                //设计未接来电排序时
                m_DicSortInfo.Add(EnumBoundType.InPhoneCall_Missed, new SortInfo(3, ListSortDirection.Descending));
                m_DicSortInfo.Add(EnumBoundType.InPhoneCall_Received, new SortInfo(3, ListSortDirection.Descending));
                m_DicSortInfo.Add(EnumBoundType.OutPhoneCall_Received, new SortInfo(3, ListSortDirection.Descending));
                m_DicSortInfo.Add(EnumBoundType.OutPhoneCall_Unreached, new SortInfo(3, ListSortDirection.Descending));
                m_DicSortInfo.Add(EnumBoundType.AllCall, new SortInfo(3, ListSortDirection.Descending));                
            }
            else
            {
                m_DictionaryForColumns.Add(0, EnumFieldForBoundDetail.BoundType);
                m_DictionaryForColumns.Add(1, EnumFieldForBoundDetail.ContactName);
                m_DictionaryForColumns.Add(2, EnumFieldForBoundDetail.OppositeNumber);
                m_DictionaryForColumns.Add(3, EnumFieldForBoundDetail.MyNumber);
                m_DictionaryForColumns.Add(4, EnumFieldForBoundDetail.BoundStartTime);
                m_DictionaryForColumns.Add(5, EnumFieldForBoundDetail.BoundTimeSpan);
                m_DictionaryForColumns.Add(6, EnumFieldForBoundDetail.NoteContent);
                m_DictionaryForColumns.Add(7, EnumFieldForBoundDetail.TaskStatus);

                m_DictionaryForFields.Add(EnumFieldForBoundDetail.BoundType, 0);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.ContactName, 1);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.OppositeNumber, 2);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.MyNumber, 3);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.BoundStartTime, 4);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.BoundTimeSpan, 5);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.NoteContent, 6);
                m_DictionaryForFields.Add(EnumFieldForBoundDetail.TaskStatus, 7);

                //设计未接来电排序时
                m_DicSortInfo.Add(EnumBoundType.InPhoneCall_Missed, new SortInfo(4, ListSortDirection.Descending));
                m_DicSortInfo.Add(EnumBoundType.InPhoneCall_Received, new SortInfo(4, ListSortDirection.Descending));
                m_DicSortInfo.Add(EnumBoundType.OutPhoneCall_Received, new SortInfo(4, ListSortDirection.Descending));
                m_DicSortInfo.Add(EnumBoundType.OutPhoneCall_Unreached, new SortInfo(4, ListSortDirection.Descending));
                m_DicSortInfo.Add(EnumBoundType.AllCall, new SortInfo(4, ListSortDirection.Descending));                
            }
            // Four background colors kept for BackGroupColors; no shown method reads them.
            m_BackGroupColors = new Color[]{ Color.FromArgb(227, 239, 255), Color.FromArgb(174, 210, 255), Color.FromArgb(255, 255, 220), Color.FromArgb(247, 190, 87) };
                      
        }
        #endregion
        #region Public Method

        #region 加工数据
        /// <summary>
        /// Stores the view for this controller; no shown method reads m_Host after this.
        /// </summary>
        public void Hook(ViewForBoundHist host)
        {
            m_Host = host;
        }
        /// <summary>
        /// Uses the bound type set by the last OnSelectionChanged and the sort settings stored for
        /// that type.
        /// </summary>
        public bool QueryBoundDetailInfoByBoundType()
        {
            return QueryBoundDetailInfoByBoundType(CurrentBoundType,CurrentSortInfo);
        }

        public bool QueryBoundDetailInfoByBoundType(string strExQuery)
        {
            return QueryBoundDetailInfoByBoundType(CurrentBoundType, CurrentSortInfo, strExQuery);
        }

        /// <summary>
        /// Any exception from the DAO is caught and the method returns false, so the caller cannot
        /// tell a failed query from a false result.
        /// </summary>
        public bool QueryBoundDetailInfoByBoundType(EnumBoundType boundType, SortInfo sortInfo)
        {
            bool ret = false;
            try
            {
                ret = DAOForSQLServerCE.Instance.QueryHistBoundDataByBoundType(boundType, sortInfo);
            }
            catch
            {
            }
            return ret;
        }

        /// <summary>
        /// Same as the two-argument overload, but passes strExQuery and a fixed false to the DAO
        /// overload that takes four arguments.
        /// </summary>
        public bool QueryBoundDetailInfoByBoundType(EnumBoundType boundType, SortInfo sortInfo, string strExQuery)
        {
            bool ret = false;
            try
            {
                ret = DAOForSQLServerCE.Instance.QueryHistBoundDataByBoundType(boundType, sortInfo, strExQuery, false);
            }
            catch
            {
            }
            return ret;
        }
        /// <summary>
        /// Returns null for a negative index or one past the last row. For example, with 10 rows,
        /// index 10 gives null and index 9 gives the last row.
        /// </summary>
        public BoundDetailInfo GetBoundDetailInfoByIndex(int index)
        {
            if (index < 0 || index >= DataTable.Rows.Count)
                return null;

            return TransferDataRowToBoundDetailInfo(DataTable.Rows[index]);
        }

        public BoundDetailInfo TransferDataRowToBoundDetailInfo(DataRow dataRow)
        {
            return DAOForSQLServerCE.Instance.TransferDataRowToBoundDetailInfo(dataRow);
        }
        #endregion

        #region 查询排序
        /// <summary>
        /// Returns false without calling the DAO when the table is missing or has no rows. QUERY
        /// sorts without a filter, and FILTER passes the text of SearchFilter. Any other operation
        /// type leaves the result false. In FILTER mode a null SearchFilter throws inside the try,
        /// so the method returns false.
        /// </summary>
        public bool SortBoundDetailInfo()
        {
            bool ret = false;
            try
            {
                
                if (DAOForSQLServerCE.Instance.DataTableForQueryBoundHist == null
                    || DAOForSQLServerCE.Instance.DataTableForQueryBoundHist.Rows.Count == 0)
                {
                    Console.WriteLine("if (DAOForSQLServerCE.Instance.DataTableForQueryBoundHist == null"
                    + " || DAOForSQLServerCE.Instance.DataTableForQueryBoundHist.Rows.Count == 0)");
                    return ret;
                }

                if (m_EnumOperationType == EnumOperationType.QUERY)
                {
                    ret = DAOForSQLServerCE.Instance.SortDataTableForBoundHist();
                }
                else if (m_EnumOperationType == EnumOperationType.FILTER)
                {
                    ret = DAOForSQLServerCE.Instance.SortDataTableForBoundHist(this.SearchFilter.ToString());
                }
            }
            catch
            {
            }
            return ret;
        }
        /// <summary>
        /// Sets CurrentOperationType from SearchFilter.Filter before sorting, so a later
        /// SortBoundDetailInfo uses the same mode. For example, an empty Filter gives QUERY, an
        /// unfiltered sort, and "abc" gives FILTER. If SearchFilter is null, the exception is
        /// caught: the method returns false and the mode stays as it was.
        /// </summary>
        public bool FilterBoundDetailInfo()
        {
            bool ret = false;
            try
            {
                if (DAOForSQLServerCE.Instance.DataTableForQueryBoundHist == null
                    || DAOForSQLServerCE.Instance.DataTableForQueryBoundHist.Rows.Count == 0)
                {
                    Console.WriteLine("if (DAOForSQLServerCE.Instance.DataTableForQueryHist == null"
                    + " || DAOForSQLServerCE.Instance.DataTableForQueryHist.Rows.Count == 0)");
                    return ret;
                }

                // This runs only after the empty-table check, so with no rows the operation type
                // is not updated.
                this.CurrentOperationType = string.IsNullOrEmpty(this.SearchFilter.Filter) ? EnumOperationType.QUERY : EnumOperationType.FILTER;
                if (m_EnumOperationType == EnumOperationType.QUERY)
                {
                    ret = DAOForSQLServerCE.Instance.SortDataTableForBoundHist();
                }
                else if (m_EnumOperationType == EnumOperationType.FILTER)
                {
                    ret = DAOForSQLServerCE.Instance.SortDataTableForBoundHist(this.SearchFilter.ToString());
                }
            }
            catch
            {
            }
            return ret;
        }
        #endregion

        #region 功能区
        #region FMT任务
        /// <summary>
        /// Overload that uses TaskFlag.Today as the flag.
        /// </summary>
        public void AddTaskWithFlag(BoundDetailInfo boundDetailInfo)
        {
            AddTaskWithFlag(boundDetailInfo, TaskFlag.Today);
        }

        /// <summary>
        /// Builds a task description from the call's start time, with month, day, hour and minute
        /// as two digits each, and from the contact name and number. For incoming calls the wording
        /// depends on CallLogClassification. A bound type not listed, such as AllCall, leaves the
        /// description empty. Then it creates the task and copies its ID, status and end date into
        /// the first table row with this BoundID and into boundDetailInfo. If TaskManager throws,
        /// the exception is caught and neither one is changed.
        /// </summary>
        public void AddTaskWithFlag(BoundDetailInfo boundDetailInfo, TaskFlag flag)
        {
            try
            {
                string boundDesc = string.Empty;
                string initContent = @"需后续工作";
                switch (boundDetailInfo.BoundType)
                {
                    case EnumBoundType.InPhoneCall_Received:
                        {
                            if (User.UserData.Instance.CallLogClassification)
                                boundDesc = boundDetailInfo.BoundStartTime.ToString(@"MM月dd日HH点mm分") + " 来自 " + boundDetailInfo.ContactName + "(" + boundDetailInfo.OppositeNumber + ") 已接来电任务.";
                            else
                                boundDesc = boundDetailInfo.BoundStartTime.ToString(@"MM月dd日HH点mm分") + " 来自 " + boundDetailInfo.ContactName + "(" + boundDetailInfo.OppositeNumber + ") 来话任务.";
                        }
                        break;
                    case EnumBoundType.InPhoneCall_Missed:
                        {
                            if (User.UserData.Instance.CallLogClassification)
                                boundDesc = boundDetailInfo.BoundStartTime.ToString(@"MM月dd日HH点mm分") + " 来自 " + boundDetailInfo.ContactName + "(" + boundDetailInfo.OppositeNumber + ") 未接来电任务.";
                            else
                                boundDesc = boundDetailInfo.BoundStartTime.ToString(@"MM月dd日HH点mm分") + " 来自 " + boundDetailInfo.ContactName + "(" + boundDetailInfo.OppositeNumber + ") 来话任务.";
                        }
                        break;
                    case EnumBoundType.OutPhoneCall_Received:
                        boundDesc = boundDetailInfo.BoundStartTime.ToString(@"MM月dd日HH点mm分") + " 呼叫 " + boundDetailInfo.ContactName + "(" + boundDetailInfo.OppositeNumber + ") 外呼任务.";
                        break;
                    case EnumBoundType.OutPhoneCall_Unreached:
                        boundDesc = boundDetailInfo.BoundStartTime.ToString(@"MM月dd日HH点mm分") + " 呼叫 " + boundDetailInfo.ContactName + "(" + boundDetailInfo.OppositeNumber + ") 未接外呼任务.";
                        break;
                }

                CAssignment assignment = TaskManager.AddTaskWithFlag(boundDesc, initContent,flag, boundDetailInfo.BoundID);
                // Only the first matching row is updated. If no row matches, only boundDetailInfo
                // gets the task fields.
                DataRow[] dataRows = DAOForSQLServerCE.Instance.DataTableForQueryBoundHist.Select("BOUNDID = '" + boundDetailInfo.BoundID + "'");
                Console.WriteLine("dataRows.Count = {0}", dataRows.GetLength(0).ToString());
                if (dataRows.GetLength(0) > 0)
                {
                    dataRows[0]["TaskID"] = assignment.ID;
                    dataRows[0]["TaskStatus"] = assignment.Status;
                    dataRows[0]["TaskEndTime"] = assignment.EndDate;
                }

                // These assignments run even when no row was found, so the caller's object can
                // hold task data that the table does not show.
                boundDetailInfo.TaskID = assignment.ID;
                boundDetailInfo.TaskStatus = assignment.Status;
                boundDetailInfo.TaskEndTime = assignment.EndDate;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Asks TaskManager for the changed task of boundDetailInfo.TaskID, then copies its ID,
        /// status and end date into the matching row and into the object, the same way
        /// AddTaskWithFlag does. Exceptions are caught and leave both unchanged.
        /// </summary>
        public void ChangeTaskStatus2(BoundDetailInfo boundDetailInfo)
        {
            try
            {
                CAssignment assignment = TaskManager.ChangeTaskStatus2(boundDetailInfo.TaskID);
                DataRow[] dataRows = DAOForSQLServerCE.Instance.DataTableForQueryBoundHist.Select("BOUNDID = '" + boundDetailInfo.BoundID + "'");
                Console.WriteLine("dataRows.Count = {0}", dataRows.GetLength(0).ToString());
                if (dataRows.GetLength(0) > 0)
                {
                    dataRows[0]["TaskID"] = assignment.ID;
                    dataRows[0]["TaskStatus"] = assignment.Status;
                    dataRows[0]["TaskEndTime"] = assignment.EndDate;
                }

                boundDetailInfo.TaskID = assignment.ID;
                boundDetailInfo.TaskStatus = assignment.Status;
                boundDetailInfo.TaskEndTime = assignment.EndDate;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as ChangeTaskStatus2, but passes flagstr so TaskManager changes the task's
        /// flag. The returned task's ID, status and end date are copied back to the row and to the
        /// object.
        /// </summary>
        public void ChangeTaskFlag2(BoundDetailInfo boundDetailInfo,string flagstr)
        {
            try
            {
                CAssignment assignment = TaskManager.ChangeTaskFlag2(boundDetailInfo.TaskID,flagstr);
                DataRow[] dataRows = DAOForSQLServerCE.Instance.DataTableForQueryBoundHist.Select("BOUNDID = '" + boundDetailInfo.BoundID + "'");
                Console.WriteLine("dataRows.Count = {0}", dataRows.GetLength(0).ToString());
                if (dataRows.GetLength(0) > 0)
                {
                    dataRows[0]["TaskID"] = assignment.ID;
                    dataRows[0]["TaskStatus"] = assignment.Status;
                    dataRows[0]["TaskEndTime"] = assignment.EndDate;
                }

                boundDetailInfo.TaskID = assignment.ID;
                boundDetailInfo.TaskStatus = assignment.Status;
                boundDetailInfo.TaskEndTime = assignment.EndDate;
            }
            catch
            {
            }
        }

        
        #endregion

        #region 回拨
        /// <summary>
        /// Asks the DAO to set call-back on the existing record first. If the DAO succeeds with a
        /// count other than 1, it calls AddCallBackByBoundID with the contact ID. After the add,
        /// only the count it returns decides whether the record is marked, not its bool result. For
        /// example, counts of 0 then 1 mark the record, and counts of 0 then 0 leave it unmarked.
        /// Exceptions are written to the console.
        /// </summary>
        public void CallBackByBoundDetailInfo(BoundDetailInfo boundDetailInfo)
        {

            try
            {
                bool bResult = false;
                int nCallBackComNum = 0;
                bResult = DAOForSQLServerCE.Instance.SetCallBackByBoundID(boundDetailInfo.BoundID, out nCallBackComNum);
                if (bResult)
                {
                    if (nCallBackComNum == 1)
                    {
                        SetCallBackDataStruct(boundDetailInfo);
                    }
                    else
                    {
                        bResult = DAOForSQLServerCE.Instance.AddCallBackByBoundID(boundDetailInfo.BoundID, boundDetailInfo.ContactID, out nCallBackComNum);
                        
                        if (nCallBackComNum == 1)
                        {
                            SetCallBackDataStruct(boundDetailInfo);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("CallBackByBoundID {0}", ex.Message);
            }
        }
        #endregion

        #region 双向修改

        /// <summary>
        /// Reloads one record by itemID and copies its note into the matching table row. It copies
        /// the task fields only when TaskID is not empty, so an existing task in the row is not
        /// cleared. It also marks the row as CallBack. Nothing is written when the lookup fails,
        /// returns null or matches no row. This method has no try/catch, so exceptions reach the
        /// caller.
        /// </summary>
        public void SetRelationFormDataStruct(string itemID)
        {
            BoundDetailInfo boundDetailInfo;
            if(DAOForSQLServerCE.Instance.QueryBoundDetailInfoByBoundID4QuaroLix(itemID,out boundDetailInfo))
            {
                if(boundDetailInfo != null)
                {
                    DataRow[] dataRows = DAOForSQLServerCE.Instance.DataTableForQueryBoundHist.Select("BOUNDID = '" + boundDetailInfo.BoundID + "'");
                    Console.WriteLine("dataRows.Count = {0}", dataRows.GetLength(0).ToString());
                    if (dataRows.GetLength(0) > 0)
                    {
                        if (!string.IsNullOrEmpty(boundDetailInfo.TaskID))
                        {
                            dataRows[0]["TaskID"] = boundDetailInfo.TaskID;
                            dataRows[0]["TaskStatus"] = boundDetailInfo.TaskStatus;
                            dataRows[0]["TaskEndTime"] = boundDetailInfo.TaskEndTime;
                        }

                        dataRows[0]["NoteContent"] = boundDetailInfo.NoteContent;

                        dataRows[0]["IsRead"] = (int)EnumReadState.CallBack;
                    }
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Marks the record as called back in the first matching row, if there is one, and always
        /// marks it in boundDetailInfo.
        /// </summary>
        private void SetCallBackDataStruct(BoundDetailInfo boundDetailInfo)
        {
            DataRow[] dataRows = DAOForSQLServerCE.Instance.DataTableForQueryBoundHist.Select("BOUNDID = '" + boundDetailInfo.BoundID + "'");
            Console.WriteLine("dataRows.Count = {0}", dataRows.GetLength(0).ToString());
            if (dataRows.GetLength(0) > 0)
            {
                dataRows[0]["IsRead"] = (int)EnumReadState.CallBack;
            }
            boundDetailInfo.IsRead = EnumReadState.CallBack;
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// The field is set before the event is raised, so handlers that read CurrentSortInfo or
        /// CurrentBoundTypeDesc already see the new type. Nothing is raised when no handler is
        /// subscribed. Selecting a type without an entry in m_DicSortInfo makes the Current* sort
        /// properties throw afterwards.
        /// </summary>
        public void OnSelectionChanged(ElraTra.NSuite.Common.Global.EnumBoundType boundType)
        {
            m_BoundType = boundType;
            //自定义事件
            if (SelectionChangedEventHandler != null) SelectionChangedEventHandler(this, new BoundTypeEventArgs(m_BoundType));
            
        }

        public void OnGoForward()
        {
            
        }

        #endregion
        #endregion

        #endregion
    }
}
