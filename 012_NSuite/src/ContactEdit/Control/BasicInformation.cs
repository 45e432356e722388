/*
 * Keeps the personal-information controls and a shared Linkman in step in both directions. Setting
 * LinkmanInfo runs FillData, which loads the member-level list on first use and copies every field
 * into the controls while m_IsFilling is set. Change handlers call GetData, which copies all
 * controls back to the contact and returns early during a fill. Each bValidate* property tests one
 * input, sets or clears its error icon through Check and returns the result, so a caller can read
 * them in any order. The phone page reuses IsPhoneNumber.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NSuite.LinkmanManage;
using NSuite.MemberManage;

namespace NSuite.ContactEdit.Control
{
    /// <summary>
    /// 编辑联系人窗口的“个人信息”页。控件内容随输入写回 LinkmanInfo(与其他页共用的同一对象)，
    /// 保存前由窗口读取各 bValidate* 检查；不合格的输入框旁显示错误提示。
    /// </summary>
    public partial class BasicInformation : UserControl
    {
        #region 委托与事件

        /// <summary>
        /// 姓名改变的事件处理委托
        /// </summary>
        public delegate void NameChangedEventHandler(object sender, string name);

        /// <summary>
        /// 姓名改变时引发，窗口标题随之显示新姓名
        /// </summary>
        public event NameChangedEventHandler NameChanged;

        #endregion

        #region 成员变量

        /// <summary>
        /// 正在编辑的联系人
        /// </summary>
        private Linkman m_LinkmanInfo;

        /// <summary>
        /// 正在把联系人填入控件，此时不写回
        /// </summary>
        private bool m_IsFilling = false;

        /// <summary>
        /// 会员等级列表(第一次填入联系人时读取)，下拉框第 0 项为“无”
        /// </summary>
        private List<MemberLevel> m_MemberLevels;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ContactEdit.Control.BasicInformation 类的实例。
        /// </summary>
        public BasicInformation()
        {
            InitializeComponent();
            // FillData and GetData use the numeric Gender value directly as the item index, so
            // this order must match the Gender enum's numbering.
            ComboBoxGender.Items.AddRange(new object[] { "未知", "女", "男" });
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 正在编辑的联系人，设置时填入各控件
        /// </summary>
        public Linkman LinkmanInfo
        {
            get { return m_LinkmanInfo; }
            set
            {
                m_LinkmanInfo = value;
                // The fill runs on every set, even when the same object is set again. A null value
                // is stored but leaves the controls showing the previous contact.
                FillData();
            }
        }

        /// <summary>
        /// 姓名不为空
        /// </summary>
        public bool bValidate
        {
            // Trimming first makes a name of only spaces fail, which matches GetData saving the
            // trimmed name.
            get { return Check(TextBoxName, TextBoxName.Text.Trim().Length > 0, "姓名不能为空"); }
        }

        /// <summary>
        /// 手机号码为空或是电话号码
        /// </summary>
        public bool bValidatefirstphone
        {
            get { return Check(TextBoxMobilePhone, IsPhoneNumber(TextBoxMobilePhone.Text), "手机号码只能包含数字、+、-、括号和空格"); }
        }

        /// <summary>
        /// 家庭电话为空或是电话号码
        /// </summary>
        public bool bValidatehomephone
        {
            get { return Check(TextBoxTelePhone, IsPhoneNumber(TextBoxTelePhone.Text), "电话号码只能包含数字、+、-、括号和空格"); }
        }

        /// <summary>
        /// 即时通讯帐号为空或不含空白
        /// </summary>
        public bool bValidatepersonim
        {
            // ^\S*$ accepts empty text and rejects any whitespace. The text is not trimmed here,
            // so a leading or trailing space also fails even though GetData would trim it.
            get { return Check(TextBoxIM, Regex.IsMatch(TextBoxIM.Text, @"^\S*$"), "即时通讯帐号不能包含空格"); }
        }

        /// <summary>
        /// 身份证号为空或是有效的 15/18 位身份证号
        /// </summary>
        public bool bValidateIDNumber
        {
            get
            {
                DateTime birthday;
                string idNumber = TextBoxIDNumber.Text.Trim();
                // Empty input passes without calling IsValidID, and the birthday that IsValidID
                // reports is discarded.
                return Check(TextBoxIDNumber, idNumber.Length == 0 || UtilityHelper.IsValidID(idNumber, out birthday), "身份证号码无效");
            }
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 焦点放到姓名框
        /// </summary>
        public void SetFocusControl()
        {
            TextBoxName.Focus();
        }

        /// <summary>
        /// 是否为空或只含数字、+、-、括号和空格的电话号码
        /// </summary>
        internal static bool IsPhoneNumber(string text)
        {
            // Null is treated as empty, and the * lets empty text pass. For example, "+86 (10)
            // 1234-5678" matches, while "123x" fails.
            return Regex.IsMatch(text ?? string.Empty, @"^[0-9+\-() ]*$");
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 设置或清除输入框旁的错误提示，返回 ok
        /// </summary>
        private bool Check(System.Windows.Forms.Control control, bool ok, string message)
        {
            // An empty message clears the icon, so a field fixed since the last check loses its
            // error on the next read.
            errorProvider.SetError(control, ok ? string.Empty : message);
            return ok;
        }

        /// <summary>
        /// Copies the contact into the controls. The try/finally resets m_IsFilling even if an
        /// assignment throws; if the flag stayed true, every later write-back would be skipped.
        /// </summary>
        private void FillData()
        {
            if (m_LinkmanInfo == null)
                return;
            m_IsFilling = true;
            try
            {
                // The level list and its combo items are built once per control instance, so
                // levels added afterwards do not appear. A null result from GetAllMemberLevel
                // leaves only the "无" item.
                if (m_MemberLevels == null)
                {
                    m_MemberLevels = MemberManager.GetAllMemberLevel() ?? new List<MemberLevel>();
                    ComboBoxMemberLevel.Items.Add("无");
                    foreach (MemberLevel level in m_MemberLevels)
                        ComboBoxMemberLevel.Items.Add(level.LevelName);
                }
                TextBoxName.Text = m_LinkmanInfo.Name;
                ComboBoxGender.SelectedIndex = (int)m_LinkmanInfo.Gender;
                TextBoxMobilePhone.Text = m_LinkmanInfo.MobilePhone;
                TextBoxTelePhone.Text = m_LinkmanInfo.TelePhone;
                // DateTime.MinValue stands for no birthday. In that case the picker is unchecked
                // and its Value is left unchanged.
                DateTimePickerBirthday.Checked = m_LinkmanInfo.Birthday > DateTime.MinValue;
                if (DateTimePickerBirthday.Checked)
                    DateTimePickerBirthday.Value = m_LinkmanInfo.Birthday;
                TextBoxIDNumber.Text = m_LinkmanInfo.IDNumber;
                TextBoxMemberID.Text = m_LinkmanInfo.MemberID;
                // FindIndex returns -1 when no level has the stored ID, so the +1 selects item 0
                // (无). A match at list index 2 selects item 3.
                ComboBoxMemberLevel.SelectedIndex = m_MemberLevels.FindIndex(delegate(MemberLevel level) { return level.ID == m_LinkmanInfo.MemberLevelID; }) + 1;
                TextBoxIM.Text = m_LinkmanInfo.IM;
                TextBoxPersionalEmail.Text = m_LinkmanInfo.PersionalEmail;
                TextBoxHomeAddress.Text = m_LinkmanInfo.HomeAddress;
                TextBoxNote.Text = m_LinkmanInfo.Note;
            }
            finally
            {
                m_IsFilling = false;
            }
        }

        /// <summary>
        /// 把控件内容写回联系人
        /// </summary>
        private void GetData()
        {
            // During a fill the controls are only partly updated. Writing back then would
            // overwrite the contact's remaining fields with the previous contact's control values.
            if (m_IsFilling || m_LinkmanInfo == null)
                return;
            m_LinkmanInfo.Name = TextBoxName.Text.Trim();
            // With no selection SelectedIndex is -1, which Math.Max turns into 0, the first item.
            m_LinkmanInfo.Gender = (Gender)Math.Max(0, ComboBoxGender.SelectedIndex);
            m_LinkmanInfo.MobilePhone = TextBoxMobilePhone.Text.Trim();
            m_LinkmanInfo.TelePhone = TextBoxTelePhone.Text.Trim();
            // .Date drops any time of day carried by the picker's value.
            m_LinkmanInfo.Birthday = DateTimePickerBirthday.Checked ? DateTimePickerBirthday.Value.Date : DateTime.MinValue;
            m_LinkmanInfo.IDNumber = TextBoxIDNumber.Text.Trim();
            m_LinkmanInfo.MemberID = TextBoxMemberID.Text.Trim();
            // Reverses the +1 offset used in FillData: item 3 maps to m_MemberLevels[2].ID, while
            // item 0 or no selection stores an empty ID.
            m_LinkmanInfo.MemberLevelID = ComboBoxMemberLevel.SelectedIndex > 0 ? m_MemberLevels[ComboBoxMemberLevel.SelectedIndex - 1].ID : string.Empty;
            m_LinkmanInfo.IM = TextBoxIM.Text.Trim();
            m_LinkmanInfo.PersionalEmail = TextBoxPersionalEmail.Text.Trim();
            m_LinkmanInfo.HomeAddress = TextBoxHomeAddress.Text.Trim();
            // The note is stored untrimmed, unlike the other text fields.
            m_LinkmanInfo.Note = TextBoxNote.Text;
        }

        #endregion

        #region 事件

        private void Field_Changed(object sender, EventArgs e)
        {
            GetData();
        }

        private void TextBoxName_TextChanged(object sender, EventArgs e)
        {
            GetData();
            // The event is not raised while filling, so loading a contact does not report a name
            // change. Subscribers receive the trimmed name.
            if (!m_IsFilling && NameChanged != null)
                NameChanged(this, TextBoxName.Text.Trim());
        }

        #endregion
    }
}
