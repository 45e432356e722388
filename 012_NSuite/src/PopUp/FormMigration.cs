using System;
using System.Windows.Forms;

namespace NSuite.PopUp
{
    /// <summary>
    /// 老版本帐号登录时提示数据尚未迁移。确定(立即迁移)时 DialogResult 为 Yes，
    /// 调用方随后在浏览器中打开迁移页面；取消为 No。
    /// </summary>
    public partial class FormMigration : ViewForDialog
    {
        /// <summary>
        /// 初始化一个新的 NSuite.PopUp.FormMigration 类的实例。
        /// </summary>
        public FormMigration()
        {
            InitializeComponent();
            ButtonExForConfirm.DialogResult = DialogResult.Yes;
            ButtonExForCancel.DialogResult = DialogResult.No;
        }
    }
}
