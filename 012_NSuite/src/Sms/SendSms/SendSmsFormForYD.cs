/*
 * Provides the window for composing and sending SMS. The user types or picks recipients, writes
 * content, can add a signature, previews the text for the first recipient, and sends now or at a
 * chosen time. Each change to the recipient box reparses it into per-type lists held in fields,
 * and each recipient or content change refreshes the preview and part counts. Before any send,
 * validateInput reloads sent counts from the shared count service, reparses the recipients and
 * checks the per-send, monthly, package, daily, hourly and notCT limits in that order. Only when
 * it passes does SendSms pass the content and the parsed sendPhoneNumbers list to
 * SendSmsController.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ElraTra.Common.UI;
using RalreRio;
using System.Runtime.Remoting;
using System.Xml.Serialization;
using System.Diagnostics;
using NSuite.Service;
using NSuite.SmsManage;

namespace NSuite.Sms.SendSms
{
    /// <summary>
    /// 发送短信界面
    /// </summary>
    public class SendSmsFormForYD : ViewForOneStateBase
    {
        private const string strLink = "dxxz.html?ac=";
        /// <summary>
        /// Cached contact for tempFirstPhonenumber; GetFirstSendMan reuses it until the first
        /// parsed recipient changes.
        /// </summary>
        private sLinkMan tempFristLinkMan;

        /// <summary>
        /// Time picker created in the constructor with this form passed in; buttonExSendLater_Click
        /// recreates it if it is null or disposed.
        /// </summary>
        private FormSelectSendTime selectTimeForm;
        private SMSApplication.SmsManager.SmsClass smsClass;


        /// <summary>
        /// Results of GetPhoneNumbers, rebuilt from scratch on each call. existNumbers holds
        /// repeats and ilegalNumbers holds entries that are not all digits. ctNumbers, notCTNumbers
        /// and notMobileNumbers hold the first occurrence of each number, grouped by MobileType.
        /// </summary>
        private List<SendObj> existNumbers;
        private List<SendObj> ilegalNumbers;
        private List<SendObj> notCTNumbers;
        private List<SendObj> notMobileNumbers;
        private List<SendObj> ctNumbers;
        /// <summary>
        /// Concatenation of ctNumbers, notCTNumbers and notMobileNumbers in that order, so repeats
        /// and illegal entries are never sent; it stays null until the first parse.
        /// </summary>
        private List<SendObj> sendPhoneNumbers;


        private Panel backgroundPanel;
        private Panel panelTop;
        private Panel contentPanel;
        private TextBox smsContentTextBox;

        private Label lblContent;
        private ButtonEx ButtonExSaveAsDrafts;
        private ButtonEx ButtonExClear;
        private Panel destnationPanel;

        private TextBox phoneNumberTextBox;
        private Label label1;
        private Panel panelRight;
        private Label smsCount;
        private RichTextBox reminderRichTextBox;
        private RichTextBox previewRichTextBox;
        private Panel panelBottom;
        protected TemplateForm.FillPanel fillPanelBottom;
        private ButtonEx ButtonExSave;
        private ButtonEx ButtonExSend;
        private ButtonEx buttonExSelectTemplate;
        private ButtonEx buttonSelectContact;
        private ButtonEx buttonExSendLater;
        private Panel smsSignPanel;
        private ButtonEx buttonEx4;
        private TextBox textBoxSmsSign;
        private Label label4;
        private PanelWithFillStyle smsPanel;

        /// <summary>
        /// Key for the tempFristLinkMan cache; null when there are no recipients.
        /// </summary>
        private string tempFirstPhonenumber = null;
        /// <summary>
        /// destCount and totalCount are set by GetSendSmsCount during validateInput; totalCount is
        /// parts per message times recipient count and feeds most of the limit checks.
        /// </summary>
        private int destCount = 0;
        private int totalCount = 0;

        /// <summary>
        /// Counters loaded by GetSmsCount from the shared count service, with uncommitted sends
        /// added when the service reports them.
        /// </summary>
        private int contentSplitCount = 0;
        private int smsCountToday = 0;
        private int smsCountThisMonth = 0;
        private int smsCountRecentOneHour = 0;
        private int smsCountNotCTToday = 0;
        private int smsCountNotCTRecentOneHour = 0;
        private int smsCountNotCTMonth = 0;

        /// <summary>
        /// Limits copied from user data by GetSmsLimit in the constructor, so these initial values
        /// are always overwritten. In validateInput a negative limit skips its check, while
        /// smsLimitOnce of zero blocks every send.
        /// </summary>
        private int smsLimitOnce = 0;
        private int smsLimitToday = 0;
        private int smsLimitThisMonth = 0;
        private int smsLimitThisRecentOneHour = 0;
        private int smsLimitNotCTRecentOneHour = 20;
        private int smsLimitNotCTToday = 50;
        private int smsLimitNotCTThisMonth = 0;
        private Label labelErrorReminder;
        private CheckBox checkBoxUseSign;
        private PictureBox pictureBox2;
        private Label labelReminder;
        private PanelWithFillStyle PanelWithFillStyleBg;
        private Label label6;
        private PictureBox pictureBox1;

        private Label label10;
        private LinkLabel viewDetail;
        private Label label5;
        private Label lblReminderSmsCount;
        private System.ComponentModel.IContainer components = null;
        public SendSmsFormForYD()
        {
            // Builds the controls, sets the renderer, creates the time picker and loads the
            // limits; recipients and content arrive later through LoadData.
            InitializeComponent();
            // 
            // 设置界面风格
            // 
            this.Renderer = new ProfessionalRender(new ColorTableForWizard());
            this.selectTimeForm = new FormSelectSendTime(this);
            this.GetSmsLimit();
        }
        private static object lockObj = new object();
        private void SendSmsFormEx_Load(object sender, EventArgs e)
        {
            // Both send buttons follow IsSmsEnabled, and label5 is shown only when user data has a
            // tariff reminder.
            this.ButtonExSend.Enabled = User.UserData.Instance.IsSmsEnabled;
            this.buttonExSendLater.Enabled = User.UserData.Instance.IsSmsEnabled;

            if (String.IsNullOrEmpty(User.UserData.Instance.SmsTariffRemind))
            {
                this.label5.Visible = false;
            }
            else
            {
                this.label5.Text = User.UserData.Instance.SmsTariffRemind;
                this.label5.Visible = true;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sendObjStr"></param>
        /// <param name="content"></param>
        /// <param name="smsClass"></param>
        public void LoadData(String sendObjStr, String content, SMSApplication.SmsManager.SmsClass smsClass)
        {
            // Clears first so reminders and preview from an earlier use don't remain. The caret is
            // moved to the end so contacts picked later are inserted after the given numbers.
            Clear();
            phoneNumberTextBox.Text = sendObjStr;
            smsContentTextBox.Text = content;
            phoneNumberTextBox.SelectionStart = phoneNumberTextBox.Text.Length;
            SmsClass = smsClass;

            // Setting Checked may itself raise checkBoxUseSign_CheckedChanged; the explicit
            // CheckSmsSignature call at the end applies the signature either way.
            textBoxSmsSign.Text = User.UserData.Instance.SmsSignature;
            checkBoxUseSign.Checked = User.UserData.Instance.IsSmsSignatureEnabled;
            if (!User.UserData.Instance.IsSmsSignatureCanShow)
            {
                this.smsSignPanel.Visible = false;
            }
            else
                this.smsSignPanel.Visible = true;
            // Refreshes the count label; CheckSmsSignature then edits the content box, which
            // raises TextChanged and refreshes the preview.
            GetSmsCount();
            CheckSmsSignature();
        }

        /// <summary>
        /// Wraps the signature in 【】. If the content already holds the saved user-data signature in
        /// that form, every occurrence is replaced with the box's text; otherwise the new one is
        /// appended. Example: content "Hi【A】", saved signature A and box text B give "Hi【B】". An
        /// empty signature box changes nothing.
        /// </summary>
        private void AddSignText()
        {
            if (string.IsNullOrEmpty(this.textBoxSmsSign.Text))
                return;
            string smsContent = smsContentTextBox.Text;
            string sign = "【" + User.UserData.Instance.SmsSignature + "】";
            string newSign = "【" + textBoxSmsSign.Text + "】";
            if (String.IsNullOrEmpty(smsContent))
            {
                smsContentTextBox.Text = newSign;
            }
            else
            {
                int index = smsContent.IndexOf(sign);
                if (index >= 0)//替换签名
                {
                    smsContent = smsContent.Replace(sign, newSign);
                    smsContentTextBox.Text = smsContent;
                }
                else//加到最后面
                {
                    smsContentTextBox.Text += newSign;
                }
            }
        }

        /// <summary>
        /// Removes only the first occurrence of the box's text wrapped in 【】; empty content, or
        /// content without it, is left unchanged.
        /// </summary>
        private void DeleteSignText()
        {
            string sign = "【" + textBoxSmsSign.Text + "】";
            string smsContent = smsContentTextBox.Text;
            if (String.IsNullOrEmpty(smsContent))
                return;
            else
            {
                int index = smsContent.IndexOf(sign);
                if (index >= 0)
                {
                    smsContentTextBox.Text = smsContent.Remove(index, sign.Length);
                }
            }
        }

        /// <summary>
        /// 用来显示当月已发送短信条数
        /// </summary>
        private void ShowSmsCount()
        {
            // A free-amount line comes first only when SmsFreeAmount is positive. The figures come
            // from the fields, so they reflect the last GetSmsCount.
            int countThisMonth = this.smsCountThisMonth;
            int countToday = this.smsCountToday;

            if (User.UserData.Instance.SmsFreeAmount > 0)
            {
                smsCount.Text = "您的套餐内包含短信" + User.UserData.Instance.SmsFreeAmount + "条/月\r\n";
            }
            else {
                smsCount.Text = "";
            }
            smsCount.Text += "当天已发送:" + countToday.ToString() + "条;  本月已发送:" + countThisMonth.ToString() + "条;";
        }

        /// <summary>
        /// 清空界面
        /// </summary>
        private void Clear()
        {
            // The signature box is left untouched; LoadData reloads it from user data right after
            // this call.
            ClearReminder();
            phoneNumberTextBox.Clear();
            smsContentTextBox.Clear();
            previewRichTextBox.Clear();
            reminderRichTextBox.Clear();
        }
        /// <summary>
        /// 获得首个联系人
        /// </summary>
        /// <returns></returns>
        private sLinkMan GetFirstSendMan(out string phoneNumber)
        {
            // Looks up a contact only when the first parsed number differs from the cached one, so
            // edits further along the box cost no lookup. With no recipients it returns a new
            // empty sLinkMan and a null number, and RefreashPreview then shows the raw content.
            if (sendPhoneNumbers != null && sendPhoneNumbers.Count > 0)
            {
                if (!sendPhoneNumbers[0].phonenumber.Equals(tempFirstPhonenumber))
                {
                    tempFristLinkMan = ContactManager.GetLinkManFromPhone(sendPhoneNumbers[0].phonenumber);
                    tempFirstPhonenumber = sendPhoneNumbers[0].phonenumber;
                }
            }
            else
            {
                tempFirstPhonenumber = null;
                tempFristLinkMan = new sLinkMan();
            }

            phoneNumber = tempFirstPhonenumber;
            return tempFristLinkMan;
        }

        /// <summary>
        /// 是否已经存在号码
        /// </summary>
        /// <param name="number"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private bool IsAlreadyExistNumber(String number, List<SendObj> list)
        {
            // Linear scan with exact string comparison; a null list counts as not containing the
            // number.
            if (list == null) return false;

            foreach (SendObj item in list)
            {
                if (item.phonenumber == number)
                    return true;
            }

            return false;
        }

        /// <summary> 全角转半角的函数(SBC case) </summary>
        ///<param name="input">任意字符串</param>
        ///<returns>半角字符串</returns>
        ///<remarks>
        ///全角空格为12288，半角空格为32
        ///其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        ///</remarks>
        public static string Q2B(string input)
        {
            // Example: the full-width digit 65297 becomes 65297 − 65248 = 49, the ASCII '1', and
            // the full-width semicolon 65307 becomes 59, ';'. Characters outside that range pass
            // through unchanged, and the length never changes. A null input throws at ToCharArray.
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)//全角空格为12288，半角空格为32
                {
                    c[i] = (char)32;
                    continue;
                }
                if (c[i] > 65280 && c[i] < 65375)//其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        /// <summary>
        /// 检查电话号码是否正确
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        private bool CheckNumbers(string phoneNumber)
        {
            // Accepts only digits, '#' and '*', then requires MobileNumberHelper to classify the
            // number as something other than MobileType.Other. An empty string skips the loop and
            // depends on that classification alone.
            for (int i = 0; i < phoneNumber.Length; i++)
            {
                char c = phoneNumber[i];
                if (c >= '0' && c <= '9')
                {
                    continue;
                }
                else if (c == '#' || c == '*')
                {
                    continue;
                }

                return false;
            }

            MobileType type = MobileNumberHelper.GetMobileTypeByNumber(phoneNumber);
            if (type == MobileType.Other)
            {
                return false;
            }


            return true;
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            smsContentTextBox.Clear();
        }

        private void ShowNumberExistMsg()
        {
        }




        /// <summary>
        /// 检查是否是已经输入的号码
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        private bool CheckIsExistNumber(string phoneNumber, string tmp)
        {
            // Reports the number as present when it occurs as a substring of the trimmed recipient
            // box or of tmp, the text built so far for the current contact selection.
            string oldValue = phoneNumberTextBox.Text.Trim();

            if (!String.IsNullOrEmpty(oldValue) && oldValue.IndexOf(phoneNumber) >= 0)
            {
                return true;
            }

            if (!String.IsNullOrEmpty(tmp) && tmp.IndexOf(phoneNumber) >= 0)
                return true;

            return false;
        }

        /// <summary>
        /// Message class passed to drafts and to SendSmsController; set by LoadData.
        /// </summary>
        public SMSApplication.SmsManager.SmsClass SmsClass
        {
            get
            {
                return smsClass;
            }
            set
            {
                smsClass = value;
            }
        }

        private void SaveAsDrafts(object sender, EventArgs e)
        {
            // Reparses first so the draft matches the box as it is now. Only sendPhoneNumbers is
            // saved, so repeats and illegal entries are dropped. A receiver gets a linkman id and
            // name only when the contact lookup returns a valid linkman.
            GetPhoneNumbers(phoneNumberTextBox.Text.Trim());

            List<SMSApplication.SmsManager.CSmsReceiver> receivers = new List<SMSApplication.SmsManager.CSmsReceiver>(10);
            SMSApplication.SmsManager.CSmsReceiver reciver;
            sLinkMan linkMan;
            foreach (SendObj item in sendPhoneNumbers)
            {
                reciver = new SMSApplication.SmsManager.CSmsReceiver();
                reciver.number = item.phonenumber;
                linkMan = ContactManager.GetLinkManFromPhone(item.phonenumber);
                if (linkMan.IsValidLinkMan())
                {
                    reciver.linkmanID = linkMan.Id;
                    reciver.linkmanName = linkMan.name;
                }

                receivers.Add(reciver);
            }

            SMSApplication.SmsManager.SmsManager.SaveDraft(receivers, smsContentTextBox.Text.Trim(), SmsClass);
        }

        private void selectSmsTemplete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ViewForSelectSMSTemplate templetSelectionForm = new ViewForSelectSMSTemplate();
            templetSelectionForm.TemplateConfirmed += new SmsTemplate.StringArgHandler(stsf_TemplateConfirmed);
        }

        private void stsf_TemplateConfirmed(object sender, string info)
        {
            // Empty template text is ignored; otherwise it goes into the content box through
            // TextBoxHelper.
            if (String.IsNullOrEmpty(info)) return;

            TextBoxHelper.StandarInput(smsContentTextBox, info, true);
        }

        private void viewDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The page's query carries the user's AreaCode.
            string url = "http://wp.sms-portal.example/dxxz.html?ac=" + User.UserData.Instance.AreaCode;
            UtilityHelper.OpenUrl(url);
        }

        private void selectContactButton_Click(object sender, EventArgs e)
        {
            ShowSelectedContactForm();
        }

        private void ShowSelectedContactForm()
        {
            // Places the non-modal contact picker so its right edge lines up with the recipient
            // panel's right edge, below the top panel and the button. Selections arrive later
            // through scf_SelectedEvent.
            SelectContactsForm selectContactsForm = new SelectContactsForm();
            selectContactsForm.SelectedEvent += new SelectedHanlder(scf_SelectedEvent);
            int x = this.Location.X + this.destnationPanel.Width - selectContactsForm.Width;
            int y = this.Location.Y + this.panelTop.Height + this.buttonSelectContact.Height + 40;
            selectContactsForm.Location = new Point(x, y);
            selectContactsForm.Show();
        }

        private void scf_SelectedEvent(object sender, IList<CLinkMan> manList)
        {
            // Each contact contributes its first valid number as a "name"<number>; entry, the same
            // shape GetPhoneNumbers parses back. Contacts without a number are skipped, as are
            // numbers already in the box or earlier in this batch; showMsg records that something
            // was skipped.
            if (manList == null || manList.Count == 0) return;
            StringBuilder sb = new StringBuilder(manList.Count * 5);
            bool showMsg = false;
            string tmp, nameTmp;
            foreach (CLinkMan item in manList)
            {
                tmp = ContactManager.GetFirstValidPhoneNumber(item);
                nameTmp = item.name;

                if (!String.IsNullOrEmpty(tmp))
                {
                    if (CheckIsExistNumber(tmp, sb.ToString()))
                    {
                        showMsg = true;
                        continue;
                    }

                    sb.Append('"').Append(nameTmp).Append('"').Append('<').Append(tmp).Append(">; ");
                }


            }
            // Looks only at the text before the caret. If it is non-empty and doesn't end with
            // ';', a "; " separator goes in first so the new entries don't merge with the last
            // typed number. Example: "123" before the caret becomes "123; " followed by the
            // entries.
            string tmpText = phoneNumberTextBox.Text.Substring(0, phoneNumberTextBox.SelectionStart).Trim();

            if (tmpText.Length > 0 && tmpText[tmpText.Length - 1] != ';')
                TextBoxHelper.StandarInput(phoneNumberTextBox, "; ");
            TextBoxHelper.StandarInput(phoneNumberTextBox, sb.ToString());
            if (showMsg)
            {
                ShowNumberExistMsg();
            }
        }

        private void phoneNumberTextBox_TextChanged_1(object sender, EventArgs e)
        {
            // Normalises full-width characters to half-width and puts the caret back; Q2B maps
            // character for character, so the old position is still valid. It then reparses the
            // recipients and reports counts of illegal and repeated entries, which sending drops.
            // The preview is refreshed last because it reads sendPhoneNumbers.
            int selectIndex = phoneNumberTextBox.SelectionStart;
            if (!String.IsNullOrEmpty(phoneNumberTextBox.Text))
            {
                phoneNumberTextBox.Text = Q2B(phoneNumberTextBox.Text);
                if (selectIndex < phoneNumberTextBox.Text.Length)
                {
                    phoneNumberTextBox.SelectionStart = selectIndex;
                }
                else phoneNumberTextBox.SelectionStart = phoneNumberTextBox.Text.Length;

            }
            GetPhoneNumbers(phoneNumberTextBox.Text.Trim());
            string errorInfo = String.Empty;
            if (ilegalNumbers != null && ilegalNumbers.Count > 0)
            {
                errorInfo = ilegalNumbers.Count.ToString() + "个不正确的号码，";
            }

            if (existNumbers != null && existNumbers.Count > 0)
            {
                errorInfo += existNumbers.Count + "个重复的号码，";
            }

            if (!String.IsNullOrEmpty(errorInfo))
            {
                errorInfo += "发送时将自动过滤";
                labelErrorReminder.Text = errorInfo;
            }
            else
            {
                labelErrorReminder.Text = string.Empty;
            }

            RefreashPreview();
        }

        private void GetSendSmsCount(String smsContent)
        {
            // Example: content that splits into 3 parts sent to 4 recipients gives totalCount 12.
            // sendPhoneNumbers must be non-null, so GetPhoneNumbers has to run first, as it does
            // in validateInput.
            contentSplitCount = SMSApplication.SmsManager.SmsManager.GetSmsCountByContent(smsContent);
            destCount = sendPhoneNumbers.Count;
            totalCount = contentSplitCount * destCount;
        }

        private void GetPhoneNumbers(string phoneNumberText)
        {
            // The lists are recreated before the empty check, so empty text leaves every list
            // empty rather than null.
            sendPhoneNumbers = new List<SendObj>();
            existNumbers = new List<SendObj>();
            ilegalNumbers = new List<SendObj>();
            notMobileNumbers = new List<SendObj>();
            notCTNumbers = new List<SendObj>();
            ctNumbers = new List<SendObj>();
            if (String.IsNullOrEmpty(phoneNumberText)) return;
            // Entries are split on ASCII or full-width ';' and ','; empty pieces are dropped.
            // Example: "\"Name\"<123>; 456" gives one entry named Name with number 123 and one
            // unnamed entry 456.
            string[] phoneNumbers = phoneNumberText.Split(new string[] { ";", ",", "，", "；" }, StringSplitOptions.RemoveEmptyEntries);
            int beginIndex = 0;
            int endIndex = 0;

            foreach (String number in phoneNumbers)
            {
                try
                {
                    if (String.IsNullOrEmpty(number)) continue;
                    string tmp = number.Trim();
                    string realNumber = String.Empty;
                    string sendName = String.Empty;

                    // An entry with '<' and '>' takes the number between them and, when the part
                    // before '<' is in double quotes, a name. An entry with '<' but no '>' keeps
                    // realNumber empty and falls into ilegalNumbers. Text without '<' is used
                    // whole as the number.
                    beginIndex = tmp.IndexOf("<");
                    if (beginIndex >= 0)
                    {
                        endIndex = tmp.IndexOf(">");

                        if (endIndex >= 0)
                        {
                            realNumber = tmp.Substring(beginIndex + 1, endIndex - beginIndex - 1);
                            tmp = tmp.Substring(0, beginIndex).Trim();
                            if (tmp.Length > 1 && tmp[0] == '\"' && tmp[tmp.Length - 1] == '\"')
                                sendName = tmp.Substring(1, tmp.Length - 2);
                        }

                    }
                    else
                    {
                        realNumber = tmp;
                        sendName = String.Empty;
                    }

                    SendObj sendObj = new SendObj();
                    sendObj.name = sendName;
                    sendObj.phonenumber = realNumber;
                    // Only all-digit numbers of at most 20 characters are classified. Duplicates
                    // are checked only within the bucket for their own type, so a repeated number
                    // always finds its first copy there and goes to existNumbers.
                    if (CheckIsNumbers(realNumber))
                    {
                        MobileType type = MobileNumberHelper.GetMobileTypeByNumber(realNumber);
                        if (type == MobileType.Other)
                        {
                            //不合法的手机号
                            if (IsAlreadyExistNumber(realNumber, notMobileNumbers))
                            {
                                existNumbers.Add(sendObj);
                            }
                            else
                            {
                                notMobileNumbers.Add(sendObj);
                            }
                        }
                        else
                        {
                            if (type == MobileType.ChinaTelecom)
                            {
                                //电信手机号
                                if (IsAlreadyExistNumber(realNumber, ctNumbers))
                                {
                                    existNumbers.Add(sendObj);
                                }
                                else
                                {
                                    ctNumbers.Add(sendObj);
                                }
                            }
                            else
                            {
                                //外网手机号
                                if (IsAlreadyExistNumber(realNumber, notCTNumbers))
                                {
                                    existNumbers.Add(sendObj);
                                }
                                else
                                {
                                    notCTNumbers.Add(sendObj);
                                }
                            }

                        }
                    }
                    else
                    {
                        ilegalNumbers.Add(sendObj);
                    }
                }
                catch (Exception exp)
                {
                    // An exception on one entry is logged and that entry is skipped; the remaining
                    // entries are still parsed.
                    CommonLogger.Logger.ERROR(exp.StackTrace);
                }
            }
            // ctNumbers come first, so sendPhoneNumbers[0], the preview recipient, is taken from
            // that bucket whenever it is non-empty.
            sendPhoneNumbers.AddRange(ctNumbers);
            sendPhoneNumbers.AddRange(notCTNumbers);
            sendPhoneNumbers.AddRange(notMobileNumbers);
        }

        private bool CheckIsNumbers(string phoneNumber)
        {
            // Returns false for null, empty, longer than 20 characters, or any non-digit, so '#',
            // '*' and '+' are rejected here.
            if (String.IsNullOrEmpty(phoneNumber)) return false;
            if (phoneNumber.Length > 20) return false;
            for (int i = 0; i < phoneNumber.Length; i++)
            {
                char c = phoneNumber[i];
                if (c >= '0' && c <= '9')
                {
                    continue;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// 发送短信内容发生变化的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void smsContentTextBox_TextChanged(object sender, EventArgs e)
        {

            RefreashPreview();
        }

        /// <summary>
        /// 刷新预览
        /// </summary>
        private void RefreashPreview()
        {
            //获得接收人
            string content = smsContentTextBox.Text.Trim();

            string phoneNumber = null;
            string resultStr = null;
            // The character count shown in lblReminderSmsCount is the byte count, in the encoding
            // named by user data, halved with integer division. With a two-bytes-per-character
            // encoding, 70 characters give 140 bytes and show 70. An odd total such as 7 bytes
            // shows 3, and 0 hides the label.
            int tmpCount = System.Text.Encoding.GetEncoding(User.UserData.Instance.SmsSplitChinaTelecomEncoding).GetByteCount(content);
            tmpCount = tmpCount / 2;

            sLinkMan linkMan = GetFirstSendMan(out phoneNumber);

            // Variables are substituted only when the first recipient has a contact id and
            // GetVarReplaced succeeds; otherwise the raw content is shown.
            if (String.IsNullOrEmpty(linkMan.Id) || !SendSmsController.Instance.GetVarReplaced(ref linkMan, content, out resultStr, phoneNumber))
                resultStr = content;
            //获得预览时候统计短信的条数

            int smsCount = 1;
            // With a first recipient, the part count is computed for that number; otherwise it
            // comes from the content alone. The total below multiplies it by every recipient, so
            // it is based on the first recipient only.
            if (!String.IsNullOrEmpty(phoneNumber))
            {
                smsCount = SMSApplication.SmsManager.SmsManager.GetSmsCountByContentLengthDestNumber(content, phoneNumber);
            }
            else
            {
                smsCount = SMSApplication.SmsManager.SmsManager.GetSmsCountByContent(content);
            }

            int destCountTmp = 0;
            if (this.sendPhoneNumbers != null)
                destCountTmp = this.sendPhoneNumbers.Count;
            int totalCountTmp = smsCount * destCountTmp;

            // When the content fits one part but is empty, the reminder box keeps its previous
            // text.
            if (smsCount > 1)
            {
                reminderRichTextBox.Text = "字数超过限制，预计将分" + smsCount + "条发送。\n";
                if (totalCountTmp > 0)
                    reminderRichTextBox.AppendText("本次共发送" + totalCountTmp + "条短信。");
            }
            else
            {
                if (!String.IsNullOrEmpty(content))
                {
                    if (totalCountTmp > 0)
                        reminderRichTextBox.Text = "本次共发送" + totalCountTmp + "条短信。";
                    else
                        reminderRichTextBox.Clear();
                }

            }

            if (tmpCount == 0)
            {
                lblReminderSmsCount.Visible = false;
            }
            else
            {
                lblReminderSmsCount.Visible = true;
                lblReminderSmsCount.Text = "共" + tmpCount.ToString() + "字";
            }

            previewRichTextBox.Text = resultStr;
            // The caret goes to the end and the box scrolls so the latest text is visible.
            previewRichTextBox.Select(resultStr.Length, 0);
            previewRichTextBox.ScrollToCaret();
        }

        #region catata-button message.setting
        private void ButtonExSave_Click(object sender, EventArgs e)
        {

        }

        #endregion

        private void sendButton_Click(object sender, EventArgs e)
        {
            // Both send buttons are disabled for the synchronous validate-and-send and re-enabled
            // on every path, including a declined prompt or failed validation. For AreaCode values
            // found in the listed string, ViewForSMSPrompt must return Yes first. The signature is
            // saved before validation, so it is stored even if the send is refused. An empty time
            // means send now.
            this.ButtonExSend.Enabled = false;
            this.buttonExSendLater.Enabled = false;
            if (("0591,0592,0593,0594,0595,0596,0597,0598,0599").IndexOf(User.UserData.Instance.AreaCode) >= 0)
            {
                DialogResult dlgResult = new ViewForSMSPrompt().ShowDialog();
                if (dlgResult == DialogResult.Yes)
                {
                    ClearReminder();
                    SaveSmsSignature();
                    if (validateInput()) this.SendSms(String.Empty);
                }
            }
            else
            {
                ClearReminder();
                SaveSmsSignature();
                if (validateInput()) this.SendSms(String.Empty);
            }
            this.ButtonExSend.Enabled = true;
            this.buttonExSendLater.Enabled = true;
        }

        /// <summary>
        /// Validates again at send time, since the picker is not modal and the input may have
        /// changed while it was open. An empty time string does nothing.
        /// </summary>
        public void SendSmsAtTime(string sendTimeStr)
        {
            if (string.IsNullOrEmpty(sendTimeStr))
                return;
            this.ButtonExSend.Enabled = false;
            this.buttonExSendLater.Enabled = false;
            ClearReminder();
            SaveSmsSignature();
            if (validateInput()) this.SendSms(sendTimeStr);
            this.ButtonExSend.Enabled = true;
            this.buttonExSendLater.Enabled = true;
        }

        private void GetSmsLimit()
        {
            // Runs once from the constructor, so limits changed later in user data are not picked
            // up by this form.
            smsLimitOnce = User.UserData.Instance.SmsOnceLimit;
            smsLimitToday = User.UserData.Instance.SmsDailyLimit;
            smsLimitThisMonth = User.UserData.Instance.SmsMonthlyLimit;

            smsLimitNotCTToday = User.UserData.Instance.SmsLimitNotCTDaily;
            smsLimitNotCTRecentOneHour = User.UserData.Instance.SmsLimitNotCTInHour;
            smsLimitThisRecentOneHour = User.UserData.Instance.SmsHourLimit;
            smsLimitNotCTThisMonth = User.UserData.Instance.SmsLimitNotCTMonth;
        }

        private void GetSmsCount()
        {
            // Reloads counts from the shared service held by NSuiteFormEx. When
            // GetUnCommitSmsCount returns true, unsynced counts are added, so sends not yet
            // committed still count against the limits. The count label is refreshed at the end.
            NSuiteFormEx.m_SmsCountService.GetAllSmsCount();
            smsCountToday = NSuiteFormEx.m_SmsCountService.SmsCountToday;
            smsCountNotCTToday = NSuiteFormEx.m_SmsCountService.SmsCountNotCTToday;
            smsCountThisMonth = NSuiteFormEx.m_SmsCountService.SmsCountThisMonth;

            smsCountNotCTRecentOneHour = NSuiteFormEx.m_SmsCountService.SmsCountNotCTInHour;
            smsCountNotCTMonth = NSuiteFormEx.m_SmsCountService.SmsCountNotCTThisMonth;
            smsCountRecentOneHour = NSuiteFormEx.m_SmsCountService.SmsCountInHour;
            if (NSuiteFormEx.m_SmsCountService.GetUnCommitSmsCount())
            {
                smsCountToday += NSuiteFormEx.m_SmsCountService.UnSyncSmsCountToday;
                smsCountNotCTToday += NSuiteFormEx.m_SmsCountService.UnSyncSmsCountNotCTToday;
                smsCountThisMonth += NSuiteFormEx.m_SmsCountService.UnSyncSmsCountThisMonth;

                smsCountNotCTRecentOneHour += NSuiteFormEx.m_SmsCountService.UnSyncSmsCountInHour;
                smsCountRecentOneHour += NSuiteFormEx.m_SmsCountService.UnSyncSmsCountRecentOneHour;
                smsCountNotCTMonth += NSuiteFormEx.m_SmsCountService.UnSyncCountNotCTThisMonth;
            }
            ShowSmsCount();
        }

        private bool validateInput()
        {



            // Checks run in this order and stop at the first failure: empty recipients, empty
            // content, banned words, smsLimitOnce of zero, no sendable recipient, confirmation for
            // notMobile numbers, per-send cap, monthly, package, daily and hourly totals, then the
            // three notCT limits. Failures show in labelReminder, and most quota failures also
            // show in a message box.
            string phoneNumberText = phoneNumberTextBox.Text.Trim();
            if (String.IsNullOrEmpty(phoneNumberText))
            {
                ShowReminder("请输入目标号码。");
                return false;
            }
            String content = smsContentTextBox.Text.Trim();

            if (String.IsNullOrEmpty(content))
            {
                ShowReminder("请输入短信内容。");
                return false;
            }


            // A non-negative result from IsIncludeBannedWords is treated as a banned word found.
            if (SimpleWordFilter.Instance.IsIncludeBannedWords(content) >= 0)
            {
                ShowReminder("短信包含非法内容，拒绝发送。");
                return false;
            }
            string tempMsg = string.Empty;
            if (smsLimitOnce == 0)
            {
                tempMsg = User.UserData.Instance.SmsOnceLimitMessage;
                if (String.IsNullOrEmpty(tempMsg))
                    tempMsg = "无法发送，发送短信功能被限制";
                MessageBox.Show(tempMsg);
                return false;
            }
            // Reloads the sent counts so the quota checks include earlier sends from this form.
            GetSmsCount();
            // GetSendSmsCount must follow the reparse because it reads sendPhoneNumbers.
            GetPhoneNumbers(phoneNumberTextBox.Text);
            GetSendSmsCount(content);
            if (destCount == 0)
            {
                ShowReminder("无法发送：不正确的目标号码。");
                return false;
            }

            // notMobile numbers stay in sendPhoneNumbers and are sent if the user confirms with
            // OK.
            if (notMobileNumbers.Count > 0)
            {
                if (MessageBox.Show("目标号码可能包含不正确的手机号码，是否确认发送？", "可能有不正确的号码", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    ShowReminder("可能有不正确的号码");
                    return false;
                }
            }

            // Compares recipients, not parts: with a cap of 100, 101 recipients are refused
            // whatever the content length.
            if (smsLimitOnce > 0 && destCount > smsLimitOnce)
            {

                string reminder = "无法发送：发送的目标数量过多（超过" + smsLimitOnce.ToString() + "），请减少发送目标。";

                ShowReminder(String.IsNullOrEmpty(User.UserData.Instance.SmsOnceLimitMessage) ? reminder : User.UserData.Instance.SmsOnceLimitMessage);

                return false;
            }

            // Example: limit 1000, 990 sent this month, 2 parts to 6 recipients gives totalCount
            // 12, and 1002 > 1000 refuses. A sum exactly equal to the limit still passes.
            if (smsLimitThisMonth >= 0 && smsCountThisMonth + totalCount > smsLimitThisMonth)
            {
                tempMsg = User.UserData.Instance.SmsMonthlyLimitMessage;
                if (String.IsNullOrEmpty(tempMsg))
                {
                    tempMsg = "无法发送：本月发送短信的条数已经达到上限。";
                }
                ShowReminder(tempMsg);
                MessageBox.Show(tempMsg);
                return false;
            }
            #region 2013年10月25日12:23:30--修改成默认为套餐息短费,这样就无须修改
            // A negative SmsFreeAmount skips this block. With SmsOutSideProdInfoEnabled "2", the
            // user is asked once through FormSmsFreeRemind, and acceptance is stored with
            // SetOutSideProdInfoMark so later sends skip the prompt. With "0" the send is refused.
            // Any other value sends without a prompt.
            if (User.UserData.Instance.SmsFreeAmount >= 0 && smsCountThisMonth + totalCount > User.UserData.Instance.SmsFreeAmount)
            {
                tempMsg = User.UserData.Instance.SmsFreeAmountMessage;
                if (User.UserData.Instance.SmsOutSideProdInfoEnabled == "2")
                {
                    Boolean alreadyProdExist = NSuiteFormEx.m_SmsCountService.GetOutSideProdInfoMark();
                    if (!alreadyProdExist)
                    {
                        if (String.IsNullOrEmpty(tempMsg))
                        {
                            tempMsg = "尊敬的用户，您的套餐内短信已经使用完毕，继续发送将按标准收取信息费。";
                        }
                        var result = new FormSmsFreeRemind() { RemindStr = tempMsg }.ShowDialog();
                        if (result == DialogResult.OK)
                        {
                            NSuiteFormEx.m_SmsCountService.SetOutSideProdInfoMark(true);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else if (User.UserData.Instance.SmsOutSideProdInfoEnabled == "0")
                {

                    if (String.IsNullOrEmpty(tempMsg))
                    {
                        tempMsg = "尊敬的用户，您的套餐内短信已经使用完毕！";
                    }
                    ShowReminder(tempMsg);
                    MessageBox.Show(tempMsg);
                    return false;

                }

            }
            #endregion

            // Daily and hourly totals count every recipient, including ctNumbers and
            // notMobileNumbers.
            if (smsLimitToday >= 0 && smsCountToday + totalCount > smsLimitToday)
            {
                tempMsg = String.IsNullOrEmpty(User.UserData.Instance.SmsDailyLimitMessage) ? "无法发送：今日发送短信的条数已经达到上限。" : User.UserData.Instance.SmsDailyLimitMessage;
                ShowReminder(tempMsg);
                MessageBox.Show(tempMsg);
                return false;
            }

            //近一小时发送条数控制
            if (smsLimitThisRecentOneHour >= 0 && smsCountRecentOneHour + totalCount > smsLimitThisRecentOneHour)
            {
                tempMsg = User.UserData.Instance.SmsHourLimitMessage;
                if (String.IsNullOrEmpty(tempMsg))
                {
                    tempMsg = "无法发送：已达外网短信发送限制流量限制，请稍后再试。";
                }
                ShowReminder(tempMsg);
                MessageBox.Show(tempMsg);
                return false;
            }

            //外网控制
            int notCTSendCount = contentSplitCount * notCTNumbers.Count;
            if (notCTSendCount > 0)
            {
                if (smsLimitNotCTThisMonth >= 0 && smsCountNotCTMonth + notCTSendCount > smsLimitNotCTThisMonth)
                {
                    tempMsg = User.UserData.Instance.SmsLimitNotCTMonthMessage;
                    if (String.IsNullOrEmpty(tempMsg))
                    {
                        tempMsg = "无法发送：已达本月外网短信发送限制。";
                    }
                    ShowReminder(tempMsg);
                    MessageBox.Show(tempMsg);
                    return false;
                }
                if (smsLimitNotCTToday >= 0 && smsCountNotCTToday + notCTSendCount > smsLimitNotCTToday)
                {
                    tempMsg = User.UserData.Instance.SmsLimitNotCTDailyMessage;
                    if (String.IsNullOrEmpty(tempMsg)) tempMsg = "无法发送：已达今日外网短信发送限制。";
                    ShowReminder(tempMsg);
                    MessageBox.Show(tempMsg);
                    return false;
                }

                if (smsLimitNotCTRecentOneHour >= 0 && smsCountNotCTRecentOneHour + notCTSendCount > smsLimitNotCTRecentOneHour)
                {
                    tempMsg = User.UserData.Instance.SmsLimitNotCTInHourMessage;
                    if (String.IsNullOrEmpty(tempMsg))
                    {
                        tempMsg = "无法发送：已达外网短信发送限制流量限制，请稍后再试。";
                    }
                    ShowReminder(tempMsg);
                    MessageBox.Show(tempMsg);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        private void SendSms(String sendTimeStr)
        {
            // Marks the controller busy until FormClosed clears the flag. It sends the
            // already-parsed sendPhoneNumbers, so validateInput must run just before, and shows
            // whatever errorMsg the controller returns, which may be empty.
            SendSmsController.Instance.HasTask = true;
            String errorMsg = String.Empty;
            String smsContent = smsContentTextBox.Text.Trim();
            SendSmsController.Instance.SendSms(smsContent, sendPhoneNumbers, smsClass, sendTimeStr, ref errorMsg);
            ShowReminder(errorMsg);
        }

        private void ClearReminder()
        {
            this.labelReminder.Text = string.Empty;
            this.labelReminder.Visible = false;
        }

        private void ShowReminder(string info)
        {
            labelReminder.Text = info;
            labelReminder.Visible = true;
        }

        private void checkBoxUseSign_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox toggles both the signature box and the signature inside the content.
            CheckSmsSignature();
        }

        private void SaveSmsSignature()
        {
            // Calls the login service only when the checkbox or text differs from user data, so an
            // unchanged signature causes no call.
            if(checkBoxUseSign.Checked != User.UserData.Instance.IsSmsSignatureEnabled ||
                !this.textBoxSmsSign.Text.Equals(User.UserData.Instance.SmsSignature))
            {
                string retMsg = string.Empty;
                Login.LoginService.Instance.UpdateSmsSignature(this.checkBoxUseSign.Checked, this.textBoxSmsSign.Text, out retMsg);
            }
        }

        private void CheckSmsSignature()
        {
            // Enabling adds or replaces the signature in the content; disabling removes the text
            // currently in the signature box.
            if (this.checkBoxUseSign.Checked)
            {
                this.textBoxSmsSign.Enabled = true;

                AddSignText();
            }
            else
            {
                this.textBoxSmsSign.Enabled = false;
                DeleteSignText();
            }
        }

        private void buttonSelectContact_Click(object sender, EventArgs e)
        {
            ShowSelectedContactForm();
        }

        private void buttonExSendLater_Click(object sender, EventArgs e)
        {

            // Uses the same prompt rule as sendButton_Click. Validation runs before the picker
            // appears and the signature is not saved here; SendSmsAtTime saves and validates again
            // once a time is chosen. The picker is reused unless disposed and is placed at the
            // form's lower right after Show.
            if (("0591,0592,0593,0594,0595,0596,0597,0598,0599").IndexOf(User.UserData.Instance.AreaCode) >= 0)
            {
                DialogResult dlgResult = new ViewForSMSPrompt().ShowDialog();
                if (dlgResult == DialogResult.Yes)
                {
                    if (validateInput())
                    {
                        if (selectTimeForm == null || selectTimeForm.IsDisposed)
                            selectTimeForm = new FormSelectSendTime(this);
                        int x = this.Location.X + this.Width - selectTimeForm.Width;
                        int y = this.Location.Y + this.Height - selectTimeForm.Height;
                        selectTimeForm.Visible = false;
                        selectTimeForm.Show(this);
                        selectTimeForm.Location = new Point(x, y);
                    }

                }
            }
            else
            {
                if (validateInput())
                {
                    if (selectTimeForm == null || selectTimeForm.IsDisposed)
                        selectTimeForm = new FormSelectSendTime(this);
                    int x = this.Location.X + this.Width - selectTimeForm.Width;
                    int y = this.Location.Y + this.Height - selectTimeForm.Height;
                    selectTimeForm.Visible = false;
                    selectTimeForm.Show(this);
                    selectTimeForm.Location = new Point(x, y);
                }
            }
        }

        private void buttonEx1_Click(object sender, EventArgs e)
        {
            // Shows the template picker beside the button's right edge, clamped to the primary
            // screen's working area: a 2-pixel margin on the right and bottom, 0 on the left and
            // top. Chosen templates arrive through stsf_TemplateConfirmed.
            ViewForSelectSMSTemplate templetSelectionForm = new ViewForSelectSMSTemplate();
            templetSelectionForm.TemplateConfirmed += new SmsTemplate.StringArgHandler(stsf_TemplateConfirmed);
            Point tmpPoint = buttonExSelectTemplate.PointToScreen(new Point(this.buttonExSelectTemplate.Width, 0));
            if (tmpPoint.X + templetSelectionForm.Width > Screen.PrimaryScreen.WorkingArea.Width - 2) tmpPoint.X = Screen.PrimaryScreen.WorkingArea.Width - templetSelectionForm.Width - 2;
            else if (tmpPoint.X < 0) tmpPoint.X = 0;

            if (tmpPoint.Y < 0) tmpPoint.Y = 0;
            else if (tmpPoint.Y + templetSelectionForm.Height > Screen.PrimaryScreen.WorkingArea.Height - 2) tmpPoint.Y = Screen.PrimaryScreen.WorkingArea.Height - templetSelectionForm.Height - 2;
            templetSelectionForm.Show();
            templetSelectionForm.Location = tmpPoint;
        }

        private void SendSmsFormForYD_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the controller's busy flag that SendSms sets.
            SendSmsController.Instance.HasTask = false;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true; base disposal always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Besides sizing and styling, this wires the handlers for recipient and content text
        /// changes, the buttons, the signature checkbox, the detail link, Load and FormClosed.
        /// ButtonExClear, ButtonExSaveAsDrafts, ButtonExSave and buttonEx4 start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient smsPanelColors = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient backgroundColors = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendSmsFormForYD));
            this.backgroundPanel = new System.Windows.Forms.Panel();
            this.smsPanel = new ElraTra.Common.UI.PanelWithFillStyle();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.lblReminderSmsCount = new System.Windows.Forms.Label();
            this.buttonExSelectTemplate = new RalreRio.ButtonEx();
            this.smsContentTextBox = new System.Windows.Forms.TextBox();
            this.lblContent = new System.Windows.Forms.Label();
            this.ButtonExSaveAsDrafts = new RalreRio.ButtonEx();
            this.ButtonExClear = new RalreRio.ButtonEx();
            this.destnationPanel = new System.Windows.Forms.Panel();
            this.labelErrorReminder = new System.Windows.Forms.Label();
            this.buttonSelectContact = new RalreRio.ButtonEx();
            this.phoneNumberTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.smsSignPanel = new System.Windows.Forms.Panel();
            this.checkBoxUseSign = new System.Windows.Forms.CheckBox();
            this.buttonEx4 = new RalreRio.ButtonEx();
            this.textBoxSmsSign = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panelRight = new System.Windows.Forms.Panel();
            this.previewRichTextBox = new System.Windows.Forms.RichTextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.reminderRichTextBox = new System.Windows.Forms.RichTextBox();
            this.smsCount = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.viewDetail = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.fillPanelBottom = new TemplateForm.FillPanel();
            this.labelReminder = new System.Windows.Forms.Label();
            this.buttonExSendLater = new RalreRio.ButtonEx();
            this.ButtonExSave = new RalreRio.ButtonEx();
            this.ButtonExSend = new RalreRio.ButtonEx();
            this.PanelWithFillStyleBg = new ElraTra.Common.UI.PanelWithFillStyle();
            this.backgroundPanel.SuspendLayout();
            this.smsPanel.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.destnationPanel.SuspendLayout();
            this.smsSignPanel.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.fillPanelBottom.SuspendLayout();
            this.PanelWithFillStyleBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundPanel
            // 
            this.backgroundPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.backgroundPanel.Controls.Add(this.smsPanel);
            this.backgroundPanel.Controls.Add(this.panelRight);
            this.backgroundPanel.Controls.Add(this.panelTop);
            this.backgroundPanel.Controls.Add(this.panelBottom);
            this.backgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backgroundPanel.Location = new System.Drawing.Point(4, 4);
            this.backgroundPanel.Name = "backgroundPanel";
            this.backgroundPanel.Size = new System.Drawing.Size(763, 542);
            this.backgroundPanel.TabIndex = 0;
            // 
            // smsPanel
            // 
            this.smsPanel.BackColor = System.Drawing.Color.Transparent;
            smsPanelColors.ColorForBorderInner = System.Drawing.Color.Transparent;
            smsPanelColors.ColorForBorderOuter = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            smsPanelColors.ColorForBottomBegin = System.Drawing.Color.Transparent;
            smsPanelColors.ColorForBottomEnd = System.Drawing.Color.Transparent;
            smsPanelColors.ColorForTopBegin = System.Drawing.Color.Transparent;
            smsPanelColors.ColorForTopEnd = System.Drawing.Color.Transparent;
            this.smsPanel.ColorStructFor4LevelLinearGradient = smsPanelColors;
            this.smsPanel.Controls.Add(this.contentPanel);
            this.smsPanel.Controls.Add(this.destnationPanel);
            this.smsPanel.Controls.Add(this.smsSignPanel);
            this.smsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smsPanel.IsActiveExtProperty = true;
            this.smsPanel.IsDrawBorder = true;
            this.smsPanel.Location = new System.Drawing.Point(0, 71);
            this.smsPanel.Name = "smsPanel";
            this.smsPanel.Radius = 0;
            this.smsPanel.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.smsPanel.Size = new System.Drawing.Size(511, 430);
            this.smsPanel.TabIndex = 117;
            // 
            // contentPanel
            // 
            this.contentPanel.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.Controls.Add(this.lblReminderSmsCount);
            this.contentPanel.Controls.Add(this.buttonExSelectTemplate);
            this.contentPanel.Controls.Add(this.smsContentTextBox);
            this.contentPanel.Controls.Add(this.lblContent);
            this.contentPanel.Controls.Add(this.ButtonExSaveAsDrafts);
            this.contentPanel.Controls.Add(this.ButtonExClear);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 216);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(511, 174);
            this.contentPanel.TabIndex = 120;
            // 
            // lblReminderSmsCount
            // 
            this.lblReminderSmsCount.AutoSize = true;
            this.lblReminderSmsCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblReminderSmsCount.ForeColor = System.Drawing.Color.DimGray;
            this.lblReminderSmsCount.Location = new System.Drawing.Point(71, 12);
            this.lblReminderSmsCount.Name = "lblReminderSmsCount";
            this.lblReminderSmsCount.Size = new System.Drawing.Size(0, 12);
            this.lblReminderSmsCount.TabIndex = 9;
            // 
            // buttonExSelectTemplate
            // 
            this.buttonExSelectTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExSelectTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonExSelectTemplate.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.buttonExSelectTemplate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonExSelectTemplate.Location = new System.Drawing.Point(383, 6);
            this.buttonExSelectTemplate.Name = "buttonExSelectTemplate";
            this.buttonExSelectTemplate.Size = new System.Drawing.Size(115, 24);
            this.buttonExSelectTemplate.TabIndex = 8;
            this.buttonExSelectTemplate.Text = "选择短信模板";
            this.buttonExSelectTemplate.UseVisualStyleBackColor = true;
            this.buttonExSelectTemplate.Click += new System.EventHandler(this.buttonEx1_Click);
            // 
            // smsContentTextBox
            // 
            this.smsContentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.smsContentTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.smsContentTextBox.HideSelection = false;
            this.smsContentTextBox.Location = new System.Drawing.Point(13, 36);
            this.smsContentTextBox.MaxLength = 5000;
            this.smsContentTextBox.Multiline = true;
            this.smsContentTextBox.Name = "smsContentTextBox";
            this.smsContentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.smsContentTextBox.Size = new System.Drawing.Size(485, 127);
            this.smsContentTextBox.TabIndex = 3;
            this.smsContentTextBox.TextChanged += new System.EventHandler(this.smsContentTextBox_TextChanged);
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(141)))));
            this.lblContent.Location = new System.Drawing.Point(10, 11);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(63, 13);
            this.lblContent.TabIndex = 7;
            this.lblContent.Text = "短信内容";
            // 
            // ButtonExSaveAsDrafts
            // 
            this.ButtonExSaveAsDrafts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExSaveAsDrafts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ButtonExSaveAsDrafts.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExSaveAsDrafts.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExSaveAsDrafts.Location = new System.Drawing.Point(307, 8);
            this.ButtonExSaveAsDrafts.Name = "ButtonExSaveAsDrafts";
            this.ButtonExSaveAsDrafts.Size = new System.Drawing.Size(65, 24);
            this.ButtonExSaveAsDrafts.TabIndex = 5;
            this.ButtonExSaveAsDrafts.Text = "存草稿";
            this.ButtonExSaveAsDrafts.UseVisualStyleBackColor = true;
            this.ButtonExSaveAsDrafts.Visible = false;
            this.ButtonExSaveAsDrafts.Click += new System.EventHandler(this.SaveAsDrafts);
            // 
            // ButtonExClear
            // 
            this.ButtonExClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ButtonExClear.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExClear.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExClear.Location = new System.Drawing.Point(236, 8);
            this.ButtonExClear.Name = "ButtonExClear";
            this.ButtonExClear.Size = new System.Drawing.Size(65, 24);
            this.ButtonExClear.TabIndex = 4;
            this.ButtonExClear.Text = "清空";
            this.ButtonExClear.UseVisualStyleBackColor = true;
            this.ButtonExClear.Visible = false;
            this.ButtonExClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // destnationPanel
            // 
            this.destnationPanel.BackColor = System.Drawing.Color.Transparent;
            this.destnationPanel.Controls.Add(this.labelErrorReminder);
            this.destnationPanel.Controls.Add(this.buttonSelectContact);
            this.destnationPanel.Controls.Add(this.phoneNumberTextBox);
            this.destnationPanel.Controls.Add(this.label1);
            this.destnationPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.destnationPanel.Location = new System.Drawing.Point(0, 0);
            this.destnationPanel.Name = "destnationPanel";
            this.destnationPanel.Size = new System.Drawing.Size(511, 216);
            this.destnationPanel.TabIndex = 8;
            // 
            // labelErrorReminder
            // 
            this.labelErrorReminder.AutoEllipsis = true;
            this.labelErrorReminder.BackColor = System.Drawing.Color.Transparent;
            this.labelErrorReminder.Font = new System.Drawing.Font("宋体", 8F);
            this.labelErrorReminder.ForeColor = System.Drawing.Color.Red;
            this.labelErrorReminder.Location = new System.Drawing.Point(85, 14);
            this.labelErrorReminder.Name = "labelErrorReminder";
            this.labelErrorReminder.Size = new System.Drawing.Size(292, 23);
            this.labelErrorReminder.TabIndex = 12;
            // 
            // buttonSelectContact
            // 
            this.buttonSelectContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectContact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonSelectContact.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.buttonSelectContact.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSelectContact.Location = new System.Drawing.Point(383, 9);
            this.buttonSelectContact.Name = "buttonSelectContact";
            this.buttonSelectContact.Size = new System.Drawing.Size(115, 24);
            this.buttonSelectContact.TabIndex = 432;
            this.buttonSelectContact.Text = "增加联系人";
            this.buttonSelectContact.UseVisualStyleBackColor = true;
            this.buttonSelectContact.Click += new System.EventHandler(this.buttonSelectContact_Click);
            // 
            // phoneNumberTextBox
            // 
            this.phoneNumberTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.phoneNumberTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.phoneNumberTextBox.HideSelection = false;
            this.phoneNumberTextBox.Location = new System.Drawing.Point(13, 39);
            this.phoneNumberTextBox.MaxLength = 50000;
            this.phoneNumberTextBox.Multiline = true;
            this.phoneNumberTextBox.Name = "phoneNumberTextBox";
            this.phoneNumberTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.phoneNumberTextBox.Size = new System.Drawing.Size(485, 161);
            this.phoneNumberTextBox.TabIndex = 0;
            this.phoneNumberTextBox.TextChanged += new System.EventHandler(this.phoneNumberTextBox_TextChanged_1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(141)))));
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 110;
            this.label1.Text = "接收号码:";
            // 
            // smsSignPanel
            // 
            this.smsSignPanel.BackColor = System.Drawing.Color.Transparent;
            this.smsSignPanel.Controls.Add(this.checkBoxUseSign);
            this.smsSignPanel.Controls.Add(this.buttonEx4);
            this.smsSignPanel.Controls.Add(this.textBoxSmsSign);
            this.smsSignPanel.Controls.Add(this.label4);
            this.smsSignPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.smsSignPanel.Location = new System.Drawing.Point(0, 390);
            this.smsSignPanel.Name = "smsSignPanel";
            this.smsSignPanel.Size = new System.Drawing.Size(511, 40);
            this.smsSignPanel.TabIndex = 121;
            // 
            // checkBoxUseSign
            // 
            this.checkBoxUseSign.AutoSize = true;
            this.checkBoxUseSign.Location = new System.Drawing.Point(418, 13);
            this.checkBoxUseSign.Name = "checkBoxUseSign";
            this.checkBoxUseSign.Size = new System.Drawing.Size(72, 16);
            this.checkBoxUseSign.TabIndex = 9;
            this.checkBoxUseSign.Text = "使用签名";
            this.checkBoxUseSign.UseVisualStyleBackColor = true;
            this.checkBoxUseSign.CheckedChanged += new System.EventHandler(this.checkBoxUseSign_CheckedChanged);
            // 
            // buttonEx4
            // 
            this.buttonEx4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEx4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonEx4.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.buttonEx4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonEx4.Location = new System.Drawing.Point(383, 8);
            this.buttonEx4.Name = "buttonEx4";
            this.buttonEx4.Size = new System.Drawing.Size(115, 24);
            this.buttonEx4.TabIndex = 8;
            this.buttonEx4.Text = "修改(去掉)";
            this.buttonEx4.UseVisualStyleBackColor = true;
            this.buttonEx4.Visible = false;
            // 
            // textBoxSmsSign
            // 
            this.textBoxSmsSign.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSmsSign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxSmsSign.HideSelection = false;
            this.textBoxSmsSign.Location = new System.Drawing.Point(87, 10);
            this.textBoxSmsSign.MaxLength = 5000;
            this.textBoxSmsSign.Name = "textBoxSmsSign";
            this.textBoxSmsSign.Size = new System.Drawing.Size(261, 21);
            this.textBoxSmsSign.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(141)))));
            this.label4.Location = new System.Drawing.Point(10, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "短信签名";
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.Color.Transparent;
            this.panelRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelRight.Controls.Add(this.previewRichTextBox);
            this.panelRight.Controls.Add(this.pictureBox2);
            this.panelRight.Controls.Add(this.reminderRichTextBox);
            this.panelRight.Controls.Add(this.smsCount);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(511, 71);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(252, 430);
            this.panelRight.TabIndex = 116;
            // 
            // previewRichTextBox
            // 
            this.previewRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.previewRichTextBox.BackColor = System.Drawing.Color.White;
            this.previewRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.previewRichTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.previewRichTextBox.Location = new System.Drawing.Point(43, 103);
            this.previewRichTextBox.MaxLength = 600;
            this.previewRichTextBox.Name = "previewRichTextBox";
            this.previewRichTextBox.ReadOnly = true;
            this.previewRichTextBox.Size = new System.Drawing.Size(169, 189);
            this.previewRichTextBox.TabIndex = 100;
            this.previewRichTextBox.TabStop = false;
            this.previewRichTextBox.Text = "";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = NSuite.Properties.Resources.SendSMS_Review_Phone;
            this.pictureBox2.Location = new System.Drawing.Point(19, 39);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(214, 335);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 117;
            this.pictureBox2.TabStop = false;
            // 
            // reminderRichTextBox
            // 
            this.reminderRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.reminderRichTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.reminderRichTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.reminderRichTextBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.reminderRichTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.reminderRichTextBox.ForeColor = System.Drawing.Color.Red;
            this.reminderRichTextBox.Location = new System.Drawing.Point(25, 380);
            this.reminderRichTextBox.Name = "reminderRichTextBox";
            this.reminderRichTextBox.ReadOnly = true;
            this.reminderRichTextBox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.reminderRichTextBox.Size = new System.Drawing.Size(208, 44);
            this.reminderRichTextBox.TabIndex = 115;
            this.reminderRichTextBox.TabStop = false;
            this.reminderRichTextBox.Text = "";
            // 
            // smsCount
            // 
            this.smsCount.AutoSize = true;
            this.smsCount.ForeColor = System.Drawing.Color.Blue;
            this.smsCount.Location = new System.Drawing.Point(23, 14);
            this.smsCount.Name = "smsCount";
            this.smsCount.Size = new System.Drawing.Size(0, 12);
            this.smsCount.TabIndex = 116;
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(227)))));
            this.panelTop.Controls.Add(this.label6);
            this.panelTop.Controls.Add(this.pictureBox1);
            this.panelTop.Controls.Add(this.label10);
            this.panelTop.Controls.Add(this.viewDetail);
            this.panelTop.Controls.Add(this.label5);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelTop.Size = new System.Drawing.Size(763, 71);
            this.panelTop.TabIndex = 119;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(141)))));
            this.label6.Location = new System.Drawing.Point(41, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "温馨提示：";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = NSuite.Properties.Resources.温馨提示__2_;
            this.pictureBox1.Location = new System.Drawing.Point(13, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(141)))));
            this.label10.Location = new System.Drawing.Point(112, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(389, 12);
            this.label10.TabIndex = 9;
            this.label10.Text = "国家及通信运营商对短信发送量有一定限制，超出部分将延时或暂停发送";
            // 
            // viewDetail
            // 
            this.viewDetail.AutoSize = true;
            this.viewDetail.BackColor = System.Drawing.Color.Transparent;
            this.viewDetail.Font = new System.Drawing.Font("宋体", 9F);
            this.viewDetail.Location = new System.Drawing.Point(525, 16);
            this.viewDetail.Name = "viewDetail";
            this.viewDetail.Size = new System.Drawing.Size(65, 12);
            this.viewDetail.TabIndex = 10;
            this.viewDetail.TabStop = true;
            this.viewDetail.Text = "<查看详情>";
            this.viewDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewDetail_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(105)))), ((int)(((byte)(141)))));
            this.label5.Location = new System.Drawing.Point(112, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 12);
            this.label5.TabIndex = 11;
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(143)))), ((int)(((byte)(165)))), ((int)(((byte)(194)))));
            this.panelBottom.Controls.Add(this.fillPanelBottom);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 501);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelBottom.Size = new System.Drawing.Size(763, 41);
            this.panelBottom.TabIndex = 118;
            // 
            // fillPanelBottom
            // 
            this.fillPanelBottom.Controls.Add(this.labelReminder);
            this.fillPanelBottom.Controls.Add(this.buttonExSendLater);
            this.fillPanelBottom.Controls.Add(this.ButtonExSave);
            this.fillPanelBottom.Controls.Add(this.ButtonExSend);
            this.fillPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanelBottom.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(209)))), ((int)(((byte)(209)))));
            this.fillPanelBottom.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.fillPanelBottom.Location = new System.Drawing.Point(0, 1);
            this.fillPanelBottom.Name = "fillPanelBottom";
            this.fillPanelBottom.Size = new System.Drawing.Size(763, 40);
            this.fillPanelBottom.TabIndex = 9;
            // 
            // labelReminder
            // 
            this.labelReminder.AutoEllipsis = true;
            this.labelReminder.BackColor = System.Drawing.Color.Transparent;
            this.labelReminder.Font = new System.Drawing.Font("宋体", 9F);
            this.labelReminder.ForeColor = System.Drawing.Color.Red;
            this.labelReminder.Location = new System.Drawing.Point(19, 12);
            this.labelReminder.Name = "labelReminder";
            this.labelReminder.Size = new System.Drawing.Size(564, 23);
            this.labelReminder.TabIndex = 13;
            // 
            // buttonExSendLater
            // 
            this.buttonExSendLater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExSendLater.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonExSendLater.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.buttonExSendLater.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonExSendLater.Location = new System.Drawing.Point(685, 8);
            this.buttonExSendLater.Name = "buttonExSendLater";
            this.buttonExSendLater.Size = new System.Drawing.Size(65, 24);
            this.buttonExSendLater.TabIndex = 11;
            this.buttonExSendLater.Text = "定时发送";
            this.buttonExSendLater.UseVisualStyleBackColor = true;
            this.buttonExSendLater.Click += new System.EventHandler(this.buttonExSendLater_Click);
            // 
            // ButtonExSave
            // 
            this.ButtonExSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExSave.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExSave.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExSave.Location = new System.Drawing.Point(401, 8);
            this.ButtonExSave.Name = "ButtonExSave";
            this.ButtonExSave.Size = new System.Drawing.Size(60, 23);
            this.ButtonExSave.TabIndex = 10;
            this.ButtonExSave.Text = "取消";
            this.ButtonExSave.UseVisualStyleBackColor = true;
            this.ButtonExSave.Visible = false;
            this.ButtonExSave.Click += new System.EventHandler(this.ButtonExSave_Click);
            // 
            // ButtonExSend
            // 
            this.ButtonExSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ButtonExSend.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExSend.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonExSend.Location = new System.Drawing.Point(607, 8);
            this.ButtonExSend.Name = "ButtonExSend";
            this.ButtonExSend.Size = new System.Drawing.Size(65, 24);
            this.ButtonExSend.TabIndex = 8;
            this.ButtonExSend.Text = "立即发送";
            this.ButtonExSend.UseVisualStyleBackColor = true;
            this.ButtonExSend.Click += new System.EventHandler(this.sendButton_Click);
            // 
            // PanelWithFillStyleBg
            // 
            this.PanelWithFillStyleBg.BackColor = System.Drawing.Color.Transparent;
            this.PanelWithFillStyleBg.BasePosition = 1F;
            backgroundColors.ColorForBorderInner = System.Drawing.Color.Transparent;
            backgroundColors.ColorForBorderOuter = System.Drawing.Color.Transparent;
            backgroundColors.ColorForBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(186)))), ((int)(((byte)(229)))));
            backgroundColors.ColorForBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(151)))));
            backgroundColors.ColorForTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(186)))), ((int)(((byte)(229)))));
            backgroundColors.ColorForTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(151)))));
            this.PanelWithFillStyleBg.ColorStructFor4LevelLinearGradient = backgroundColors;
            this.PanelWithFillStyleBg.Controls.Add(this.backgroundPanel);
            this.PanelWithFillStyleBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleBg.IsActiveExtProperty = true;
            this.PanelWithFillStyleBg.Location = new System.Drawing.Point(1, 22);
            this.PanelWithFillStyleBg.Name = "PanelWithFillStyleBg";
            this.PanelWithFillStyleBg.Padding = new System.Windows.Forms.Padding(4);
            this.PanelWithFillStyleBg.Radius = 12;
            this.PanelWithFillStyleBg.RoundStyle = ElraTra.Common.UI.RoundStyleEx.All;
            this.PanelWithFillStyleBg.Size = new System.Drawing.Size(771, 550);
            this.PanelWithFillStyleBg.TabIndex = 118;
            // 
            // SendSmsFormForYD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(773, 573);
            this.Controls.Add(this.PanelWithFillStyleBg);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SendSmsFormForYD";
            base.Padding = new System.Windows.Forms.Padding(-2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送短信";
            this.Load += new System.EventHandler(this.SendSmsFormEx_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SendSmsFormForYD_FormClosed);
            this.backgroundPanel.ResumeLayout(false);
            this.smsPanel.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.destnationPanel.ResumeLayout(false);
            this.destnationPanel.PerformLayout();
            this.smsSignPanel.ResumeLayout(false);
            this.smsSignPanel.PerformLayout();
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.fillPanelBottom.ResumeLayout(false);
            this.PanelWithFillStyleBg.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
