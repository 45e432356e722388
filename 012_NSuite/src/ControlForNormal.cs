/*
 * Edits the general settings kept in ConfigManager.Instance, plus the auto-run state read and
 * written through UtilityHelper. Every input control shares the Setting_Changed handler. LoadData
 * fills the controls while m_IsFilling is set, so the handler ignores those changes, and then
 * clears m_IsModify. A user edit sets m_IsModify and raises ControlContentChange, and SaveData
 * writes every control back and clears the flag. Ini only hides the home page group for one adId.
 */
using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 设置窗口的“常规设置”页：开机启动、关闭主窗口的方式与提示、首页显示的任务/联系记录/便笺。
    /// 内容改动后 IsModify 为 true 并引发 ControlContentChange，SaveData 写回配置。
    /// </summary>
    public partial class ControlForNormal : UserControl
    {
        #region 常量

        /// <summary>
        /// 安徽版的省份编号(安徽版没有首页)
        /// </summary>
        private const string ADID_ANHUI = "8";

        #endregion

        #region 事件

        /// <summary>
        /// 设置内容被修改时引发
        /// </summary>
        public event EventHandler ControlContentChange;

        #endregion

        #region 成员变量

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        private bool m_IsModify = false;

        /// <summary>
        /// 正在把配置填入控件，此时不算修改
        /// </summary>
        private bool m_IsFilling = false;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ControlForNormal 类的实例。
        /// </summary>
        public ControlForNormal()
        {
            InitializeComponent();
            // The order of these items matters, because SelectedIndex is cast directly to and from
            // NoteType.
            ComboBoxNoteType.Items.AddRange(new object[] { "全部便笺", "联系人便笺", "通话便笺", "短信便笺" });
        }

        #endregion

        #region 公有成员

        /// <summary>
        /// 是否有未保存的修改
        /// </summary>
        public bool IsModify
        {
            get { return m_IsModify; }
        }

        /// <summary>
        /// 按版本调整页面：安徽版没有首页，隐藏首页设置
        /// </summary>
        public void Ini(string adId)
        {
            // Only the exact string "8" hides the group; any other value, null included, shows it.
            GroupBoxHomePage.Visible = adId != ADID_ANHUI;
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        public void LoadData()
        {
            // This must be set before any assignment below, because each Checked, Value or
            // SelectedIndex change fires Setting_Changed.
            m_IsFilling = true;
            ConfigManager config = ConfigManager.Instance;
            CheckBoxAutoRun.Checked = UtilityHelper.GetAutoLogin();
            RadioButtonMin.Checked = config.CloseType == EnumCloseType.MIN;
            // Exit is simply the complement of Min, so any CloseType other than MIN selects Exit.
            RadioButtonExit.Checked = !RadioButtonMin.Checked;
            CheckBoxSelectCloseType.Checked = config.IsSelectCloseType;
            CheckBoxShowMinPrompt.Checked = config.IsShowMinPrompt;
            // Setting Value outside Minimum..Maximum throws, so stored text is clamped first. For
            // example, "45" for task days gives 30, and "abc" gives 1.
            NumericUpDownTaskDays.Value = ToRange(config.TaskDelayDays, NumericUpDownTaskDays);
            NumericUpDownHistoryDays.Value = ToRange(config.contactHistoryDays, NumericUpDownHistoryDays);
            NumericUpDownMemoCount.Value = ToRange(config.MemoCount, NumericUpDownMemoCount);
            try
            {
                // A noteType outside 0..3 makes SelectedIndex throw, and the page then falls back
                // to the first item, "全部便笺".
                ComboBoxNoteType.SelectedIndex = (int)config.noteType;
            }
            catch (Exception)
            {
                ComboBoxNoteType.SelectedIndex = 0;
            }
            // Both flags are cleared last, so loading never leaves the page marked as modified and
            // never raises ControlContentChange.
            m_IsFilling = false;
            m_IsModify = false;
        }

        /// <summary>
        /// 写回配置
        /// </summary>
        public void SaveData()
        {
            ConfigManager config = ConfigManager.Instance;
            // Auto-run is only written when the box differs from the current state.
            if (CheckBoxAutoRun.Checked != UtilityHelper.GetAutoLogin())
            {
                bool setSuccess = false;
                UtilityHelper.SetAutoLogin(CheckBoxAutoRun.Checked, ref setSuccess);
            }
            config.CloseType = RadioButtonMin.Checked ? EnumCloseType.MIN : EnumCloseType.EXIT;
            config.IsSelectCloseType = CheckBoxSelectCloseType.Checked;
            config.IsShowMinPrompt = CheckBoxShowMinPrompt.Checked;
            // Values are stored as whole-number strings. The cast drops the decimal type, and
            // these controls set no decimal places.
            config.TaskDelayDays = ((int)NumericUpDownTaskDays.Value).ToString();
            config.contactHistoryDays = ((int)NumericUpDownHistoryDays.Value).ToString();
            config.MemoCount = ((int)NumericUpDownMemoCount.Value).ToString();
            // Math.Max maps -1 (nothing selected) to 0, the first item.
            config.noteType = (NoteType)Math.Max(0, ComboBoxNoteType.SelectedIndex);
            // Saving clears the flag but raises no event.
            m_IsModify = false;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 配置中的数字，读不出或超出范围时取最接近的有效值
        /// </summary>
        private static decimal ToRange(string value, NumericUpDown control)
        {
            int number;
            // Text that is not an integer, null included, falls back to Minimum.
            if (!int.TryParse(value, out number))
                return control.Minimum;
            // For example, with the range 1..30, 0 gives 1, 45 gives 30, and 7 stays 7.
            return Math.Max(control.Minimum, Math.Min(control.Maximum, number));
        }

        #endregion

        #region 事件处理

        private void Setting_Changed(object sender, EventArgs e)
        {
            if (m_IsFilling)
                return;
            // A user edit marks the page as modified before subscribers are told, so they can read
            // IsModify as true.
            m_IsModify = true;
            // The null check covers the case where nothing has subscribed to the event.
            if (ControlContentChange != null)
                ControlContentChange(this, EventArgs.Empty);
        }

        #endregion
    }
}
