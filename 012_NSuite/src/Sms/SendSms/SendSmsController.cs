/*
 * Coordinates SMS sending from the UI through one shared controller. The Show methods build a
 * recipient string of "Name"<number> entries, load it with the content into one lazily created
 * send form and show that form; while a send is running they show a busy message instead. SendSms
 * hides the form, fills in each recipient's contact id, name and content, replacing placeholders
 * through GetVarReplaced, and passes the list to the SMS manager, reporting each stage through
 * SmsSendStatusEvent. Changes to the form's visibility are raised again as
 * FormSendSmsVisibleChanged.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Windows.Forms;

using SMSApplication;
using SMSApplication.SmsManager;

using CommonLogger;

using NSuite.LinkmanManage;

namespace NSuite.Sms.SendSms
{
    class SendSmsController
    {
        /// <summary>
        /// Created when the class is initialized; the private constructor keeps this the only
        /// instance.
        /// </summary>
        private static SendSmsController instance = new SendSmsController();
        public static SendSmsController Instance
        {
            get { return instance; }
        }
        private SendSmsController() { }

        public delegate void FormSendSmsVisibleChangedHandler(object sender);
        public delegate void SmsSendStatusHandler(object sender, SmsSendStatus status, int totalCount, int successCount);
        public event SmsSendStatusHandler SmsSendStatusEvent;
        public event FormSendSmsVisibleChangedHandler FormSendSmsVisibleChanged;

        private static object syncObj = new object();
        /// <summary>
        /// True while SendSms runs; the Show methods check it and show a busy message instead of
        /// opening the form.
        /// </summary>
        private bool isSending = false;
        private bool hasTask = false;
        public bool IsSending
        {
            get
            {
                return isSending;
            }
            set { isSending = value; }
        }
        /// <summary>
        /// 判断一种发送轨迹是否有可导入客户列表的发送任务，如群发短信和定时发短信
        /// 此时再次通过名片工具条查看发送界面时，客户列表为可导入状态
        /// </summary>
        public bool HasTask
        {
            get { return hasTask; }
            set { hasTask = value; }
        }
        private SendSmsFormForYD sendSmsForm;
        private SendSmsFormForYD getSendSmsForm()
        {
            // Double-checked creation: the outer test skips the lock when a live form exists, and
            // the inner test stops two threads that both saw null from each making a form. A
            // disposed form is replaced, and only the new form gets the VisibleChanged handler.
            if (sendSmsForm == null || sendSmsForm.IsDisposed)
            {
                lock (syncObj)
                {
                    if (sendSmsForm == null || sendSmsForm.IsDisposed)
                    {
                        sendSmsForm = new SendSmsFormForYD();
                        sendSmsForm.VisibleChanged += new EventHandler(sendSmsForm_VisibleChanged);
                    }
                }
            }
            return sendSmsForm;
        }

        void sendSmsForm_VisibleChanged(object sender, EventArgs e)
        {
            OnFormSendSmsVisibleChanged();
        }
        private void OnFormSendSmsVisibleChanged()
        {
            if (FormSendSmsVisibleChanged != null)
            {
                FormSendSmsVisibleChanged(this);
            }
        }
        public void ShowSendSmsForm()
        {
            hasTask = false;
            // If the form is already visible, hiding it first makes Show visibly reopen it,
            // raising VisibleChanged for both steps.
            getSendSmsForm().Visible = false;
                getSendSmsForm().Show();
        }

        /// <summary>
        /// 由名片工具条里的发送短信调用过来
        /// </summary>
        /// <param name="smsClass"></param>
        public void ShowSmsSendForm(SmsClass smsClass)
        {
            ShowSmsSendForm(null, null, null, null,smsClass);
        }
        public void ShowSmsSendForm(string phoneNumber, string smsContent, string linkManID, string linkmanName, SmsClass smsClass)
        {
            if (this.IsSending)
            {
                MessageBox.Show("正在发送短信，请稍候再试");
                return;
            }
            // With a name, number 13800000000 and name Ann give "Ann"<13800000000>; without a name
            // the bare number is used, and an empty number passes through unchanged.
            string str = phoneNumber;
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                if (!string.IsNullOrEmpty(linkmanName))
                    str = "\"" + linkmanName + "\"<" + phoneNumber + ">";
                else
                    str = phoneNumber;
            }
            this.HasTask = false;
            getSendSmsForm().LoadData(str, smsContent, smsClass);
            ShowSendSmsForm();
        }

        public void ShowSmsSendFormMultiple(List<LinkmanManage.Linkman> linkmanList, string content, SmsClass smsClass)
        {
            if (isSending)
            {
                MessageBox.Show("正在发送短信，请稍候再试");
                return;
            }
            // A null or empty list falls back to opening the form with only the content and no
            // recipients.
            if (linkmanList == null || linkmanList.Count == 0)
            {
                ShowSmsSendForm(null, content, null, null, smsClass);
                return;
            }
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Contacts without a mobile number are skipped; every other contact adds
            // "Name"<number>; or <number>; when unnamed, leaving a trailing separator.
            foreach (LinkmanManage.Linkman linkman in linkmanList)
            {
                if (!string.IsNullOrEmpty(linkman.MobilePhone))
                {
                    if (!string.IsNullOrEmpty(linkman.Name))
                        sb.Append("\"").Append(linkman.Name).Append("\"");
                    sb.Append('<').Append(linkman.MobilePhone).Append(">; ");
                }
            }

            getSendSmsForm().LoadData(sb.ToString(), content, smsClass);
            ShowSendSmsForm();
        }

        private void OnSmsSendStatus(SmsSendStatus status, int totalCount, int successCount)
        {
            if (SmsSendStatusEvent != null)
                SmsSendStatusEvent(this, status, totalCount, successCount);
        }

        /// <summary>
        /// Runs synchronously: it hides the form, raises Preparing, fills each SendObj, raises
        /// Sending, then raises the final status. If the manager call throws, isSending is still
        /// cleared so later opens are allowed.
        /// </summary>
        public bool SendSms(string content, List<SendObj> sendObjList, SmsClass smsClass, string sendTimeStr,ref string errorMsg)
        {
            bool result = false;
            // Set before any work, so Show calls made while this runs, such as from status event
            // handlers, get the busy message.
            isSending = true;
            try
            {
            int sendCount = sendObjList.Count;
            getSendSmsForm().Hide();
            OnSmsSendStatus(SmsSendStatus.Preparing, sendCount, 0);

            bool hasVar = false;
            // Placeholders are replaced only when the content contains a '$'; otherwise every
            // recipient receives the same content.
            if (content.IndexOf('$') > -1)
            {
                hasVar = true;
            }
            sLinkMan man;
            string replacedContent;
            foreach (SendObj sendObj in sendObjList)
            {
                // A valid contact found for the number overwrites the SendObj's id and name; the
                // looked-up value is used for placeholders whether or not it is valid.
                man = ContactManager.GetLinkManFromPhone(sendObj.phonenumber);
                if (man.IsValidLinkMan())
                {
                    sendObj.linkmanID = man.Id;
                    sendObj.name = man.name;
                }
                if (hasVar)
                {
                    // hasVar guarantees a '$', so GetVarReplaced always sets replacedContent here.
                    replacedContent = null;
                    GetVarReplaced(ref man, content, out replacedContent, sendObj.phonenumber);
                    sendObj.content = replacedContent;
                }
                else
                {
                    sendObj.content = content;
                }
            }
            OnSmsSendStatus(SmsSendStatus.Sending, sendCount, 0);

            // The manager may fill errorMsg; below, errorMsg is overwritten only on full success
            // or when it is still empty.
            int successCount = SMSApplication.SmsManager.SmsManager.SendSms(sendObjList, smsClass, sendTimeStr, ref errorMsg);
            SmsSendStatus status = SmsSendStatus.Success;
            // For example, 5 sent of 5 gives Success and true, 0 of 5 gives Failed, and 3 of 5
            // gives Failed with a partial-failure message. An empty list counts as full success
            // because 0 >= 0.
            if (successCount >= sendObjList.Count)
            {
                errorMsg = "发送完成。";
                status = SmsSendStatus.Success;
                result = true;
            }
            else if (successCount == 0)
            {
                if (string.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = "发送失败。";
                }
                status = SmsSendStatus.Failed;
            }
            else
            {
                if (string.IsNullOrEmpty(errorMsg))
                {
                    errorMsg = "部分短信发送失败。";
                }
                status = SmsSendStatus.Failed;
            }
            OnSmsSendStatus(status, sendCount, successCount);
            }
            finally
            {
                isSending = false;
            }
            return result;
        }

        public bool GetVarReplaced(ref sLinkMan man, string smsContent, out string replacedString, string phoneNumber)
        {
            replacedString = null;
            // Without any '$', nothing is replaced and replacedString stays null.
            if (smsContent.IndexOf('$') < 0) return false;

            // Each placeholder is replaced by the contact's value, or removed when that value is
            // empty; any other $…$ text stays as written.
            if (!string.IsNullOrEmpty(man.name))
            {
                replacedString = smsContent.Replace("$客户姓名$", man.name);
            }
            else
            {
                replacedString = smsContent.Replace("$客户姓名$", "");
            }


            if (!string.IsNullOrEmpty(phoneNumber))
            {
                replacedString = replacedString.Replace("$目标号码$", phoneNumber);
            }
            else
            {
                replacedString = replacedString.Replace("$目标号码$", "");
            }


            // Gender code "2" maps to a male form of address and "1" to a female one; any other
            // code removes the placeholder.
            if (man.gender == "2") //男
                replacedString = replacedString.Replace("$性别$", "先生");
            else if (man.gender == "1")
                replacedString = replacedString.Replace("$性别$", "女士");
            else
                replacedString = replacedString.Replace("$性别$", "");

            // TryParse gives MinValue on failure, so an empty or unparsable birthday removes the
            // placeholder, while "1990-03-05" becomes 19900305.
            DateTime birthday = DateTime.MinValue;
            DateTime.TryParse(man.birthday, out birthday);
            if (birthday != DateTime.MinValue)
                replacedString = replacedString.Replace("$生日$", birthday.ToString("yyyyMMdd"));
            else
                replacedString = replacedString.Replace("$生日$", "");

            if (!string.IsNullOrEmpty(man.address.HomeAddress))
            {
                replacedString = replacedString.Replace("$地址$",man.address.HomeAddress);
            }
            else
            {
                replacedString = replacedString.Replace("$地址$", "");
            }

            if (!string.IsNullOrEmpty( man.email.Email_First))
            {
                replacedString = replacedString.Replace("$邮件$", man.email.Email_First);
            }
            else
            {
                replacedString = replacedString.Replace("$邮件$", "");
            }
            return true; ;
        }
    }
}
