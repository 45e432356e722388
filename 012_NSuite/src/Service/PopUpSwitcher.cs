/*
 * Routes telephony events from the multi-channel call manager to a call pop-up and to a
 * notification form, both shared singletons. The constructor subscribes to the notification's
 * return event, and Init must run before any call events arrive, because it initialises the pop-up
 * and subscribes to alerting, answer, finish and outbound calls and to the main form's visibility.
 * For an alerting call, the number is looked up in the contacts and the call is bound to the
 * matched contact. The pop-up is then told about the call, and it is shown directly if the main
 * form is visible; otherwise a timed notification is started. Answering or finishing a call, or
 * the main form becoming visible, calls StopToShow on that notification.
 */
using System;
using System.Collections.Generic;
using ElraTra.NSuite.Common.Global;
using ElraTra.Common.Tools;

namespace NSuite.Service
{
    public class PopUpSwitcher
    {
        private PopUp.controls.CallPopUpEx callPopUp;
        private FormInfoNotify formInfoNotify;

        public PopUpSwitcher()
        {
            callPopUp = PopUp.controls.CallPopUpEx.Instance;
            formInfoNotify = FormInfoNotify.GetInstance();
            // Subscribes to the shared FormInfoNotify singleton, so every PopUpSwitcher instance
            // adds its own handler.
            formInfoNotify.ReturnInfoEventHandler += new InfoEventHandler(formInfoNotify_ReturnInfoEventHandler);
        }

        private void formInfoNotify_ReturnInfoEventHandler(InfoEventArgs e)
        {
            // The comparison is case-insensitive through ToUpper, so "true" and "True" both bring
            // up the main window and pop-up; null or any other text is ignored.
            if (e.Info != null && e.Info.ToUpper() == "TRUE")
            {
                CommonLogger.Logger.DEBUG(this.GetType() + " : formInfoNotify_ReturnInfoEventHandler true");
                NSuiteFormEx.GetInstance().ShowMainWindow();
                callPopUp.ShowPhoneInfo();
            }

        }
        
        /// <summary>
        /// Must run before calls arrive, since the event handlers below are only attached here.
        /// </summary>
        public void Init(System.Windows.Forms.Control phoneBarParentControl)
        {
            callPopUp.Init();

            CallManagerForMultipleChannel.Instance.Alerting += new CallAppEventHandler3(Instance_Alerting);
            CallManagerForMultipleChannel.Instance.AnswerCall += new CallAppEventHandler2(Instance_AnswerCall);
            CallManagerForMultipleChannel.Instance.FinishCall += new CallAppEventHandler2(Instance_FinishCall);
            CallManagerForMultipleChannel.Instance.OutBoundCall += new CallAppEventHandler4(Instance_OutBoundCall);
            NSuiteFormEx.GetInstance().VisibleChanged += new System.EventHandler(PopUpSwitcher_VisibleChanged);
        }

        private void PopUpSwitcher_VisibleChanged(object sender, System.EventArgs e)
        {
            if (NSuiteFormEx.GetInstance().Visible)
            {
                CommonLogger.Logger.DEBUG("PopUpSwitcher_VisibleChanged formInfoNotify.Stop();");
                formInfoNotify.StopToShow();
                // Shows the pop-up only when it is hidden and has pending content, so revealing
                // the main form with nothing queued just calls StopToShow on the notification.
                if (!callPopUp.Visible && callPopUp.HasContentToShow()) callPopUp.ShowPhoneInfo();
            }
           
        }

        void Instance_OutBoundCall(string callID, string phoneNumber, string contactID, int channel)
        {
                // Outbound calls show the pop-up at once, whether or not the main form is visible,
                // and never start the notification.
                callPopUp.NotifyOutBountCall(callID, phoneNumber, contactID, channel);
                callPopUp.ShowPhoneInfo();
        }

        void Instance_FinishCall(string callID, int channel)
        {
                callPopUp.NotifyCallFinish(callID, channel);
                // Calls StopToShow on the same notification that Instance_Alerting starts when the
                // main form is hidden.
                formInfoNotify.StopToShow();
        }

        void Instance_AnswerCall(string callID, int channel)
        {
                callPopUp.NotifyAnswerCall(callID, channel);
                formInfoNotify.StopToShow();
        }

