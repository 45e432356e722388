/*
 * Edits one product. Assigning Product fills the controls, or clears them when the product has no
 * ID. The confirm handler validates the input, then adds or updates through ProductManager. The ID
 * of m_Product, shared by the setter and the handler, chooses between adding and updating.
 * ProductListChangeHandler is raised only after a successful save.
 */
using System;
using System.Windows.Forms;
using NSuite.ProductManage;

namespace NSuite
{
    /// <summary>
    /// 新建或修改产品的窗口。产品编号为空时新建，否则更新；名称不能与其他产品重复。
    /// 保存后引发 ProductListChangeHandler 并关闭。
    /// </summary>
    public partial class ViewForEditProduceInfo : ViewForDialog
    {
        #region 事件

        /// <summary>
        /// 产品保存后引发
        /// </summary>
        public event EventHandler ProductListChangeHandler;

        #endregion

        #region 成员变量

        /// <summary>
        /// 正在编辑的产品
        /// </summary>
        private Product m_Product = new Product();

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ViewForEditProduceInfo 类的实例。
        /// </summary>
        public ViewForEditProduceInfo()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 正在编辑的产品，设置时填入各控件
        /// </summary>
        public Product Product
        {
            get { return m_Product; }
            set
            {
                // A null value becomes an empty Product, so the form opens in add mode instead of
                // failing on the reads below.
                m_Product = value ?? new Product();
                bool isNew = string.IsNullOrEmpty(m_Product.ID);
                LabelText.Text = isNew ? "增加产品" : "修改产品";
                TextBoxName.Text = isNew ? string.Empty : m_Product.Name;
                // "0.##" keeps at most two decimals and no trailing zeros: 12.50 shows as "12.5",
                // 10 as "10", 3.456 as "3.46".
                TextBoxPrice.Text = isNew ? string.Empty : m_Product.Price.ToString("0.##");
                // Negative stored credits show as 0.
                NumericUpDownCredits.Value = isNew ? 0 : Math.Max(0, m_Product.Credits);
                TextBoxDescription.Text = isNew ? string.Empty : m_Product.Description;
                // Hides an error left from an earlier use of the form.
                lblErrorTip.Visible = false;
            }
        }

        #endregion

        #region 私有方法

        private void Alert(string info)
        {
            lblErrorTip.Text = info;
            lblErrorTip.Visible = true;
        }

        #endregion

        #region 事件处理

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            string name = TextBoxName.Text.Trim();
            decimal price;
            if (name.Length == 0)
            {
                Alert("产品名称不能为空");
                TextBoxName.Focus();
                return;
            }
            // TryParse follows the current culture. A price of 0 is accepted, while negatives and
            // text such as "abc" are refused.
            if (!decimal.TryParse(TextBoxPrice.Text.Trim(), out price) || price < 0)
            {
                Alert("请输入正确的价格");
                TextBoxPrice.Focus();
                return;
            }
            Product sameName = ProductManager.GetProductByName(name);
            // A match with this product's own ID passes, so saving an edit without renaming works.
            // In add mode m_Product.ID is empty, so any stored product with that name blocks the
            // save.
            if (sameName != null && !string.IsNullOrEmpty(sameName.ID) && sameName.ID != m_Product.ID)
            {
                Alert("已经存在相同名称的产品");
                TextBoxName.Focus();
                return;
            }
            // Mono loses the first edit of a spin box whose value was never changed; the typed text
            // is taken as .NET's Value takes it.
            decimal typed;
            // Example: typed "2000000" becomes the Maximum 1000000, and typed "-5" becomes the
            // Minimum. Text that does not parse leaves Value unchanged.
            if (decimal.TryParse(NumericUpDownCredits.Text, out typed))
                NumericUpDownCredits.Value = Math.Max(NumericUpDownCredits.Minimum, Math.Min(NumericUpDownCredits.Maximum, typed));
            // The cast drops any fraction.
            int credits = (int)NumericUpDownCredits.Value;
            // AddProduct signals failure with a null or empty result, and UpdateProduct with null.
            // Either way the form stays open and shows the message.
            if (string.IsNullOrEmpty(m_Product.ID))
            {
                if (string.IsNullOrEmpty(ProductManager.AddProduct(name, price, TextBoxDescription.Text.Trim(), credits)))
                {
                    Alert("保存产品失败");
                    return;
                }
            }
            else if (ProductManager.UpdateProduct(m_Product.ID, name, price, TextBoxDescription.Text.Trim(), credits) == null)
            {
                Alert("保存产品失败");
                return;
            }
            if (ProductListChangeHandler != null)
                ProductListChangeHandler(this, EventArgs.Empty);
            Close();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
