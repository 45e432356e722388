/*
 * Edits one SMS template in a given category. The constructor loads the stored content when a
 * template ID is given, and the change handler keeps a length counter. Confirm builds a
 * TemplateItem from the trimmed content, then adds it under a new key or updates the existing one.
 * m_TemplateID decides add versus update, and m_IsCancel turns false only after a save, which is
 * what IsCancel reports to the caller.
 */
using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 新建或编辑“我的模板”中的短信模板。模板编号为空时在给定分类下新建，否则更新该模板。
    /// 保存后 IsCancel 为 false，调用方据此刷新模板列表。
    /// </summary>
    public partial class ViewForEditSMSTemplate : ViewForDialog
    {
        #region 常量

        /// <summary>
        /// 模板标题取内容(去掉换行与空格)的前若干字
        /// </summary>
        private const int TITLELENGTH = 20;

        #endregion

        #region 成员变量

        /// <summary>
        /// 模板所在分类编号
        /// </summary>
        private string m_CategoryID;

        /// <summary>
        /// 模板编号，新建时为空
        /// </summary>
        private string m_TemplateID;

        /// <summary>
        /// 是否未保存就关闭
        /// </summary>
        private bool m_IsCancel = true;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ViewForEditSMSTemplate 类的实例。
        /// </summary>
        /// <param name="categoryID">分类编号</param>
        /// <param name="templateID">模板编号，空为新建</param>
        /// <param name="categoryName">分类名称</param>
        public ViewForEditSMSTemplate(string categoryID, string templateID, string categoryName)
        {
            InitializeComponent();
            m_CategoryID = categoryID;
            m_TemplateID = templateID;
            LabelCategoryContent.Text = categoryName;
            LabelText.Text = string.IsNullOrEmpty(templateID) ? "新建短信模板" : "编辑短信模板";
            // Setting the text raises TextChanged, which InitializeComponent wires up, so the
            // counter shows the loaded length. For a new template the counter stays blank until
            // typing starts.
            if (!string.IsNullOrEmpty(templateID))
                TextBoxContent.Text = TemplateManager.GetTemplateInfo(templateID).Content;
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

        #endregion

        #region 事件处理

        private void TextBoxContent_TextChanged(object sender, EventArgs e)
        {
            // Example: 37 characters with MaxLength 500 shows "37/500".
            LabelLength.Text = TextBoxContent.Text.Length + "/" + TextBoxContent.MaxLength;
        }

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            string content = TextBoxContent.Text.Trim();
            if (content.Length == 0)
            {
                // The counter label doubles as the error display, and the next keystroke replaces
                // the message with the count.
                LabelLength.Text = "模板内容不能为空";
                TextBoxContent.Focus();
                return;
            }
            // The title drops CRLF pairs and ASCII spaces, then keeps the first TITLELENGTH
            // characters. For example, "Hi there\r\nBye" gives "HithereBye", and a 35-character
            // result keeps its first 20.
            string title = content.Replace("\r\n", "").Replace(" ", "");
            TemplateItem item = new TemplateItem();
            item.Titel = title.Length > TITLELENGTH ? title.Substring(0, TITLELENGTH) : title;
            item.Content = content;
            item.Category = m_CategoryID;
            if (string.IsNullOrEmpty(m_TemplateID))
            {
                item.id = Functions.GetUniqueKey();
                TemplateManager.AddNewTemplate(item);
                // Keeps the new key, so the form now holds the saved template's ID.
                m_TemplateID = item.id;
            }
            else
            {
                item.id = m_TemplateID;
                TemplateManager.UpdateTemplate(item);
            }
            m_IsCancel = false;
            Close();
        }

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
