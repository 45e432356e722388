/*
 * Lists contacts in a read-only grid and lets the user open a points-redemption form for one of
 * them, then refreshes the list after a redemption. LoadData stores the full list and binds it.
 * Typing in the filter box re-binds the grid to a subset, leaving the stored list as it was. After
 * every bind, ChangeStyle hides all columns except the ones named in propsShowList. A right-click
 * on a row stores that row's ID in the context menu's Tag, and the menu item reads it back to load
 * the shared FormExchangePoint instance, whose ExchangePointEvent triggers a reload through
 * PointExchangeManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OutlookStyleControls;
using NSuite.LinkmanManage;
using NSuite.Task;

namespace NSuite.PointExchange
{
    public partial class FormPointLinkman : TemplateForm.Template_WorkArea_A1
    {
        /// <summary>
        /// Passed to every BindData call and tied to the grid in the constructor.
        /// </summary>
        GridExtend4ContactManager m_GridExtend = null;

        /// <summary>
        /// Row hover colour: orgColor holds the colour the hovered row had before, so only one
        /// row's colour is saved at a time.
        /// </summary>
        Color mouseEnterColor = Color.FromArgb(214, 240, 253);
        Color mouseLeaveColor = Color.White;
        Color orgColor = Color.White;

        public FormPointLinkman()
        {
            InitializeComponent();

            // Column names, matched against DataGridViewColumn.Name, that ChangeStyle leaves
            // visible; the Birthday column that CellFormatting formats is not in this list, so it
            // stays hidden.
            this.propsShowList = new List<string>();
          
            propsShowList.Add("Name");
            propsShowList.Add("MobilePhone");
            propsShowList.Add("Gender");
            propsShowList.Add("Company");
            propsShowList.Add("CompanyAddress");
            propsShowList.Add("Points");
     
            this.WMTextBoxFilter.TextChanged += new System.EventHandler(this.txtContent_TextChanged);
            WMTextBoxFilter.GotFocus += new System.EventHandler(this.txtContent_GotFocus);
            WMTextBoxFilter.LostFocus += new System.EventHandler(this.txtContent_LostFocus);

            this.m_GridExtend = new GridExtend4ContactManager();
            this.m_GridExtend.BindGrid = outlookGridPointExchange;
            // FormExchangePoint.Instance is shared and outlives this form, so the handler added in
            // the menu click is removed on close so the instance no longer calls into this form.
            this.FormClosed += delegate { FormExchangePoint.Instance.ExchangePointEvent -= new EventHandler<EventArgs>(frm_ExchangePointEvent); };
            WMTextBoxFilter.Text = "";  
        }

        List<Linkman> m_LinkmanList;
        public void LoadData(List<Linkman> linkmanList)
        {
            // The full list is kept so each filter change searches it again, not the subset shown
            // at the moment.
            this.m_LinkmanList = linkmanList;

            this.outlookGridPointExchange.BindData(m_LinkmanList, null, m_GridExtend);
            this.ChangeStyle();             
        }

       

        private List<string> propsShowList;
        private void ChangeStyle()
        {
            // With no columns bound there is nothing to hide.
            if (this.outlookGridPointExchange.Columns.Count < 1) return;
            foreach (DataGridViewColumn dc in this.outlookGridPointExchange.Columns)
            {
                if (!propsShowList.Contains(dc.Name))
                {
                    dc.Visible = false;
                }
            }
        }

        public List<Linkman> SearchList(List<Linkman> linkmanList,string filterStr)
        {
            List<Linkman> rs = new List<Linkman>();

            // An empty filter returns the caller's own list, not a new one.
            if (string.IsNullOrEmpty(filterStr))
            {
                return linkmanList;
            }

            foreach (Linkman m in linkmanList)
            {
                if (FilterLinkman(m, filterStr))
                    rs.Add(m);
            }
            return rs;
        }

        /// <summary>
        /// 所有搜索的第一层筛选
        /// </summary>
        public bool FilterLinkman(Linkman linkman, string filter)
        {
            // A contact matches when the filter is a substring of GetSearchStr(); the text-changed
            // handler trims and upper-cases the filter first, so typing " zh " searches for "ZH".
            string str = linkman.GetSearchStr();

            int index = str.IndexOf(filter);
            return (index >= 0);
        }

        private void txtContent_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke and rebinds the grid, so the columns have to be hidden again
            // each time.
            string filter = this.WMTextBoxFilter.Text.ToString().Trim().ToUpper();
            List<Linkman> rs = SearchList(m_LinkmanList, filter);

            this.outlookGridPointExchange.BindData(rs, null, m_GridExtend);
            this.ChangeStyle();
        }

        private void txtContent_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                // The title gradient tracks the filter box's focus: these colours on leaving, the
                // orange ones in GotFocus on entering.
                this.FBPanelTitle.LinearGradientStartColor = Color.FromArgb(255, 227, 239, 255);
                this.FBPanelTitle.LinearGradientEndColor = Color.FromArgb(255, 215, 227, 242);


            }
            catch
            { }
        }

        private void txtContent_GotFocus(object sender, System.EventArgs e)
        {
            try
            {
                this.FBPanelTitle.LinearGradientStartColor = Color.FromArgb(255, 255, 255, 220);
                this.FBPanelTitle.LinearGradientEndColor = Color.FromArgb(255, 247, 190, 87);

            }
            catch
            { }
        }

        private void outlookGridPoints_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.outlookGridPointExchange.Columns[e.ColumnIndex].Name == "Gender")
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        // Gender values other than Female or Male are shown as an empty string.
                        if (e.Value.ToString() == "Female")
                        {
                            e.Value = "女";
                        }
                        else if (e.Value.ToString() == "Male")
                        {
                            e.Value = "男";
                        }
                        else
                        {
                            e.Value = "";
                        }
                    }
                }
            }

            else if (this.outlookGridPointExchange.Columns[e.ColumnIndex].Name == "Birthday")
            {
                if (e != null)
                {
                    if (e.Value != null)
                    {
                        // For example, "1990-03-05" is shown as "1990年03月05日"; the value must be
                        // parseable by DateTime.Parse.
                        e.Value = getShowDateStr(e.Value.ToString());
                    }
                }
            }
           
        }

        private string getShowDateStr(string value)
        {
            string rs = "";
             rs = DateTime.Parse(value.ToString()).ToString("yyyy年MM月dd日");
            return rs;
        }

        private void outlookGridPoints_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Saves the row's own DefaultCellStyle back colour so that CellMouseLeave can put it
            // back after the highlight.
            orgColor = this.outlookGridPointExchange.Rows[e.RowIndex].DefaultCellStyle.BackColor;

            this.outlookGridPointExchange.Rows[e.RowIndex].DefaultCellStyle.BackColor = mouseEnterColor;
        }

        private void outlookGridPoints_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            this.outlookGridPointExchange.Rows[e.RowIndex].DefaultCellStyle.BackColor = orgColor;
        }

        private void outlookGridPoints_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks give index -1 and are ignored.
            if(e.RowIndex<0||e.ColumnIndex<0)return; 
            if (e.Button == MouseButtons.Right)
            {
                // The ID column is found by name because it can be hidden or moved; without it no
                // menu is shown.
                int idIndex = ListUtil.GetIndexByColumnName(this.outlookGridPointExchange, "ID");
                if (idIndex < 0) return;

                string id=this.outlookGridPointExchange.Rows[e.RowIndex].Cells[idIndex].Value.ToString();
                // The Tag carries the ID to the menu item's click handler.
                this.contextMenuStripPoints.Tag = id;
                this.contextMenuStripPoints.Show(Cursor.Position);
            }
        }

        private void 兑换积分ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.contextMenuStripPoints.Tag == null) return;
            string linkmanID = this.contextMenuStripPoints.Tag.ToString();
            // The contact is fetched again by ID so the redemption form gets the current name and
            // points rather than grid values.
            Linkman linkmanInfo = LinkmanManager.GetLinkmanInfoByID(linkmanID);


            FormExchangePoint frm = FormExchangePoint.Instance;
            // The handler is removed before it is added to the shared Instance, so each redemption
            // raises it only once and reloads the list once.
            frm.ExchangePointEvent -= new EventHandler<EventArgs>(frm_ExchangePointEvent);
            frm.ExchangePointEvent += new EventHandler<EventArgs>(frm_ExchangePointEvent);
            frm.LoadData(linkmanInfo.ID, linkmanInfo.Name, linkmanInfo.Points);


            // The shared instance is hidden before Show(this) so that it opens again with this
            // form as its owner.
            frm.Visible = false;
            frm.Show(this);

        }

        private void frm_ExchangePointEvent(object sender, EventArgs e)
        {
            // The list is reloaded as every contact that has points and then bound through
            // LoadData, which also replaces the stored list that filtering searches.
            List<Linkman> m_LinkmanList = PointExchangeManager.GetAllLinkmanHasPoints();
            this.LoadData(m_LinkmanList);
        }
    }
}
