/*
 * Shows an outbound-call dialog where the user picks a calling number for a fixed called number.
 * Init clears the list, hides the error and disables dialing, and SetPhoneList then fills the list
 * and preselects a number. Each change of selection checks the called number and either shows an
 * error or saves the choice and enables dialing.
 */
using System;
using System.Windows.Forms;
using NSuite.User;

namespace NSuite.Service
{
    public partial class FormStartDial : NSuite.PopUp.PopupFormBase
    {
        public FormStartDial()
        {
            InitializeComponent();
            // Clicking this button closes a modal dialog with Yes, which is how the caller learns
            // the user chose to dial.
            this.btnMakeCall.DialogResult = DialogResult.Yes;
        }

        public void Init()
        {
            this.cmbBoxCallingNumber.DataSource = null;
            this.lblError.Visible = false;
            this.btnMakeCall.Enabled = false;
        }

        public void SetPhoneList(string[] phoneList,string calledNumber,string myNumber)
        {
            this.cmbBoxCallingNumber.DataSource = phoneList;
            this.labelCalledNumber.Text = calledNumber;
            if (this.cmbBoxCallingNumber.Items.Count > 0)
            {
                // With list {"A","B"} and myNumber "C", IndexOf gives -1, so "A" is selected.
                int index = cmbBoxCallingNumber.Items.IndexOf(myNumber);
                if (index < 0) index = 0;
                this.cmbBoxCallingNumber.SelectedIndex = index;
            }
        }

        private void cmbBoxCallingNumber_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbBoxCallingNumber.SelectedItem == null) return;
            string num = cmbBoxCallingNumber.SelectedItem.ToString();
            string calledNum = labelCalledNumber.Text;
            if (string.IsNullOrEmpty(calledNum))
            {
                this.lblError.Text = "被叫号码不能为空";
                this.lblError.Visible = true;
                this.btnMakeCall.Enabled = false;
            }
            else
            {
                // Every valid selection becomes the user's default callback number, even if the
                // dialog is later closed without dialing.
                UserData.Instance.OutboundDefaultCallbackNumber = num;
                this.lblError.Visible = false;
                this.btnMakeCall.Enabled = true;
            }
        }
    }
}
