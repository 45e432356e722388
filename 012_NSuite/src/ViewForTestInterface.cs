/*
 * Provides a test form that calls interface controllers one button at a time and shows each
 * controller's result object in the property grid on the right. Each handler first clears the
 * grid, then calls a singleton controller method with fixed arguments or arguments taken from
 * UserData. It stores the returned value in an unused local and selects the controller's matching
 * result property. The login handler is empty. button1 prints MD5 strings of two fixed inputs to
 * the console instead of using the grid.
 */
using System;
using System.Windows.Forms;
using NSuite.User;

namespace NSuite
{
    public partial class ViewForTestInterface : ElraTra.Common.UI.ViewForThreeStateBase
    {
        public ViewForTestInterface()
        {
            InitializeComponent();
        }

        private void ButtonExLogin_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clearing before the call means that if the call throws, the grid shows nothing rather
        /// than the previous button's result. Refresh forces the empty grid to redraw right away.
        /// </summary>
        private void ClearPropertyGrid()
        {
            propertyGridForResult.SelectedObject = null;
            propertyGridForResult.Refresh();
        }

        private void ButtonExManagementSMSQuery_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            var b = ControllerForSetupManagementSMS.Instance.QueryManagementSMS();

            // The result object is shown whatever QueryManagementSMS returned, so a failed call
            // still displays the result property's current contents.
            propertyGridForResult.SelectedObject = ControllerForSetupManagementSMS.Instance.ResultForQueryManagementSMS;
        }

        private void ButtonExHangUpSMS_GetAll_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            var b = ControllerForSetupHangupSMS.Instance.GetAll();

            propertyGridForResult.SelectedObject = ControllerForSetupHangupSMS.Instance.ResultForGetAll;
        }

        private void ButtonExHangUpSMS_GetDefaultTemplate_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            var b = ControllerForSetupHangupSMS.Instance.GetDefaultTemplate();

            propertyGridForResult.SelectedObject = ControllerForSetupHangupSMS.Instance.ResultForGetDefaultTemplate;
        }



        private void ButtonExHangUpSMS_GetAgentTels_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

           var b = ControllerForSetupHangupSMS.Instance.GetAgentTels();

           propertyGridForResult.SelectedObject = ControllerForSetupHangupSMS.Instance.ResultForGetAgentTels;
        }

        
        
        private void ButtonExHangUpSMS_GetAgentTelConfigs_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            // The phone number comes from the current UserData instance rather than a fixed value.
            var b = ControllerForSetupHangupSMS.Instance.GetAgentTelConfigs(NSuite.User.UserData.Instance.PhoneNumber);

           propertyGridForResult.SelectedObject = ControllerForSetupHangupSMS.Instance.ResultForGetAgentTelConfigs;
        }

        private void ButtonExBlacklist_GetAll_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            // The fixed argument "hangupsms" is passed, and the outcome is read from
            // ResultForBlackListGetAll.
            var b = ControllerForSetupHangupSMS.Instance.GetBlacklist("hangupsms");

            propertyGridForResult.SelectedObject = ControllerForSetupHangupSMS.Instance.ResultForBlackListGetAll;
        }

        private void ButtonExVCode_GenerateVerifyCode_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            // Uses the same fixed number as the verify and update-admin buttons, with an empty
            // second argument.
            var b = ControllerForSetupBossPhoneNumber.Instance.GenerateSetupBossPhoneNumberVerifyCode("13800000000", "");

            propertyGridForResult.SelectedObject = ControllerForSetupBossPhoneNumber.Instance.ResultForGenerateVerifyCode;
        }

        private void ButtonExVCode_VerifyCode_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            // The number matches the one used by the generate button, and the code is a fixed
            // literal.
            var b = ControllerForSetupBossPhoneNumber.Instance.VerifySetupBossPhoneNumberVerifyCode("13800000000", "929123");

            propertyGridForResult.SelectedObject = ControllerForSetupBossPhoneNumber.Instance.ResultForVerifyCode;
        }

        private void ButtonExTenant_UpdateAdminNo_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            var b = ControllerForSetupBossPhoneNumber.Instance.UpdateAdminNumber("13800000000");

            propertyGridForResult.SelectedObject = ControllerForSetupBossPhoneNumber.Instance.ResultForUpdateAdminNumber;
        }

        private void ButtonExTenant_Merge_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            // Merge and MergeDone pass the same fixed number, so both buttons act on the same
            // target.
            var b = ControllerForSetupBossPhoneNumber.Instance.Merge("11111111111");

            propertyGridForResult.SelectedObject = ControllerForSetupBossPhoneNumber.Instance.ResultForMerge;
        }

        private void ButtonExTenant_MergeDone_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            var b = ControllerForSetupBossPhoneNumber.Instance.MergeDone("11111111111");

            propertyGridForResult.SelectedObject = ControllerForSetupBossPhoneNumber.Instance.ResultForMergeDone;
        }

        private void ButtonExModifyPassword_Click(object sender, EventArgs e)
        {
            ClearPropertyGrid();

            // EntID and LoginUserName come from UserData. The login name is passed twice, the new
            // password is fixed at "123456", and the last argument is empty.
            var b = ControllerForModifyPassword.Instance.ModifyPassword(UserData.Instance.EntID, 
                UserData.Instance.LoginUserName, "<old-password>", 
                UserData.Instance.LoginUserName, "123456", "");

            propertyGridForResult.SelectedObject = ControllerForModifyPassword.Instance.ResultForModifyPassword;
        }

        private void button1_Click(object sender, EventArgs e)
        {
           string str = string.Empty;
           // The hash is written back through the ref argument and printed with Console.WriteLine,
           // which is visible only when a console is attached.
           CryptoHelper.GetMD5FormString("TestUserA123_8001", ref str);
           Console.WriteLine(str);

           // str is reset so the second call starts from an empty string, just like the first.
           str = string.Empty;
           CryptoHelper.GetMD5FormString("TestUserB_8001", ref str);
           Console.WriteLine(str);
        }
    }
}
