/*
 * Binds three number boxes to a shared Linkman. The LinkmanInfo setter copies OtherPhone,
 * BusinessFax and OtherFax into the boxes with m_IsFilling set. The designer wires each box's
 * TextChanged to Field_Changed, which copies all three back trimmed. bValidate checks the same
 * boxes with BasicInformation.IsPhoneNumber.
 */
using System;
using System.Windows.Forms;
using NSuite.LinkmanManage;

namespace NSuite.ContactEdit.Control.PhoneInformation
{
    /// <summary>
    /// 编辑联系人窗口的“电话信息”页：其他电话、商务传真与其他传真，输入随时写回 LinkmanInfo。
    /// 保存前由窗口读取 bValidate 检查号码格式。
    /// </summary>
    public partial class PhoneInfo : UserControl
    {
        #region 成员变量

        /// <summary>
        /// 正在编辑的联系人
        /// </summary>
        private Linkman m_LinkmanInfo;

        /// <summary>
        /// 正在把联系人填入控件，此时不写回
        /// </summary>
        private bool m_IsFilling = false;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ContactEdit.Control.PhoneInformation.PhoneInfo 类的实例。
        /// </summary>
        public PhoneInfo()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有成员

        /// <summary>
        /// 正在编辑的联系人，设置时填入各控件
        /// </summary>
        public Linkman LinkmanInfo
        {
            get { return m_LinkmanInfo; }
            set
            {
                m_LinkmanInfo = value;
                // A null contact is stored, but the boxes keep their previous text.
                if (m_LinkmanInfo == null)
                    return;
                // Setting Text raises TextChanged. The flag makes Field_Changed ignore those
                // events, so the first box's change cannot copy the other two stale boxes onto the
                // new contact.
                m_IsFilling = true;
                TextBoxOtherPhone.Text = m_LinkmanInfo.OtherPhone;
                TextBoxBusinessFax.Text = m_LinkmanInfo.BusinessFax;
                TextBoxOtherFax.Text = m_LinkmanInfo.OtherFax;
                m_IsFilling = false;
            }
        }

        /// <summary>
        /// 三个号码都为空或是电话号码
        /// </summary>
        public bool bValidate
        {
            get
            {
                bool ok = true;
                foreach (TextBox textBox in new TextBox[] { TextBoxOtherPhone, TextBoxBusinessFax, TextBoxOtherFax })
                {
                    bool valid = BasicInformation.IsPhoneNumber(textBox.Text);
                    errorProvider.SetError(textBox, valid ? string.Empty : "号码只能包含数字、+、-、括号和空格");
                    // Using &= instead of returning early lets every box have its icon set or
                    // cleared in one read. For "12a", "", "34" the result is false, and only the
                    // first box is marked.
                    ok &= valid;
                }
                return ok;
            }
        }

        /// <summary>
        /// 焦点放到其他电话框
        /// </summary>
        public void SetFocusControl()
        {
            TextBoxOtherPhone.Focus();
        }

        #endregion

        #region 事件

        private void Field_Changed(object sender, EventArgs e)
        {
            // Each change rewrites all three fields, not only the edited one.
            if (m_IsFilling || m_LinkmanInfo == null)
                return;
            m_LinkmanInfo.OtherPhone = TextBoxOtherPhone.Text.Trim();
            m_LinkmanInfo.BusinessFax = TextBoxBusinessFax.Text.Trim();
            m_LinkmanInfo.OtherFax = TextBoxOtherFax.Text.Trim();
        }

        #endregion
    }
}
