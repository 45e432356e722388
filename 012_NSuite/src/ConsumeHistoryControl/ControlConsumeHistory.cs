using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using NSuite.ConsumeManage;
using NSuite.ContactHistoryControl;

namespace NSuite.ConsumeHistoryControl
{
    /// <summary>
    /// 消费记录列表：联系人详细信息与来电弹屏里显示一个联系人的消费记录，
    /// 首页显示最近的消费记录（此时多一列联系人姓名）。
    /// </summary>
    public partial class ControlConsumeHistory : UserControl
    {
        #region 成员变量

        private string m_LinkmanName = string.Empty;
        private string m_PhoneNumber = string.Empty;

        #endregion

        public ControlConsumeHistory()
        {
            InitializeComponent();
            // 列由设计器定义并按DataPropertyName绑定
            this.dataGridViewConsume.AutoGenerateColumns = false;
        }

        #region 加载数据

        /// <summary>
        /// 显示一个联系人（或号码）的消费记录
        /// </summary>
        public void LoadData(List<ConsumeRecord> list, string linkmanName, string linkmanID, string phoneNumber)
        {
            m_LinkmanName = linkmanName ?? string.Empty;
            m_PhoneNumber = phoneNumber ?? string.Empty;
            // 没有姓名时以号码称呼
            string who = !string.IsNullOrEmpty(m_LinkmanName) ? m_LinkmanName : m_PhoneNumber;
            Bind(list, false, who + " 的消费记录");
        }

        /// <summary>
        /// 首页：显示最近的消费记录
        /// </summary>
        public void LoadRecentConsumeRecord()
        {
            List<ConsumeRecord> list = new List<ConsumeRecord>();
            try
            {
                list = ConsumeManager.GetRecentConsumeRecord();
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
            Bind(list, true, "最近消费记录");
        }

        private void Bind(List<ConsumeRecord> list, bool showLinkman, string title)
        {
            if (list == null) list = new List<ConsumeRecord>();
            DataTable dt = ListTabel.Instance.ListTransferTableOfConsumeRecord(list, ShowType.ConsumeHist);
            if (showLinkman)
            {
                dt.Columns.Add("LinkmanName", typeof(string));
                for (int i = 0; i < list.Count; i++)
                    dt.Rows[i]["LinkmanName"] = list[i].LinkmanName;
            }
            CLinkmanName.Visible = showLinkman;
            labelTitle.Text = title + "（" + list.Count + "条）";
            dataGridViewConsume.DataSource = dt;
        }

        #endregion

        #region 单元格格式与动态效果

        private void dataGridViewConsume_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DateTime time;
            // 表中的时间是文本，解析后按显示格式输出
            if (dataGridViewConsume.Columns[e.ColumnIndex].Name == "CConsumeTime" && e.Value != null && DateTime.TryParse(e.Value.ToString(), out time))
            {
                // 当年的记录省去年份
                e.Value = time.ToString(time.Year == DateTime.Today.Year ? "MM月dd日 HH:mm" : "yyyy年MM月dd日 HH:mm");
                e.FormattingApplied = true;
            }
        }

        private void dataGridViewConsume_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                dataGridViewConsume.Rows[e.RowIndex].DefaultCellStyle.BackColor = BoundHistoryControl.mouseEnterColor;
        }

        private void dataGridViewConsume_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                dataGridViewConsume.Rows[e.RowIndex].DefaultCellStyle.BackColor = BoundHistoryControl.mouseLeaveColor;
        }

        #endregion
    }
}
