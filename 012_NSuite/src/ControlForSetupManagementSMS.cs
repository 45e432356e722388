/*
 * Edits the daily or weekly business SMS settings held in one BossSmsItem and submits them to the
 * server. FillData copies the item into the list and combo boxes, and GetData copies them back
 * before reading or saving. OnContentChange sets IsModify and raises ControlContentChange, but it
 * returns early while FillData runs and until LoadData has been called once. LoadData should
 * therefore run before edits are meant to count. SaveData checks that an enabled setting has at
 * least one phone number, then calls the controller and clears IsModify only on success.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 经营短信(每日或每周把经营统计发给老板)设置页，设置窗口与开店向导共用。编辑接收手机、
    /// 发送周期与时刻；开关由宿主窗口的图片按钮切换。内容改动后 IsModify 为 true 并引发 ControlContentChange，
    /// SaveData 把设置提交到服务器。
    /// </summary>
    public partial class ControlForSetupManagementSMS : UserControl
    {
        #region 事件

        /// <summary>
        /// 设置内容被修改时引发
        /// </summary>
        public event EventHandler ControlContentChange;

        #endregion

        #region 成员变量

        /// <summary>
        /// 经营短信设置
        /// </summary>
        private BossSmsItem m_BossSmsItem = new BossSmsItem();

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        private bool m_IsModify = false;

        /// <summary>
        /// 是否已从服务器读取过设置；读取前的赋值(设计器)不算修改
        /// </summary>
        private bool m_IsLoaded = false;

        /// <summary>
        /// 正在把设置填入控件，此时不算修改
        /// </summary>
        private bool m_IsFilling = false;

        /// <summary>
        /// 添加接收手机的对话框
        /// </summary>
        private ViewForEditManagementSMS m_ViewForEditManagementSMS;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ControlForSetupManagementSMS 类的实例。
        /// </summary>
        public ControlForSetupManagementSMS()
        {
            InitializeComponent();
            // GetData and FillData map index 0 (daily) to Type "1" and index 1 (weekly) to Type
            // "2".
            ComboBoxType.Items.AddRange(new object[] { "每日", "每周" });
            // Index i stands for Day value i+1, so Monday is "1" and Sunday is "7".
            ComboBoxDay.Items.AddRange(new object[] { "周一", "周二", "周三", "周四", "周五", "周六", "周日" });
            // The index equals the hour, so index 8 is stored as TriggerClock "8".
            for (int hour = 0; hour < 24; hour++)
                ComboBoxClock.Items.Add(hour + "点");
        }

        #endregion

        #region 公有成员

        /// <summary>
        /// 经营短信设置，设置时填入各控件
        /// </summary>
        public BossSmsItem BossSmsItem
        {
            get
            {
                // Syncs from the controls first, so Tel, Type, Day and TriggerClock in the
                // returned item match what is on screen.
                GetData();
                return m_BossSmsItem;
            }
            set
            {
                // A null value becomes a fresh item so that FillData always has something to read.
                m_BossSmsItem = value ?? new BossSmsItem();
                FillData();
            }
        }

        /// <summary>
        /// 是否启用经营短信
        /// </summary>
        public bool ManagementSMSEnabled
        {
            get { return m_BossSmsItem.Enable; }
            set
            {
                // Only a real change counts, so setting the same value again does not mark the
                // page modified.
                bool changed = m_BossSmsItem.Enable != value;
                m_BossSmsItem.Enable = value;
                PanelSettings.Enabled = value;
                if (changed)
                    OnContentChange();
            }
        }

        /// <summary>
        /// 接收手机的个数
        /// </summary>
        public int CountForPhoneNumber
        {
            get { return ListBoxPhoneNumber.Items.Count; }
        }

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        public bool IsModify
        {
            get { return m_IsModify; }
        }

        /// <summary>
        /// 从服务器读取经营短信设置
        /// </summary>
        public void LoadData()
        {
            // On success the query result is read from the controller's
            // ResultForQueryManagementSMS.
            if (ControllerForSetupManagementSMS.Instance.QueryManagementSMS())
            {
                ResultForQueryManagementSMS result = ControllerForSetupManagementSMS.Instance.ResultForQueryManagementSMS;
                BossSmsItem item = result.BossSMSItem;
                // An item with no Day falls back to the result's TriggerForDayOfWeek before
                // FillData picks the weekday.
                if (string.IsNullOrEmpty(item.Day))
                    item.Day = result.TriggerForDayOfWeek;
                // Goes through the property setter, so FillData fills the controls without
                // counting as a modification.
                BossSmsItem = item;
                TextBoxContent.Text = result.Content;
            }
            else
            {
                Alert("读取经营短信设置失败");
            }
            // Set even when the query failed, so later edits are still tracked and the page starts
            // unmodified.
            m_IsLoaded = true;
            m_IsModify = false;
        }

        /// <summary>
        /// 把设置提交到服务器，成功返回 true
        /// </summary>
        public bool SaveData()
        {
            GetData();
            // GetData joins an empty list into an empty Tel. Disabling the SMS with no numbers can
            // still be saved.
            if (m_BossSmsItem.Enable && string.IsNullOrEmpty(m_BossSmsItem.Tel))
            {
                Alert("请至少添加一个接收经营短信的手机号码");
                return false;
            }
            if (ControllerForSetupManagementSMS.Instance.UpdateManagementSMS(m_BossSmsItem))
            {
                m_IsModify = false;
                Alert("经营短信设置已保存");
                return true;
            }
            // The server's ReturnMsg is appended so the user sees why the save failed.
            Alert("保存经营短信设置失败" + ControllerForSetupManagementSMS.Instance.ResultForUpdateManagementSMS.ReturnMsg);
            return false;
        }

        /// <summary>
        /// 添加一个接收手机
        /// </summary>
        public bool AddPhoneNumber(string phoneNumber)
        {
            // Null or empty input is rejected. Duplicates are not checked and the text is added as
            // given.
            if (string.IsNullOrEmpty(phoneNumber))
                return false;
            ListBoxPhoneNumber.Items.Add(phoneNumber);
            OnContentChange();
            return true;
        }

        /// <summary>
        /// 隐藏打开着的添加号码窗口(切换向导步骤时)
        /// </summary>
        public void ClearPopWindows()
        {
            // The dialog is only hidden, not disposed, so ButtonExAdd_Click can show the same
            // instance again.
            if (m_ViewForEditManagementSMS != null && !m_ViewForEditManagementSMS.IsDisposed && m_ViewForEditManagementSMS.Visible)
                m_ViewForEditManagementSMS.Hide();
        }

        #endregion

        #region 私有方法

        private void Alert(string info)
        {
            // Used both for errors and for the saved message in SaveData.
            lblErrorTip.Text = info;
            lblErrorTip.Visible = true;
        }

        private void OnContentChange()
        {
            // Changes made by FillData, or made before LoadData, leave IsModify unchanged and
            // raise no event.
            if (m_IsFilling || !m_IsLoaded)
                return;
            m_IsModify = true;
            if (ControlContentChange != null)
                ControlContentChange(this, EventArgs.Empty);
        }

        private void FillData()
        {
            m_IsFilling = true;
            ListBoxPhoneNumber.Items.Clear();
            // Tel is a comma-separated string. "A,,B" becomes the two entries "A" and "B".
            foreach (string tel in (m_BossSmsItem.Tel ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                ListBoxPhoneNumber.Items.Add(tel.Trim());
            // "2" selects weekly. Any other value, including null, selects daily.
            ComboBoxType.SelectedIndex = m_BossSmsItem.Type == "2" ? 1 : 0;
            int day;
            // Day "3" selects index 2 (Wednesday). Values that do not parse or fall outside 1 to 7
            // select Monday.
            ComboBoxDay.SelectedIndex = int.TryParse(m_BossSmsItem.Day, out day) && day >= 1 && day <= 7 ? day - 1 : 0;
            // The weekday only applies to weekly sending.
            ComboBoxDay.Enabled = ComboBoxType.SelectedIndex == 1;
            int clock;
            // TriggerClock "8" selects index 8. Values that do not parse or fall outside 0 to 23
            // default to index 19.
            ComboBoxClock.SelectedIndex = int.TryParse(m_BossSmsItem.TriggerClock, out clock) && clock >= 0 && clock < 24 ? clock : 19;
            PanelSettings.Enabled = m_BossSmsItem.Enable;
            m_IsFilling = false;
        }

        /// <summary>
        /// 把控件内容写回设置
        /// </summary>
        private void GetData()
        {
            List<string> tels = new List<string>();
            foreach (object tel in ListBoxPhoneNumber.Items)
                tels.Add(tel.ToString());
            // Joining with "," matches the split in FillData, so the numbers round-trip.
            m_BossSmsItem.Tel = string.Join(",", tels.ToArray());
            // Any index other than 1, including -1 for no selection, is stored as daily ("1").
            m_BossSmsItem.Type = ComboBoxType.SelectedIndex == 1 ? "2" : "1";
            // Daily sending stores an empty Day. Weekly with index 2 stores "3".
            m_BossSmsItem.Day = ComboBoxType.SelectedIndex == 1 ? (ComboBoxDay.SelectedIndex + 1).ToString() : string.Empty;
            // No selection (-1) is stored as an empty TriggerClock.
            m_BossSmsItem.TriggerClock = ComboBoxClock.SelectedIndex >= 0 ? ComboBoxClock.SelectedIndex.ToString() : string.Empty;
        }

        #endregion

        #region 事件处理

        private void Setting_Changed(object sender, EventArgs e)
        {
            // Keeps the weekday box enabled only for weekly, just as FillData does.
            ComboBoxDay.Enabled = ComboBoxType.SelectedIndex == 1;
            OnContentChange();
        }

        private void ButtonExAdd_Click(object sender, EventArgs e)
        {
            // Created lazily and created again after the user closed and disposed it. HostControl
            // is set to this control.
            if (m_ViewForEditManagementSMS == null || m_ViewForEditManagementSMS.IsDisposed)
            {
                m_ViewForEditManagementSMS = new ViewForEditManagementSMS();
                m_ViewForEditManagementSMS.HostControl = this;
            }
            if (!m_ViewForEditManagementSMS.Visible)
                m_ViewForEditManagementSMS.Show(this);
            m_ViewForEditManagementSMS.Activate();
        }

        private void ButtonExDelete_Click(object sender, EventArgs e)
        {
            // Nothing selected means there is nothing to delete.
            if (ListBoxPhoneNumber.SelectedIndex < 0)
                return;
            ListBoxPhoneNumber.Items.RemoveAt(ListBoxPhoneNumber.SelectedIndex);
            OnContentChange();
        }

        #endregion
    }
}
