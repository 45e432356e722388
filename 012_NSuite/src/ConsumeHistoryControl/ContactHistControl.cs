using System.Collections.Generic;
using System.Windows.Forms;
using NSuite.ConsumeHistoryControl;
using NSuite.ContactHistoryControl;
using NSuite.User;

namespace NSuite
{
    /// <summary>
    /// 往来通话列表（联系人详细信息的“往来通话”页）。表格、格式与动态效果沿用
    /// BoundHistoryControl，只是记录由调用方查好后传入。
    /// </summary>
    public class ContactHistControl : BoundHistoryControl
    {
        /// <summary>
        /// 显示给定的通话记录
        /// </summary>
        public void LoadData(List<ContactHistory> list)
        {
            DataGridView grid = (DataGridView)this.Controls["dataGridView1"];
            grid.DataSource = ListTabel.Instance.ListTransferTableOfHistory(list ?? new List<ContactHistory>(), ShowType.BoundHist);
            grid.Columns["CMyNumber"].Visible = UserData.Instance.BoundHisShowMyNumber;
        }
    }
}
