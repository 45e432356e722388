namespace ProxyOption
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 代理设置主窗体:显示并修改全局代理配置文件中的代理信息
    /// </summary>
    public partial class FormMain : TemplateForm.Template_Style_Dialog_OneStateForm
    {
        #region 构造函数

        public FormMain()
        {
            InitializeComponent();
            this.lblCaption.Text = ConstContent.MAINTITLE + " 代理设置";
            this.Text = this.lblCaption.Text;
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 界面数据初始化:从ProxyConfiguration读取已加载的全局配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            this.checkBoxProxyIsEnabled.Checked = ProxyConfiguration.Instance.IsProxyEnabled;
            this.TextBoxProxyIP.Text = ProxyConfiguration.Instance.ProxyIP;
            this.TextBoxProxyPort.Text = ProxyConfiguration.Instance.ProxyPort;
            this.TextBoxProxyUser.Text = ProxyConfiguration.Instance.ProxyUser;
            this.TextBoxProxyPassword.Text = ProxyConfiguration.Instance.ProxyPassword;
            CheckBoxProxyIsEnabled_CheckedChanged(this.checkBoxProxyIsEnabled, EventArgs.Empty);
        }

        /// <summary>
        /// 代理设置:未启用代理时,其余输入项不可编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxProxyIsEnabled_CheckedChanged(object sender, EventArgs e)
        {
            bool isProxyEnabled = this.checkBoxProxyIsEnabled.Checked;
            this.TextBoxProxyIP.Enabled = isProxyEnabled;
            this.TextBoxProxyPort.Enabled = isProxyEnabled;
            this.TextBoxProxyUser.Enabled = isProxyEnabled;
            this.TextBoxProxyPassword.Enabled = isProxyEnabled;
        }

        /// <summary>
        /// 保存代理信息至全局配置文件,然后关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            ProxyConfiguration.Instance.IsProxyEnabled = this.checkBoxProxyIsEnabled.Checked;
            ProxyConfiguration.Instance.ProxyIP = this.TextBoxProxyIP.Text;
            ProxyConfiguration.Instance.ProxyPort = this.TextBoxProxyPort.Text;
            ProxyConfiguration.Instance.ProxyUser = this.TextBoxProxyUser.Text;
            ProxyConfiguration.Instance.ProxyPassword = this.TextBoxProxyPassword.Text;
            ConfigurationHelper.Instance.Save();
            this.Close();
        }

        /// <summary>
        /// 放弃修改,关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
