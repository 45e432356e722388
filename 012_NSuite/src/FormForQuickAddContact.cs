/*
 * Runs a small dialog that attaches one phone number (TargetPhone) to either a new contact or one
 * picked from a list. On load it centres itself, loads the contact list through DAOForSQLServerCE
 * into m_DataTableForAllContact and the list box, and builds the empty edit table and two parallel
 * eleven-entry field lists. The filter box narrows the list in memory with a DataView row filter.
 * The link label (AddContact mode) or a double-click on a contact (SelectContact mode) fills
 * m_DataTableForEdit, binds it to the grid and slides the edit panel in with a timer. Confirming
 * sends the name and the edit table to QuickAddContact or QuickModifyContact, depending on
 * m_EnumIntoMode, and sets DialogResult; cancelling slides the panel back out.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using RalreRio;
using TemplateForm;
using System.Collections.Generic;

namespace NSuite
{
    public partial class FormForQuickAddContact : Template_Style_Dialog_BaseForm,ICustomControl
    {
        /// <summary>
        /// Records which path opened the edit panel. The link label sets AddContact, so confirming
        /// creates a new contact. A double-click on a list item sets SelectContact, so confirming
        /// modifies the contact whose id came from that item's Tag.
        /// </summary>
        private enum EnumIntoMode
        {
            AddContact = 0,
            SelectContact = 1
        }
        /// <summary>
        /// Display labels for the eleven phone slots, filled by IniShowFieldList. It is kept
        /// index-aligned with m_RealFieldList, so entry i labels the database column named in
        /// m_RealFieldList[i].
        /// </summary>
        private List<string> m_ShowFieldList = null;
        /// <summary>
        /// Database column names Phone0 to Phone10, in the same order as m_ShowFieldList. Both
        /// FillDataStruct overloads index the two lists with the same i, so adding to one list
        /// without the other breaks row building.
        /// </summary>
        private List<string> m_RealFieldList = null;

        /// <summary>
        /// Start point of the show slide and end point of the hide slide. The hide animation stops
        /// once the panel passes this point, then hides the panel.
        /// </summary>
        private Point m_ShowPoint = new Point(60, 80);//更新联系人面板显示状态
        /// <summary>
        /// Resting place of the edit panel once shown. It equals the select panel's designer
        /// location, so the finished edit panel lies exactly over the select panel.
        /// </summary>
        private Point m_StopPoint = new Point(1, 20);//选择联系人面板显示状态

        /// <summary>
        /// Read by ShowAddContactPanel, QueryPhoneList and ButtonExConfirm_Click; it is set just
        /// before the edit panel opens.
        /// </summary>
        private EnumIntoMode m_EnumIntoMode = EnumIntoMode.AddContact;//1:选择列表中的联系人添加电话号码，0:直接创建联系人并添加电话号码

        /// <summary>
        /// Copied from the double-clicked item's text and put into the name box when the edit panel
        /// opens in SelectContact mode.
        /// </summary>
        private string m_SelectContactName = string.Empty;//当前选中联系人名称
        /// <summary>
        /// Three string columns (label, database column, number) created in IniDataTableForEdit.
        /// Its rows are rebuilt each time the edit panel opens; it is bound to the grid and passed
        /// whole to the DAO on confirm.
        /// </summary>
        private DataTable m_DataTableForEdit = null;//编辑电话信息
        /// <summary>
        /// Cached contact rows, with the id in column 0 and the display name in column 1. The
        /// one-argument RefreshContactList filters this copy in memory instead of querying again.
        /// </summary>
        private DataTable m_DataTableForAllContact = new DataTable();//获取所有联系人列表
        private DataTable m_DataTableForFilter = new DataTable();//过滤数据集
        /// <summary>
        /// When true, every change to the filter text re-filters the list; when false, only Enter
        /// does.
        /// </summary>
        private bool m_IsJustInTime = false;//即时过滤
        private bool m_HadPhone = false;//该好吗是否已经存在于数据库中

        private string m_Field = string.Empty;
        private string m_FieldDisplay = string.Empty;
        private string m_TargetPhone = string.Empty;

        /// <summary>
        /// Number to attach, set by the caller before the form loads. Load writes it into the
        /// caption, and FillDataStruct writes it into a phone slot.
        /// </summary>
        public string TargetPhone
        {
            get { return m_TargetPhone; }
            set { m_TargetPhone = value; }
        }

        public EnumBoundType EnumBoundType
        {
            set { m_EnumBoundType = value; }
            get { return m_EnumBoundType; }
        }
        private EnumBoundType m_EnumBoundType = EnumBoundType.T_OTHERCOMMEN;

        /// <summary>
        /// Contact id. QueryPhoneList and QuickModifyContact use it, and a double-click on a list
        /// item overwrites it with that item's Tag.
        /// </summary>
        public string ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }
        private string m_ID = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormForQuickAddContact()
        {
            // InitializeComponent must run first so the designer controls exist before the
            // colours, dialog results and handlers below are applied to them.
            InitializeComponent();
            IniColorTable(BuiltInColorTable.Instance);
            // Gives the confirm button OK and the close button Cancel as dialog results;
            // ButtonExConfirm_Click and ButtonExClose_Click still assign DialogResult themselves.
            ButtonExConfirm.DialogResult = DialogResult.OK;
            ButtonExClose.DialogResult = DialogResult.Cancel;

            // Enter always triggers a filter, while TextChanged filters only when m_IsJustInTime
            // is true.
            WMTextBoxFilter.KeyDown += WMTextBoxFilter_KeyDown;
            WMTextBoxFilter.TextChanged += WMTextBoxFilter_TextChanged;
            
            m_ShowFieldList = new List<string>();
            m_RealFieldList = new List<string>();
        }
      

        /// <summary>
        /// 窗体加载完毕
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormForQuickAddContact_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters. The contact list needs the DAO initialised first, and the
                // edit table and both field lists must exist before any click opens the edit
                // panel, because FillDataStruct reads them.
                InitHostFormPosition();

                labelCaption.Text = "添加电话" + m_TargetPhone + "到联系人";

                DAOForSQLServerCE.Instance.Ini();
                RefreshContactList();//得到所有联系人列表
                IniDataTableForEdit();//初始化联系人电话信息表
                // Both field-list methods append rather than replace, so each run of Load adds
                // eleven entries to each list.
                IniShowFieldList();//初始化界面显示字段列表
                IniRealFieldList();//初始化数据库字段列表
            }
            catch (Exception ex)
            {
                // Any failure in the steps above, including database initialisation, is logged and
                // reported in a message box. Setting DialogResult to Cancel then closes the dialog
                // when it is shown modally.
                CommonLogger.Logger.ERROR("FormForQuickAddContact", "FormForQuickAddContact_Load".PadRight(30), "窗体加载操作逻辑" + "------异常:" + ex.Message);
                MessageBox.Show("初始化联系人信息失败.");
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Centres the form on the primary screen's working area using integer division. For
        /// example, a 1920 by 1040 working area and a 214 by 398 form give a location of (853,
        /// 321).
        /// </summary>
        private void InitHostFormPosition()
        {
            //设置窗体显示初始位置
            Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - Height) / 2);
        }

        /// <summary>
        /// 可以按住窗体标题进行拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void labelCaption_MouseDown(object sender, MouseEventArgs e)
        {
            // The caption label sits on top of titlePanel and would otherwise take the press
            // itself. Passing the event to the form's OnMouseDown lets the form's own mouse-down
            // handling run as if the title area were pressed.
            OnMouseDown(e);
        }
        
        /// <summary>
        /// 设置窗体颜色
        /// </summary>
        /// <param name="instance"></param>
        public void IniColorTable(BuiltInColorTable instance)
        {
            //窗体头部颜色
            titlePanel.ColorTopBegin = instance.ColorTable.ColorGradientBegin;
            titlePanel.ColorTopEnd = instance.ColorTable.ColorGradientMiddleEnd;

            //窗体背景色
            FillBorderPanelWorkAreaForSelectContact.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            // Only the select panel's gradient is set here; the edit panel keeps the gradient
            // colours from the designer.
            FillBorderPanelWorkAreaForSelectContact.LinearGradientEndColor = instance.ColorTable.ColorGradientMiddleEnd;

            //窗体按钮颜色
            ButtonExConfirm.BaseColor = instance.ColorTable.ColorNormalBase;
            ButtonExClose.BaseColor = instance.ColorTable.ColorNormalBase;

            //联系人列表被选中时的颜色
            listBoxExContactList.SelectedColor = instance.ColorTable.ColorNormalBase;
        }

        private bool CheckBoundInfo(string targetPhone, EnumBoundType enumBoundType)
        {
            bool result = false;
            return result;
        }


        private bool MakeSQLForBoundInfo(out string strSQL)
        {
            bool result = false;
            strSQL = string.Empty;
            try
            {
                strSQL = "UPDATE T_BOUNDINFO SET LINKMANID= '#@ID@#' WHERE  ID IN (SELECT TBI.ID FROM T_BOUNDLOG AS TBL, T_BOUNDINFO AS TBI WHERE ";
                if (m_EnumBoundType == EnumBoundType.T_INCOMING || m_EnumBoundType == EnumBoundType.T_OUTGOING)
                {
                    strSQL = strSQL + "TBL.ANI = '#@OPPOSITENUMBER@#' AND TBL.ID = TBI.ID)";
                }
                else
                {
                    strSQL = strSQL + "TBL.DNIS = '#@OPPOSITENUMBER@#' AND TBL.ID = TBI.ID)";
                }

                strSQL = strSQL.Replace("#@ID@#", m_ID);
                strSQL = strSQL.Replace("#@OPPOSITENUMBER@#", m_TargetPhone);
                Console.WriteLine("MakeSQLForBoundInfo strSQL = {0}", strSQL);
                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("MakeSQL exception {0}", ex.Message);
            }
            return result;
        }

        private bool MakeSQL(EnumIntoMode intoMode, out string strSQL)
        {
            bool result = false;
            strSQL = string.Empty;
            try
            {
                if (intoMode == EnumIntoMode.AddContact)
                {
                    strSQL = "INSERT INTO T_PHONE(";
                    StringBuilder stringBuilder = new StringBuilder();
                    StringBuilder stringBuilder2 = new StringBuilder();

                    stringBuilder.Append("ID, ");
                    stringBuilder2.Append("'");
                    stringBuilder2.Append(m_ID);
                    stringBuilder2.Append("', ");
                    for (int i = 0; i < m_DataTableForEdit.Rows.Count; i++)
                    {
                        stringBuilder.Append(Convert.ToString(m_DataTableForEdit.Rows[i][1]));
                        stringBuilder.Append(", ");
                        stringBuilder2.Append("'");
                        stringBuilder2.Append(Convert.ToString(m_DataTableForEdit.Rows[i][2]));
                        stringBuilder2.Append("', ");
                    }
                    stringBuilder.Append(") Values(");
                    stringBuilder2.Append("')");

                    strSQL = strSQL + stringBuilder.ToString().Replace(", )", ")");
                    strSQL = strSQL + stringBuilder2.ToString().Replace(", ')", ")");
                }
                else
                {

                    strSQL = "UPDATE T_PHONE SET ";
                    StringBuilder stringBuilder = new StringBuilder();
                    for (int i = 0; i < m_DataTableForEdit.Rows.Count; i++)
                    {
                        stringBuilder.Append(Convert.ToString(m_DataTableForEdit.Rows[i][1]));
                        stringBuilder.Append(" = '");
                        stringBuilder.Append(Convert.ToString(m_DataTableForEdit.Rows[i][2]));
                        stringBuilder.Append("', ");
                    }
                    stringBuilder.Append(" SYNCSTAT = 0 ");//更新电话信息后需要提交服务器进行同步操作        
                    stringBuilder.Append(" WHERE ID = '");
                    stringBuilder.Append(m_ID);
                    stringBuilder.Append("' AND ISDELETED = ");
                    stringBuilder.Append((0).ToString());

                    strSQL = strSQL + stringBuilder.ToString();
                }
                Console.WriteLine("MakeSQL strSQL = {0}", strSQL);
                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("MakeSQL exception {0}", ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExCancel_Click(object sender, EventArgs e)
        {
            // Cancel does not close the dialog. It stops any running show slide and starts the
            // hide slide, which ends by bringing the select panel back to the front.
            timerAnimationShow.Enabled = false;
            timerAnimationHide.Interval = 20;
            timerAnimationHide.Enabled = true;
        }
        private void DirectAddContact()
        {
            int addCount = 0;
            m_ID = ElraTra.NSuite.ImportAndExport.HelperForID.CreateUniqKey();
            bool isContactSave = DAOForSQLServerCE.Instance.AddLinkMan(m_ID, WMTextBoxFilter.Text, string.Empty, string.Empty, string.Empty, 0.ToString(), string.Empty, DateTime.Parse("1900-1-1 0:00:00"), DateTime.Now, out addCount);

            if (isContactSave)
            {
                if (addCount > 0)
                {
                    //刷新联系人列表
                    RefreshContactList(WMTextBoxFilter.Text, true);
                }
                else
                {
                    Console.WriteLine("创建联系人失败.");
                }
            }
            else
            {
                Console.WriteLine("创建联系人失败.");
            }
        }
        private void ExecAddInfo()
        {
            int addCount = -1;
            bool isExecAdd = false;
            if (m_HadPhone)
            {
                isExecAdd = DAOForSQLServerCE.Instance.ModifyPhone(m_ID, m_Field, m_TargetPhone, out addCount);
            }
            else
            {
                isExecAdd = DAOForSQLServerCE.Instance.AddPhone(m_ID, m_Field, m_TargetPhone, out addCount);
            }
            if (isExecAdd && addCount == 1)
            {
                MessageBox.Show("添加电话号码成功.");
            }
            else
            {
                MessageBox.Show("添加电话号码失败.");
            }
        }

        private void CreateContactAndPhone()
        {
            int addCount = 0;
            bool isPhoneAdd = false;
            m_ID = ElraTra.NSuite.ImportAndExport.HelperForID.CreateUniqKey();
            bool isContactSave = DAOForSQLServerCE.Instance.AddLinkMan(m_ID, WMTextBoxFilter.Text, string.Empty, string.Empty, string.Empty, 0.ToString(), string.Empty, DateTime.Parse("1900-1-1 0:00:00"), DateTime.Now, out addCount);

            if (isContactSave && addCount == 1)
            {
                //刷新联系人列表
                RefreshContactList(WMTextBoxFilter.Text, true);
                
                //添加电话到联系人
                isPhoneAdd = DAOForSQLServerCE.Instance.AddPhone(m_ID, m_Field, m_TargetPhone, out addCount);

                if (isPhoneAdd && addCount == 1)
                {
                    MessageBox.Show("添加联系人及电话号码成功.");
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("添加电话号码失败.");
                }


            }
            else
            {
                MessageBox.Show("添加联系人失败.");
            }
        }
                
        /// <summary>
        /// 过滤文本框内容其改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WMTextBoxFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Exceptions from filtering, such as a row filter that cannot be evaluated, are
                // logged and swallowed so typing can continue.
                if (m_IsJustInTime)//如果是即时模式 
                {
                    FilterItem(WMTextBoxFilter.Text);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormForQuickAddContact", "WMTextBoxFilter_TextChanged".PadRight(30), "过滤文本框文本改变操作逻辑" + "------异常:" + ex.Message);
            }

        }

        /// <summary>
        /// 过滤文本框回车操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WMTextBoxFilter_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes modifier keys, so Shift+Enter or Ctrl+Enter does not match and
                // does not filter.
                if (e.KeyData == Keys.Enter)
                {
                    FilterItem(WMTextBoxFilter.Text);
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR("FormForQuickAddContact", "WMTextBoxFilter_KeyDown".PadRight(30), "过滤文本框按键按下操作逻辑" + "------异常:" + ex.Message);
            }
        }

        /// <summary>
        /// 确认过滤条件
        /// </summary>
        /// <param name="filterString">过滤条件</param>
        private void FilterItem(string filterString)
        {
            // Logs the start and then delegates, so Enter and immediate-mode text changes both
            // take the same filtering path.
            CommonLogger.Logger.INFO("FormForQuickAddContact", "FilterItem".PadRight(30), "G3NSuite模拟执行过滤条件" + "------开始");

            RefreshContactList(filterString);
        }

        /// <summary>
        /// 得到联系人列表并刷新窗体显示
        /// </summary>
        private void RefreshContactList()
        {
            // A fresh table is created on each call, so rows from an earlier load are not kept.
            // The ref argument lets the DAO replace the table, which is why null is checked again
            // below.
            m_DataTableForAllContact = new DataTable();
            // The stopwatch only times the query and the list fill for console output; it has no
            // effect on the result.
            System.Diagnostics.Stopwatch sWatch = new System.Diagnostics.Stopwatch();
            sWatch.Start();
            bool result = DAOForSQLServerCE.Instance.GetAllContactList(ref m_DataTableForAllContact);
            sWatch.Stop();
            Console.WriteLine("GetAllContactList kill time = {0}", sWatch.ElapsedMilliseconds);
            if (result)
            {
                if (m_DataTableForAllContact == null)
                {
                    MessageBox.Show("获取联系人信息失败 = 0.");
                }
                else
                {
                    sWatch.Reset();
                    sWatch.Start();
                    listBoxExContactList.Items.Clear();
                    for (int i = 0; i < m_DataTableForAllContact.Rows.Count; i++)
                    {
                        ListBoxExItem item = new ListBoxExItem();
                        // Column 1 becomes the visible name, and column 0, the contact id, goes
                        // into Tag. The double-click handler reads Tag back into m_ID.
                        item.Text = Convert.ToString(m_DataTableForAllContact.Rows[i][1]);
                        item.Tag = Convert.ToString(m_DataTableForAllContact.Rows[i][0]);
                        listBoxExContactList.Items.Add(item);
                    }
                    if (listBoxExContactList.Items.Count > 0) listBoxExContactList.SelectedIndex = 0;
                    sWatch.Stop();
                    Console.WriteLine("FillList kill time = {0}", sWatch.ElapsedMilliseconds);
                }
            }
            else
            {
                MessageBox.Show("获取联系人信息失败.");
            }
        }

        /// <summary>
        /// 转义过滤表达式中LIKE条件的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeLikeValue(string value)
        {
            // Null and empty input are returned unchanged. The one-argument RefreshContactList
            // never passes empty text, because it reloads the full list instead.
            if (string.IsNullOrEmpty(value)) return value;
            StringBuilder stringBuilder = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // In a DataView LIKE pattern, '[', ']', '%' and '*' are wildcard or bracket
                // characters, so each is wrapped in brackets to match literally. A single quote is
                // doubled so it cannot end the quoted literal; for example, 50%o'k becomes
                // 50[%]o''k.
                switch (c)
                {
                    case '[':
                    case ']':
                    case '%':
                    case '*':
                        stringBuilder.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        stringBuilder.Append("''");
                        break;
                    default:
                        stringBuilder.Append(c);
                        break;
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// 过滤联系人列表
        /// </summary>
        /// <param name="strFilter"></param>
        private void RefreshContactList(string strFilter)
        {
            // Empty filter text goes back to the database for the whole list. Any other text
            // filters the cached m_DataTableForAllContact in memory without a new query.
            if (string.IsNullOrEmpty(strFilter))
            {
                RefreshContactList();
            }
            else
            {
                DataView dataView = new DataView();
                dataView.Table = m_DataTableForAllContact;
                // When UtilityHelper.IsValidPY accepts the text, it is matched as a substring of
                // the PYM or FullPYM columns; otherwise it is matched against LastName. For input
                // zs the filter becomes PYM LIKE '%zs%' OR FullPYM LIKE '%zs%'. If a named column
                // is missing from the cached table, setting RowFilter throws, and the text box
                // handlers log the error.
                if (UtilityHelper.IsValidPY(strFilter))
                {
                    dataView.RowFilter = "PYM LIKE '%" + EscapeLikeValue(strFilter) + "%' OR FullPYM LIKE '%" + EscapeLikeValue(strFilter) + "%'";
                }
                else
                {
                    dataView.RowFilter = "LastName LIKE '%" + EscapeLikeValue(strFilter) + "%'";
                }
                // ToTable copies the matching rows into a new table, so the cache stays complete
                // for the next filter.
                m_DataTableForFilter = dataView.ToTable();

                listBoxExContactList.Items.Clear();
                // With no match the list is left empty and nothing is selected; the early return
                // skips setting SelectedIndex.
                if (m_DataTableForFilter == null || m_DataTableForFilter.Rows.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < m_DataTableForFilter.Rows.Count; i++)
                {
                    ListBoxExItem item = new ListBoxExItem();
                    item.Text = Convert.ToString(m_DataTableForFilter.Rows[i][1]);
                    item.Tag = Convert.ToString(m_DataTableForFilter.Rows[i][0]);
                    listBoxExContactList.Items.Add(item);
                }
                listBoxExContactList.SelectedIndex = 0;
            }
        }
        private void RefreshContactList(string strFilter,bool isAddContact)
        {
            bool result = DAOForSQLServerCE.Instance.GetAllContactList(ref m_DataTableForAllContact);
            if (result && m_DataTableForAllContact != null && m_DataTableForAllContact.Rows.Count>0)
            {
                DataView dataView = new DataView();
                dataView.Table = m_DataTableForAllContact;
                if (UtilityHelper.IsValidPY(strFilter))
                {
                    dataView.RowFilter = "PYM LIKE '%" + EscapeLikeValue(strFilter) + "%' OR FullPYM LIKE '%" + EscapeLikeValue(strFilter) + "%'";
                }
                else
                {
                    dataView.RowFilter = "LastName LIKE '%" + EscapeLikeValue(strFilter) + "%'";
                }
                m_DataTableForFilter = dataView.ToTable();

                listBoxExContactList.Items.Clear();
                if (m_DataTableForFilter == null || m_DataTableForFilter.Rows.Count == 0)
                {
                    return;
                }
                for (int i = 0; i < m_DataTableForFilter.Rows.Count; i++)
                {
                    ListBoxExItem item = new ListBoxExItem();
                    item.Text = Convert.ToString(m_DataTableForFilter.Rows[i][1]);
                    item.Tag = Convert.ToString(m_DataTableForFilter.Rows[i][0]);
                    listBoxExContactList.Items.Add(item);
                }
                listBoxExContactList.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 添加联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabelAddContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the edit panel for a new contact. m_ID is left as it is, because the add path
            // does not send it to the DAO.
            m_EnumIntoMode = EnumIntoMode.AddContact;
            ShowAddContactPanel();
        }

        /// <summary>
        /// 双击联系人列表从该列表中添加联系人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxExContactList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns -1 when the double-click lands away from any item, for
            // example below the last one; nothing happens then.
            int selectIndex = listBoxExContactList.IndexFromPoint(e.X, e.Y);

            if (selectIndex == -1)
            {
            }
            else
            {
                listBoxExContactList.SelectedIndex = selectIndex;
                try
                {
                    // The name and the id from the Tag set by RefreshContactList are what the edit
                    // panel shows, and what QueryPhoneList and QuickModifyContact use.
                    m_SelectContactName = listBoxExContactList.Items[selectIndex].Text;
                    m_ID = Convert.ToString(listBoxExContactList.Items[selectIndex].Tag);

                }
                catch (Exception ex)
                {
                    Console.WriteLine("{0}", ex.Message);
                }
                m_EnumIntoMode = EnumIntoMode.SelectContact;
                ShowAddContactPanel();
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonExClose_Click(object sender, EventArgs e)
        {
            // Sets Cancel directly, which closes the dialog when it is shown modally.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 显示创建或编辑联系人面板
        /// </summary>
        private void ShowAddContactPanel()
        {
            // Both modes show the same picture. Only the name box differs: it is prefilled with
            // the chosen contact's name, or cleared for a new contact.
            if (m_EnumIntoMode == EnumIntoMode.SelectContact)
            {
                WatermarkTextBoxLastName.Text = m_SelectContactName;
                PictureBoxPerson.Image = Properties.Resources.mane;
            }
            else
            {
                WatermarkTextBoxLastName.Text = string.Empty;
                PictureBoxPerson.Image = Properties.Resources.mane;
            }

            //获取相关联系人联系方式
            GetPhoneList();

            // The panel is reset to m_ShowPoint and brought in front of the select panel before
            // the timer starts. This way every opening slides from the same place, even if a hide
            // was only half done. Disabling the hide timer keeps the two animations from fighting
            // over Location.
            FillBorderPanelWorkAreaForAddContact.Location = m_ShowPoint;
            FillBorderPanelWorkAreaForAddContact.BringToFront();
            FillBorderPanelWorkAreaForAddContact.Visible = true;
            timerAnimationHide.Enabled = false;
            timerAnimationShow.Interval = 20;
            timerAnimationShow.Enabled = true;
        }

        /// <summary>
        /// 编辑面板显示动画定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerAnimationShow_Tick(object sender, EventArgs e)
        {
            // Each 20 ms tick moves the panel 10 pixels up and left until it passes m_StopPoint,
            // then snaps it there and stops. From (60, 80) the path runs (50, 70) down to (0, 20),
            // and the seventh tick snaps it to (1, 20), about 140 ms in all.
            int x = FillBorderPanelWorkAreaForAddContact.Location.X;
            int y = FillBorderPanelWorkAreaForAddContact.Location.Y;
            if (x < m_StopPoint.X || y < m_StopPoint.Y)
            {
                FillBorderPanelWorkAreaForAddContact.Location = m_StopPoint;
                timerAnimationShow.Enabled = false;
            }
            else
            {
                x -= 10;
                y -= 10;
                FillBorderPanelWorkAreaForAddContact.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// 编辑面板隐藏动画定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerAnimationHide_Tick(object sender, EventArgs e)
        {
            // Mirrors the show slide, moving 10 pixels down and right per tick until past
            // m_ShowPoint. From (1, 20) the panel reaches (61, 80) on the sixth tick. The seventh
            // tick snaps it back to (60, 80), hides it and brings the select panel to the front.
            int x = FillBorderPanelWorkAreaForAddContact.Location.X;
            int y = FillBorderPanelWorkAreaForAddContact.Location.Y;
            if (x > m_ShowPoint.X || y > m_ShowPoint.Y)
            {
                FillBorderPanelWorkAreaForAddContact.Location = m_ShowPoint;
                FillBorderPanelWorkAreaForAddContact.Visible = false;
                FillBorderPanelWorkAreaForSelectContact.BringToFront();
                timerAnimationHide.Enabled = false;
            }
            else
            {
                x += 10;
                y += 10;
                FillBorderPanelWorkAreaForAddContact.Location = new Point(x, y);
            }
        }

        /// <summary>
        /// Query first, then bind, so the grid is pointed at m_DataTableForEdit only after its rows
        /// have been rebuilt for the current mode.
        /// </summary>
        private void GetPhoneList()
        {
            QueryPhoneList();//获取相关联系人联系方式
            BindDataStruct();//绑定到编辑界面
        }
        
        private void QueryPhoneList()
        {
            // Reset on every opening so a value from an earlier contact does not carry over.
            m_HadPhone = false;
            DataTable dataTable = new DataTable();
            if (m_EnumIntoMode == EnumIntoMode.SelectContact)//表明是选择列表中的联系人
            {
                // Only SelectContact mode queries the database. A new contact, a failed query or a
                // contact with no phone row all get the default rows, with the target number in
                // the first slot.
                bool result = DAOForSQLServerCE.Instance.GetPhoneListByContactID(m_ID, ref dataTable);
                if (result && dataTable != null && dataTable.Rows.Count > 0)
                {
                    m_HadPhone = true;
                    FillDataStruct(dataTable);
                }
                else
                {
                    FillDataStruct();
                }
            }
            else
            {
                FillDataStruct();
            }
        }

        private void BindDataStruct()
        {
            // Without this the grid would add a column for every table column, including the
            // database column names. With it, only the two designer columns show, mapped by
            // DataPropertyName to the label and number columns. The label column is read-only, so
            // only numbers can be edited.
            DataGridViewPhoneList.AutoGenerateColumns = false;
            DataGridViewPhoneList.DataSource = m_DataTableForEdit;

            ColumnFieldName.DataPropertyName = "号码类别";
            ColumnValue.DataPropertyName = "电话号码";
        }

        private void FillDataStruct()
        {
            // Only the rows are cleared, not the table, so the three columns from
            // IniDataTableForEdit stay in place for the grid binding.
            m_DataTableForEdit.Rows.Clear();
            // Builds eleven rows, one per slot. The target number goes into slot 0 (label 手机号码,
            // column Phone0), and the other slots start empty. Passing true to LoadDataRow accepts
            // each row, so the rows start unchanged.
            m_DataTableForEdit.LoadDataRow(new object[] { m_ShowFieldList[0], m_RealFieldList[0], m_TargetPhone }, true);
            for (int i = 1; i < m_ShowFieldList.Count; i++)
            {
                m_DataTableForEdit.LoadDataRow(new object[] { m_ShowFieldList[i], m_RealFieldList[i], "" }, true);
            }
            
        }
        /// <summary>
        /// Uses only the first row of the query result and reads its columns by position, taking
        /// column i as the value of m_RealFieldList[i]. The result therefore needs at least eleven
        /// columns in that order.
        /// </summary>
        private void FillDataStruct(DataTable dataTable)
        {
            m_DataTableForEdit.Rows.Clear();
            bool hadFilledNumber = false;
            int emptyRow = -1;
            for (int i = 0; i < m_ShowFieldList.Count; i++)
            {
                // DBNull and empty strings both count as an empty slot. The first empty slot found
                // is remembered for the target number.
                if (dataTable.Rows[0][i] == DBNull.Value || string.IsNullOrEmpty(Convert.ToString(dataTable.Rows[0][i])))
                {
                    if (emptyRow == -1) emptyRow = i;
                    m_DataTableForEdit.LoadDataRow(new object[] { m_ShowFieldList[i], m_RealFieldList[i], "" }, true);
                }
                else
                {
                    m_DataTableForEdit.LoadDataRow(new object[] { m_ShowFieldList[i], m_RealFieldList[i], dataTable.Rows[0][i] }, true);
                    // A slot that already holds the target number means the number is not added a
                    // second time.
                    if (Convert.ToString(dataTable.Rows[0][i]).CompareTo(m_TargetPhone) == 0)
                    {
                        hadFilledNumber = true;
                    }
                }
            }
            // Example: slot 0 holds A, slots 1 and 2 are empty, and the target is B, so B goes
            // into slot 1. If the target is already present, or all eleven slots are filled, no
            // slot changes.
            if (!hadFilledNumber && emptyRow != -1)
            {
                m_DataTableForEdit.Rows[emptyRow][2] = m_TargetPhone;
            }
        }

        /// <summary>
        /// Column order matters. FillDataStruct writes the target number by index 2, and the grid
        /// binds to the first and third columns by name.
        /// </summary>
        private void IniDataTableForEdit()
        {
            m_DataTableForEdit = new DataTable("PhoneList");
            m_DataTableForEdit.Columns.Add("号码类别", typeof(string));
            m_DataTableForEdit.Columns.Add("字段名称", typeof(string));
            m_DataTableForEdit.Columns.Add("电话号码", typeof(string));
            
        }

        /// <summary>
        /// Eleven column names; entry i pairs with m_ShowFieldList[i].
        /// </summary>
        private void IniRealFieldList()
        {
            m_RealFieldList.Add("Phone0");
            m_RealFieldList.Add("Phone1");
            m_RealFieldList.Add("Phone2");
            m_RealFieldList.Add("Phone3");
            m_RealFieldList.Add("Phone4");
            m_RealFieldList.Add("Phone5");
            m_RealFieldList.Add("Phone6");
            m_RealFieldList.Add("Phone7");
            m_RealFieldList.Add("Phone8");
            m_RealFieldList.Add("Phone9");
            m_RealFieldList.Add("Phone10");
        }
        private void IniShowFieldList()
        {
            m_ShowFieldList.Add("手机号码");
            m_ShowFieldList.Add("固定电话");
            m_ShowFieldList.Add("助理电话");
            m_ShowFieldList.Add("商务电话");
            m_ShowFieldList.Add("商务电话2");
            m_ShowFieldList.Add("商务传真");
            m_ShowFieldList.Add("车载电话");
            m_ShowFieldList.Add("家庭电话2");
            m_ShowFieldList.Add("家庭传真");
            m_ShowFieldList.Add("其他电话");
            m_ShowFieldList.Add("其他传真");
        }

        private void ButtonExConfirm_Click(object sender, EventArgs e)
        {
            // An empty name shows a message, focuses the box and sets DialogResult to Cancel,
            // which closes a modal dialog. ButtonExConfirmForShow_Click checks the name first, so
            // that path keeps the dialog open.
            if (string.IsNullOrEmpty(WatermarkTextBoxLastName.Text))
            {
                MessageBox.Show("请输入联系人姓名.");
                WatermarkTextBoxLastName.Focus();
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                EnumExecResult result = EnumExecResult.SUCCESS;
                string exeMessage = string.Empty;
                
                bool isSucc = false;
                // A new contact goes to QuickAddContact with the name and the edited phone rows. A
                // chosen contact goes to QuickModifyContact, which also gets m_ID. On failure, the
                // message shows the result code and the exception text returned through
                // exeMessage.
                if (m_EnumIntoMode == EnumIntoMode.AddContact)
                {
                    // m_DataTableForEdit holds whatever the user typed into the grid, because the
                    // grid is bound to it.
                    isSucc = DAOForSQLServerCE.Instance.QuickAddContact(m_TargetPhone, WatermarkTextBoxLastName.Text, m_DataTableForEdit, out result, ref exeMessage);
                    if (isSucc)
                    {
                        MessageBox.Show("添加联系人成功.");
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("添加联系人失败,失败原因:" + result.ToString()+" ExceptionContent : "+exeMessage);
                        DialogResult = DialogResult.Cancel;
                    }
                }
                else
                {
                    isSucc = DAOForSQLServerCE.Instance.QuickModifyContact(m_TargetPhone, m_ID, WatermarkTextBoxLastName.Text, m_DataTableForEdit, out result, ref exeMessage);
                    if (isSucc)
                    {
                        MessageBox.Show("添加联系人成功.");
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show("添加联系人失败,失败原因:" + result.ToString()+" ExceptionContent : "+exeMessage);
                        DialogResult = DialogResult.Cancel;
                    }
                }
            }
        }

        private void ButtonExConfirmForShow_Click(object sender, EventArgs e)
        {
            // Same name check, but without touching DialogResult, so an empty name leaves the
            // dialog open. Otherwise it runs the confirm handler with the same arguments.
            if (string.IsNullOrEmpty(WatermarkTextBoxLastName.Text))
            {
                MessageBox.Show("请输入联系人姓名.");
                WatermarkTextBoxLastName.Focus();
            }
            else ButtonExConfirm_Click(sender, e);

        }
    }
}
