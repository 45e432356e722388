/*
 * Dialog that lets the user choose how many days ahead the recent-birthday group looks. Load
 * selects the combo entry that matches the stored setting. Confirm maps the chosen entry back to a
 * day count, saves it to UserConfig and, when a contact list was passed in, reloads that list's
 * recent-birthday group before closing with OK. A bad value shows a blinking warning label driven
 * by the timer, and losing focus closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElraTra.WindowsUI;
using NSuite.LinkmanManage;
using NSuite.User;

namespace NSuite
{
    public partial class EditRecentBirthdayForm : ViewForDialog
    {
        /// <summary>
        /// Tick counter for the blinking warning. Alert resets it to 0, and the timer stops once it
        /// reaches 10.
        /// </summary>
        private int iCurCount = 0;
        public EditRecentBirthdayForm(ContactCardListEx contactCardList, string groupID, string groupName)
        {
            InitializeComponent();
            listForm = contactCardList;
            this.groupID = groupID;
            this.groupName = groupName;
        }
        private ContactCardListEx listForm;
        private string groupID;
        private string groupName;

        /// <summary>
        /// Returns true only for a non-empty string that int.TryParse accepts. Here it catches the
        /// empty distance left when no case matches.
        /// </summary>
        private bool IsNumber(string s)
        {
            if (string.IsNullOrEmpty(s)) return false;
            int result = 0;
            if (int.TryParse(s, out result))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region 确定按钮

        private void ButtonExForConfirm_Click(object sender, EventArgs e)
        {
            string s = comboBox1.SelectedItem.ToString();
            string distance = string.Empty;
            // Maps entry text to a day count: 三天内 3, 一周内 7, 两周内 15, 三周内 21, 一个月内 30. Any other
            // text leaves distance empty, which leads to the Alert branch.
            switch (s)
            {
                case "三天内":
                    distance = "3";
                    break;
                case "一周内":
                    distance = "7";
                    break;
                case "两周内":
                    distance = "15";
                    break;
                case "三周内":
                    distance = "21";
                    break;
                case "一个月内":
                    distance = "30";
                    break;
                default:
                    break;
            }
            if (IsNumber(distance))
            {
                UserConfig.Instance.LinkmanRecentBirth = distance;
                // The setting is saved first. The list is reloaded only when the dialog was opened
                // with a contact list.
                if (listForm != null)
                {
                    List<Linkman> list = LinkmanManager.GetRecentBirthdayLinkman();
                    listForm.ReloadRecentBirthLinkman(list, groupID, groupName);
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                Alert("请输入正确的天数");
            }
        }

        #endregion

        #region 取消按钮

        private void ButtonExForCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region  警告行与报错处理

        private void Alert(string info)
        {
            lblErrorTip.Text = info;
            iCurCount = 0;
            timerForShowInfo.Start();

        }

        /// <summary>
        /// Even counts show the label and wait 800 ms; odd counts hide it and wait 80 ms. After
        /// Alert, ticks 0, 2, 4, 6 and 8 show it, ticks 1, 3, 5, 7 and 9 hide it, and tick 10 hides
        /// it and stops, so the warning flashes five times.
        /// </summary>
        private void timerForShowInfo_Tick(object sender, EventArgs e)
        {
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
        #endregion

        private void EditRecentBirthdayForm_Load(object sender, EventArgs e)
        {
            string s = UserConfig.Instance.LinkmanRecentBirth;
            int index = 0;
            // Reverses the Confirm mapping. An unknown or unset value selects index 1, the
            // one-week entry.
            switch (s)
            {
                case "3":
                    index = 0;
                    break;
                case "7":
                    index = 1;
                    break;
                case "15":
                    index = 2;
                    break;
                case "21":
                    index = 3;
                    break;
                case "30":
                    index = 4;
                    break;
                default:
                    index = 1;
                    break;
            }
            comboBox1.SelectedIndex = index;
        }

        /// <summary>
        /// Any loss of activation, such as clicking another window, closes the dialog without
        /// saving.
        /// </summary>
        private void EditRecentBirthdayForm_Deactivate(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
