/*
 * Runs one shared dialog for building a list of purchases for a contact and saving it in one step.
 * The caller assigns ConsumeRecordData, which reloads the product choices, the customer label and
 * the grid. Each Add turns the selected product, count and typed amount into a ConsumeRecord on
 * that data, and Delete removes one, both followed by RefreshList. Confirm saves, clears the data,
 * hides the window and raises AddConsumeEvent, so the caller must assign ConsumeRecordData again
 * before the next use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NSuite.ConsumeManage;
using NSuite.ProductManage;

namespace NSuite
{
    /// <summary>
    /// 添加消费记录的窗口(共用一个实例)。选择产品与数量加入本次消费清单，保存时把清单写入
    /// 本地库并引发 AddConsumeEvent；关闭只隐藏窗口。
    /// </summary>
    public partial class FormAddConsumeRecord : ViewForDialog
    {
        #region 单例

        private static FormAddConsumeRecord m_Instance;

        /// <summary>
        /// 共用的实例
        /// </summary>
        public static FormAddConsumeRecord GetInstance()
        {
            // The disposed check matters because the closing handler cancels only user and owner
            // closes; a close for any other reason disposes the form, and the next call builds a
            // new one.
            if (m_Instance == null || m_Instance.IsDisposed)
                m_Instance = new FormAddConsumeRecord();
            return m_Instance;
        }

        #endregion

        #region 事件

        /// <summary>
        /// 消费记录保存后引发
        /// </summary>
        public event EventHandler<EventArgs> AddConsumeEvent;

        #endregion

        #region 成员变量

        /// <summary>
        /// 本次消费的数据(联系人、通话与消费清单)
        /// </summary>
        private DataAddConsumeRecord m_ConsumeRecordData;

        /// <summary>
        /// 可选的产品
        /// </summary>
        private List<Product> m_ProductList = new List<Product>();

        #endregion

        #region 构造函数

        private FormAddConsumeRecord()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 本次消费的数据，设置时刷新联系人、产品与清单
        /// </summary>
        public DataAddConsumeRecord ConsumeRecordData
        {
            get { return m_ConsumeRecordData; }
            set
            {
                // Assigning, even the same object again, always reloads products from the manager
                // and resets the count to 1.
                m_ConsumeRecordData = value;
                LoadData();
            }
        }

        #endregion

        #region 私有方法

        private void LoadData()
        {
            // A null product list becomes empty, leaving the combo empty with SelectedIndex -1,
            // which UpdateAmount and Add check for. Combo items are added in list order, so a
            // combo index is also an index into m_ProductList.
            m_ProductList = ProductManager.GetAllProductList() ?? new List<Product>();
            ComboBoxProduct.Items.Clear();
            foreach (Product product in m_ProductList)
                ComboBoxProduct.Items.Add(product.Name);
            if (ComboBoxProduct.Items.Count > 0)
                ComboBoxProduct.SelectedIndex = 0;
            NumericUpDownCount.Value = 1;
            // With no data or no linkman the name is empty; a phone is appended in brackets only
            // when present, e.g. name "A" and phone "100" give "A(100)", and no phone gives "A".
            string name = m_ConsumeRecordData == null || m_ConsumeRecordData.LinkmanInfo == null ? string.Empty : m_ConsumeRecordData.LinkmanInfo.Name;
            string phone = m_ConsumeRecordData == null ? string.Empty : m_ConsumeRecordData.Phonenumber;
            LabelCustomerContent.Text = name + (string.IsNullOrEmpty(phone) ? string.Empty : "(" + phone + ")");
            RefreshList();
        }

        /// <summary>
        /// 重新显示消费清单与应收合计
        /// </summary>
        private void RefreshList()
        {
            // Rows are rebuilt from the record list each time, so the grid never keeps rows the
            // data no longer holds.
            dataGridViewRecords.Rows.Clear();
            if (m_ConsumeRecordData != null)
            {
                foreach (ConsumeRecord record in m_ConsumeRecordData.ConsumeRecordList)
                    dataGridViewRecords.Rows.Add(record.Products, record.Count, record.PayAmount.ToString("0.00"), record.Points);
            }
            LabelTotal.Text = "合计：" + (m_ConsumeRecordData == null ? 0m : m_ConsumeRecordData.StatisShoudPay).ToString("0.00") + " 元";
            // Confirm is enabled only while there is data with at least one record, so an empty
            // list cannot be saved from the button.
            ButtonExForConfirm.Enabled = m_ConsumeRecordData != null && m_ConsumeRecordData.ConsumeRecordList.Count > 0;
        }

        /// <summary>
        /// 选中的产品按数量的应收金额
        /// </summary>
        private void UpdateAmount()
        {
            if (ComboBoxProduct.SelectedIndex < 0)
                return;
            // Fills in a suggested amount, price times count, e.g. 12.5 × 3 shows "37.50"; the
            // user may overwrite it before adding.
            TextBoxAmount.Text = (m_ProductList[ComboBoxProduct.SelectedIndex].Price * NumericUpDownCount.Value).ToString("0.00");
        }

        #endregion

        #region 事件处理

        private void Product_Changed(object sender, EventArgs e)
        {
            UpdateAmount();
        }

        private void ButtonExAdd_Click(object sender, EventArgs e)
        {
            decimal amount;
            // Mono loses the first edit of a spin box whose value was never changed; the typed text
            // is taken as .NET's Value takes it.
            decimal typed;
            if (decimal.TryParse(NumericUpDownCount.Text, out typed))
                NumericUpDownCount.Value = Math.Max(NumericUpDownCount.Minimum, Math.Min(NumericUpDownCount.Maximum, typed));
            if (m_ConsumeRecordData == null || ComboBoxProduct.SelectedIndex < 0)
                return;
            // The amount comes from the editable text, not from the price, so PayAmount may differ
            // from ShouldPay; negative or unparsable text is refused.
            if (!decimal.TryParse(TextBoxAmount.Text.Trim(), out amount) || amount < 0)
            {
                MessageBox.Show(this, "请输入正确的金额", "添加消费记录", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TextBoxAmount.Focus();
                return;
            }
            Product product = m_ProductList[ComboBoxProduct.SelectedIndex];
            // The cast drops any fraction of the spin box value.
            int count = (int)NumericUpDownCount.Value;
            ConsumeRecord record = new ConsumeRecord();
            record.Products = product.Name;
            record.Count = count;
            // TotalAmount holds the unit price, while ShouldPay and Points scale with count, e.g.
            // price 10 and 5 credits at count 3 give ShouldPay 30 and Points 15.
            record.TotalAmount = product.Price;
            record.ShouldPay = product.Price * count;
            record.PayAmount = amount;
            record.Points = product.Credits * count;
            record.PayType = PayType.Cash;
            record.ConsumeTime = DateTime.Now;
            m_ConsumeRecordData.AddConsumeRecord(record);
            RefreshList();
        }

        private void ButtonExDelete_Click(object sender, EventArgs e)
        {
            if (m_ConsumeRecordData == null || dataGridViewRecords.CurrentRow == null)
                return;
            // The first grid column holds the product name, so deletion is requested by that name
            // and not by row position.
            m_ConsumeRecordData.DeleteConsumeRecord(dataGridViewRecords.CurrentRow.Cells[0].Value.ToString());
            RefreshList();
        }

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // A failed save leaves the data, the grid and the window as they are, so the user can
            // retry.
            if (m_ConsumeRecordData == null || !m_ConsumeRecordData.SaveConsumeRecord())
                return;
            // Clearing the data before raising the event makes the grid empty, shows a total of
            // 0.00 and disables Confirm.
            m_ConsumeRecordData = null;
            RefreshList();
            Hide();
            if (AddConsumeEvent != null)
                AddConsumeEvent(this, EventArgs.Empty);
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// 共用的窗口只隐藏不关闭
        /// </summary>
        private void FormAddConsumeRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user and owner closes are turned into hiding; other close reasons let the form
            // close and dispose.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.FormOwnerClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        #endregion
    }
}
