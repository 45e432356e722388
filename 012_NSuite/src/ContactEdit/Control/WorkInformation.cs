/*
 * Binds six text boxes to a shared Linkman. The LinkmanInfo setter copies company, department,
 * duty, company address, work email and personal site into them with m_IsFilling set. The designer
 * wires each box's TextChanged to Field_Changed, which writes all six back trimmed. This page has
 * no validation of its own.
 */
using System;
using System.Windows.Forms;
using NSuite.LinkmanManage;

namespace NSuite.ContactEdit.Control
{
    /// <summary>
    /// 编辑联系人窗口的“工作信息”页：公司、部门、职务、公司地址、工作邮箱与个人主页，
    /// 输入随时写回 LinkmanInfo。
    /// </summary>
    public partial class WorkInformation : UserControl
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
        /// 初始化一个新的 NSuite.ContactEdit.Control.WorkInformation 类的实例。
        /// </summary>
        public WorkInformation()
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
                // A null contact is stored, but the boxes keep the previous contact's text.
                if (m_LinkmanInfo == null)
                    return;
                // Each Text assignment raises TextChanged. Without the flag, the first one would
                // copy the five boxes not yet filled over the new contact's fields.
                m_IsFilling = true;
                TextBoxCompany.Text = m_LinkmanInfo.Company;
                TextBoxDepartment.Text = m_LinkmanInfo.Department;
                TextBoxDuty.Text = m_LinkmanInfo.Duty;
                TextBoxCompanyAddress.Text = m_LinkmanInfo.CompanyAddress;
                TextBoxCompanyEmail.Text = m_LinkmanInfo.CompanyEmail;
                TextBoxPersonalSite.Text = m_LinkmanInfo.PersonalSite;
                m_IsFilling = false;
            }
        }

        /// <summary>
        /// 焦点放到公司名称框
        /// </summary>
        public void SetFocusControl()
        {
            TextBoxCompany.Focus();
        }

        #endregion

        #region 事件

        private void Field_Changed(object sender, EventArgs e)
        {
            // Each change rewrites all six fields from the boxes, not only the edited one.
            if (m_IsFilling || m_LinkmanInfo == null)
                return;
            m_LinkmanInfo.Company = TextBoxCompany.Text.Trim();
            m_LinkmanInfo.Department = TextBoxDepartment.Text.Trim();
            m_LinkmanInfo.Duty = TextBoxDuty.Text.Trim();
            m_LinkmanInfo.CompanyAddress = TextBoxCompanyAddress.Text.Trim();
            m_LinkmanInfo.CompanyEmail = TextBoxCompanyEmail.Text.Trim();
            m_LinkmanInfo.PersonalSite = TextBoxPersonalSite.Text.Trim();
        }

        #endregion
    }
}
