/*
 * Asks for a new SMS template category name and adds it through TemplateManager on confirm.
 * IsCancel and DialogResult tell the caller whether a category was added.
 */
using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 新建短信模板分类的对话框。保存成功后 IsCancel 为 false、DialogResult 为 OK，CategoryText 为新分类名称。
    /// </summary>
    public partial class ViewForEditSMSTemplateGroup : ViewForDialog
    {
        #region 成员变量

        /// <summary>
        /// 是否未保存就关闭
        /// </summary>
        private bool m_IsCancel = true;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ViewForEditSMSTemplateGroup 类的实例。
        /// </summary>
        public ViewForEditSMSTemplateGroup()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 是否未保存就关闭
        /// </summary>
        public bool IsCancel
        {
            get { return m_IsCancel; }
        }

        /// <summary>
        /// 输入的分类名称
        /// </summary>
        public string CategoryText
        {
            // Trimmed on every read, so a name of only spaces counts as empty and the stored name
            // has no outer spaces.
            get { return TextBoxCategory.Text.Trim(); }
        }

        #endregion

        #region 事件处理

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            if (CategoryText.Length == 0)
            {
                // The message shows in the red label of the bottom panel and stays visible while
                // the form is open.
                lblErrorTip.Text = "分类名称不能为空";
                lblErrorTip.Visible = true;
                TextBoxCategory.Focus();
                return;
            }
            // Reached only with a non-empty name. The flags below are set once AddCategory
            // returns.
            TemplateManager.AddCategory(CategoryText);
            m_IsCancel = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            // Cancel reports IsCancel true and DialogResult Cancel, with no category added.
            m_IsCancel = true;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
