/*
 * Dialog that asks whether to merge with the company that already uses the boss number. The
 * constructor makes the confirm button return Yes and the cancel button return No. The TenantID
 * setter writes the prompt, so set it before showing the dialog.
 */
using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 设置老板号码后，若该号码已是另一企业的老板号码，询问是否与该企业归并数据。
    /// 确定为 Yes(调用方随后请求归并)，取消为 No。
    /// </summary>
    public partial class ViewForMerge : ViewForDialog
    {
        #region 成员变量

        /// <summary>
        /// 要归并到的主企业编号
        /// </summary>
        private string m_TenantID = string.Empty;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.ViewForMerge 类的实例。
        /// </summary>
        public ViewForMerge()
        {
            InitializeComponent();
            // When the dialog is shown modally, a click closes it with the button's result, so no
            // click handlers are needed.
            ButtonExForConfirm.DialogResult = DialogResult.Yes;
            ButtonExForCancel.DialogResult = DialogResult.No;
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 要归并到的主企业编号，设置时显示在提示中
        /// </summary>
        public string TenantID
        {
            get { return m_TenantID; }
            set
            {
                // Null becomes empty, so the prompt then shows empty parentheses.
                m_TenantID = value ?? string.Empty;
                LabelPrompt.Text = "该老板号码已是企业(" + m_TenantID + ")的老板号码。\r\n\r\n"
                    + "归并后两个帐号将共享联系人等数据，归并完成后需要重新登录。是否现在归并？";
            }
        }

        #endregion
    }
}
