/*
 * Shows contacts in an OutlookGrid that can be narrowed by a contact label and by a search box. On
 * Load the label combo box gets an "all contacts" entry at the top. Selecting that entry fires
 * SelectedIndexChanged, and LoadContactList then fetches contacts from ContactManager into
 * m_LinkManList and binds them. The search box filters that cached list in memory, either on every
 * text change while JustInTime is true or when Enter is pressed. Clicking a column header sorts
 * the grid and toggles the direction, and the row under the mouse is highlighted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using TemplateForm;

namespace NSuite.ContactManage
{
    public partial class FormContactSelectList : TemplateForm.Template_WorkArea_A1, ICustomControl
    {

        /// <summary>
        /// 渐变色
        /// </summary>
        private Color[] m_BackGroupColors;
        public FormContactSelectList()
        {
            InitializeComponent();
            // Replaces the designer's title gradient with the shared colour table's colours.
            this.IniColorTable(BuiltInColorTable.Instance);
            m_GridExtend = new GridExtend4ContactManager();
            m_GridExtend.BindGrid = this.outlookGrid1;
            // Sets the search panel to 24 pixels high and places it 10 pixels from the form's
            // right edge; at a width of 475 its X is 475 - 166 - 10 = 299.
            this.borderPanelEx1.Size = new Size(166, 24);
            this.borderPanelEx1.Location = new System.Drawing.Point(this.Width - this.borderPanelEx1.Width-10, 3);
        }
        #region Property
        public Color[] BackGroupColors
        {
            get
            {
                return this.m_BackGroupColors;
            }
            set
            {
                // Invalidate repaints the form with the new colours; the title only picks them up
                // on the next focus change of the search box.
                m_BackGroupColors = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 是否使用即时筛选，默认使用
        /// </summary>
        public bool JustInTime
        {
            get
            {
                return m_IsJustInTime;
            }
            set
            {
                m_IsJustInTime = value;
            }
        }
        #endregion
        #region 窗体函数
        private void FormContactSelectList_Load(object sender, EventArgs e)
        {
            LoadContactLabel();
            // The focus handlers use entries 0 and 1 for the unfocused gradient and entries 2 and
            // 3 for the focused gradient.
            m_BackGroupColors = new Color[]
            {
                Color.FromArgb(244,244,244),
                Color.FromArgb(210,210,210),
                Color.FromArgb(255,255,255,220),
                Color.FromArgb(255,247,190,87)
            };
            this.WMTextBoxFilter.GotFocus += new EventHandler(WMTextBoxFilter_GotFocus);
            this.WMTextBoxFilter.LostFocus += new EventHandler(WMTextBoxFilter_LostFocus);
            this.WMTextBoxFilter.KeyDown += new KeyEventHandler(WMTextBoxFilter_KeyDown);
            this.WMTextBoxFilter.TextChanged += new EventHandler(WMTextBoxFilter_TextChanged);
        }
        /// <summary>
        /// The combo box shows CContactLabel objects through DisplayMember. Entry 0 is always the
        /// "-100" item, which LoadContactList treats as "all contacts".
        /// </summary>
        private void LoadContactLabel()
        {
            List<CContactLabel> lst = ContactManager.GetAllContactLabel();
            this.comboxContactLabel.BeginUpdate();
            CContactLabel lb = new CContactLabel();
            lb.Id =  "-100" ;
            lb.name = "所有联系人" ;
            int index = this.comboxContactLabel.Items.Add(lb) ;
            // Moving the selection from -1 to 0 raises SelectedIndexChanged, so the first contact
            // list loads here, before the real labels are added.
            this.comboxContactLabel.SelectedIndex = index;
            foreach (CContactLabel item in lst)
            {
                this.comboxContactLabel.ValueMember = "ID";
                this.comboxContactLabel.DisplayMember = "Name";
                this.comboxContactLabel.Items.Add(item);
            }           
            this.comboxContactLabel.EndUpdate();
            this.comboxContactLabel.Select(0,0);
        }
        private void LoadContactList()
        {
            // Clearing the text may raise TextChanged, which rebinds the previous list while
            // JustInTime is on; ReloadData below then binds the newly fetched list.
            this.WMTextBoxFilter.Text = "";
            string groupid = "-100";  //查询所有联系人
            if (comboxContactLabel.SelectedItem != null)
            {
                CContactLabel lb = (CContactLabel)comboxContactLabel.SelectedItem ;
                groupid = lb.ID;
            }
            // An empty label id returns before anything is fetched, so the grid keeps its previous
            // contents.
            if (string.IsNullOrEmpty(groupid)) return;
            if (groupid.Equals("-100"))
            {
                m_LinkManList = ContactManager.GetAllLinkMan();
            }
            else
            {
                m_LinkManList = ContactManager.GetLinkmanByGroupID(groupid);
            }
           
            ReloadData();
        }
        private void WMTextBoxFilter_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // Any exception, such as BackGroupColors still being null before Load or having
                // fewer than four entries, is swallowed and the title keeps its colours.
                FBPanelTitle.LinearGradientStartColor = BackGroupColors[2];
                FBPanelTitle.LinearGradientEndColor = BackGroupColors[3];
            }
            catch
            { }
        }
        private void WMTextBoxFilter_LostFocus(object sender, EventArgs e)
        {
            try
            {
                FBPanelTitle.LinearGradientStartColor = BackGroupColors[0];
                FBPanelTitle.LinearGradientEndColor = BackGroupColors[1];
            }
            catch
            { }
        }
        private void WMTextBoxFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // When JustInTime is false, filtering only happens when Enter is pressed.
                if (m_IsJustInTime)
                {
                    FilterItem(WMTextBoxFilter.Text);
                }
            }
            catch
            { }
        }
        private void WMTextBoxFilter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    FilterItem(WMTextBoxFilter.Text);
                }
            }
            catch
            { }
        }
        #endregion
        #region 页面函数
        /// <summary>
        /// 根据筛选条件调整页面显示
        /// </summary>
        /// <param name="filterString">筛选条件</param>
        private void FilterItem(string filterString)
        {
            // With no cached contacts, the grid is left untouched.
            if ( m_LinkManList == null || m_LinkManList.Count ==0 ) return ;
            if (string.IsNullOrEmpty(filterString))
            {
                // An empty filter rebinds the whole cached list.
                outlookGrid1.BindData((object)m_LinkManList, null, m_GridExtend);
                ChangeStyle();
                return;
            }
            List<CLinkMan> std = new List<CLinkMan>();
            foreach (CLinkMan u in m_LinkManList)
            {

                // Keeps a contact if any listed field contains the filter as an ordinal,
                // case-insensitive substring; for example, "lab" matches a Company of "LAB Ltd".
                if (u.Name.IndexOf(filterString, StringComparison.OrdinalIgnoreCase) >= 0
                    || u.PYM.IndexOf(filterString, StringComparison.OrdinalIgnoreCase) >= 0
                    || u.Full_PYM.IndexOf(filterString, StringComparison.OrdinalIgnoreCase) >= 0
                    || u.Name.IndexOf(filterString, StringComparison.OrdinalIgnoreCase) >= 0
                    || u.phone.ToString().IndexOf(filterString, StringComparison.OrdinalIgnoreCase) >= 0
                    || u.ContactLabel.IndexOf(filterString, StringComparison.OrdinalIgnoreCase) >= 0
                    || u.Company.IndexOf(filterString, StringComparison.OrdinalIgnoreCase) >= 0
                    || u.Address.IndexOf(filterString, StringComparison.OrdinalIgnoreCase) >= 0

                    )
                {
                    std.Add(u);
                }
            }
            // When nothing matches, null is bound instead of an empty list.
            if (std.Count == 0) std = null;
            outlookGrid1.BindData((object)std, null, m_GridExtend);
            ChangeStyle();
        }

        private void comboxContactLabel_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadContactList();
        }
        private void ReloadData()
        {
           outlookGrid1.BindData((object)m_LinkManList, null, m_GridExtend);
           ChangeStyle();
        }

        /// <summary>
        /// 数据绑定后列头格式调整
        /// </summary>
        private void ChangeStyle()
        {
            // Runs after every BindData call and hides every column except Name, Phone1 and
            // Phone2.
            foreach (DataGridViewColumn dc in this.outlookGrid1.Columns)
            {
                if (dc.Name.Equals("Name")
                    || dc.Name.Equals("Phone1")
                    || dc.Name.Equals("Phone2"))
                {
                }
                else
                {
                    dc.Visible = false;
                }
            }
        }
        #endregion

        #region 数据排序及表格样式
        private void outlookGrid1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only header cells (row index -1) of real columns start a sort, so clicks on data
            // rows do nothing here.
            if (e.RowIndex < 0 && e.ColumnIndex >= 0)
            {
                sortData(e.ColumnIndex);
            }
        }
        /// <summary>
        /// The direction toggles on repeated clicks of the same column. For example, clicking
        /// column 2 three times gives Ascending, Descending, Ascending. Clicking column 3 next
        /// clears column 2's glyph and starts again at Ascending.
        /// </summary>
        private void sortData(int colIndex)
        {
            ListSortDirection direction = ListSortDirection.Ascending;
            if (colIndex == prevColIndex)
                direction = (prevSortDirection == ListSortDirection.Descending) ? ListSortDirection.Ascending : ListSortDirection.Descending;
            else
            {
                if (prevColIndex != -1)
                {
                    outlookGrid1.Columns[prevColIndex].HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
            prevColIndex = colIndex;
            prevSortDirection = direction;
            outlookGrid1.GroupTemplate = null;
            if (outlookGrid1.GroupTemplate != null)
                outlookGrid1.GroupTemplate.Column = outlookGrid1.Columns[colIndex];
            // ContactInfoComparer receives the column index and direction and orders the grid's
            // rows.
            this.outlookGrid1.Sort(new ContactInfoComparer(colIndex, direction));
        }
        private void outlookGrid1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >=0)
            {
                // Stores the row's own colour so that the leave handler can restore it. One field
                // is enough because enter and leave events come in pairs.
                orgColor = outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = mouseEnterColor;
            }
        }

        private void outlookGrid1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                outlookGrid1.Rows[e.RowIndex].DefaultCellStyle.BackColor = orgColor;
            }
        }
        #endregion

        #region my
        /// <summary>
        /// JustInTime filtering is on by default.
        /// </summary>
        private bool m_IsJustInTime = true;
        private GridExtend4ContactManager m_GridExtend = null;
        private Color mouseEnterColor = Color.FromArgb(214, 240, 253);//单元行鼠标滑过时的颜色
        private Color mouseLeaveColor = Color.White;
        private Color orgColor = Color.White;
        private int prevColIndex = -1;
        private ListSortDirection prevSortDirection = ListSortDirection.Ascending;
        /// <summary>
        /// Cache of the contacts for the current label. FilterItem and ReloadData bind from it, so
        /// searching does not query ContactManager again.
        /// </summary>
        private List<CLinkMan> m_LinkManList = null;

        public void IniColorTable(BuiltInColorTable instance)
        {
            this.FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            this.FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientMiddleEnd;
        }
        #endregion
    }
}
