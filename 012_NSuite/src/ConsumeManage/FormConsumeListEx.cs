/*
 * Shows consumption records or, in a second mode, members with points, in one of two OutlookGrid
 * controls stacked in panelMain, with a contact history control in the collapsible right-hand
 * panel. The LoadData overloads choose the mode. The consumption overloads bring outlookGrid1 to
 * the front and call ChangeStyle, and the member overload brings outlookGridPointExchange to the
 * front and calls ChangeStylePoints. Each style method sets isPointRecord, which then steers the
 * filter box. Clicking or entering a record row looks up the record by its ID cell and loads that
 * customer's history into contactForm; a right click on an uncanceled payment opens a menu to
 * cancel it or resend its SMS, using customer fields set by that same click. Header clicks sort
 * and regroup outlookGrid1 through SetOrderByIndex, which remembers the last column and direction
 * so that repeated clicks toggle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using OutlookStyleControls;
using System.Drawing;
using NSuite.Sms.SendSms;
using SMSApplication.SmsManager;
using NSuite.LinkmanManage;
using ElraTra.NSuite.Common.Global;
using NSuite.ConsumeHistoryControl;
using ElraTra.Common;
using NSuite.Task;
using NSuite.PointExchange;
using NJFLib.Controls;
using NSuite.Sms.SendSms;
using TemplateForm;


namespace NSuite.ConsumeManage {
    public partial class FormConsumeListEx : Template_WorkArea_A1, ICustomControl {
        /// <summary>
        /// When true, every change in the filter box re-filters the shown list. When false,
        /// filtering waits for Enter, and only an emptied box does anything on change, restoring
        /// the full list.
        /// </summary>
        public static  bool SearchInTime = false;
        /// <summary>
        /// History control placed inside panelExpand, which the splitter can collapse; record
        /// clicks and row entries load a customer ID and phone number into it.
        /// </summary>
        private NSuite.ConsumeHistoryControl.ControlContactHistory contactForm;
        /// <summary>
        /// Shared add-record form whose AddConsumeEvent triggers a reload of this list.
        /// </summary>
        private FormAddConsumeRecord frm;
        private List<ConsumeRecord> m_RecordList;
        /// <summary>
        /// Binds outlookGrid1 and supplies the column names that decide which consumption columns
        /// stay visible.
        /// </summary>
        private GridExtend4ConsumeManage m_GridExtend;
        private List<string> m_ShowColsList;

        /// <summary>
        /// Full member list for the points mode. It is set only by LoadData(List&lt;Linkman&gt;);
        /// filtering goes through ReLoadPointData instead, so this list stays whole for restoring
        /// when the filter box is emptied.
        /// </summary>
        private List<Linkman> m_LinkmanList;

        /// <summary>
        /// Property names of the Linkman columns kept visible in the points grid; ChangeStylePoints
        /// hides every other column.
        /// </summary>
        private List<string> propsShowListPoints;
        private GridExtend4ContactManager m_GridExtendPoints = null;

        /// <summary>
        /// True while the points grid is shown. ChangeStylePoints sets it and ChangeStyle clears
        /// it, and the filter handlers read it to pick which list to search.
        /// </summary>
        bool isPointRecord = false;

        /// <summary>
        /// Title-bar gradient colors filled in on load: entries 0 and 1 are used when the filter
        /// box loses focus, and entries 2 and 3 while it has focus.
        /// </summary>
        private Color[] m_BackGroupColors;

        /// <summary>
        /// Source of the consumption list and its search type; both filtering and clearing the
        /// filter read from it.
        /// </summary>
        private ConsumeListData m_ConsumeListData;

        /// <summary>
        /// Column last sorted by a header click, or -1 before any. Together with
        /// m_PrevSortDirection it lets a second click on the same header flip the order.
        /// </summary>
        int m_PrevColIndex = -1;
        ListSortDirection m_PrevSortDirection = ListSortDirection.Descending;

        /// <summary>
        /// Back color of the row under the mouse in outlookGrid1, saved on enter and put back on
        /// leave.
        /// </summary>
        public Color m_OrgColor = Color.White;
        public static Color mouseEnterColor = Color.FromArgb(214, 240, 253);
        public static Color mouseLeaveColor = Color.White;
        /// <summary>
        /// Row whose record is currently loaded into contactForm, or -1 for none; CellEnter and
        /// RefreshData skip reloading when this row is entered again.
        /// </summary>
        int m_LastSelectedRow = -1;
        /// <summary>
        /// Search type of the last type-based load. It is reused when a record is added or
        /// canceled, so the same kind of list comes back.
        /// </summary>
        private ConsumeListSearchType m_SearchType = ConsumeListSearchType.All;


        /// <summary>
        /// Phone, ID and name of the customer on the last clicked record. The resend-SMS menu reads
        /// these, so they come from the same click that opened the menu.
        /// </summary>
        private string phoneNumber = string.Empty;
        private string linkmanID = string.Empty;
        private string linkmanName = string.Empty;
        Linkman linkman = null;

        /// <summary>
        /// Saved back color for hover highlighting in the points grid. It is kept apart from
        /// m_OrgColor so the two grids do not overwrite each other's saved color.
        /// </summary>
        private Color orgColor = Color.White;

        public FormConsumeListEx() {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to FBPanelTitle; the filter box
            // focus handlers later replace these gradient colors.
            this.IniColorTable(BuiltInColorTable.Instance);


            m_GridExtend = new GridExtend4ConsumeManage();
            m_GridExtend.BindGrid = outlookGrid1;
            m_ShowColsList = GridExtend4ConsumeManage.ShowColList;

            // The history control fills the right-hand panel, so the split view shows the list on
            // the left and the selected customer's history on the right.
            contactForm = new ConsumeHistoryControl.ControlContactHistory(ShowType.ConsumeHist);
            contactForm.Parent = panelExpand;
            contactForm.Dock = DockStyle.Fill;
            contactForm.Visible = true;


            // GetInstance returns a shared form; subscribing here means that a saved record
            // refreshes this list.
            frm = FormAddConsumeRecord.GetInstance();
            frm.AddConsumeEvent += new EventHandler<EventArgs>(FormConsumeList_AddConsumeEvent);
            // The resend item's state is set only here, from the SMS setting at construction time.
            if (!SMSApplication.SmsManager.SmsManager.IsEnableSms)
                this.补发消费短信ToolStripMenuItem.Enabled = false;
            else
                this.补发消费短信ToolStripMenuItem.Enabled = true;

            propsShowListPoints = new List<string>();
            propsShowListPoints.Add("Name");
            propsShowListPoints.Add("MobilePhone");
            propsShowListPoints.Add("Gender");
            propsShowListPoints.Add("Company");
            propsShowListPoints.Add("CompanyAddress");
            propsShowListPoints.Add("Points");
            // The points grid has its own grid extension, separate from m_GridExtend, so each grid
            // keeps its own binding.
            m_GridExtendPoints = new GridExtend4ContactManager();
            m_GridExtendPoints.BindGrid = this.outlookGridPointExchange;
        }

        /// <summary>
        /// Reloads with the current search type and resets the history control's tab through
        /// ReShow.
        /// </summary>
        private void contactForm_ConsumeRecordCancelEventHandler(ElraTra.NSuite.Common.Global.InfoEventArgs e) {
            this.ReShow();
        }

        /// <summary>
        /// Reloads only while this form is visible, and any error from that reload is ignored; a
        /// record added while the list is hidden causes no reload here.
        /// </summary>
        private void FormConsumeList_AddConsumeEvent(object sender, EventArgs e) {
            if (this.Visible) {
                try {
                    this.LoadData(m_SearchType);
                }
                catch {
                }
            }
        }


        /// <summary>
        /// 重新显示界面
        /// </summary>
        public void ReShow() {
            // Reuses m_SearchType, so a list last narrowed by date or by filter comes back as the
            // full list for that type.
            this.LoadData(m_SearchType);
            contactForm.resetTabSelected();
        }

        /// <summary>
        /// 加载会员数据。
        /// </summary>
        public void LoadData(List<Linkman> linkmanList) {
            // Both grids are docked to fill panelMain, so bringing one to the front is what
            // switches the view.
            this.outlookGridPointExchange.BringToFront();

            m_LinkmanList = linkmanList;
            this.outlookGridPointExchange.BindData(m_LinkmanList, null, this.m_GridExtendPoints);
            this.ChangeStylePoints();

        }

        /// <summary>
        /// 刷新显示积分列表
        /// </summary>
        /// <param name="linkmanList"></param>
        private void ReLoadPointData(List<Linkman> linkmanList) {

            this.outlookGridPointExchange.BringToFront();
            // Binds the given list without storing it, so m_LinkmanList keeps the unfiltered
            // members.
            this.outlookGridPointExchange.BindData(linkmanList, null, this.m_GridExtendPoints);
            this.ChangeStylePoints();

        }

        /// <summary>
        /// 变化界面风格
        /// </summary>
        private void ChangeStylePoints() {
            // Points mode is marked before the columns are checked, so the filter box works on
            // members even when the grid has no columns yet.
            this.isPointRecord = true;
            this.lblConsumeTitle.Text = "积分管理";
            this.WMTextBoxFilter.WatermarkTextTip = "搜索 积分管理";

            // With no columns bound yet, there is nothing to hide.
            if (outlookGridPointExchange.Columns.Count < 1)
                return;
            foreach (DataGridViewColumn col in outlookGridPointExchange.Columns) {
                //移除不显示列
                if (!propsShowListPoints.Contains(col.Name)) {
                    col.Visible = false;
                }
            }
            // Mono fills the column widths while every column is shown; they are filled again with
            // the shown ones only.
            outlookGridPointExchange.PerformLayout();
        }



        /// <summary>
        ///  加载数据
        /// </summary>
        public void LoadData(ConsumeListSearchType searchType) {
            try {
                // Brings the consumption grid forward, covering the points grid.
                this.outlookGrid1.BringToFront();
              
                m_SearchType = searchType;
                // A fresh ConsumeListData is built on every call and replaces the old one before
                // binding.
                m_ConsumeListData = new ConsumeListData(searchType);
                this.outlookGrid1.BindData(m_ConsumeListData.ConsumeRecordList, null, m_GridExtend);
                ChangeStyle();
            }
            catch (Exception e) {
                // Only the stack trace is logged; the grid keeps whatever it showed before the
                // failure.
                CommonLogger.Logger.ERROR(e.StackTrace);
            }
        }

        /// <summary>
        /// 按日期进行加载数据。
        /// </summary>
        public void LoadData(DateTime curr) {
            try {
                this.outlookGrid1.BringToFront();
              
                // Empties the old list and the grid rows before building the date-based data.
                // m_SearchType is left as it was, so later reloads after an add or a cancel go
                // back to the type-based list.
                m_ConsumeListData.ConsumeRecordList.Clear();
                outlookGrid1.Rows.Clear();
                m_ConsumeListData = new ConsumeListData(curr);
                this.outlookGrid1.BindData(m_ConsumeListData.ConsumeRecordList, null, m_GridExtend);
                ChangeStyle();
            }
            catch (Exception e) {
                CommonLogger.Logger.ERROR(e.StackTrace);
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData(List<ConsumeRecord> recordList, ConsumeListSearchType searchType) {

            try {
                // A null list leaves the grid unchanged.
                if (recordList == null)
                    return;
               
                // A fresh ConsumeListData is built when the search type changes, so that ChangeStyle
                // and a later cleared search see the right search type. The grid, however, shows the
                // list that was passed in.
                if (m_ConsumeListData == null || m_ConsumeListData.SearchType != searchType)
                    m_ConsumeListData = new ConsumeListData(searchType);
                this.outlookGrid1.BindData(recordList, null, m_GridExtend);
                ChangeStyle();
            }
            catch (Exception e) {
                CommonLogger.Logger.ERROR(e.StackTrace);
            }
        }

        /// <summary>
        /// 变化界面风格
        /// </summary>
        private void ChangeStyle() {
            // Leaves points mode, so the filter box searches consumption records again.
            this.isPointRecord = false;
            // Title and watermark follow the data's search type. All, Pay and any other value read
            // as consumption records; Recharge and CancelPay get their own labels.
            switch (m_ConsumeListData.SearchType) {
                case ConsumeListSearchType.All: {
                        this.lblConsumeTitle.Text = "消费记录";
                        this.WMTextBoxFilter.WatermarkTextTip = "搜索 消费记录";
                        break;
                    }
                case ConsumeListSearchType.Pay: {
                        this.lblConsumeTitle.Text = "消费记录";
                        this.WMTextBoxFilter.WatermarkTextTip = "搜索 消费记录";
                        break;
                    }
                case ConsumeListSearchType.Recharge: {
                        this.lblConsumeTitle.Text = "充值记录";
                        this.WMTextBoxFilter.WatermarkTextTip = "搜索 充值记录";
                        break;
                    }
                case ConsumeListSearchType.CancelPay: {
                        this.lblConsumeTitle.Text = "撤销记录";
                        this.WMTextBoxFilter.WatermarkTextTip = "搜索 撤销记录";
                        break;
                    }
                default: {
                        this.lblConsumeTitle.Text = "消费记录";
                        this.WMTextBoxFilter.WatermarkTextTip = "搜索 消费记录";
                        break;
                    }
            }

            if (outlookGrid1.Columns.Count < 1)
                return;
            // Columns not named in m_ShowColsList are hidden; if that list is null, every column
            // stays visible.
            foreach (DataGridViewColumn col in outlookGrid1.Columns) {
                //移除不显示列
                if (m_ShowColsList != null && !m_ShowColsList.Contains(col.Name)) {
                    col.Visible = false;
                }
            }

            //排序按消费时间降序排列。
            if (m_ConsumeListData == null)
                return;
            // Groups by date and sorts newest first through the three-argument SetOrderByIndex,
            // which does not record this column in m_PrevColIndex.
            setDefaultOrder("ConsumeTime");
            //默认选中第一个单元格
            if (outlookGrid1.Rows.Count > 0) {
                outlookGrid1.Rows[1].Cells["ConsumeTime"].Selected = true;
            }
            // Focus goes to the grid so that keyboard navigation, and with it CellEnter, works at
            // once.
            this.outlookGrid1.Focus();
        }


        /// <summary>
        /// Looks up the column by name and sorts it descending. Any failure, such as a missing
        /// column, is swallowed and leaves the grid in bound order.
        /// </summary>
        private void setDefaultOrder(string colName) {
            try {
                int idx = ListUtil.GetIndexByColumnName(this.outlookGrid1, colName);
                this.SetOrderByIndex(this.outlookGrid1, idx, ListSortDirection.Descending);
            }
            catch {
            }
        }

        /// <summary>
        /// Wires the filter box and grid focus handlers here rather than in the designer.
        /// m_BackGroupColors is filled first because the focus handlers index into it.
        /// </summary>
        private void FormConsumeList_Load(object sender, EventArgs e) {
            try {
                m_BackGroupColors = new Color[]{

                                           Color.FromArgb(244,244,244),
                                           Color.FromArgb(210,210,210),
                                           Color.FromArgb(255,255,220),
                                           Color.FromArgb(247,190,87)
                                       };
               

                this.outlookGrid1.GotFocus += new EventHandler(outlookGrid1_GotFocus);

                WMTextBoxFilter.GotFocus += new EventHandler(WMTextBoxFilter_GotFocus);
                WMTextBoxFilter.LostFocus += new EventHandler(WMTextBoxFilter_LostFocus);
                WMTextBoxFilter.TextChanged += new EventHandler(WMTextBoxFilter_TextChanged);
                WMTextBoxFilter.KeyDown += new KeyEventHandler(WMTextBoxFilter_KeyDown);
              
            }
            catch (Exception ex) {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        private void WMTextBoxFilter_KeyDown(object sender, KeyEventArgs e) {
            try {
                // Enter applies the filter in either mode, whatever SearchInTime is set to.
                if (e.KeyData == Keys.Enter) {
                    FilterItem(WMTextBoxFilter.Text);
                }
            }
            catch (Exception ex) {

                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        private void WMTextBoxFilter_TextChanged(object sender, EventArgs e) {

            try {
                // In live mode every change filters. Otherwise only an emptied box acts here,
                // restoring the full member list or the full consumption list depending on
                // isPointRecord.
                if (SearchInTime)
                    FilterItem(WMTextBoxFilter.Text);
                else {
                    if (string.IsNullOrEmpty(WMTextBoxFilter.Text)) {
                        if (this.isPointRecord) {
                            this.LoadData(this.m_LinkmanList);

                        }
                        else {
                            // Passing the stored search type keeps m_ConsumeListData in place, so
                            // its ConsumeRecordList, which filtering never replaces, is the list
                            // shown again.
                            this.LoadData(m_ConsumeListData.ConsumeRecordList, m_ConsumeListData.SearchType);
                        }
                    }
                }
            }
            catch (Exception ex) {

                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        private void WMTextBoxFilter_LostFocus(object sender, EventArgs e) {

            // Unfocused colors come from the first two entries; this runs only after Load has
            // filled the array.
            FBPanelTitle.LinearGradientStartColor = m_BackGroupColors[0];
            FBPanelTitle.LinearGradientEndColor = m_BackGroupColors[1];
        }

        private void WMTextBoxFilter_GotFocus(object sender, EventArgs e) {
            FBPanelTitle.LinearGradientStartColor = m_BackGroupColors[2];
            FBPanelTitle.LinearGradientEndColor = m_BackGroupColors[3];
        }

        private void outlookGrid1_GotFocus(object sender, EventArgs e) {

        }


        /// <summary>
        /// Points mode filters the stored member list in this form. Consumption mode asks
        /// m_ConsumeListData for matches and rebinds them under the same search type, which keeps
        /// that data object unchanged.
        /// </summary>
        private void FilterItem(string filterStr) {
            if (this.isPointRecord) {
                ReLoadPointData(this.SearchList(m_LinkmanList, filterStr));
            }
            else {
                LoadData(m_ConsumeListData.FilterData(filterStr), m_ConsumeListData.SearchType);
            }
        }

         public List<Linkman> SearchList(List<Linkman> linkmanList, string filterStr) {
            List<Linkman> rtvList = new List<Linkman>();
            try {
                // An empty filter returns the input list itself, not a copy.
                if (string.IsNullOrEmpty(filterStr)) {
                    return linkmanList;
                }

                //开始查找多选项。
                foreach (Linkman linkman in linkmanList) {
                    if (FilterLinkman(linkman, filterStr))
                        rtvList.Add(linkman);
                }
            }
            catch (Exception e) {
                CommonLogger.Logger.ERROR(e.StackTrace);
            }

            return rtvList;
        }

         /// <summary>
         /// Upper-cases the filter and tests it as a substring of linkman.GetSearchStr(), so "abc"
         /// is looked for as "ABC"; a match anywhere in that string counts.
         /// </summary>
         public bool FilterLinkman(Linkman linkman, string filter) {
             if (!string.IsNullOrEmpty(filter))
                 filter = filter.ToUpper();
             string src = linkman.GetSearchStr();
             int index = src.IndexOf(filter);
             return index >= 0;
         }



        /// <summary>
        /// Turns a stored time string into display text. DateTime.MinValue or earlier gives an
        /// empty string. A time in the current year gives the pattern "MM月dd日 HH时mm分", and any
        /// other year adds "yyyy年" in front.
        /// </summary>
        private string getShowTimeStr(string value) {
            string timeStr = "";
            DateTime dt = DateTime.Parse(value.ToString());

            TimeSpan ts = dt.Date.Subtract(DateTime.Today);
            int days = ts.Days;
            if (dt.CompareTo(DateTime.MinValue) <= 0) {
                timeStr = "";
                return timeStr;
            }

            if (DateTime.Today.Year.Equals(dt.Year)) {
                timeStr = dt.ToString("MM月dd日");
            }
            else {
                timeStr = dt.ToString("yyyy年MM月dd日");
            }
            timeStr = timeStr + dt.ToString(" HH时mm分");

            return timeStr;
        }

        /// <summary>
        /// Replaces the raw values of four columns with display text, and other columns pass
        /// through unchanged. ConsumeType and PayType cells are matched against enum names: an
        /// unmatched ConsumeType shows "未知", while an unmatched PayType keeps its raw text.
        /// </summary>
        private void outlookGrid1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            try {
                if (this.outlookGrid1.Columns[e.ColumnIndex].Name == "ConsumeTime") {
                    if (e != null) {
                        if (e.Value != null) {
                            e.Value = getShowTimeStr(e.Value.ToString());
                        }
                    }
                }
                else if (this.outlookGrid1.Columns[e.ColumnIndex].Name == "ConsumeType") {
                    if (e != null) {
                        if (e.Value != null) {
                            if (e.Value.ToString().Equals(ConsumeType.Pay.ToString())) {
                                e.Value = "消费";
                            }
                            else if (e.Value.ToString().Equals(ConsumeType.CancelPay.ToString())) {
                                e.Value = "撤销";
                            }
                            else if (e.Value.ToString().Equals(ConsumeType.Recharge.ToString())) {
                                e.Value = "充值";
                            }
                            else {
                                e.Value = "未知";
                            }
                        }
                    }
                }
                else if (this.outlookGrid1.Columns[e.ColumnIndex].Name == "IsCanceled") {
                    if (e != null) {
                        if (e.Value != null) {
                            // A value of "1" marks the record as canceled and also greys the whole
                            // row's text through the row's default style.
                            if (e.Value.ToString().Equals("1")) {
                                e.Value = "已撤销";
                                //把当前行设置灰色。
                                this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.ForeColor = Color.Gray;
                            }
                            else {
                                e.Value = "";
                            }
                        }
                    }
                }
                else if (this.outlookGrid1.Columns[e.ColumnIndex].Name == "PayType") {
                    if (e != null) {
                        if (e.Value != null) {
                            if (e.Value.ToString().Equals(PayType.Cash.ToString())) {
                                e.Value = "现金";
                            }
                            else if (e.Value.ToString().Equals(PayType.MemberCashBalance.ToString())) {
                                e.Value = "充值卡";
                            }
                            else if (e.Value.ToString().Equals(PayType.MemberCountBalance.ToString())) {
                                e.Value = "计次卡";
                            }
                            else if (e.Value.ToString().Equals(PayType.Mixed.ToString())) {
                                e.Value = "混合";
                            }
                        }
                    }
                }

            }
            catch (Exception ex) {

                CommonLogger.Logger.ERROR(ex.StackTrace);
            }

        }




        /// <summary>
        /// Header cells have RowIndex -1 and are skipped. The row's color is saved before the hover
        /// color is painted, so that leaving can restore it.
        /// </summary>
        private void outlookGrid1_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            try {
                if (e.RowIndex < 0)
                    return;
                m_OrgColor = this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = FormConsumeListEx.mouseEnterColor;
            }
            catch (Exception ex) {

                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        private void outlookGrid1_CellMouseLeave(object sender, DataGridViewCellEventArgs e) {
            try {
                if (e.RowIndex < 0)
                    return;
                // Restores the color saved on enter; moving between cells of one row leaves and
                // re-enters, so the saved color is refreshed each time.
                this.outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = m_OrgColor;
            }
            catch (Exception ex) {

                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        /// <summary>
        /// Sorts on a header click. ConsumeTime starts descending and every other column ascending;
        /// a click on the same column as last time flips the previous direction instead. Example:
        /// PayType gives ascending, PayType again gives descending, and then ConsumeTime gives
        /// descending and clears PayType's glyph.
        /// </summary>
        public void SetOrderByIndex(OutlookGrid grid, int index) {
            try {
                if (index >= 0 && index < grid.ColumnCount) {
                    ListSortDirection sd = ListSortDirection.Ascending;
                    // The upper-cased name is compared with upper-cased constants and is also the
                    // name ConsumeRecordComparer receives.
                    string strColumnName = ListUtil.GetColunmNameByIndex(grid, index).ToUpper();

                    // Each of the three known columns groups with its own template, and any other
                    // column falls back to the default group.
                    if (strColumnName == "ConsumeTime".ToUpper()) {
                        sd = ListSortDirection.Descending;
                        grid.GroupTemplate = new GridExtend4ConsumeManage.OutlookGridDateGroup();
                    }
                    else if (strColumnName == "PayType".ToUpper()) {
                        grid.GroupTemplate = new GridExtend4ConsumeManage.OutlookGridPayTypeGroup();
                    }
                    else if (strColumnName == "ConsumeType".ToUpper()) {
                        grid.GroupTemplate = new GridExtend4ConsumeManage.OutlookGridConsumeTypeGroup();
                    }
                    else
                        grid.GroupTemplate = new OutlookgGridDefaultGroup();


                    if (index == m_PrevColIndex) {
                        sd = (m_PrevSortDirection == ListSortDirection.Descending) ?
                            ListSortDirection.Ascending : ListSortDirection.Descending;
                    }
                    else if (m_PrevColIndex != -1) {
                        grid.Columns[m_PrevColIndex].HeaderCell.SortGlyphDirection = SortOrder.None;
                    }

                    grid.Columns[index].HeaderCell.SortGlyphDirection =
                                (sd == ListSortDirection.Descending) ?
                            SortOrder.Descending : SortOrder.Ascending;

                    // Remembered so that the next click can compare against this column and
                    // direction.
                    m_PrevColIndex = index;
                    m_PrevSortDirection = sd;
                    // Grouping follows the same column as the sort. Any exception in this method
                    // is swallowed.
                    grid.GroupTemplate.Column = grid.Columns[index];
                    grid.Sort(new ConsumeRecordComparer(strColumnName, sd));
                }
            }
            catch {
            }
        }

        /// <summary>
        /// Sorts in a fixed direction and is used for the default order. It clears the glyph of the
        /// column remembered from the last header click, but sets no glyph and leaves
        /// m_PrevColIndex and m_PrevSortDirection as they were, so a later header click still
        /// toggles against that earlier click.
        /// </summary>
        public void SetOrderByIndex(OutlookGrid grid, int index, ListSortDirection direction) {
            try {
                if (index >= 0 && index < grid.ColumnCount) {
                    string strColumnName = ListUtil.GetColunmNameByIndex(grid, index).ToUpper();

                    if (strColumnName == "ConsumeTime".ToUpper()) {
                        grid.GroupTemplate = new GridExtend4ConsumeManage.OutlookGridDateGroup();
                    }
                    else if (strColumnName == "PayType".ToUpper()) {
                        grid.GroupTemplate = new GridExtend4ConsumeManage.OutlookGridPayTypeGroup();
                    }
                    else if (strColumnName == "ConsumeType".ToUpper()) {
                        grid.GroupTemplate = new GridExtend4ConsumeManage.OutlookGridConsumeTypeGroup();
                    }
                    else
                        grid.GroupTemplate = new OutlookgGridDefaultGroup();

                    if (m_PrevColIndex != -1) {
                        grid.Columns[m_PrevColIndex].HeaderCell.SortGlyphDirection = SortOrder.None;
                    }

                    grid.GroupTemplate.Column = grid.Columns[index];
                    grid.Sort(new ConsumeRecordComparer(strColumnName, direction));

                }
            }
            catch {
            }
        }

        /// <summary>
        /// Sorts by column name as a header click would; an unknown name does nothing.
        /// </summary>
        public void SetOrderByColumnName(OutlookGrid grid, string strColumnName) {

            int index = -1;
            index = ListUtil.GetIndexByColumnName(grid, strColumnName);

            if (index < 0)
                return;
            this.SetOrderByIndex(grid, index);
        }

        private void outlookGrid1_CellClick(object sender, DataGridViewCellEventArgs e) {
            try {
                // RowIndex -1 is the header row; ColumnIndex -1 is the top-left corner, which is
                // ignored.
                if (e.RowIndex < 0 && e.ColumnIndex >= 0) {
                    this.SetOrderByIndex(this.outlookGrid1, e.ColumnIndex);
                }
            }
            catch (Exception ex) {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }


        }



        /// <summary>
        /// Carries the right-clicked record and its linkman from the click to the context-menu
        /// handlers through the menu's Tag.
        /// </summary>
        private class MenuParam {
            public int rowIdx = 0;
            public int colIdx = 0;
            public ConsumeRecord cr;
            public Linkman linkman;
            public MenuParam() {
            }
        }

        /// <summary>
        /// Loads the clicked record's customer into the history control and, for a right click,
        /// offers the record menu. Header cells and group rows are ignored.
        /// </summary>
        private void outlookGrid1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            try {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
                OutlookGridRow row = outlookGrid1.Rows[e.RowIndex] as OutlookGridRow;
                if (row.IsGroupRow)
                    return;
                this.outlookGrid1.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                // The record is read back from ConsumeManager through the value in its ID column,
                // not from the bound row object.
                int ColIndex = ListUtil.GetIndexByColumnName(this.outlookGrid1, "ID");
                string strID = this.outlookGrid1.Rows[e.RowIndex].Cells[ColIndex].Value.ToString();

                ConsumeRecord cr = ConsumeManager.GetConsumeRecordByID(strID);

                // These fields are set again on each click, so no phone or linkman from an earlier
                // record carries into the resend SMS.
                linkmanID = cr.LinkmanID;
                linkmanName = cr.LinkmanName;
                phoneNumber = string.Empty;
                this.linkman = null;
                //显示客户带来的消费记录，需要显示联系手机。
                if (!string.IsNullOrEmpty(cr.BoundLogID)) {
                    BoundDetailInfo boundDetailInfo = new BoundDetailInfo();
                    DAOForSQLServerCE.Instance.QueryBoundDetailInfoByBoundID4QuaroLix(cr.BoundLogID, out boundDetailInfo);
                    phoneNumber = boundDetailInfo.OppositeNumber;
                    // The resend SMS greets this record's customer, not the one of an earlier click.
                    this.linkman = LinkmanManager.GetLinkmanInfoByID(cr.LinkmanID);
                }
                else if (!string.IsNullOrEmpty(cr.LinkmanID)) {
                    this.linkman = LinkmanManager.GetLinkmanInfoByID(cr.LinkmanID);
                    linkmanName = this.linkman.Name;
                    phoneNumber = this.linkman.MobilePhone;
                }
                contactForm.loadData(cr.LinkmanID, phoneNumber);

                // Recording the row lets CellEnter skip reloading the history for it.
                m_LastSelectedRow = e.RowIndex;
                if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                    // Only payments that are not canceled get the menu; a right click on a
                    // recharge or a cancel record just loads the history.
                    if (cr != null && !cr.IsCanceled && cr.ConsumeType == ConsumeType.Pay) {
                        int rowidx = e.RowIndex;
                        int colidx = e.ColumnIndex;
                        this.contextMenuStripConsumeRecord.Tag = new MenuParam() { colIdx = colidx, rowIdx = rowidx, cr = cr, linkman = this.linkman };
                        this.contextMenuStripConsumeRecord.Show(Cursor.Position);
                    }
                }
            }
            catch (Exception ex) {

                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }




        private void 撤销ToolStripMenuItem_Click(object sender, EventArgs e) {
            try {

                // The Tag is the MenuParam from the right click that opened the menu; with no Tag,
                // nothing happens.
                MenuParam mp = (MenuParam)contextMenuStripConsumeRecord.Tag;
                if (mp == null)
                    return;
                ConsumeRecord cr = mp.cr;
                // Passes every field of the original record along with its ID.
                ConsumeManager.AddCancelRecord(
                    cr.ID,		//主键。
                    cr.LinkmanID,			//联系人ID。
                    cr.BoundLogID,		//绑定记录ID。
                    cr.MemberID,		//会员ID。
                    cr.PayType,		//支付方式。
                    cr.ConsumeTime,		//消费时间。
                    cr.ShouldPay,					//消费金额。
                    cr.PayAmount,		//用现金支付的金额。
                    cr.MemberPayAmount,			    //用会员充值付现金的金额。
                    cr.MemberPayCount,		    //会员消费记次的次数。
                    cr.Points,		//积分。
                    cr.Description,		//描述。
                    cr.Products,			//产品串。
                    cr.Count,			//数量。
                    cr.TotalAmount		    //款项合计。
                    );
                // Reloads by the stored search type so the change shows up; a date-based or
                // filtered view is replaced by the full list for that type.
                LoadData(m_SearchType);

            }
            catch (Exception ex) {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }

        }


        /// <summary>
        /// Loads the history for a row reached by keyboard or by a selection change. Group rows
        /// clear the history control, and record rows look up the record and pass a phone only when
        /// it comes from a bound log.
        /// </summary>
        private void RefreshData(DataGridViewCellEventArgs e) {

            if (e.RowIndex == m_LastSelectedRow)
                return;

            OutlookGridRow row = this.outlookGrid1.Rows[e.RowIndex] as OutlookGridRow;
            if (row.IsGroupRow) {
                contactForm.loadData("", "");
            }
            else {
                m_LastSelectedRow = e.RowIndex;
                int ColIndex = ListUtil.GetIndexByColumnName(this.outlookGrid1, "ID");
                string strID = this.outlookGrid1.Rows[e.RowIndex].Cells[ColIndex].Value.ToString();
                ConsumeRecord cr = ConsumeManager.GetConsumeRecordByID(strID);
                if (cr == null)
                    return;
                // This local shadows the field, so keyboard selection does not change the phone
                // number that the resend SMS uses.
                string phoneNumber = string.Empty;
                if (!string.IsNullOrEmpty(cr.BoundLogID)) {
                    BoundDetailInfo boundDetailInfo = new BoundDetailInfo();
                    DAOForSQLServerCE.Instance.QueryBoundDetailInfoByBoundID4QuaroLix(cr.BoundLogID, out boundDetailInfo);
                    phoneNumber = boundDetailInfo.OppositeNumber;

                }
                contactForm.loadData(cr.LinkmanID, phoneNumber);
            }
        }



        private void outlookGrid1_CellEnter(object sender, DataGridViewCellEventArgs e) {
            try {
                // Same-row entries are skipped here and again in RefreshData, so moving between
                // cells of one row does not query again.
                if (e.RowIndex == m_LastSelectedRow)
                    return;
                RefreshData(e);
            }
            catch (Exception ex) {
                CommonLogger.Logger.ERROR(ex.StackTrace);

            }
        }

        /// <summary>
        /// Builds the SMS text from the menu's record plus the linkman and phone set by the click
        /// that opened the menu. It then opens the send form with that phone, the customer's ID and
        /// name, and the consume SMS class.
        /// </summary>
        private void 补发消费短信ToolStripMenuItem_Click(object sender, EventArgs e) {
            try {
               
                MenuParam mp = (MenuParam)contextMenuStripConsumeRecord.Tag;
                if (mp == null)
                    return;
                ConsumeRecord cr = mp.cr;
                string content = ConsumeManager.GetConsumeSmsContent(cr, this.linkman, this.phoneNumber);
                NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm(phoneNumber, content, linkmanID, linkmanName, SMSApplication.SmsManager.SmsClass.Consume);
            }
            catch (Exception ex) {

                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }


        /// <summary>
        /// 单元格一些鼠标相应事件
        /// </summary>   
        private void outlookGridPoints_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
            // Same hover scheme as the consumption grid, but with its own saved color in orgColor.
            if (e.RowIndex < 0)
                return;
            orgColor = this.outlookGridPointExchange.Rows[e.RowIndex].DefaultCellStyle.BackColor;
            this.outlookGridPointExchange.Rows[e.RowIndex].DefaultCellStyle.BackColor = mouseEnterColor;
        }



        private void outlookGridPoints_CellMouseLeave(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0)
                return;
            this.outlookGridPointExchange.Rows[e.RowIndex].DefaultCellStyle.BackColor = orgColor;
        }

        /// <summary>
        /// Shows Gender as 女 or 男 and any other value as blank; shows Birthday as a full date.
        /// </summary>
        private void outlookGridPoints_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {

            if (this.outlookGridPointExchange.Columns[e.ColumnIndex].Name == "Gender") {
                if (e != null) {
                    if (e.Value != null) {
                        if (e.Value.ToString() == "Female") {
                            e.Value = "女";
                        }
                        else if (e.Value.ToString() == "Male") {
                            e.Value = "男";
                        }
                        else {
                            e.Value = "";
                        }
                    }
                }
            }
            else if (this.outlookGridPointExchange.Columns[e.ColumnIndex].Name == "Birthday") {
                if (e != null) {
                    if (e.Value != null) {
                        e.Value = getShowDateStr(e.Value.ToString());
                    }
                }
            }

        }

        /// <summary>
        /// Always includes the year, unlike getShowTimeStr, and shows no time.
        /// </summary>
        private string getShowDateStr(string value) {
            string timeStr = "";
            timeStr = DateTime.Parse(value.ToString()).ToString("yyyy年MM月dd日");
          
            return timeStr;
        }

        /// <summary>
        /// A right click stores the member's ID in the points menu's Tag and shows the menu; a grid
        /// without an ID column shows no menu.
        /// </summary>
        private void outlookGridPoints_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                int ColIndex = ListUtil.GetIndexByColumnName(this.outlookGridPointExchange, "ID");
                if (ColIndex < 0)
                    return;
                string strID = this.outlookGridPointExchange.Rows[e.RowIndex].Cells[ColIndex].Value.ToString();
                this.contextMenuStripPoints.Tag = strID;
                this.contextMenuStripPoints.Show(Cursor.Position);
            }

        }

        /// <summary>
        /// 积分兑换菜单
        /// </summary>
        private void 积分兑换ToolStripMenuItem_Click(object sender, EventArgs e) {

            // The Tag holds the member ID set by the last right click in the points grid.
            if (contextMenuStripPoints.Tag == null)
                return;
            string linkmanID = contextMenuStripPoints.Tag.ToString();
            Linkman linkman = LinkmanManager.GetLinkmanInfoByID(linkmanID);

            FormExchangePoint frm = FormExchangePoint.Instance;
            // The exchange form is a shared instance, so removing the handler before adding it
            // keeps a single subscription however often the menu is used.
            frm.ExchangePointEvent -= new EventHandler<EventArgs>(frm_ExchangePointEvent);
            frm.ExchangePointEvent += new EventHandler<EventArgs>(frm_ExchangePointEvent);
            // Loads the member's ID, name and current points into the form before it is shown with
            // this form as owner.
            frm.LoadData(linkman.ID, linkman.Name, linkman.Points);
            frm.Visible = false;
            frm.Show(this);
        }

        /// <summary>
        /// 积分兑换之后，刷新列表
        /// </summary>
        private void frm_ExchangePointEvent(object sender, EventArgs e) {

            // After an exchange, the whole list is fetched again and replaces m_LinkmanList, so
            // any text in the filter box no longer narrows the grid.
            List<Linkman> linkmanList = PointExchangeManager.GetAllLinkmanHasPoints();
            this.LoadData(linkmanList);
        }

        private void linkLabelSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Opens the shared config window and switches it to its product management page.
            ViewForConfig frmSet = NSuiteFormEx.GetInstance().ConfigForm;
            frmSet.Visible = false;
            frmSet.Show();
            frmSet.OpenProductManage();
        }

        /// <summary>
        /// Sets the title gradient from the color table; the filter box focus handlers later switch
        /// it to the colors in m_BackGroupColors.
        /// </summary>
        public void IniColorTable(BuiltInColorTable instance) {
            this.FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            this.FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientMiddleEnd;           
        }
    }
}