        /// <summary>
        /// 返回区号
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <returns></returns>
        private string TrimPhoneNumberAndGetAreaCode(ref string phoneNumber)
        {
            // GetAreaString takes the number by ref and can rewrite it, so the caller's variable
            // may hold a different number after this returns.
            string areaCode = AreaCode.AreaCodeUtil.GetAreaString(ref phoneNumber);
            return areaCode;
        }

        private string TrimPhoneNumber(string phoneNumber)
        {
            // Strips leading zeros, then a country prefix when the length matches, e.g.
            // "008613812345678" becomes "8613812345678" (13 chars, starts with "86"), then
            // "13812345678"; "+8613812345678" (14 chars) likewise drops "+86".
            if (phoneNumber == null || phoneNumber.Length == 0) return string.Empty;
            int i = 0;
            for (; i < phoneNumber.Length; i++ )
            {
                if (phoneNumber[i] != '0')
                {
                    break;
                }
            }
            phoneNumber = phoneNumber.Substring(i);
            if (phoneNumber.Length == 13 && phoneNumber.StartsWith("86"))
                phoneNumber = phoneNumber.Substring(2);
            else if (phoneNumber.Length == 14 && phoneNumber.StartsWith("+86"))
                phoneNumber = phoneNumber.Substring(3);
            return phoneNumber;
        }

        private void Instance_Alerting(string phoneNumber,string callID,int channel)
        {
            try
            {
                 // Keeps the number exactly as received, because phoneNumber may be rewritten by
                 // ref below; the pop-up and notification show this original value.
                 string phoneNumForQuery = phoneNumber;
                string contactName = null;
                string contactID = null;
                string telephone = null;
                string mobilePhone = null;
                string contactGroup = string.Empty;
                string contactGroupID = string.Empty;
                string areaCode = string.Empty; ;
                if (!string.IsNullOrEmpty(phoneNumForQuery))
                {
                    areaCode = TrimPhoneNumberAndGetAreaCode(ref phoneNumber);
                    //查数据库
                    if (phoneNumber.Length < 7)
                    {
                        //短点话,通常是分机号码,分机号码按全匹配，其它的按后7位匹配
                        ContactManager.QuerySimpleInfoByPhone(phoneNumber, out contactID, out contactName, out telephone, out mobilePhone, out contactGroup, out contactGroupID);
                    }
                    else
                    {
                        IList<string> contactIDs, contactNames, telephones, mobilePhones, contactGroups, contactGroupIDs;
                        // A suffix match can return several contacts; count is checked before
                        // indexing the lists.
                        int count = ContactManager.QuerySimpleInfoByEndWithPhone(phoneNumber, out contactIDs, out contactNames, out telephones, out mobilePhones, out contactGroups, out contactGroupIDs);
                        if (count > 0)
                        {
                            //只取第一个
                            contactID = contactIDs[0];
                            contactName = contactNames[0];
                            telephone = telephones[0];
                            mobilePhone = mobilePhones[0];
                            contactGroup = contactGroups[0];
                            contactGroupID = contactGroupIDs[0];
                        }
                    }

                }
                // The call is bound only when a contact was matched; unmatched calls skip
                // BoundManager.
                if(!string.IsNullOrEmpty(contactID)) BoundManager.UpdateBoundInfoMan(contactID, callID);

                // The pop-up is always notified, with null name, ID and phones when nothing
                // matched.
                callPopUp.NotifyAlertingCall(callID, phoneNumForQuery, areaCode, contactID, contactName, telephone, channel, mobilePhone, contactGroup, contactGroupID);

                if (NSuiteFormEx.GetInstance().Visible)
                {
                    callPopUp.ShowPhoneInfo();
                }
                else
                {
                    if (string.IsNullOrEmpty(areaCode))
                    {
                        // Content is "timestamp;name;number", with an empty name field for unknown
                        // callers, e.g. "<time>;;12345".
                        formInfoNotify.ShowContent = (DateTime.Now.ToString() + ";" + (contactName == null ? string.Empty : contactName) + ";" + phoneNumForQuery);
                    }
                    else
                    {
                        // Same format, with the area code appended to the number in 【】 brackets.
                        formInfoNotify.ShowContent = (DateTime.Now.ToString() + ";" + (contactName == null ? string.Empty : contactName) + ";" + phoneNumForQuery + "【" + areaCode + "】");
                    }
                    formInfoNotify.Start();
                }

            }
            catch (Exception e) {
                // Any failure in lookup or display is logged and swallowed, so it does not
                // propagate back to the call manager's event.
                CommonLogger.Logger.ERROR(e.ToString());
            }
        }
    }
}
