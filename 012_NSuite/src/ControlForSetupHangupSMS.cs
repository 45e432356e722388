/*
 * Manages hangup SMS for each agent phone number: a grid of policies, the sending limit of the
 * chosen number and an exception list, all read and changed through the
 * ControllerForSetupHangupSMS singleton, whose calls return a bool and leave their data in a
 * matching Result property. Every change path calls Verify first, which may show a code dialog and
 * then remembers success in m_IsVerified. Policies and limits are edited in two modeless windows
 * kept in fields and reused. A change event from the policy window reloads the whole policy list,
 * and choosing another phone number reloads its limit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NSuite.User;

namespace NSuite
{
    /// <summary>
    /// 挂机短信设置页(设置窗口与开店向导共用)：按电话号码管理挂机短信策略、每月发送限制与例外名单，
    /// 数据都在服务器上。需要短信验证的企业在第一次修改前须通过老板手机校验码验证。
    /// </summary>
    public partial class ControlForSetupHangupSMS : UserControl
    {
        #region 常量

        /// <summary>
        /// 挂机短信例外名单的类型
        /// </summary>
        private const string BLACKLISTTYPE = "hangupsms";

        /// <summary>
        /// 需要短信验证的功能名
        /// </summary>
        private const string VALIDATEFUNCNAME = "hangupSms";

        #endregion

        #region 成员变量

        /// <summary>
        /// 全部挂机短信策略
        /// </summary>
        private List<HangUpsmsConfig> m_HangUpsmsConfigList = new List<HangUpsmsConfig>();

        /// <summary>
        /// 当前号码的发送限制
        /// </summary>
        private HangUpSmsPeriod m_HangUpSmsPeriod;

        /// <summary>
        /// 本次是否已通过短信验证
        /// </summary>
        private bool m_IsVerified = false;

        /// <summary>
        /// Both windows are created on first use and reused until disposed; they are shown with
        /// this control as owner, and ClearPopWindows only hides them.
        /// </summary>
        private ViewForEditHangupSMSForPolicy m_ViewForPolicy;
        private ViewForEditHangupSMSForLimit m_ViewForLimit;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ControlForSetupHangupSMS 类的实例。
        /// </summary>
        public ControlForSetupHangupSMS()
        {
            InitializeComponent();
            dataGridViewPolicy.AutoGenerateColumns = false;
        }

        #endregion

        #region 公有成员

        /// <summary>
        /// 全部挂机短信策略(编辑策略时检查时间段是否重叠)
        /// </summary>
        public List<HangUpsmsConfig> HangUpsmsConfigList
        {
            // Returns the live list, not a copy; LoadDataForPolicy replaces the reference, so a
            // caller that keeps the old list will not see later reloads.
            get { return m_HangUpsmsConfigList; }
        }

        /// <summary>
        /// 从服务器读取可配置的电话号码与全部挂机短信策略
        /// </summary>
        public void LoadDataForPolicy()
        {
            lblErrorTip.Visible = false;
            ControllerForSetupHangupSMS controller = ControllerForSetupHangupSMS.Instance;
            if (controller.GetAgentTels())
            {
                // The current text is kept so the same number stays selected after the refill. If
                // it is gone, index 0 is chosen; for example, a number now at position 2 gives
                // index 2, and a missing one gives 0. A changed index raises SelectedIndexChanged,
                // which loads that number's limit.
                string current = ComboBoxAgentTel.Text;
                ComboBoxAgentTel.Items.Clear();
                foreach (string tel in controller.ResultForGetAgentTels.AgentTels)
                    ComboBoxAgentTel.Items.Add(tel);
                int index = ComboBoxAgentTel.Items.IndexOf(current);
                if (ComboBoxAgentTel.Items.Count > 0)
                    ComboBoxAgentTel.SelectedIndex = index >= 0 ? index : 0;
            }
            // If the read fails, the previous list is kept and bound again. A null result becomes
            // an empty list, so the grid and SelectedConfig never see null.
            if (controller.GetAll())
                m_HangUpsmsConfigList = controller.ResultForGetAll.HangUpsmsConfigs ?? new List<HangUpsmsConfig>();
            else
                Alert("读取挂机短信策略失败");
            // Setting null first makes the grid rebind even when the same list instance is
            // assigned again. Grid rows then match list indexes one to one, and SelectedConfig
            // relies on this.
            dataGridViewPolicy.DataSource = null;
            dataGridViewPolicy.DataSource = m_HangUpsmsConfigList;
        }

        /// <summary>
        /// 从服务器读取挂机短信例外名单
        /// </summary>
        /// <param name="isShowMessage">读取失败时是否提示</param>
        public void LoadDataForBlacklist(bool isShowMessage)
        {
            lblErrorTip.Visible = false;
            // The list is emptied before the request, so after a failure it stays empty; passing
            // false lets a caller load without showing the error label.
            ListBoxBlacklist.Items.Clear();
            if (ControllerForSetupHangupSMS.Instance.GetBlacklist(BLACKLISTTYPE))
            {
                foreach (string number in ControllerForSetupHangupSMS.Instance.ResultForBlackListGetAll.BlackList)
                    ListBoxBlacklist.Items.Add(number);
            }
            else if (isShowMessage)
            {
                Alert("读取例外名单失败");
            }
        }

        /// <summary>
        /// 发送限制保存后显示新的限制
        /// </summary>
        public void SetHangUpSMSLimit(HangUpSmsPeriod period)
        {
            m_HangUpSmsPeriod = period;
            ShowLimit();
        }

        /// <summary>
        /// 隐藏打开着的编辑窗口(切换向导步骤时)
        /// </summary>
        public void ClearPopWindows()
        {
            if (m_ViewForPolicy != null && !m_ViewForPolicy.IsDisposed && m_ViewForPolicy.Visible)
                m_ViewForPolicy.Hide();
            if (m_ViewForLimit != null && !m_ViewForLimit.IsDisposed && m_ViewForLimit.Visible)
                m_ViewForLimit.Hide();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Errors go to the inline red label rather than a message box, and each load method hides
        /// it again.
        /// </summary>
        private void Alert(string info)
        {
            lblErrorTip.Text = info;
            lblErrorTip.Visible = true;
        }

        /// <summary>
        /// 修改前的短信验证：企业设了老板号码且该功能需要验证时，每次打开页面只验证一次
        /// </summary>
        private bool Verify()
        {
            // No dialog is shown if verification already passed on this instance, if no admin
            // number is set, or if the function needs no validation. Only DialogResult.Yes counts,
            // so a cancelled dialog makes the next change ask again.
            if (m_IsVerified || string.IsNullOrEmpty(UserData.Instance.AdminNumber) || !UserData.Instance.GetFuncIsNeedValidate(VALIDATEFUNCNAME))
                return true;
            using (ViewForHangUpSMSVerifyCode view = new ViewForHangUpSMSVerifyCode())
            {
                m_IsVerified = view.ShowDialog(this) == DialogResult.Yes;
            }
            return m_IsVerified;
        }

        private HangUpsmsConfig SelectedConfig
        {
            get
            {
                // The bounds check guards against a row index that has no matching item in the
                // list.
                if (dataGridViewPolicy.CurrentRow == null || dataGridViewPolicy.CurrentRow.Index >= m_HangUpsmsConfigList.Count)
                    return null;
                return m_HangUpsmsConfigList[dataGridViewPolicy.CurrentRow.Index];
            }
        }

        private void ShowPolicyView(HangUpsmsConfig config)
        {
            if (m_ViewForPolicy == null || m_ViewForPolicy.IsDisposed)
            {
                // The handler is attached only when the window is created, so a reused window does
                // not trigger duplicate reloads.
                m_ViewForPolicy = new ViewForEditHangupSMSForPolicy();
                m_ViewForPolicy.HostControl = this;
                m_ViewForPolicy.HangupSMSConfigChangeHandler += new EventHandler(ViewForPolicy_HangupSMSConfigChangeHandler);
            }
            // 编辑窗口的标题显示 BindingTel；服务器返回的策略只有 AgentTel。
            if (string.IsNullOrEmpty(config.BindingTel))
                config.BindingTel = config.AgentTel;
            // 先显示再赋值：窗体第一次 Load 时才绑定下拉框的选项。
            if (!m_ViewForPolicy.Visible)
                m_ViewForPolicy.Show(this);
            m_ViewForPolicy.HangUpSmsConfig = config;
            // Activate brings an already open window to the front after it receives the new
            // config.
            m_ViewForPolicy.Activate();
        }

        /// <summary>
        /// 读取并显示当前号码的发送限制
        /// </summary>
        private void LoadLimit()
        {
            string tel = ComboBoxAgentTel.Text;
            // The cached limit is cleared first, so an empty number, a failed read or an empty
            // result shows the "not read" text, and ButtonExEditLimit then does nothing. Only the
            // first returned period is used.
            m_HangUpSmsPeriod = null;
            if (tel.Length > 0 && ControllerForSetupHangupSMS.Instance.GetAgentTelConfigs(tel)
                && ControllerForSetupHangupSMS.Instance.ResultForGetAgentTelConfigs.Configs != null
                && ControllerForSetupHangupSMS.Instance.ResultForGetAgentTelConfigs.Configs.Count > 0)
            {
                m_HangUpSmsPeriod = ControllerForSetupHangupSMS.Instance.ResultForGetAgentTelConfigs.Configs[0];
            }
            ShowLimit();
        }

        private void ShowLimit()
        {
            if (m_HangUpSmsPeriod == null)
            {
                LabelLimitContent.Text = "未读取到该号码的发送限制";
                return;
            }
            // Empty dates show as unlimited, and a MonthlyLimit of "-1" or empty shows as
            // unlimited too; for example, "100" is shown as "100 条".
            LabelLimitContent.Text = "开始日期：" + (string.IsNullOrEmpty(m_HangUpSmsPeriod.BeginDate) ? "不限" : m_HangUpSmsPeriod.BeginDate) + Environment.NewLine
                + "结束日期：" + (string.IsNullOrEmpty(m_HangUpSmsPeriod.EndDate) ? "不限" : m_HangUpSmsPeriod.EndDate) + Environment.NewLine
                + "每月最多发送：" + (m_HangUpSmsPeriod.MonthlyLimit == "-1" || string.IsNullOrEmpty(m_HangUpSmsPeriod.MonthlyLimit) ? "不限" : m_HangUpSmsPeriod.MonthlyLimit + " 条");
        }

        #endregion

        #region 事件处理

        private void ViewForPolicy_HangupSMSConfigChangeHandler(object sender, EventArgs e)
        {
            LoadDataForPolicy();
        }

        private void ComboBoxAgentTel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also runs when LoadDataForPolicy changes SelectedIndex during a refill.
            LoadLimit();
        }

        private void ButtonExAddPolicy_Click(object sender, EventArgs e)
        {
            string tel = ComboBoxAgentTel.Text;
            // Empty text means no agent numbers were loaded, so there is nothing to attach a
            // policy to.
            if (tel.Length == 0)
            {
                Alert("没有可配置挂机短信的电话号码");
                return;
            }
            if (!Verify())
                return;
            // The defaults for a new policy are 08:00 to 18:00, SmsType "0" and SmsPolicy "-1".
            // The content is the server's default template, or empty if that call fails.
            HangUpsmsConfig config = new HangUpsmsConfig();
            config.Id = string.Empty;
            config.AgentTel = tel;
            config.BindingTel = tel;
            config.BeginTime = "08:00";
            config.EndTime = "18:00";
            config.SmsType = "0";
            config.SmsPolicy = "-1";
            config.Content = ControllerForSetupHangupSMS.Instance.GetDefaultTemplate() ? ControllerForSetupHangupSMS.Instance.ResultForGetDefaultTemplate.Content : string.Empty;
            ShowPolicyView(config);
        }

        private void ButtonExEditPolicy_Click(object sender, EventArgs e)
        {
            // A row is required before Verify runs, so an empty click never opens the verification
            // dialog.
            if (SelectedConfig == null)
            {
                Alert("请先选择一条策略");
                return;
            }
            if (Verify())
                ShowPolicyView(SelectedConfig);
        }

        private void ButtonExDeletePolicy_Click(object sender, EventArgs e)
        {
            HangUpsmsConfig config = SelectedConfig;
            if (config == null)
            {
                Alert("请先选择一条策略");
                return;
            }
            // The || short-circuits: if verification fails, no confirmation box is shown, and
            // declining either step stops before any server call.
            if (!Verify() || MessageBox.Show(this, "确实要删除此挂机短信策略吗？", "删除策略", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // After a successful delete the whole list is read again from the server instead of
            // being changed locally.
            if (ControllerForSetupHangupSMS.Instance.DeleteConfig(config))
                LoadDataForPolicy();
            else
                Alert("删除策略失败");
        }

        private void ButtonExEditLimit_Click(object sender, EventArgs e)
        {
            // If no limit was read for this number, the click silently does nothing.
            if (m_HangUpSmsPeriod == null || !Verify())
                return;
            // This fills BindingTel on the cached period object itself, as ShowPolicyView does for
            // policies.
            if (string.IsNullOrEmpty(m_HangUpSmsPeriod.BindingTel))
                m_HangUpSmsPeriod.BindingTel = m_HangUpSmsPeriod.AgentTel;
            if (m_ViewForLimit == null || m_ViewForLimit.IsDisposed)
            {
                m_ViewForLimit = new ViewForEditHangupSMSForLimit();
                m_ViewForLimit.HostControl = this;
            }
            // Unlike the policy window, the period is assigned before Show.
            m_ViewForLimit.HangUpSmsPeriod = m_HangUpSmsPeriod;
            if (!m_ViewForLimit.Visible)
                m_ViewForLimit.Show(this);
            m_ViewForLimit.Activate();
        }

        private void ButtonExAddBlacklist_Click(object sender, EventArgs e)
        {
            // The checks run from cheapest to most costly: number format, then an exact match
            // against the trimmed text already listed, then verification, then the server call.
            string number = TextBoxBlacklist.Text.Trim();
            if (number.Length == 0 || !UtilityHelper.IsValidNumber(number))
            {
                Alert("请输入正确的电话号码");
                TextBoxBlacklist.Focus();
                return;
            }
            if (ListBoxBlacklist.Items.Contains(number))
            {
                Alert("该号码已在例外名单中");
                return;
            }
            if (!Verify())
                return;
            if (ControllerForSetupHangupSMS.Instance.AddBlacklist(number, BLACKLISTTYPE))
            {
                // The input is cleared only after a successful add, so the user can correct it
                // after a failure; the reload then shows any read error.
                TextBoxBlacklist.Clear();
                LoadDataForBlacklist(true);
            }
            else
            {
                Alert("添加例外号码失败");
            }
        }

        private void ButtonExDeleteBlacklist_Click(object sender, EventArgs e)
        {
            // With no item selected the click returns silently, without verification or a message.
            if (ListBoxBlacklist.SelectedItem == null || !Verify())
                return;
            if (ControllerForSetupHangupSMS.Instance.DeleteBlacklist(ListBoxBlacklist.SelectedItem.ToString(), BLACKLISTTYPE))
                LoadDataForBlacklist(true);
            else
                Alert("删除例外号码失败");
        }

        #endregion
    }
}
