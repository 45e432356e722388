/*
 * Dialog that shows the given phone number and asks for a password twice. On confirm it checks the
 * two entries, writes the password to the host control's BossPhoneNumberInitPassword and closes
 * with Yes; cancel closes with No. Failed checks set the tip text and start a timer that blinks
 * the tip label. Host must be set before confirm is clicked.
 */
using System;
using System.Windows.Forms;
using NSuite.Properties;
using NSuite;
namespace NSuite
{
    public partial class ViewForBossPhoneNumberInitPassword : ViewForDialog
    {
        #region MyRegion
        private ControlForSetupBossPhoneNumber m_Host;

        public ControlForSetupBossPhoneNumber Host
        {
            get
            {
                return m_Host;
            }
            set
            {
                m_Host = value;
            }
        }

        public string BossPhoneNumber
        {
            get
            {
                return m_BossPhoneNumber;
            }
            set
            {
                m_BossPhoneNumber = value;
                // Setting the number also updates the label that displays it.
                this.LabelForAdminPhoneNumberContent.Text = this.m_BossPhoneNumber;
            }
        }
        private string m_BossPhoneNumber = string.Empty;
        #endregion

        private Label LabelForPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.Timer timerForShowInfo;
        private System.Windows.Forms.Label LabelForAdminPhoneNumberContent;
        private System.Windows.Forms.Label LabelForAdminPhoneNumber;
        private System.Windows.Forms.TextBox textBoxPasswordConfirm;
        private System.Windows.Forms.Label LabelForPasswordConfirm;

        int iCurCount = 0;
        public ViewForBossPhoneNumberInitPassword()
        {
            InitializeComponent();
        }
        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            if (VerifyData())
            {
              
                // Only the first box is stored; VerifyData has already required both boxes to be
                // non-empty and equal.
                this.m_Host.BossPhoneNumberInitPassword = this.textBoxPassword.Text;
                this.DialogResult = DialogResult.Yes;
                Close();
              
            }
        }
        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            Close();
        }

        private bool VerifyData()
        {
            bool bFlag = false;
          

            // Either box being empty fails before the comparison is made.
            if (string.IsNullOrEmpty(this.textBoxPassword.Text) || string.IsNullOrEmpty(this.textBoxPasswordConfirm.Text))
            {
                Alert("初始化密码不允许为空！");
                this.textBoxPassword.Focus();
                return bFlag;
            }
           
            
            if (this.textBoxPassword.Text != this.textBoxPasswordConfirm.Text)
            {
                this.textBoxPassword.Focus();
                Alert("密码设置不一致!");
                return bFlag;
            }

            return true;
        }

        private void textBoxContactGroupName_TextChanged(object sender, EventArgs e)
        {
            // Wired only to the first box's TextChanged, so the confirm box is not checked here.
            ButtonExForConfirm.Enabled = !string.IsNullOrEmpty(this.textBoxPassword.Text);
        }

        private void Alert(string info)
        {
            lblErrorTip.Text = info;
            // Resetting the counter restarts the blink sequence, even if it is already running.
            iCurCount = 0;
            timerForShowInfo.Start();
        }

        private void timerForShowInfo_Tick(object sender, EventArgs e)
        {
            // Even counts show the tip for 800 ms and odd counts hide it for 80 ms, so counts 0 to
            // 9 give five blinks. At count 10 the tip is hidden and the timer stops.
            if (iCurCount % 2 == 0)
            {
                lblErrorTip.Visible = true;
                timerForShowInfo.Interval = 800;
            }
            else
            {
                lblErrorTip.Visible = false;
                timerForShowInfo.Interval = 80;
            }
            if (iCurCount >= 10)
            {
                lblErrorTip.Visible = false;
                timerForShowInfo.Stop();
            }
            iCurCount++;
        }
    }
}
