/*
 * Builds and fills an OutlookGrid that shows call-history records, either as a flat list or split
 * into group sections, each under its own header row. SetupColumns must run first: it creates one
 * grid column for each field name in the grid's dataSource, in field order, and gives each known
 * field a fixed header, width and visibility. FillGrid then turns each DataSourceRow into a grid
 * row, relying on field position n matching grid column n. When FillGrid is given a group
 * prototype, it clones that prototype into a header row for each run of consecutive rows whose
 * values fall in the same group. The nested group classes decide how a raw cell value is bucketed
 * and labelled (by relative date, call type, task status, duration band or raw end time), and the
 * nested comparer orders the rows inside a group by start time, newest first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OutlookStyleControls;
using System.Collections;
using System.ComponentModel;
using ElraTra.NSuite.Common;
using Global = ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// Keeps no row data of its own. Both the field names and the row values are read from the
    /// bound grid's dataSource each time SetupColumns or FillGrid runs, so rerunning them after the
    /// source changes rebuilds the grid from scratch.
    /// </summary>
    public class GridExtend4BoundHistory : IGridExtend
    {
        /// <summary>
        /// Static visibility defaults that SetupColumns reads as it creates each column. The fields
        /// are static and writable, so changing one affects every later column setup in the
        /// process, not just one instance of this class.
        /// </summary>
        public struct Default
        {
            /// <summary>
            /// Each flag becomes the initial Visible value of the column with the matching field
            /// name. A hidden column still exists, so FillGrid still fills its cells and code can
            /// still read them by index.
            /// </summary>
            public static bool Visitable_BoundType = true;
            public static bool Visitable_LinkManName = true;
            public static bool Visitable_OppositeNumber = true;
            public static bool Visitable_MyNumber = false;
            public static bool Visitable_ANI = false;
            public static bool Visitable_DNIS = false;
            public static bool Visitable_OANI = false;
            public static bool Visitable_ODNIS = false;
            public static bool Visitable_BoundStartTime = true;
            public static bool Visitable_BoundAnswerTime = false;
            public static bool Visitable_BoundEndTime = false;  
            public static bool Visitable_BoundTimeSpan = true;
            public static bool Visitable_NoteContent = true;
            public static bool Visitable_TaskTitle = false;
            public static bool Visitable_TaskContent = false;
            public static bool Visitable_TaskAccomplishedTime = false;
            public static bool Visitable_TaskStatus = true;
            public static bool Visitable_TaskStatusAlias = false;
            public static bool Visitable_TaskEndTime = false;
            public static bool Visitable_LinkmanID = false; 
            public static bool Visitable_BoundID = false;
            public static bool Visitable_NoteID = false;
            public static bool Visitable_TaskID = false;
            public static bool Visitable_IsRead = false;
            public static bool Visitable_TBLIsDeleted = false;//响应历史显示删除
            public static bool Visitable_TBIIsDeleted = false;//电话按键信息显示删除
            public static bool Visitable_TLIsDeleted = false;//用户历史显示删除
            public static bool Visitable_TAIsDeleted = false;//任务参数显示删除
            public static bool Visitable_TNIsDeleted = false;//响应便笺显示删除
            public static bool Visitable_CallID = false;//呼叫ID
            public static bool Visitable_AccessNO = false;
            public static bool Visitable_PYM = false;//拼音码
            public static bool Visitable_FullPYM = false;//全拼音码
		}

        #region 属性

        #region OutlookGrid列表
        /// <summary>
        /// The grid this class configures. It must be assigned through BindGrid before
        /// SetupColumns, SetupGroupTemplate or FillGrid is called, because each of them
        /// dereferences it directly and would throw NullReferenceException while it is still null.
        /// </summary>
        OutlookGrid m_OutlookGrid = null;
        public OutlookGrid BindGrid
        {
            get { return m_OutlookGrid; }
            set { m_OutlookGrid = value; }
        }
        #endregion
        #region Columns列集合
        /// <summary>
        /// Shortcut to the bound grid's live column collection, not a copy. SetupColumns and
        /// FillGrid use it and m_OutlookGrid.Columns interchangeably, so both see the same columns.
        /// </summary>
        public DataGridViewColumnCollection Columns
        {
            get { return m_OutlookGrid.Columns; }
        }
        #endregion
        #region 排序方式columnName
        /// <summary>
        /// Stored upper-cased so it can be compared directly with other upper-cased column names.
        /// It starts as the upper-cased BoundStartTime field name.
        /// </summary>
        string m_DoubleSortColumnName = EnumFieldForBoundDetail.BoundStartTime.ToString().ToUpper();
        public string DoubleSortColumnName
        {
            get { return m_DoubleSortColumnName; }
            set 
            {
                // Null or empty assignments are ignored and the previous name stays in place. Any
                // other value is upper-cased first, so "boundEndTime" is stored as "BOUNDENDTIME".
                if (!string.IsNullOrEmpty(value))
                    m_DoubleSortColumnName = value.ToUpper();
            }
        }
        #endregion
        #region 当前呼叫类型（是否为来话未接通）
        /// <summary>
        /// True when this instance was created for unanswered incoming calls. Either the boundType
        /// constructor or the property setter can change it.
        /// </summary>
        bool m_IsInBoundNoAnswer = false;
        public bool IsInBoundNoAnswer
        {
            get { return m_IsInBoundNoAnswer; }
            set { m_IsInBoundNoAnswer = value; }
        }
        #endregion

        #endregion

        #region 方法

        #region 构造方法

        /// <summary>
        /// Leaves IsInBoundNoAnswer false. BindGrid still has to be set before the grid methods are
        /// used.
        /// </summary>
        public GridExtend4BoundHistory()
        {
            
        }

        /// <summary>
        /// Only EnumBoundType.InNoAnswer sets the flag. Every other call type, for example OutCall,
        /// leaves it false.
        /// </summary>
        public GridExtend4BoundHistory(Global.EnumBoundType boundType)
        {
            if (boundType == Global.EnumBoundType.InNoAnswer)
                m_IsInBoundNoAnswer = true;
            else
                m_IsInBoundNoAnswer = false;
        }

        #endregion

        #region 设置列
        /// <summary>
        /// Rebuilds the grid's columns from the dataSource's field names. The column order produced
        /// here is what FillGrid depends on, because FillGrid writes the n-th field of every data
        /// row into the n-th grid column. Any later change to the column order would put values
        /// under the wrong headers.
        /// </summary>
        public void SetupColumns()
        {
            // Existing columns are removed first, so calling this again after the source changes
            // does not leave columns from the previous source behind.
            if (m_OutlookGrid.Columns.Count > 0)
                m_OutlookGrid.Columns.Clear();
            // The emptiness check comes after the clear, so a null or row-less source leaves the
            // grid with no columns at all, not with the old ones.
            if (m_OutlookGrid.dataSource == null || m_OutlookGrid.dataSource.Rows.Count <= 0)
                return;
            ArrayList rows = m_OutlookGrid.dataSource.Rows;
            // Holds the index of the column created or found for the current field. The SortMode
            // step after the branches applies to the column at this index.
            int addedIndex = -1;
            DataGridViewColumn columnExist = null;
            foreach (string column in m_OutlookGrid.dataSource.Columns)
            {
                // The collection's string indexer returns null when no column has that name. The
                // collection was just cleared, so a non-null result happens only when the same
                // field name occurs twice in the source; the earlier column is then reused and no
                // new column is added.
                columnExist = m_OutlookGrid.Columns[column];
                
                // Each branch below matches the field name case-insensitively by upper-casing both
                // sides, so a source field named "boundtype" still matches
                // EnumFieldForBoundDetail.BoundType. A name that matches no branch gets no column.
                if (columnExist == null)
                {
                    //---呼叫类型（来话未接通、来话已接通、呼出未接通、呼出已接通）
                    if (column.ToUpper() == EnumFieldForBoundDetail.BoundType.ToString().ToUpper())
                    {
                        // Call type becomes an image column with an empty header and a narrow
                        // fixed width. FillGrid recognises the same name and places image cells in
                        // it.
                        addedIndex = Columns.Add(new DataGridViewImageColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "";
                        Columns[addedIndex].Width = 30;
                        Columns[addedIndex].Visible = Default.Visitable_BoundType;
                    }
                    //---联系人姓名
                    else if (column.ToUpper() == EnumFieldForBoundDetail.ContactName.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "姓名";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_LinkManName;
                    }
                    //---对方电话号码
                    else if (column.ToUpper() == EnumFieldForBoundDetail.OppositeNumber.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "对方号码";
                        Columns[addedIndex].Width = 100;
                        Columns[addedIndex].Visible = Default.Visitable_OppositeNumber; 
                    }
                    //---本方电话号码
                    else if (column.ToUpper() == EnumFieldForBoundDetail.MyNumber.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "本方号码";
                        Columns[addedIndex].Width = 100;
                        Columns[addedIndex].Visible = Default.Visitable_MyNumber;
                    }
                    //---ANI
                    else if (column.ToUpper() == EnumFieldForBoundDetail.ANI.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "主叫号码";
                        Columns[addedIndex].Width = 120;
                        Columns[addedIndex].Visible = Default.Visitable_ANI;
                    }
                    //---DNIS
                    else if (column.ToUpper() == EnumFieldForBoundDetail.DNIS.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "被叫号码";
                        Columns[addedIndex].Width = 120;
                        Columns[addedIndex].Visible = Default.Visitable_DNIS;
                    }
                    //---原始主叫号码
                    else if (column.ToUpper() == EnumFieldForBoundDetail.OANI.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "原始主叫号码";
                        Columns[addedIndex].Width = 120;
                        Columns[addedIndex].Visible = Default.Visitable_OANI;
                    }
                    //---原始被叫号码
                    else if (column.ToUpper() == EnumFieldForBoundDetail.ODNIS.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "原始被叫号码";
                        Columns[addedIndex].Width = 120;
                        Columns[addedIndex].Visible = Default.Visitable_ODNIS;
                    }
                    //---呼叫开始时间
                    else if (column.ToUpper() == EnumFieldForBoundDetail.BoundStartTime.ToString().ToUpper())
                    {
                        // The start-time column is also the one FillGrid looks up by name when it
                        // sorts the rows inside a group.
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "时间";
                        Columns[addedIndex].Width = 160;
                        Columns[addedIndex].Visible = Default.Visitable_BoundStartTime;
                    }
                    //---呼叫应答时间
                    else if (column.ToUpper() == EnumFieldForBoundDetail.BoundAnswerTime.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "应答时间";
                        Columns[addedIndex].Width = 140;
                        Columns[addedIndex].Visible = Default.Visitable_BoundAnswerTime;
                    }
                    //---呼叫结束时间
                    else if (column.ToUpper() == EnumFieldForBoundDetail.BoundEndTime.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "结束时间";
                        Columns[addedIndex].Width = 180;
                        Columns[addedIndex].Visible = Default.Visitable_BoundEndTime;
                    }
                    //---呼叫时长
                    else if (column.ToUpper() == EnumFieldForBoundDetail.BoundTimeSpan.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "通话时长";
                        Columns[addedIndex].Width = 80;
                        // Unlike every other column, the duration column takes its visibility from
                        // the user setting CallLogClassification instead of from Default, so it
                        // follows that setting each time the columns are rebuilt.
                        Columns[addedIndex].Visible = User.UserData.Instance.CallLogClassification;
                    }
                    //---便笺内容
                    else if (column.ToUpper() == EnumFieldForBoundDetail.NoteContent.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "便笺内容";
                        // Fill mode lets the note column take up the width left over by the other
                        // columns.
                        Columns[addedIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        Columns[addedIndex].Width = 300;
                        Columns[addedIndex].Visible = Default.Visitable_NoteContent;
                    }
                    //---任务标题  
                    else if (column.ToUpper() == EnumFieldForBoundDetail.TaskTitle.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "任务标题";
                        Columns[addedIndex].Width = 200;
                        Columns[addedIndex].Visible = Default.Visitable_TaskTitle;
                    }
                    //---任务内容
                    else if (column.ToUpper() == EnumFieldForBoundDetail.TaskContent.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "任务内容";
                        Columns[addedIndex].Width = 120;
                        Columns[addedIndex].Visible = Default.Visitable_TaskContent;
                    }
                    //---任务完成时间
                    else if (column.ToUpper() == EnumFieldForBoundDetail.TaskAccomplishedTime.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "完成时间";
                        Columns[addedIndex].Width = 120;
                        Columns[addedIndex].Visible = Default.Visitable_TaskAccomplishedTime;
                    }
                    //---任务状态
                    else if (column.ToUpper() == EnumFieldForBoundDetail.TaskStatus.ToString().ToUpper())
                    {
                        // Task status is the second image column. FillGrid recognises it by name
                        // and creates image cells for it, just as it does for call type.
                        addedIndex = Columns.Add(new DataGridViewImageColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "任务标记";
                        Columns[addedIndex].Width = 100;
                        Columns[addedIndex].Visible = Default.Visitable_TaskStatus;
                    }
                    //---任务状态别名
                    else if (column.ToUpper() == EnumFieldForBoundDetail.TaskStatusAlias.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "任务标记别名";
                        // The auxiliary and ID columns below are sized to the column's
                        // MinimumWidth, the narrowest width the grid allows, and are hidden by
                        // default.
                        Columns[addedIndex].Width = Columns[addedIndex].MinimumWidth;
                        Columns[addedIndex].Visible = Default.Visitable_TaskStatusAlias;
                    }
                    //---任务期限
                    else if (column.ToUpper() == EnumFieldForBoundDetail.TaskEndTime.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "期限";
                        Columns[addedIndex].Width = Columns[addedIndex].MinimumWidth;
                        Columns[addedIndex].Visible = Default.Visitable_TaskEndTime;
                    }
                    //---联系人编号
                    else if (column.ToUpper() == EnumFieldForBoundDetail.ContactID.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "联系人编号";
                        Columns[addedIndex].Width = Columns[addedIndex].MinimumWidth;
                        Columns[addedIndex].Visible = Default.Visitable_LinkmanID;
                    }
                    //---呼叫编号
                    else if (column.ToUpper() == EnumFieldForBoundDetail.BoundID.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "呼叫编号";
                        Columns[addedIndex].Width = Columns[addedIndex].MinimumWidth;
                        Columns[addedIndex].Visible = Default.Visitable_BoundID;
                    }
                    //---便笺编号
                    else if (column.ToUpper() == EnumFieldForBoundDetail.NoteID.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "便笺编号";
                        Columns[addedIndex].Width = Columns[addedIndex].MinimumWidth;
                        Columns[addedIndex].Visible = Default.Visitable_NoteID;
                    }
                    //---任务编号
                    else if (column.ToUpper() == EnumFieldForBoundDetail.TaskID.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "任务编号";
                        Columns[addedIndex].Width = Columns[addedIndex].MinimumWidth;
                        Columns[addedIndex].Visible = Default.Visitable_TaskID;
                    }
                    //---是否已经阅读
                    else if (column.ToUpper() == EnumFieldForBoundDetail.IsRead.ToString().ToUpper()) 
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "处理状态";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_IsRead;
                    }
                    //---响应历史删除状态
                    else if (column.ToUpper() == EnumFieldForBoundDetail.IsDeletedBoundInfo.ToString().ToUpper())
                    {
                        // The five deletion-state columns all get the same header text, so the
                        // headers alone do not tell them apart. Their Names, which are the source
                        // field names, do.
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "删除状态";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_TBIIsDeleted;
                    }
                    //---电话按键信息删除状态
                    else if (column.ToUpper() == EnumFieldForBoundDetail.IsDeletedBoundLog.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "删除状态";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_TBLIsDeleted;
                    }
                    //---用户历史删除状态
                    else if (column.ToUpper() == EnumFieldForBoundDetail.IsDeletedLinkMan.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "删除状态";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_TLIsDeleted;
                    }
                    //---响应便笺删除状态
                    else if (column.ToUpper() == EnumFieldForBoundDetail.IsDeletedNote.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "删除状态";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_TNIsDeleted;
                    }
                    //---任务参数删除状态
                    else if (column.ToUpper() == EnumFieldForBoundDetail.IsDeletedAssignment.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "删除状态";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_TAIsDeleted;
                    }
                    //---呼叫ID
                    else if (column.ToUpper() == EnumFieldForBoundDetail.CallID.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "呼叫ID";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_CallID;
                    }
                    //---接入号
                    else if (column.ToUpper() == EnumFieldForBoundDetail.AccessNO.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "接入号";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_AccessNO;
                    }
                    //---拼音码
                    else if (column.ToUpper() == EnumFieldForBoundDetail.PYM.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "拼音码";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_PYM;
                    }
                    //---全拼音码
                    else if (column.ToUpper() == EnumFieldForBoundDetail.FullPYM.ToString().ToUpper())
                    {
                        addedIndex = Columns.Add(new DataGridViewTextBoxColumn());
                        Columns[addedIndex].Name = column;
                        Columns[addedIndex].HeaderText = "全拼音码";
                        Columns[addedIndex].Width = 60;
                        Columns[addedIndex].Visible = Default.Visitable_FullPYM;
                    }
                }                    
                else
                {
                    // Reached only for a repeated field name. The earlier column's index is reused
                    // so that the SortMode step still has a valid target.
                    addedIndex = columnExist.Index; //已存在的列
                }
                // With programmatic sort mode, clicking a header does not reorder the rows
                // automatically; any ordering has to be done in code.
                this.Columns[addedIndex].SortMode = DataGridViewColumnSortMode.Programmatic; //设置为手动排序	
            }
        }
        #endregion

        #region 设置组段模版和组段列
        /// <summary>
        /// 绑定组段模版
        /// </summary>
        public void SetupGroupTemplate(IOutlookGridGroup groupStyle, DataGridViewColumn column)
        {
            // The prototype is stored first, and its Column is then set through the grid's
            // GroupTemplate getter, so the column is attached to the object the grid keeps.
            // FillGrid reads Column.Index and Column.Name from the prototype passed to it, so that
            // prototype needs its Column set. This method does that for the object it stores.
            this.m_OutlookGrid.GroupTemplate = groupStyle;
            this.m_OutlookGrid.GroupTemplate.Column = column;
        }
        #endregion

        #region 填充数据
        /// <summary>
        /// 填充数据到列表
        /// </summary>
        public void FillGrid(IOutlookGridGroup groupingStyle)
        {          
            // Rebuilds all rows from the dataSource. Without a group prototype, each data row
            // becomes a plain row. With one, header rows are inserted before each run of
            // consecutive rows in the same group, so the source rows should already be ordered by
            // the grouping column if each group is to appear only once.
            ArrayList al ;
            // Maps each group header row to the child rows collected under it. Headers are added
            // to the grid only after all rows are built, which lets each header's ItemCount be set
            // from its final child count.
            Dictionary<OutlookGridRow, ArrayList> gridRowGroups = new Dictionary<OutlookGridRow, ArrayList>();
            OutlookGridRow row = null;//OutlookGrid中的一行
            OutlookGridRow childRow = null;//OutlookGrid中的一行
            // Old rows are removed before the emptiness check, so an empty source leaves an empty
            // grid.
            if (m_OutlookGrid.Rows.Count > 0)
                m_OutlookGrid.Rows.Clear();
            if (m_OutlookGrid.dataSource == null || m_OutlookGrid.dataSource.Rows.Count <= 0)
                return;
            al = m_OutlookGrid.dataSource.Rows;
            if (groupingStyle == null)
            {
                foreach (DataSourceRow fRow in al)
                {
                    // Each row starts as a clone of the grid's RowTemplate, so it carries the
                    // grid's row settings. The cast requires that template to be an
                    // OutlookGridRow.
                    childRow = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                    // jIndex is the field's position in the data row and is used directly as the
                    // grid column index. This is why SetupColumns must have created exactly one
                    // column per field, in the same order.
                    int jIndex=-1;
                    foreach (object field in fRow)
                    {
                        jIndex++;
                        DataGridViewCell rowCell = null;
                        // The call-type and task-status columns, recognised by upper-cased column
                        // name, receive image cells. Every other column gets a text cell.
                        if (this.Columns[jIndex].Name.ToUpper() == EnumFieldForBoundDetail.BoundType.ToString().ToUpper() || this.Columns[jIndex].Name.ToUpper() == EnumFieldForBoundDetail.TaskStatus.ToString().ToUpper())
                        {
                            rowCell = new DataGridViewImageCell();
                        }
                        else
                        {
                            rowCell = new DataGridViewTextBoxCell();
                        }
                        // Each value is stored as its ToString() text whatever its original type,
                        // so dates and durations reach the cells as strings. The comparer and
                        // group classes parse them back from that text.
                        rowCell.Value = field.ToString();
                        childRow.Cells.Add(rowCell);
                    }
                    m_OutlookGrid.Rows.Add(childRow);
                }
            }
            else
            {
                #region 分组排序显示
                // The group for the run currently being built. It stays null until the first data
                // row creates one.
                IOutlookGridGroup group = null;
                object rowVal = null;
                
                // Any exception thrown while building or adding the grouped rows is caught and
                // discarded; unparseable dates or durations are typical causes. If it happens
                // while the rows are being collected, the grid stays empty. If it happens while
                // they are being added, the groups added before it remain in the grid.
                try
                {
                    foreach (DataSourceRow fRow in al)
                    {
                        // The group key is read from the data row at the grouping column's grid
                        // index, which again relies on field order matching column order.
                        rowVal = fRow[groupingStyle.Column.Index];
                        // A new header starts when there is no current group or when the current
                        // group compares unequal to this row's value. CompareTo applies the same
                        // bucketing as the Value setter. For example, with a date group, rows from
                        // today, today and yesterday give a Today header with two children and a
                        // Yesterday header with one.
                        if ((group == null) || ((group != null) && (group.CompareTo(rowVal) != 0)))
                        {
                            // Each header gets its own clone of the prototype, so its Value and
                            // ItemCount are independent of the other headers. The clone starts
                            // with ItemCount 0 because Clone does not copy that field.
                            group =(IOutlookGridGroup) groupingStyle.Clone();
                            // Assigning Value runs the group class's own conversion: a date group
                            // stores the bucket instead of the raw timestamp, and a duration group
                            // stores the band number.
                            group.Value = rowVal;
                            row = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                            row.Group = group;
                            row.IsGroupRow = true;
                            // Header rows take their height from the group, which every group
                            // class here sets to 40.
                            row.Height = group.Height;
                            row.CreateCells(m_OutlookGrid, group.Value);
                            // Each header row is a new clone, so it is added to the dictionary
                            // under a key of its own.
                            gridRowGroups.Add(row, new ArrayList());
                        }
                        childRow = (OutlookGridRow)m_OutlookGrid.RowTemplate.Clone();
                        childRow.Group = group;
                        // row still refers to the header created for the current run, so this
                        // child is filed under that header.
                        gridRowGroups[row].Add(childRow);
                        int jIndex = -1;
                        foreach (object field in fRow)	//循环添加小行
                        {
                            jIndex++;
                            DataGridViewCell rowCell = null;
                            if (this.Columns[jIndex].Name.ToUpper() == EnumFieldForBoundDetail.BoundType.ToString().ToUpper() || this.Columns[jIndex].Name.ToUpper() == EnumFieldForBoundDetail.TaskStatus.ToString().ToUpper())
                            {
                                rowCell = new DataGridViewImageCell();
                            }
                            else
                            {
                                rowCell = new DataGridViewTextBoxCell();
                            }
                            rowCell.Value = field.ToString();
                            childRow.Cells.Add(rowCell);
                        }
                    }
                    // Second pass: each header is added and then its children, so a header sits
                    // directly above its own rows.
                    foreach (KeyValuePair<OutlookGridRow, ArrayList> record in gridRowGroups)
                    {
                        m_OutlookGrid.Rows.Add(record.Key);	//先添加组段行
                        // When the grouping is by something other than start time, the children
                        // inside each group are reordered newest first by start time. When the
                        // grouping is by start time itself, they keep their source order.
                        if (groupingStyle.Column.Name.ToUpper() != EnumFieldForBoundDetail.BoundStartTime.ToString().ToUpper())
                        {
                            // The start-time column's index is looked up by name, not assumed,
                            // because its position depends on the source's field order.
                            int index = OutlookGridHelper.GetIndexByColumnName(m_OutlookGrid, EnumFieldForBoundDetail.BoundStartTime.ToString());
                            // The comparer parses each child's start-time cell as a DateTime. For
                            // two children on the same day at 09:30 and 14:10, the 14:10 row ends
                            // up first.
                            record.Value.Sort(new OutlookGridRowSecondColumnComparer(index, ListSortDirection.Descending));//然后对组段小行排序                    	
                        }
                        foreach (OutlookGridRow childDR in record.Value)
                        {
                            m_OutlookGrid.Rows.Add(childDR);//循环添加组段小行
                        }
                        // The count is set only after the children have been collected. Three rows
                        // in today's date group give the header text "今天  总数: 3 ".
                        record.Key.Group.ItemCount = record.Value.Count;
                    }
                }
                catch { }
                #endregion
            }
        }

        #endregion
        
        #endregion

        #region 内部类

        #region 日期枚举分组类

        /// <summary>
        /// Groups rows into relative date buckets: future, today, yesterday, this week, last week
        /// or older. The bucket is computed against the local date at the moment a value is
        /// assigned or compared. Value holds the bucket, not the timestamp, and CompareTo buckets
        /// its argument the same way, so two rows compare equal when they fall in the same bucket.
        /// </summary>
        public class OutlookGridDateGroup : IOutlookGridGroup
        {
            #region 构造方法

            /// <summary>
            /// Column stays null until it is set, and while it is null the Text getter shows the
            /// bucket's enum name as an unbound group.
            /// </summary>
            public OutlookGridDateGroup()
            {
                val = null;
                column = null;
                height = 40;
            }
            /// <summary>
            /// Same defaults, but attached to a column, so Text uses the localised bucket labels.
            /// </summary>
            public OutlookGridDateGroup(DataGridViewColumn column)
            {
                this.val = null;
                this.column = column;
                height = 40;
            }

            #endregion

            #region IOutlookGridGroup 成员
            /// <summary>
            /// Backing state for the interface properties. Clone copies all of it except itemCount.
            /// </summary>
            protected object val;
            protected string text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;
            public virtual object Value
            {
                get
                {
                    return val;
                }
                set
                {
                    // The incoming value is converted through its string form, so a DateTime and
                    // its formatted text give the same bucket. Text that DateTime.TryParse rejects
                    // becomes Futurity, and a null value throws when ToString() is called on it.
                    this.val = GetEnumDataGroupItemFromDateTime(value.ToString());
                }
            }
            public virtual string Text
            {
                get
                {
                    // Without a column, the label is the bucket's enum name followed by the count.
                    if (column == null)
                        return string.Format("未绑定组: {0}  总数: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        string value = string.Empty;
                        // Value holds an EnumDateGroupItem, and its name is parsed back into the
                        // enum to pick the label. Five rows in today's bucket give "今天  总数: 5 ".
                        switch ((EnumDateGroupItem)Enum.Parse(typeof(EnumDateGroupItem), Value.ToString()))
                        {
                            case EnumDateGroupItem.Futurity://未来
                                value = "未来(异常数据)";
                                break;
                            case EnumDateGroupItem.Today://今天
                                value = "今天";
                                break;
                            case EnumDateGroupItem.Yesterday://昨天
                                value = "昨天";
                                break;
                            case EnumDateGroupItem.ThisWeek://本周
                                value = "本周";
                                break;
                            case EnumDateGroupItem.LastWeek://上周
                                value = "上周";
                                break;
                            case EnumDateGroupItem.LongTimeAgo://两周前
                            default:
                                value = "两周前";
                                break;
                        }
                        return string.Format("{0}  总数: {1} ", value, itemCount);
                    }
                }
                set
                {
                    text = value;
                }
            }
            public virtual bool Collapsed
            {
                get
                {
                    return collapsed;
                }
                set
                {
                    collapsed = value;
                }
            }
            public virtual DataGridViewColumn Column
            {
                get
                {
                    return column;
                }
                set
                {
                    column = value;
                }
            }
            public virtual int ItemCount
            {
                get
                {
                    return itemCount;
                }
                set
                {
                    itemCount = value;
                }
            }
            public virtual int Height
            {
                get
                {
                    return height;
                }
                set
                {
                    height = value;
                }
            }
            /// <summary>
            /// Makes the copy FillGrid uses for each header. The column reference is shared, not
            /// duplicated, and the new header's itemCount starts at 0.
            /// </summary>
            public virtual object Clone()
            {
                return new OutlookGridDateGroup()
                {
                    column = this.column,
                    val = this.val,
                    collapsed = this.collapsed,
                    text = this.text,
                    height = this.height
                };
            }
            /// <summary>
            /// Converts the argument into a bucket and compares the two enum names as strings. A
            /// result of 0 means the same bucket, which is all FillGrid tests. A nonzero result
            /// follows the alphabetical order of the names, not date order.
            /// </summary>
            public virtual int CompareTo(object obj)
            {
                return String.Compare(val.ToString(), GetEnumDataGroupItemFromDateTime(obj.ToString()).ToString());
            }

            #endregion

            /// <summary>
            /// Buckets a date by the whole calendar days between it and today, ignoring the time of
            /// day, with weeks running Sunday to Saturday.
            /// </summary>
            public EnumDateGroupItem GetEnumDataGroupItemFromDateTime(DateTime datetime)
            {
                TimeSpan ts = datetime.Date - DateTime.Today;
                int days = ts.Days;
                // DayOfWeek's hash is its underlying number, Sunday 0 through Saturday 6, so
                // todayOfWeek is the number of days since the most recent Sunday.
                int todayOfWeek = DateTime.Today.DayOfWeek.GetHashCode();
                int thisWeekEndDay = 6 - todayOfWeek;
                // Offsets are relative to today. On a Wednesday (3), this week starts at -3 and
                // last week starts at -10.
                int thisWeekStartDay = 0 - todayOfWeek;
                int lastWeekStartDay = thisWeekStartDay - 7;
                // Worked example for a Wednesday: -1 is Yesterday, -2 and -3 are ThisWeek, -4
                // through -10 are LastWeek, and -11 or earlier is LongTimeAgo.
                if (days < 0)
                {
                    // Yesterday is checked before the week ranges, so on a Sunday the previous
                    // Saturday is labelled Yesterday, not LastWeek.
                    if (days == -1)
                    {
                        return EnumDateGroupItem.Yesterday;
                    }
                    else if (thisWeekStartDay<=days)
                    {
                        return EnumDateGroupItem.ThisWeek;
                    }
                    else if (lastWeekStartDay<=days)
                    {
                        return EnumDateGroupItem.LastWeek;
                    }
                    else
                    {
                        return EnumDateGroupItem.LongTimeAgo;
                    }
                }
                else if (days == 0)
                {
                    return EnumDateGroupItem.Today;
                }
                else
                {
                    // Any date after today lands here.
                    return EnumDateGroupItem.Futurity;
                }
            }
            /// <summary>
            /// The string overload used by Value and CompareTo. DateTime.TryParse follows the
            /// current culture, and text it cannot read is given the Futurity bucket, the same
            /// bucket as a future date.
            /// </summary>
            public EnumDateGroupItem GetEnumDataGroupItemFromDateTime(string datetime)
            {
                DateTime dt = DateTime.MinValue;
                bool flag = DateTime.TryParse(datetime, out dt);
                if (flag)
                {
                    return GetEnumDataGroupItemFromDateTime(dt);
                }
                else
                {
                    return EnumDateGroupItem.Futurity;
                }
            }
        }

        #endregion

        #region 呼叫类型枚举分组类

        /// <summary>
        /// 呼叫类型枚举分组类
        /// </summary>
        public class OutlookGridBoundTypeGroup : IOutlookGridGroup
        {
            #region 构造方法

            /// <summary>
            /// Groups rows by call type exactly as stored. Value keeps the raw field value and
            /// CompareTo compares text forms, so rows share a group only when their call-type text
            /// is identical.
            /// </summary>
            public OutlookGridBoundTypeGroup()
            {
                val = null;
                column = null;
                height = 40;
            }

            #endregion

            #region IOutlookGridGroup 成员
            protected object val;
            protected string text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;
            public virtual object Value
            {
                get
                {
                    return val;
                }
                set
                {
                    // Stored unchanged, with no conversion, unlike the date and duration groups.
                    this.val = value;
                }
            }
            public virtual string Text
            {
                get
                {
                    if (column == null)
                        return string.Format("未绑定组: {0}  总数: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        string value = string.Empty;
                        // The stored value's text is parsed as an EnumBoundType name or number.
                        // Text that is neither makes Enum.Parse throw, and a parsed value that
                        // matches none of the cases below leaves the label empty.
                        switch ((Global.EnumBoundType)Enum.Parse(typeof(Global.EnumBoundType), Value.ToString()))
                        {
                            case Global.EnumBoundType.InUnKonw://未知来话类型//
                                // For both incoming kinds, the label depends on the user setting
                                // CallLogClassification. When it is off, both show the same 来话记录
                                // label, yet they remain separate groups because their values
                                // differ.
                                if (User.UserData.Instance.CallLogClassification)
                                {
                                    value = "呼入已接";
                                }
                                else
                                {
                                    value = "来话记录";
                                } 
                                break;
                            case Global.EnumBoundType.InNoAnswer://未接通呼入
                                if (User.UserData.Instance.CallLogClassification)
                                {
                                    value = "呼入未接";
                                }
                                else
                                {
                                    value = "来话记录";
                                } 
                                break;
                            case Global.EnumBoundType.InAnswered:
                                value = "呼出电话";
                                break;
                            case Global.EnumBoundType.OutCall://呼出
                                value = "呼出电话";
                                break;
                        }
                        return string.Format("{0}  总数: {1} ", value, itemCount);
                    }
                }
                set
                {
                    text = value;
                }
            }
            public virtual bool Collapsed
            {
                get
                {
                    return collapsed;
                }
                set
                {
                    collapsed = value;
                }
            }
            public virtual DataGridViewColumn Column
            {
                get
                {
                    return column;
                }
                set
                {
                    column = value;
                }
            }
            public virtual int ItemCount
            {
                get
                {
                    return itemCount;
                }
                set
                {
                    itemCount = value;
                }
            }
            public virtual int Height
            {
                get
                {
                    return height;
                }
                set
                {
                    height = value;
                }
            }
            /// <summary>
            /// Copies everything except itemCount and shares the column reference, matching the
            /// date group's Clone.
            /// </summary>
            public virtual object Clone()
            {
                return new OutlookGridBoundTypeGroup()
                {
                    column = this.column,
                    val = this.val,
                    collapsed = this.collapsed,
                    text = this.text,
                    height = this.height
                };
            }
            public virtual int CompareTo(object obj)
            {
                // Culture-sensitive String.Compare of the two text forms. FillGrid only checks
                // whether the result is 0.
                return String.Compare(val.ToString(), obj.ToString());
            }

            #endregion


        }

        #endregion

        #region 任务状态枚举分组类

        /// <summary>
        /// 任务状态枚举分组类
        /// </summary>
        public class OutlookGridTaskStatusGroup : IOutlookGridGroup
        {
            #region 构造方法

            /// <summary>
            /// Groups rows by the raw task status value. The Value setter stores it unchanged, and
            /// CompareTo compares text forms.
            /// </summary>
            public OutlookGridTaskStatusGroup()
            {
                val = null;
                column = null;
                height = 40;
            }

            #endregion

            #region IOutlookGridGroup 成员
            protected object val;
            protected string text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;
            public virtual object Value
            {
                get
                {
                    return val;
                }
                set
                {
                    this.val = value;
                }
            }
            public virtual string Text
            {
                get
                {
                    if (column == null)
                        return string.Format("未绑定组: {0}  总数: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        string value = string.Empty;
                        // The label treats the text "0" as completed and "1" as not completed. Any
                        // other text, including an empty field, is labelled unspecified.
                        if (Value.ToString() == "0")
                        {
                            value = "已完成任务";
                        }
                        else if (Value.ToString() == "1")
                        {
                            value = "未完成任务";
                        }
                        else
                        {
                            value = "未指定任务";
                        }
                        return string.Format("{0}  总数: {1} ", value, itemCount);
                    }
                }
                set
                {
                    text = value;
                }
            }
            public virtual bool Collapsed
            {
                get
                {
                    return collapsed;
                }
                set
                {
                    collapsed = value;
                }
            }
            public virtual DataGridViewColumn Column
            {
                get
                {
                    return column;
                }
                set
                {
                    column = value;
                }
            }
            public virtual int ItemCount
            {
                get
                {
                    return itemCount;
                }
                set
                {
                    itemCount = value;
                }
            }
            public virtual int Height
            {
                get
                {
                    return height;
                }
                set
                {
                    height = value;
                }
            }
            public virtual object Clone()
            {
                // Copies everything except itemCount, so each header built from this prototype
                // counts its own rows.
                return new OutlookGridTaskStatusGroup()
                {
                    column = this.column,
                    val = this.val,
                    collapsed = this.collapsed,
                    text = this.text,
                    height = this.height
                };
            }
            public virtual int CompareTo(object obj)
            {
                // Text comparison of the raw values. Equal text means the same header.
                return String.Compare(val.ToString(), obj.ToString());
            }

            #endregion


        }

        #endregion

        #region 时长枚举分组类

        /// <summary>
        /// Groups rows by call-duration band. Value stores the band's enum number as a string, and
        /// CompareTo maps its argument to a band number the same way, so durations in the same band
        /// compare equal.
        /// </summary>
        public class OutlookGridTimeSpanGroup : IOutlookGridGroup
        {
            #region 构造方法

            public OutlookGridTimeSpanGroup()
            {
                val = null;
                column = null;
                height = 40;
            }

            #endregion

            #region IOutlookGridGroup 成员
            protected object val;
            protected string text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;
            public virtual object Value
            {
                get
                {
                    return val;
                }
                set
                {
                    // The value's text goes through TimeSpan.Parse, which throws FormatException
                    // for text it cannot read. For example, "00:00:45" becomes the number of
                    // MoreThan30LessThan60Second, stored as a string.
                    this.val = ((int)GetEnumTimeSpanGroupItemFromTimeSpan(value.ToString())).ToString();
                }
            }
            public virtual string Text
            {
                get
                {
                    if (column == null)
                        return string.Format("未绑定组: {0}  总数: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        string value = string.Empty;
                        // The stored band number is parsed back into an int to choose the label. A
                        // number that matches no case falls through to the default label.
                        switch (int.Parse(Value.ToString()))
                        {
                            case (int)EnumTimeSpanGroupItem.LessThan0Second://小于0秒
                                value = "小于0秒(异常数据)";
                                break;
                            case (int)EnumTimeSpanGroupItem.LessThan5Second://小于5秒
                                value = "小于5秒";
                                break;
                            case (int)EnumTimeSpanGroupItem.MoreThan5LessThan30Second://5秒到29秒
                                value = "5秒~29秒";
                                break;
                            case (int)EnumTimeSpanGroupItem.MoreThan30LessThan60Second://30秒到59秒
                                value = "30秒~59秒";
                                break;
                            case (int)EnumTimeSpanGroupItem.MoreThan60LessThan120Second://60秒到119秒
                                value = "60秒~119秒";
                                break;
                            case (int)EnumTimeSpanGroupItem.MoreThan120LessThan300Second://120秒到300秒
                                value = "120秒~300秒";
                                break;
                            case (int)EnumTimeSpanGroupItem.MoreThan300Second://大于300秒
                            default:
                                value = "大于300秒";
                                break;
                        }
                        return string.Format("{0}  总数: {1} ", value, itemCount);
                    }
                }
                set
                {
                    text = value;
                }
            }
            public virtual bool Collapsed
            {
                get
                {
                    return collapsed;
                }
                set
                {
                    collapsed = value;
                }
            }
            public virtual DataGridViewColumn Column
            {
                get
                {
                    return column;
                }
                set
                {
                    column = value;
                }
            }
            public virtual int ItemCount
            {
                get
                {
                    return itemCount;
                }
                set
                {
                    itemCount = value;
                }
            }
            public virtual int Height
            {
                get
                {
                    return height;
                }
                set
                {
                    height = value;
                }
            }
            public virtual object Clone()
            {
                // Copies everything except itemCount. The stored band number travels with the
                // copy.
                return new OutlookGridTimeSpanGroup()
                {
                    column = this.column,
                    val = this.val,
                    collapsed = this.collapsed,
                    text = this.text,
                    height = this.height
                };
            }
            public virtual int CompareTo(object obj)
            {
                // Compares band numbers as text. Equality is exact, and FillGrid uses only that.
                return String.Compare(val.ToString(), ((int)GetEnumTimeSpanGroupItemFromTimeSpan(obj.ToString())).ToString());
            }

            #endregion

            public EnumTimeSpanGroupItem GetEnumTimeSpanGroupItemFromTimeSpan(string timespan)
            {
                // TimeSpan.Parse reads forms such as "hh:mm:ss". A bare number such as "45" is
                // read as 45 days, which lands in the top band.
                TimeSpan ts = TimeSpan.Parse(timespan);
                return GetEnumTimeSpanGroupItemFromTimeSpan(ts);
            }
            public EnumTimeSpanGroupItem GetEnumTimeSpanGroupItemFromTimeSpan(TimeSpan timespan)
            {
                // Each band includes its lower bound and excludes its upper bound, measured on
                // TotalSeconds including fractions. So 4.9 s is under 5, exactly 5 s is in the
                // 5–29 band, and exactly 300 s falls through to the last band.
                if (timespan.TotalSeconds < 0)
                    return EnumTimeSpanGroupItem.LessThan0Second;
                else if (timespan.TotalSeconds >= 0 && timespan.TotalSeconds < 5)//0秒到4秒
                    return EnumTimeSpanGroupItem.LessThan5Second;
                else if (timespan.TotalSeconds >= 5 && timespan.TotalSeconds < 30)//5秒到29秒
                    return EnumTimeSpanGroupItem.MoreThan5LessThan30Second;
                else if (timespan.TotalSeconds >= 30 && timespan.TotalSeconds < 60)//30秒到59秒
                    return EnumTimeSpanGroupItem.MoreThan30LessThan60Second;
                else if (timespan.TotalSeconds >= 60 && timespan.TotalSeconds < 120)//60秒到119秒
                    return EnumTimeSpanGroupItem.MoreThan60LessThan120Second;
                else if (timespan.TotalSeconds >= 120 && timespan.TotalSeconds < 300)//120秒到300秒
                    return EnumTimeSpanGroupItem.MoreThan120LessThan300Second;
                else//300秒以上
                    return EnumTimeSpanGroupItem.MoreThan300Second;
            }
        }
        #endregion

        #region 结束时间组段类

        /// <summary>
        /// Groups rows by the raw end-time value. CompareTo compares the full text, so two end
        /// times on the same day but at different times form separate groups, even though both
        /// headers show the same date.
        /// </summary>
        public class OutlookGridEndTimeGroup : IOutlookGridGroup
        {
            #region 构造方法

            public OutlookGridEndTimeGroup()
            {
                val = null;
                column = null;
                height = 40;
            }

            #endregion

            #region IOutlookGridGroup 成员
            protected object val;
            protected string text;
            protected bool collapsed;
            protected DataGridViewColumn column;
            protected int itemCount;
            protected int height;
            public virtual string Text
            {
                get
                {

                    if (column == null)
                        return string.Format("未绑定组: {0}  总数: {1} ", Value.ToString(), itemCount);
                    else
                    {
                        // The header shows the value formatted as yyyy-MM-dd, followed by an
                        // English item count: one row gives "1 item" and two rows give "2 items".
                        // A value that DateTime.Parse rejects throws here.
                        return string.Format("{0}总数 {1}", DateTime.Parse(Value.ToString()).ToString("yyyy-MM-dd"), itemCount == 1 ? ("1 item") : (itemCount.ToString() + " items"));
                    }
                }
                set
                {
                    text = value;
                }
            }
            public virtual object Value
            {
                get
                {
                    return val;
                }
                set
                {
                    // Stored unchanged, so the header keeps the first row's full timestamp text.
                    this.val = value;
                }
            }
            public virtual bool Collapsed
            {
                get
                {
                    return collapsed;
                }
                set
                {
                    collapsed = value;
                }
            }
            public virtual DataGridViewColumn Column
            {
                get
                {
                    return column;
                }
                set
                {
                    column = value;
                }
            }
            public virtual int ItemCount
            {
                get
                {
                    return itemCount;
                }
                set
                {
                    itemCount = value;
                }
            }
            public virtual int Height
            {
                get
                {
                    return height;
                }
                set
                {
                    height = value;
                }
            }

            public virtual object Clone()
            {
                // Copies everything except itemCount, like the other group classes.
                return new OutlookGridEndTimeGroup()
                {
                    column = this.column,
                    val = this.val,
                    collapsed = this.collapsed,
                    text = this.text,
                    height = this.height
                };
            }

            public virtual int CompareTo(object obj)
            {
                // Text comparison of the complete values, so only identical end-time strings share
                // a header.
                return String.Compare(val.ToString(), obj.ToString());
            }

            #endregion
        }

        #endregion

        #region 第二排序字段排序方法

        /// <summary>
        /// 第二排序字段排序方法
        /// </summary>
        public class OutlookGridRowSecondColumnComparer : IComparer
        {
            /// <summary>
            /// Sort direction. Descending flips the sign of every comparison result.
            /// </summary>
            private ListSortDirection direction;
            /// <summary>
            /// Index of the grid column whose cell text holds a date and time. FillGrid passes the
            /// start-time column's index.
            /// </summary>
            private int columnIndex;

            /// <summary>
            /// Takes the column index and direction once, so a single comparer instance can sort a
            /// whole group's child list.
            /// </summary>
            public OutlookGridRowSecondColumnComparer(int columnIndex, ListSortDirection direction)
            {
                this.columnIndex = columnIndex;
                this.direction = direction;
            }
            public int Compare(object x, object y)
            {
                OutlookGridRow row1 = (OutlookGridRow)x;
                OutlookGridRow row2 = (OutlookGridRow)y;
                // Both cells are parsed with DateTime.Parse on every comparison, so an empty or
                // non-date cell throws FormatException and aborts the sort. With Descending, a
                // later time compares as smaller and therefore sorts first.
                return DateTime.Compare(DateTime.Parse(row1.Cells[columnIndex].Value.ToString()), DateTime.Parse(row2.Cells[columnIndex].Value.ToString())) * ((direction == ListSortDirection.Ascending) ? 1 : -1);
            }
        }

        #endregion

        #endregion
    }
}
