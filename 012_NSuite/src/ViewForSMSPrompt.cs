using System;
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// 发送短信前的确认提示(部分地区发送前须确认短信内容合规)。确定为 Yes，取消为 No。
    /// </summary>
    public partial class ViewForSMSPrompt : ViewForDialog
    {
        /// <summary>
        /// 初始化一个新的 NSuite.ViewForSMSPrompt 类的实例。
        /// </summary>
        public ViewForSMSPrompt()
        {
            InitializeComponent();
            ButtonExForConfirm.DialogResult = DialogResult.Yes;
            ButtonExForCancel.DialogResult = DialogResult.No;
        }
    }
}
