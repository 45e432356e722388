/*
 * Lets the user spend a contact's points through one shared dialog. A caller gets Instance, calls
 * LoadData with the contact, name and balance, then shows the form. The confirm handler deducts
 * the chosen amount through MemberManager and raises ExchangePointEvent only after the deduction
 * succeeds. Confirm reads only m_LinkmanID and the spin box, both set by LoadData, so LoadData
 * must run before each showing. A close by the user or the owner becomes a Hide, so the same
 * instance is reused.
 */
using System;
using System.Windows.Forms;
using NSuite.MemberManage;

namespace NSuite
{
    /// <summary>
    /// 会员积分兑换窗口(共用一个实例)。显示联系人的现有积分，兑换时从积分中扣除输入的数量并引发
    /// ExchangePointEvent；关闭只隐藏窗口。
    /// </summary>
    public partial class FormExchangePoint : ViewForDialog
    {
        #region 单例

        private static FormExchangePoint m_Instance;

        /// <summary>
        /// 共用的实例
        /// </summary>
        public static FormExchangePoint Instance
        {
            get
            {
                // The IsDisposed check lets a new form be built if the old one was disposed by a
                // close that the FormClosing handler let through.
                if (m_Instance == null || m_Instance.IsDisposed)
                    m_Instance = new FormExchangePoint();
                return m_Instance;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 兑换成功后引发
        /// </summary>
        public event EventHandler<EventArgs> ExchangePointEvent;

        #endregion

        #region 成员变量

        /// <summary>
        /// 兑换积分的联系人编号
        /// </summary>
        private string m_LinkmanID;

        #endregion

        #region 构造函数

        private FormExchangePoint()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 填入联系人与现有积分
        /// </summary>
        public void LoadData(string linkmanID, string name, int points)
        {
            m_LinkmanID = linkmanID;
            LabelNameContent.Text = name;
            LabelPointsContent.Text = points.ToString();
            // A negative balance clamps the maximum to 0. For example, points = -5 gives Maximum
            // 0, Value 0 and a disabled confirm button, so nothing can be exchanged.
            NumericUpDownPoints.Maximum = Math.Max(0, points);
            NumericUpDownPoints.Value = NumericUpDownPoints.Maximum > 0 ? 1 : 0;
            ButtonExForConfirm.Enabled = points > 0;
        }

        #endregion

        #region 事件处理

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            // Mono loses the first edit of a spin box whose value was never changed; the typed text
            // is taken as .NET's Value takes it.
            decimal typed;
            // Assigning an out-of-range Value throws, so the typed amount is clamped into
            // Minimum..Maximum first. For example, typing 500 with Maximum 120 yields 120.
            if (decimal.TryParse(NumericUpDownPoints.Text, out typed))
                NumericUpDownPoints.Value = Math.Max(NumericUpDownPoints.Minimum, Math.Min(NumericUpDownPoints.Maximum, typed));
            int points = (int)NumericUpDownPoints.Value;
            if (points <= 0)
                return;
            // The amount is passed negated so the balance drops; exchanging 30 passes -30. On
            // failure the dialog stays open with the user's entry intact.
            if (!MemberManager.RechargeMemberAcount(m_LinkmanID, 0, 0, -points))
            {
                MessageBox.Show(this, "积分兑换失败", "积分兑换", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The dialog is hidden before the event is raised, so handlers run with it already
            // gone.
            Hide();
            if (ExchangePointEvent != null)
                ExchangePointEvent(this, EventArgs.Empty);
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// 共用的窗口只隐藏不关闭
        /// </summary>
        private void FormExchangePoint_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Other close reasons, such as application exit, fall through and really close the
            // form; after that, Instance builds a new one.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.FormOwnerClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        #endregion
    }
}
