/*
 * Provides one help window with customer-service contacts, reached through Instance, which builds
 * a new form once the previous one is disposed. Each time the window becomes visible it centres
 * itself on the primary screen. The picture button dials the number shown in lbl_clientServiceNo.
 * The link builds an online-service request from the current user's data, URL-encodes it into an
 * info parameter and passes it to UtilityHelper.OpenUrl, and any failure is shown in a message
 * box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using NSuite.Service;
using ElraTra.NSuite.Common.Global;
using NSuite.User;
using ElraTra.Common.UI;
using System.Text;
using System.Web;

namespace NSuite.PopUp
{
    /// <summary>
    /// 帮助界面
    /// </summary>
    public partial class HelpFormEx : ElraTra.Common.UI.ViewForOneStateBase
    {
        private static HelpFormEx instance = null;
        private static object obj = new object();

        public static HelpFormEx Instance
        {
            get
            {
                // Checked again inside the lock so two threads that both found no usable form
                // create only one; IsDisposed covers a shown form that was later closed.
                if (instance == null || instance.IsDisposed)
                {
                    lock (obj)
                    {
                        if (instance == null || instance.IsDisposed)
                            instance = new HelpFormEx();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="nsuiteForm"></param>
        public void ShowHelpForm(NSuiteFormEx nsuiteForm)
        {
            // Acts on Instance rather than this, and skips Show when the form is already visible.
            if (!Instance.Visible)
            {
                Instance.Show(nsuiteForm);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public HelpFormEx()
        {
            InitializeComponent();
            this.Renderer = new ElraTra.Common.UI.ProfessionalRender(new ColorTableForNSuite());

            this.VisibleChanged += new EventHandler(HelpFormEx_VisibleChanged);
        }

        void HelpFormEx_VisibleChanged(object sender, EventArgs e)
        {
            if(this.Visible)
            {
                // Centres on the primary working area; a 1920-wide area and a 393-wide form give x
                // = (1920 - 393) / 2 = 763.
                this.Location = new System.Drawing.Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            }
        }

        /// <summary>
        /// 发起客户服务热线的呼叫
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureButton1_Click(object sender, EventArgs e)
        {
            CallManagerForMultipleChannel.Instance.StartDail("", this.lbl_clientServiceNo.Text.Trim(), "");
        }

        /// <summary>
        /// 打开在线客服网页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinkLabelCallAgent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {   
            try
            {   
                string phone = string.Empty;
                if (UserData.Instance.SpecifyPhoneWapper != null)
                {
                    phone = UserData.Instance.SpecifyPhoneWapper.PhoneNumber;
                }
                string custname = UserData.Instance.EntName;
                // Either a phone or an enterprise name is required; with both empty the user is
                // told and nothing is opened.
                if (string.IsNullOrEmpty(phone)
                    && string.IsNullOrEmpty(custname))
                {
                    MessageBox.Show("请确认当前处于联机状态! —— 用户信息与电话信息不合法!");
                    return;
                }
                string ticket = string.Empty;
                string accountID = UserData.Instance.EntID;
                string accountName = phone;
                // Mobile numbers get one account type code and others another; AccountList below
                // is chosen from that code.
                string accountType = UtilityHelper.IsMobileNum(accountName) ? "2000004" : "2000001";
                string cityCode = UserData.Instance.AreaCode;
                string grade = string.Empty;
                string accountList = accountType == "2000001" ? "固话" : "手机";
                string userType = "04";
                string name = UserData.Instance.EntName;
                string userCorp = string.Empty;
                string timestamp = CreateTimeStamp().ToString();

                // The HashCode value is every other value concatenated in parameter order, then
                // URL-encoded as UTF-8.
                string infoHashCode = HttpUtility.UrlEncode(ticket + accountID + accountName + accountType + cityCode + grade + accountList + userType + name + userCorp + timestamp, Encoding.UTF8);
                CommonLogger.Logger.DEBUG("HelpForm", "LinkLabelCallAgent_LinkClicked", "HashCode = " + infoHashCode,"");
                // The whole parameter string, already holding the encoded HashCode, is URL-encoded
                // again so it travels as a single info value.
                string infoValue = HttpUtility.UrlEncode("UATicket=" + ticket + "&AccountID=" + accountID + "&AccountName=" + accountName + "&AccountType=" + accountType + "&CityCode=" + cityCode + "&Grade=" + grade + "&AccountList=" + accountList + "&UserType=" + userType + "&Name=" + name + "&UserCorp=" + userCorp + "&HashCode=" + infoHashCode + "&Timestamp=" + timestamp, Encoding.UTF8);
                CommonLogger.Logger.DEBUG("HelpForm", "LinkLabelCallAgent_LinkClicked", "infoValue = " + infoValue, "");
                string url = "http://im.support.example/webclient/index.html?cityId=1031&info=" + infoValue;
                UtilityHelper.OpenUrl(url);

            }
            catch (Exception ex)
            {
                MessageBox.Show("发起请求失败! —— " + ex.Message);
            }
        }

        private long CreateTimeStamp()
        {
            // A tick is 100 ns, so dividing by 10000 gives milliseconds; one second, 10,000,000
            // ticks, becomes 1000. The 1970 epoch is converted to local time before being
            // subtracted from DateTime.Now.
            long now = (long)((DateTime.Now.Ticks - System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).Ticks) / 10000);
            return now;
        }
    }
}
