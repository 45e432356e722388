/*
 * Sends SMS through a web service and keeps the local outbox, inbox, draft and recycle views in
 * the T_SmsOutbox and T_SmsInbox tables. A send builds one packet and one outbox record per
 * recipient, both carrying the same fresh local ID. It posts every packet in a single request,
 * matches the returned receipts back to their records by that ID, and inserts each record with its
 * outcome. Segment counts come from per-carrier split settings read from the UserData singleton.
 * The query methods map joined rows into outbox, inbox, draft and deleted objects, and the update
 * methods change read state or delete flags by ID. Daily and monthly totals sum the stored segment
 * counts and skip return codes -1 and 1003, both of which the send path writes.
 */
using System;
using ElraTra.NSuite.Common.Global;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonLogger;
using System.Text;
using SMSApplication;
using NSuite;
using NSuite.Sms;
using NSuite.SMSService;
using NSuite.User;

namespace SMSApplication.SmsManager
{
    /// <summary>
    /// All members are static. Each method that uses my_odbc opens its own connection and
    /// disconnects it in a finally block, so no connection outlives a call. The send path instead
    /// writes through DAOForSQLServerCE.Instance.
    /// </summary>
    public static class SmsManager
    {
        /// <summary>
        /// Seven placeholder tokens, each wrapped in percent signs. readonly fixes only the array
        /// reference, so any caller can still overwrite an element.
        /// </summary>
        public static readonly string[] Vars = { "%客户名称%", "%目标号码%", "%性别%", "%生日%", "%地址%", "%邮件%", "%证件号码%" };

        /// <summary>
        /// IsHubei compares against these by exact string equality, so a code must match an entry
        /// character for character, leading zero included.
        /// </summary>
        private static string[] hubeiAreaCodes = { "027", "0713", "0719", "0710", "0724", "0722", "0718", "0717", "0716", "0712", "0728", "0711", "0715", "0714" };
        /// <summary>
        /// 判断是否开启短信功能
        /// </summary>
        public static bool IsEnableSms
        {
            get { return NSuite.User.UserData.Instance.IsSmsEnabled; }
        }

        /// <summary>
        /// Returns true only for a non-empty code equal to one entry of hubeiAreaCodes. Null or
        /// empty input gives false instead of throwing.
        /// </summary>
        private static bool IsHubei(string areaCode)
        {
            if (string.IsNullOrEmpty(areaCode))
                return false;

            foreach (string s in hubeiAreaCodes)
            {
                if (areaCode.Equals(s))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取呼叫端号码
        /// </summary>
        /// <returns></returns>
        public static string GetSmsCaller()
        {
            // HelpDeskSendSms reads the same SmsCaller property for the packet sender and the
            // request's tel field.
            return NSuite.User.UserData.Instance.SmsCaller;
        }

        /// <summary>
        /// Computes the segment count by comparing the content's encoded byte length with twice
        /// lengthLimit. A zero or negative limit skips all work and returns 1. The attached content
        /// only matters when multiAttached is set and the content alone already exceeds the doubled
        /// limit.
        /// </summary>
        public static int GetSmsCount(string encoding, string content, int lengthLimit, string attachedContent, bool multiAttached, string attachRule)
        {
            int smsCount = 1;
            if (lengthLimit > 0)
            {
                // Encoding.GetEncoding throws for a name it does not know; nothing here catches
                // it, so the exception reaches the caller.
                int contentByteLen = Encoding.GetEncoding(encoding).GetByteCount(content);
                int attachedContentByteLen = Encoding.GetEncoding(encoding).GetByteCount(attachedContent);
                // The limit is measured in two-byte units, so a limit of 70 becomes 140 bytes
                // before the division below.
                lengthLimit *= 2;
                if (multiAttached)
                {
                    if (contentByteLen > lengthLimit)
                    {
                        // The rule is upper-cased first, so "every" also matches. "EVERY" shrinks
                        // each segment's room by the attachment's bytes, while any other rule adds
                        // the attachment once to the total. With 200 content bytes, 10 attachment
                        // bytes and 140 bytes of room, EVERY gives 200/130 = 1 remainder 70, so 2.
                        // The other rule gives 210/140 = 1 remainder 70, also 2.
                        if (attachRule.ToUpper().Equals("EVERY"))
                        {
                            lengthLimit -= attachedContentByteLen;
                        }
                        else
                        {
                            contentByteLen += attachedContentByteLen;
                        }
                    }
                }
                // Ceiling division: 200 bytes over 140 is 1 with remainder 60, so 2 segments,
                // while exactly 280 bytes gives 2 with no remainder. Empty content gives 0 here,
                // which is why both wrappers below return 1 for empty content before calling.
                smsCount = contentByteLen / lengthLimit;
                if ((contentByteLen) % lengthLimit > 0)
                {
                    smsCount++;
                }
            }
            return smsCount;
        }
        /// <summary>
        /// 根据短信内容返回短信条数
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static int GetSmsCountByContent(string content)
        {
            // Null or empty content counts as one segment and no settings are read.
            if (string.IsNullOrEmpty(content))
                return 1;

            // Always uses the ChinaTelecom split settings, whatever the recipient, because no
            // number is available here.
            return GetSmsCount(NSuite.User.UserData.Instance.SmsSplitChinaTelecomEncoding, content, NSuite.User.UserData.Instance.SmsSplitChinaTelecomSmsLength,
                NSuite.User.UserData.Instance.SmsSplitChinaTelecomAttachedContent, NSuite.User.UserData.Instance.SmsSplitChinaTelecomMultiAttached,
                NSuite.User.UserData.Instance.SmsSplitChinaTelecomAttachRule);

        }

        /// <summary>
        /// 根据短信内容和电话号码返回短信条数
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static int GetSmsCountByContentLengthDestNumber(string content, string destNumber)
        {
            if (string.IsNullOrEmpty(content))
                return 1;
            // The recipient's carrier picks which of the three groups of split settings applies,
            // so the same text can count differently for different numbers.
            NSuite.SmsManage.MobileType mobileType = NSuite.SmsManage.MobileNumberHelper.GetMobileTypeByNumber(destNumber);
            int smsCount = 1;
            if (mobileType.Equals(NSuite.SmsManage.MobileType.ChinaMobile))
            {
                smsCount = GetSmsCount(NSuite.User.UserData.Instance.SmsSplitChinaMobileEncoding, content, NSuite.User.UserData.Instance.SmsSplitChinaMobileSmsLength,
                NSuite.User.UserData.Instance.SmsSplitChinaMobileAttachedContent, NSuite.User.UserData.Instance.SmsSplitChinaMobileMultiAttached,
                NSuite.User.UserData.Instance.SmsSplitChinaMobileAttachRule);
            }
            else if (mobileType.Equals(NSuite.SmsManage.MobileType.ChinaUnicom))
            {
                smsCount = GetSmsCount(NSuite.User.UserData.Instance.SmsSplitChinaUnicomEncoding, content, NSuite.User.UserData.Instance.SmsSplitChinaUnicomSmsLength,
                NSuite.User.UserData.Instance.SmsSplitChinaUnicomAttachedContent, NSuite.User.UserData.Instance.SmsSplitChinaUnicomMultiAttached,
                NSuite.User.UserData.Instance.SmsSplitChinaUnicomAttachRule);
            }
            else
            {
                // Any type other than ChinaMobile or ChinaUnicom falls back to the ChinaTelecom
                // settings, including a number the helper cannot classify.
                smsCount = GetSmsCount(NSuite.User.UserData.Instance.SmsSplitChinaTelecomEncoding, content, NSuite.User.UserData.Instance.SmsSplitChinaTelecomSmsLength,
                NSuite.User.UserData.Instance.SmsSplitChinaTelecomAttachedContent, NSuite.User.UserData.Instance.SmsSplitChinaTelecomMultiAttached,
                NSuite.User.UserData.Instance.SmsSplitChinaTelecomAttachRule);
            }
            return smsCount;
        }

        /// <summary>
        /// Builds the request's extInfo text by merging a "type" field (the numeric SmsClass) into
        /// the FuncExt object from UserData. A scheduled send also adds an "scht" field. With
        /// FuncExt empty or "{}" and class 2, the result is {"type":"2"}; with FuncExt {"a":"b"} it
        /// is {"a":"b","type":"2"}.
        /// </summary>
        private static string GetExtInfo(SmsClass smsClass, string sendTimeStr)
        {
            string extInfo = NSuite.User.UserData.Instance.FuncExt;
            string strSmsClass = ((int)smsClass).ToString();
            strSmsClass = "\"type\":\"" + strSmsClass + "\"";
            string strSendTime = string.Empty;
            // The send time goes into extInfo only when one is given; its presence is also what
            // HelpDeskSendSms uses to treat the send as scheduled.
            if (!string.IsNullOrEmpty(sendTimeStr))
            {
                strSendTime = "\"scht\":\"" + sendTimeStr + "\"";
                strSmsClass = strSmsClass + "," + strSendTime;
            }
            if (string.IsNullOrEmpty(extInfo) || extInfo.Equals("{}"))
            {
                strSmsClass = "{" + strSmsClass + "}";
                return strSmsClass;
            }
            //去掉最后一个大括号
            extInfo = extInfo.Substring(0, extInfo.Length - 1);
            if (extInfo.Trim().Equals("{"))
                return strSmsClass;

            // Relies on FuncExt ending with its closing brace: that brace was cut off above, and
            // the new fields are appended followed by a fresh one.
            extInfo = extInfo + "," + strSmsClass + "}";
            return extInfo;
        }
        /// <summary>
        /// 短信发送事件
        /// </summary>
        public static event InfoEventHandler SmsSentEvent;
        /// <summary>
        /// 引发短信发送事件
        /// </summary>
        /// <param name="e"></param>
        private static void OnSmsSentEvent(InfoEventArgs e)
        {
            // Handlers run synchronously on the calling thread. The debug line is logged only when
            // at least one handler is attached.
            if (SmsSentEvent != null)
            {
                SmsSentEvent(e);
                Logger.DEBUG("SmsManager", "事件-短信".PadRight(30), "发送完毕", string.Empty);
            }
        }

        /// <summary>
        /// Shared by every send to build order IDs: dateStr holds the last second-resolution
        /// timestamp used, and smsSeq counts sends within that second.
        /// </summary>
        private static string dateStr = "";
        private static int smsSeq = 0;

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <returns></returns>
        public static int SendSms(List<NSuite.Sms.SendSms.SendObj> sendObjList, SmsClass smsClass, string sendTimeStr, ref string errorMsg)
        {
            // Only forwards to HelpDeskSendSms. The return value is the number of recipients the
            // service accepted, not the number of segments.
            return HelpDeskSendSms(sendObjList, smsClass, sendTimeStr, ref errorMsg);
        }


        /// <summary>
        ///援助台发送短信
        /// </summary>
        /// <returns></returns>
        private static int HelpDeskSendSms(List<NSuite.Sms.SendSms.SendObj> sendObjList, SmsClass smsClass, string sendTimeStr, ref string errorMsg)
        {
            // Set only by a non-empty sendTimeStr. It decides whether accepted messages are stored
            // as Scheduler or as Sent.
            bool isScheduled = false;
            //结果返回值，发送成功的条数
            int result = 0;
            // The order ID is the current time to the second plus a per-second counter. Two sends
            // in the same second get suffixes -0 and -1, and the next second restarts at -0. Every
            // recipient of one call shares this ID.
            string orderID = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            if (orderID.Equals(dateStr))
            {
                smsSeq++;
            }
            else
            {
                dateStr = orderID;
                smsSeq = 0;
            }
            orderID = orderID + "-" + smsSeq;

            // Keyed by the local ID that also goes into each packet, so receipts from the service
            // can be matched back to their records.
            Dictionary<string, CSmsOutbox> smsOutboxDic = new Dictionary<string, CSmsOutbox>();
            string sdId = NSuite.User.UserData.Instance.SdId;
            if (!string.IsNullOrEmpty(sendTimeStr))
                isScheduled = true;
            string extInfo = GetExtInfo(smsClass, sendTimeStr);
            string caller = NSuite.User.UserData.Instance.SmsCaller;
            string tenantId = NSuite.User.UserData.Instance.EntID;
            List<SMSPack> smsPackList = new List<SMSPack>();

            string userID = NSuite.User.UserData.Instance.UserID;

            //设置短信包
            foreach (NSuite.Sms.SendSms.SendObj sendObj in sendObjList)
            {
                //回执识别ID
                string localId = NSuite.Functions.GetUniqueKey();
                // 短信内容
                string content = sendObj.content;
                int contentLength = content.Length;
                //联系人ID
                string linkmanId = sendObj.linkmanID;
                //联系人电话
                string number = sendObj.phonenumber;

                // The count is kept only in the local record and is never sent in the packet.
                // Later daily and monthly totals sum these stored counts.
                int smsCount = GetSmsCountByContentLengthDestNumber(content, number);
                //短信接口包
                SMSPack smspack = new SMSPack();
                smspack.localId = localId;
                smspack.receiver = number;
                smspack.sender = caller;
                smspack.content = content;
                // Packets go into the list in recipient order; the service's receipts are not
                // matched by position but by localId.
                smsPackList.Add(smspack);

                CSmsOutbox smsOutbox = new CSmsOutbox()
                {
                    Id = localId,
                    linkmanId = linkmanId,
                    receiver = number,
                    orderId = orderID,
                    content = content,
                    smsClass = smsClass,
                    boundTime = DateTime.Now,
                    count = smsCount
                };
                // Two different recipients can never replace each other as long as GetUniqueKey
                // returns distinct keys. The same phone number listed twice still gets two
                // records.
                if (smsOutboxDic.ContainsKey(localId))
                {
                    smsOutboxDic[localId] = smsOutbox;
                }
                else
                {
                    smsOutboxDic.Add(localId, smsOutbox);
                }
            }

            // One request carries every packet. Domain, tenant, caller and gateway URL come from
            // UserData, and extInfo comes from GetExtInfo.
            SMSPack[] smsPacks = smsPackList.ToArray();
            SMSRequest sMSRequest = new SMSRequest();
            sMSRequest.domainId = sdId;
            sMSRequest.extInfo = extInfo;
            sMSRequest.tel = caller;
            sMSRequest.tenantId = tenantId;
            sMSRequest.smsPacks = smsPacks;
            sMSRequest.smsgwURL = NSuite.User.UserData.Instance.SmsGwUrl;

            smsResponse response = null;
            // WSSendSms returns null both when a call throws and when the service returns nothing.
            response = WSSendSms(sMSRequest);

            // With no response or no receipt list, every record is stored as Failed with return
            // code -1, which the daily and monthly totals exclude. This insert leaves out the
            // Count and Description columns and writes MsgID as an empty string.
            if (response == null || response.receiptPacks == null)
            {
                CommonLogger.Logger.DEBUG("SmsManager", "BatchSendSms".PadRight(30), "发送失败，调用发送接口返回为空", "");
                //保存发送失败的短信
                foreach (KeyValuePair<string, CSmsOutbox> sms in smsOutboxDic)
                {
                    CSmsOutbox smsOutbox = sms.Value;
                    smsOutbox.status = SmsStatus.Failed;
                    smsOutbox.returnCode = -1;
                    // Values are spliced into the SQL text. String fields pass through EscapeSql,
                    // while both dates use DateTime's default ToString for the current culture.
                    // SmsType is written as 1, unlike the 0 that SaveSms writes for drafts.
                    string sql = "insert into T_SmsOutbox " +
                                 "(ID,Content,BoundTime,SmsType,Status,CreatedTime,Priority,MsgID,LinkmanID,PhoneNumber,OrderID,ReturnCode,OwnerID,sender) values ('"
                                 + EscapeSql(smsOutbox.ID) + "','" + EscapeSql(smsOutbox.content) + "','" + smsOutbox.boundTime + "','" + 1 + "','" + (int)smsOutbox.status + "','"
                                 + DateTime.Now + "','" + (int)smsOutbox.smsClass + "'" + ",'','" + EscapeSql(smsOutbox.linkmanId) + "'" + ",'" + EscapeSql(smsOutbox.receiver) + "'," + "'" +
                                 EscapeSql(smsOutbox.orderId) + "','" + smsOutbox.returnCode + "','" + EscapeSql(userID) + "','" + EscapeSql(NSuite.User.UserData.Instance.AgentTel) + "')";
                    NSuite.DAOForSQLServerCE.Instance.ExecuteSql(sql);
                }
            }
            else
            {
                foreach (ReceiptPack receiptPack in response.receiptPacks)
                {
                    // Each receipt's localId is turned into text for the lookup. A receipt whose
                    // ID is not in the dictionary is skipped without effect.
                    string index = receiptPack.localId.ToString();
                    if (smsOutboxDic.ContainsKey(index))
                    {
                        CSmsOutbox smsOutbox = smsOutboxDic[index];
                        smsOutbox.msgId = receiptPack.uuid;
                        // The stored code is the service code plus 1000, so service code 3 is
                        // saved as 1003, a value the daily and monthly totals exclude.
                        smsOutbox.returnCode = GetInterfaceReturnCode(receiptPack.returnCode);
                        // Only code 0 counts toward the result. A scheduled message keeps its send
                        // time in description, which GetSmsOutboxByID later compares with the
                        // current time.
                        if (receiptPack.returnCode == 0)
                        {
                            if (isScheduled)
                            {
                                smsOutbox.status = SmsStatus.Scheduler;
                                smsOutbox.description = sendTimeStr;
                            }
                            else
                            {
                                smsOutbox.status = SmsStatus.Sent;
                            }

                            result++;
                        }
                        else if (receiptPack.returnCode == 3)
                        {
                            smsOutbox.status = SmsStatus.Failed;
                            errorMsg = "到达短信数量限制，无法发送。";
                        }
                        else
                        {
                            smsOutbox.status = SmsStatus.Failed;
                        }
                        smsOutboxDic[index] = smsOutbox;
                    }
                }

                CommonLogger.Logger.DEBUG("SmsManager", "BatchSendSms".PadRight(30), "共发送了" + smsOutboxDic.Count + "条短信,成功了" + result + "条", "");
                // Every record is inserted, including any that no receipt matched; those keep the
                // values they were built with. Unlike the failure path, this insert also writes
                // msgId, Count and Description.
                foreach (KeyValuePair<string, CSmsOutbox> sms in smsOutboxDic)
                {
                    CSmsOutbox smsOutbox = sms.Value;
                    string sql = "insert into T_SmsOutbox " +
                                 "(ID,Content,BoundTime,SmsType,Status,CreatedTime,Priority,MsgID,LinkmanID,PhoneNumber,OrderID,ReturnCode,OwnerID, Count, Description,sender) values ('"
                                 + EscapeSql(smsOutbox.ID) + "','" + EscapeSql(smsOutbox.content) + "','" + smsOutbox.boundTime + "','" + 1 + "','" + (int)smsOutbox.status + "','"
                                 + DateTime.Now + "','" + (int)smsOutbox.smsClass + "'" + ",'" + EscapeSql(smsOutbox.msgId) + "','" + EscapeSql(smsOutbox.linkmanId) + "'" + ",'" + EscapeSql(smsOutbox.receiver) + "'," + "'" +
                                 EscapeSql(smsOutbox.orderId) + "','" + smsOutbox.returnCode + "','" + EscapeSql(userID) + "','" + smsOutbox.Count.ToString() + "','" + EscapeSql(smsOutbox.description) + "','" + EscapeSql(NSuite.User.UserData.Instance.AgentTel) + "')";
                    NSuite.DAOForSQLServerCE.Instance.ExecuteSql(sql);
                }

                // Subscribers are told only after all rows are inserted, and only when at least
                // one message was accepted.
                if (result > 0)
                {
                    InfoEventArgs e = new InfoEventArgs("");
                    OnSmsSentEvent(e);
                }
            }


            return result;
        }
        /// <summary>
        /// WebService接口方式发送短信
        /// </summary>
        /// <param name="smsrequest"></param>
        /// <returns></returns>
#pragma warning disable 618
        private static smsResponse WSSendSms(SMSRequest smsrequest)
        {
            // Null is what HelpDeskSendSms receives after an exception, which it treats the same
            // as an empty reply.
            smsResponse response = null;
            try
            {
                // A new proxy is built for each call. Its URL is HelpDeskPath followed by
                // SmsWSPath, and its 100000 ms timeout allows 100 seconds for the whole batch.
                SMSServiceDefaultImpService ws = new SMSServiceDefaultImpService();
                string url = NSuite.ConfigManager.Instance.HelpDeskPath + NSuite.ConfigManager.Instance.SmsWSPath;
                ws.Url = url;
                ws.Timeout = 100000;
                response = ws.sendSMS(smsrequest);
            }
            catch (Exception ex)
            {
                // Exceptions are logged rather than rethrown, so the caller sees them only as a
                // null response.
                CommonLogger.Logger.ERROR("SmsManager", "BatchSendSms", ex.Message, ex.StackTrace);
            }

            return response;
        }
#pragma warning restore 618
        /// <summary>
        /// WebService接口方式取消定时短信
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public static bool CancelScheduledSMS(string uuid)
        {
            try
            {
                // Uses the same URL as WSSendSms but a 5000 ms timeout, and wraps the single uuid
                // in a one-element array.
                SMSServiceDefaultImpService ws = new SMSServiceDefaultImpService();
                string url = NSuite.ConfigManager.Instance.HelpDeskPath + NSuite.ConfigManager.Instance.SmsWSPath;
                ws.Url = url;
                ws.Timeout = 5000;
                CancelScheduledSMSRequest cssRequest = new CancelScheduledSMSRequest();
                string[] uuids = { uuid };
                cssRequest.uuids = uuids;
                cssRequest.smsgwURL = NSuite.User.UserData.Instance.SmsGwUrl;

                // The local record changes only after the service returns a non-null reply. If
                // CancelScheduledSMSDB then throws, the catch returns false even though the remote
                // cancel already went through.
                if (ws.cancelScheduledSMS(cssRequest) != null)
                {
                    ModelForSmsManager.CancelScheduledSMSDB(uuid);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.StackTrace);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 将接口的返回的状态码前加1为1XXX
        /// </summary>
        /// <param name="returnCode"></param>
        /// <returns></returns>
        private static int GetInterfaceReturnCode(int returnCode)
        {
            // Maps a service code into the 1XXX range, so 0 becomes 1000 and 3 becomes 1003.
            return 1000 + returnCode;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil. Null stays null, and string
            // concatenation turns it into empty text, so the SQL gets ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据日期获取发送的短信数量
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int GetSentCountByDate(DateTime dt)
        {
            // Sums stored segment counts over the calendar day of dt, ignoring its time of day.
            // Style 112 reads yyyyMMdd, and the range runs from midnight of dt up to, but not
            // including, midnight of the next day. Rows with IsDeleted '1' and return codes -1 or
            // 1003 are left out. An exception is logged and 0 is returned.
            int i = 0;
            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                string sql = String.Format("SELECT SUM(Count) FROM T_SmsOutbox where BoundTime >= CONVERT(datetime, '{0}', 112) and BoundTime < CONVERT(datetime, '{1}', 112) AND IsDeleted <> '1' and ReturnCode<>-1 and ReturnCode<>1003", dt.ToString("yyyyMMdd"), dt.AddDays(1).ToString("yyyyMMdd"));
                i = odbc.my_odbc_Scalar(sql);
            }

            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "GetSentCountByDate".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return i;
        }


        /// <summary>
        /// Uses the same filters as GetSentCountByDate; only the start of the range moves back to
        /// the first of the month. An exception is logged and 0 is returned.
        /// </summary>
        public static int GetSentMonthCountByDate(DateTime dt)
        {
            int i = 0;
            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // Steps back to the first day of the month, for example 15 March becomes 1 March.
                DateTime dt1 = dt.AddDays(1 - dt.Day);
                // The range runs from midnight of that first day up to the end of the given day,
                // covering the month to date.
                string sql = String.Format("SELECT SUM(Count) FROM T_SmsOutbox where BoundTime >= CONVERT(datetime, '{0}', 112) and BoundTime < CONVERT(datetime, '{1}', 112) AND IsDeleted <> '1' and ReturnCode<>-1 and ReturnCode<>1003", dt1.ToString("yyyyMMdd"), dt.AddDays(1).ToString("yyyyMMdd"));
                i = odbc.my_odbc_Scalar(sql);
            }

            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "GetSentCountByDate".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }
            return i;
        }
        #region 草稿箱操作

        /// <summary>
        /// 保存草稿
        /// </summary>
        /// <param name="receiverList"></param>
        /// <param name="content"></param>
        /// <param name="smsClass"></param>
        /// <returns></returns>
        public static bool SaveDraft(List<CSmsReceiver> receiverList, string content, SmsClass smsClass)
        {
            bool result = false;
            // Every row saved in one call shares this order ID, while each row gets its own Id
            // below.
            string orderId = NSuite.Functions.GetUniqueKey(); ;
            if (receiverList != null && receiverList.Count > 0)
            {
                foreach (CSmsReceiver receiver in receiverList)
                {
                    CSmsOutbox smsOutbox = new CSmsOutbox();
                    smsOutbox.Id = NSuite.Functions.GetUniqueKey();
                    smsOutbox.linkmanId = receiver.linkmanID;
                    // msgId is set to the row's own Id, so a draft always has a non-empty MsgID.
                    smsOutbox.msgId = smsOutbox.Id;
                    smsOutbox.receiver = receiver.number;
                    smsOutbox.orderId = orderId;
                    smsOutbox.content = content;
                    smsOutbox.smsClass = smsClass;
                    smsOutbox.boundTime = DateTime.Now;
                    smsOutbox.status = SmsStatus.Draft;
                    smsOutbox.ownerID = NSuite.User.UserData.Instance.UserID;

                    SaveSms(smsOutbox);
                }
            }
            else
            {
                // With a null or empty receiver list, one draft row is stored with no linkman,
                // number or order ID.
                CSmsOutbox smsOutbox = new CSmsOutbox();
                smsOutbox.Id = NSuite.Functions.GetUniqueKey();
                smsOutbox.content = content;
                smsOutbox.smsClass = smsClass;
                smsOutbox.boundTime = DateTime.Now;
                smsOutbox.status = SmsStatus.Draft;
                smsOutbox.ownerID = NSuite.User.UserData.Instance.UserID;
                SaveSms(smsOutbox);
            }

            return result;
        }

        /// <summary>
        /// Inserts one row with SmsType 0 and both delete flags cleared.
        /// </summary>
        private static bool SaveSms(CSmsOutbox sms)
        {
            bool result = false;

            my_odbc odbc = null;
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // Fields are staged after my_odbc_set_new and written as a single row by
                // my_odbc_addnew. result becomes true only if no step throws.
                odbc.my_odbc_set_new();
                odbc.my_odbc_set("ID", sms.Id);
                odbc.my_odbc_set("Content", sms.content);
                // Both times are stored as DateTime.ToString text in the current culture's format.
                odbc.my_odbc_set("BoundTime", sms.boundTime.ToString());
                odbc.my_odbc_set("Priority", (int)sms.smsClass);
                odbc.my_odbc_set("LinkmanID", sms.linkmanId);
                odbc.my_odbc_set("PhoneNumber", sms.receiver);
                odbc.my_odbc_set("OrderID", sms.orderId);
                odbc.my_odbc_set("MsgID", sms.msgId);
                odbc.my_odbc_set("CreatedTime", DateTime.Now.ToString());
                odbc.my_odbc_set("Status", (int)sms.status);
                odbc.my_odbc_set("OwnerID", sms.ownerID);
                //表明是草稿箱
                odbc.my_odbc_set("SmsType", 0);
                odbc.my_odbc_set("IsDeleted", 0);
                odbc.my_odbc_set("Deleted", 0);
                // Count is read from sms.Count. SaveDraft never sets it, so drafts carry whatever
                // default the object has.
                odbc.my_odbc_set("Count", sms.Count);
                odbc.my_odbc_addnew("T_SmsOutbox");
                result = true;
            }
            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "SaveSms".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return result;
        }
        /// <summary>
        /// 获取一个联系人的发送的短信记录，如果联系人电话为空则根据联系人ID查，
        /// 反之根据联系人ID跟联系人电话一起查
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <param name="linkmanID"></param>
        /// <returns></returns>
        public static List<CSmsOutbox> GetSmsOutboxByPhoneNumber(string phoneNumber, string linkmanID)
        {
            List<CSmsOutbox> smsOutboxList = new List<CSmsOutbox>();
            CommonLogger.Logger.DEBUG("SmsManager", "GetSmsOutbox".PadRight(30), "查询发送的短信", string.Empty);
            CSmsOutbox smsOutbox = new CSmsOutbox();

            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);

                string sql = string.Empty;
                // An empty phone number selects by linkman only, and an empty linkman selects by
                // number only. When both are given, a row matching either one is returned. With
                // both empty, the first branch matches rows whose LinkmanID is the empty string.
                // All three branches drop drafts and rows with either delete flag set, and sort
                // newest BoundTime first.
                if (string.IsNullOrEmpty(phoneNumber))
                    sql = "select * from T_SmsOutbox left join T_Linkman on T_SmsOutbox.LinkmanID = T_Linkman.ID where T_SmsOutbox.LinkmanID = '" + EscapeSql(linkmanID) + "' and T_SmsOutbox.IsDeleted <> '" + (int)SmsDeleted.Deleted + "' and T_SmsOutbox.Deleted <> '" + (int)SmsDeleted.Deleted + "' AND Status <>'" + (int)SmsStatus.Draft + "' order by T_SmsOutbox.BoundTime desc";
                else if (string.IsNullOrEmpty(linkmanID))
                    sql = "select * from T_SmsOutbox left join T_Linkman on T_SmsOutbox.LinkmanID = T_Linkman.ID where T_SmsOutbox.PhoneNumber = '" + EscapeSql(phoneNumber) + "' and T_SmsOutbox.IsDeleted <> '" + (int)SmsDeleted.Deleted + "' and T_SmsOutbox.Deleted <> '" + (int)SmsDeleted.Deleted + "' AND Status <>'" + (int)SmsStatus.Draft + "' order by T_SmsOutbox.BoundTime desc";
                else
                    sql = "select * from T_SmsOutbox left join T_Linkman on T_SmsOutbox.LinkmanID = T_Linkman.ID where (T_SmsOutbox.PhoneNumber = '" + EscapeSql(phoneNumber) + "' or T_SmsOutbox.LinkmanID = '" + EscapeSql(linkmanID) + "') and T_SmsOutbox.IsDeleted <> '" + (int)SmsDeleted.Deleted + "' and T_SmsOutbox.Deleted <> '" + (int)SmsDeleted.Deleted + "' AND Status <>'" + (int)SmsStatus.Draft + "' order by T_SmsOutbox.BoundTime desc";
                // my_odbc_find returns the number of rows found. The loop reads the current row,
                // then moves on with my_odbc_nextrows(1) until that returns zero or less.
                int smsCount = odbc.my_odbc_find(sql);

                string Status = "";
                int Priority = 0;
                while (smsCount > 0)
                {
                    smsOutbox = new CSmsOutbox();

                    odbc.my_odbc_result("ID", out smsOutbox.Id);
                    odbc.my_odbc_result("Content", out smsOutbox.content);
                    odbc.my_odbc_result("BoundTime", out smsOutbox.boundTime);
                    odbc.my_odbc_result("Status", out Status);
                    // Status is stored as text. Enum.Parse accepts a numeric string such as "4" as
                    // well as a member name, and throws on anything else. Any throw ends the loop,
                    // and the list returned holds only the rows read so far.
                    smsOutbox.status = (SmsStatus)System.Enum.Parse(typeof(SmsStatus), Status);
                    odbc.my_odbc_result("Priority", out Priority);
                    smsOutbox.smsClass = (SmsClass)Priority;
                    odbc.my_odbc_result("ReportTime", out smsOutbox.reportTime);
                    odbc.my_odbc_result("PhoneNumber", out smsOutbox.receiver);
                    odbc.my_odbc_result("LinkmanID", out smsOutbox.linkmanId);
                    odbc.my_odbc_result("lastName", out smsOutbox.linkmanName);
                    odbc.my_odbc_result("OrderID", out smsOutbox.orderId);
                    odbc.my_odbc_result("OwnerID", out smsOutbox.ownerID);
                    odbc.my_odbc_result("Count", out smsOutbox.count);
                    smsOutboxList.Add(smsOutbox);
                    smsCount = odbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "GetSmsOutbox".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return smsOutboxList;
        }

        public static List<CSmsOutbox> GetSmsOutboxByPhoneNumber(string phoneNumber, string linkmanID, SmsClass smsClass)
        {
            List<CSmsOutbox> smsOutboxList = new List<CSmsOutbox>();
            CommonLogger.Logger.DEBUG("SmsManager", "GetSmsOutbox".PadRight(30), "查询发送的短信", string.Empty);
            CSmsOutbox smsOutbox = new CSmsOutbox();

            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);

                string sql = string.Empty;
                // Same three branches as the overload above, with an added Priority filter equal
                // to the class's integer value. There is no ORDER BY, so rows come back in
                // whatever order the database gives.
                if (string.IsNullOrEmpty(phoneNumber))
                    sql = "select * from T_SmsOutbox left join T_Linkman on T_SmsOutbox.LinkmanID = T_Linkman.ID where T_SmsOutbox.LinkmanID = '" + EscapeSql(linkmanID) + "' and T_SmsOutbox.IsDeleted <> '"
                        + (int)SmsDeleted.Deleted + "' and T_SmsOutbox.Deleted <> '" + (int)SmsDeleted.Deleted +
                        "' AND Status <>'" + (int)SmsStatus.Draft + "' AND T_SmsOutbox.Priority='" + (int)smsClass + "'";
                else if (string.IsNullOrEmpty(linkmanID))
                    sql = "select * from T_SmsOutbox left join T_Linkman on T_SmsOutbox.LinkmanID = T_Linkman.ID where T_SmsOutbox.PhoneNumber = '" + EscapeSql(phoneNumber) + "' and T_SmsOutbox.IsDeleted <> '" + (int)SmsDeleted.Deleted
                        + "' and T_SmsOutbox.Deleted <> '" + (int)SmsDeleted.Deleted + "' AND Status <>'" + (int)SmsStatus.Draft
                        + "' AND T_SmsOutbox.Priority='" + (int)smsClass + "'";
                else
                    sql = "select * from T_SmsOutbox left join T_Linkman on T_SmsOutbox.LinkmanID = T_Linkman.ID where (T_SmsOutbox.PhoneNumber = '" + EscapeSql(phoneNumber) + "' or T_SmsOutbox.LinkmanID = '" + EscapeSql(linkmanID) +
                        "') and T_SmsOutbox.IsDeleted <> '" + (int)SmsDeleted.Deleted + "' and T_SmsOutbox.Deleted <> '" + (int)SmsDeleted.Deleted
                        + "' AND Status <>'" + (int)SmsStatus.Draft + "' AND T_SmsOutbox.Priority='" + (int)smsClass + "'";

                int smsCount = odbc.my_odbc_find(sql);


                string Status = "";
                int Priority = 0;
                while (smsCount > 0)
                {
                    smsOutbox = new CSmsOutbox();


                    odbc.my_odbc_result("ID", out smsOutbox.Id);
                    odbc.my_odbc_result("Content", out smsOutbox.content);
                    odbc.my_odbc_result("BoundTime", out smsOutbox.boundTime);

                    odbc.my_odbc_result("Status", out Status);
                    smsOutbox.status = (SmsStatus)System.Enum.Parse(typeof(SmsStatus), Status);
                    odbc.my_odbc_result("Priority", out Priority);
                    smsOutbox.smsClass = (SmsClass)Priority;
                    odbc.my_odbc_result("ReportTime", out smsOutbox.reportTime);
                    odbc.my_odbc_result("PhoneNumber", out smsOutbox.receiver);
                    odbc.my_odbc_result("LinkmanID", out smsOutbox.linkmanId);
                    odbc.my_odbc_result("lastName", out smsOutbox.linkmanName);
                    odbc.my_odbc_result("OrderID", out smsOutbox.orderId);
                    odbc.my_odbc_result("OwnerID", out smsOutbox.ownerID);
                    odbc.my_odbc_result("Count", out smsOutbox.count);
                    smsOutboxList.Add(smsOutbox);
                    smsCount = odbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "GetSmsOutbox".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return smsOutboxList;
        }


        /// <summary>
        /// 根据短信ID主见短信记录,主要用于定时短信的单条显示
        /// </summary>
        /// <param name="smsID"></param>
        /// <returns></returns>
        public static CSmsOutbox GetSmsOutboxByID(string smsID)
        {
            CommonLogger.Logger.DEBUG("SmsManager", "GetSmsOutbox".PadRight(30), "根据ID查询短信", string.Empty);
            CSmsOutbox smsOutbox = null;

            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // The query rewrites Status: a row stored with Status '4' whose Description, read
                // as a date and time, is already in the past is reported with status 1. The WHERE
                // clause keeps rows with an empty or null Description. Otherwise, CONVERT to
                // NVARCHAR(10) cuts the text to ten characters, so only a Description longer than
                // ten characters differs from its converted form and passes.
                int smsCount = odbc.my_odbc_find("select TS.ID, TS.Content,TS.BoundTime,case when DATEDIFF(mi,getdate(),CAST(TS.description  AS DATETIME)) < 0 and TS.Status = '4' then 1 else TS.status end as Status, TS.Priority,TS.ReportTime,TS.PhoneNumber,TS.LinkmanID,TL.LastName,TS.OrderID,TS.OwnerID,TS.Count,MsgID from T_SmsOutbox as TS left outer join T_Linkman as TL on TS.LinkmanID = TL.ID where TS.ID = '" + EscapeSql(smsID) + "' AND (TS.DESCRIPTION ='' OR TS.DESCRIPTION IS NULL OR (LEN(TS.DESCRIPTION) <>10 AND TS.DESCRIPTION <> CONVERT(NVARCHAR(10),TS.DESCRIPTION,120)))");
                string Status = "";
                int Priority = 0;
                // Returns null when no row matches or when the query throws. A stored send time of
                // more than ten characters, as the send path writes, passes the filter above.
                if (smsCount > 0)
                {
                    smsOutbox = new CSmsOutbox();


                    odbc.my_odbc_result("ID", out smsOutbox.Id);
                    odbc.my_odbc_result("Content", out smsOutbox.content);
                    odbc.my_odbc_result("BoundTime", out smsOutbox.boundTime);

                    odbc.my_odbc_result("Status", out Status);
                    smsOutbox.status = (SmsStatus)System.Enum.Parse(typeof(SmsStatus), Status);
                    odbc.my_odbc_result("Priority", out Priority);
                    smsOutbox.smsClass = (SmsClass)Priority;
                    odbc.my_odbc_result("ReportTime", out smsOutbox.reportTime);
                    odbc.my_odbc_result("PhoneNumber", out smsOutbox.receiver);
                    odbc.my_odbc_result("LinkmanID", out smsOutbox.linkmanId);
                    odbc.my_odbc_result("lastName", out smsOutbox.linkmanName);
                    odbc.my_odbc_result("OrderID", out smsOutbox.orderId);
                    odbc.my_odbc_result("OwnerID", out smsOutbox.ownerID);
                    odbc.my_odbc_result("Count", out smsOutbox.count);
                    odbc.my_odbc_result("MsgID", out smsOutbox.msgId);
                }
            }
            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "GetSmsOutbox".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return smsOutbox;
        }


        /// <summary>
        /// 获取收件箱
        /// </summary>
        /// <returns></returns>
        public static List<CSmsInbox> GetSmsInbox()
        {
            CommonLogger.Logger.DEBUG("SmsManager", "GetSmsInbox".PadRight(30), "查询接收的短信", string.Empty);
            List<CSmsInbox> smsInboxList = new List<CSmsInbox>();
            CSmsInbox smsInbox = new CSmsInbox();

            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // Lists inbox rows with neither delete flag set, newest BoundTime first. Status is
                // copied as read, without parsing, and PhoneNumber fills sender.
                int smsCount = odbc.my_odbc_find("select * from T_SmsInbox left join T_Linkman on T_SmsInbox.LinkmanID = T_Linkman.ID where T_SmsInbox.IsDeleted <> '" + (int)SmsDeleted.Deleted + "' and T_SmsInbox.Deleted <> '" + (int)SmsDeleted.Deleted + "' order by BoundTime DESC");

                while (smsCount > 0)
                {
                    smsInbox = new CSmsInbox();

                    odbc.my_odbc_result("ID", out smsInbox.Id);
                    odbc.my_odbc_result("Content", out smsInbox.content);
                    odbc.my_odbc_result("BoundTime", out smsInbox.boundTime);
                    odbc.my_odbc_result("Description", out smsInbox.description);
                    odbc.my_odbc_result("PhoneNumber", out smsInbox.sender);
                    odbc.my_odbc_result("LinkmanID", out smsInbox.linkmanId);
                    odbc.my_odbc_result("lastName", out smsInbox.linkmanName);
                    odbc.my_odbc_result("Status", out smsInbox.status);
                    odbc.my_odbc_result("OwnerID", out smsInbox.ownerId);
                    smsInboxList.Add(smsInbox);
                    smsCount = odbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "GetSmsInbox".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return smsInboxList;
        }
        /// <summary>
        /// 获取所有已删除的短信（包括发送的短信和收到的短信）
        /// </summary>
        /// <returns></returns>
        public static List<CSmsDeleted> GetSmsDeleted()
        {
            List<CSmsDeleted> smsDeletedList = new List<CSmsDeleted>();

            CommonLogger.Logger.DEBUG("SmsManager", "GetSmsDeleted".PadRight(30), "查询删除的短信", string.Empty);
            CSmsDeleted smsDeleted = new CSmsDeleted();

            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);

                // Two passes fill one list on the same connection: first the outbox, then the
                // inbox. A row qualifies when Deleted is set and IsDeleted is not.
                string status = "";
                int priority = 0;
                //查询被软删除的已发送的短信
                int smsCount = odbc.my_odbc_find("select * from T_SmsOutbox left join T_Linkman on T_SmsOutbox.LinkmanID = T_Linkman.ID where T_SmsOutbox.Deleted ='" + (int)SmsDeleted.Deleted + "' AND T_SmsOutbox.IsDeleted<>'" + (int)SmsDeleted.Deleted + "'");

                while (smsCount > 0)
                {
                    smsDeleted = new CSmsDeleted();


                    odbc.my_odbc_result("ID", out smsDeleted.smsId);
                    odbc.my_odbc_result("Content", out smsDeleted.smsContent);
                    odbc.my_odbc_result("BoundTime", out smsDeleted.boundTime);
                    odbc.my_odbc_result("PhoneNumber", out smsDeleted.phoneNumber);
                    odbc.my_odbc_result("LinkmanID", out smsDeleted.linkmanId);
                    odbc.my_odbc_result("lastName", out smsDeleted.linkmanName);
                    odbc.my_odbc_result("Status", out status);
                    odbc.my_odbc_result("OwnerID", out smsDeleted.ownerID);
                    //新添加短信优先级
                    odbc.my_odbc_result("Priority", out priority);
                    smsDeleted.smsClass = (SmsClass)priority;


                    // A row whose status text equals the Draft value is marked as a draft; any
                    // other status is marked as an outbox message.
                    if (status.Equals(((int)SmsStatus.Draft).ToString()))
                    {
                        smsDeleted.smsType = SmsType.Draft;
                    }
                    else
                    {
                        smsDeleted.smsType = SmsType.Outbox;
                    }
                    smsDeletedList.Add(smsDeleted);
                    smsCount = odbc.my_odbc_nextrows(1);

                }

                //查询被软删除的收件箱的短信
                smsCount = -1;
                // For inbox rows, Status and Priority are not read, so smsType and smsClass keep
                // their defaults.
                smsCount = odbc.my_odbc_find("select * from T_SmsInbox left join T_Linkman on T_SmsInbox.LinkmanID = T_Linkman.ID where T_SmsInbox.Deleted ='" + (int)SmsDeleted.Deleted + "'AND T_SmsInbox.IsDeleted<>'" + (int)SmsDeleted.Deleted + "'");

                while (smsCount > 0)
                {
                    smsDeleted = new CSmsDeleted();

                    odbc.my_odbc_result("ID", out smsDeleted.smsId);
                    odbc.my_odbc_result("Content", out smsDeleted.smsContent);
                    odbc.my_odbc_result("BoundTime", out smsDeleted.boundTime);
                    odbc.my_odbc_result("PhoneNumber", out smsDeleted.phoneNumber);
                    odbc.my_odbc_result("LinkmanID", out smsDeleted.linkmanId);
                    odbc.my_odbc_result("lastName", out smsDeleted.linkmanName);

                    odbc.my_odbc_result("OwnerID", out smsDeleted.ownerID);

                    smsDeletedList.Add(smsDeleted);
                    smsCount = odbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "GetSmsDeleted".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return smsDeletedList;
        }

        public static bool revertSmsDeleted(string smsId)
        {
            CommonLogger.Logger.DEBUG("SmsManager", "revertSmsDeleted".PadRight(30), "恢复删除的短信", smsId);
            bool result = false;
            my_odbc odbc = null;
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // Runs the same restore on both tables with the same ID, so whichever table holds
                // the row is restored. SyncStat is reset to '0', as SetIsRead and SetIsUnRead also
                // do. Returns true when neither statement throws, even if no row matched.
                string sql = "update T_SmsOutbox set Deleted ='" + (int)SmsDeleted.NotDeleted + "',SyncStat='0' where ID='" + EscapeSql(smsId) + "'";
                odbc.my_odbc_do(sql);
                sql = "update T_SmsInbox set Deleted ='" + (int)SmsDeleted.NotDeleted + "',SyncStat='0' where ID='" + EscapeSql(smsId) + "'";
                odbc.my_odbc_do(sql);
                result = true;
            }
            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "revertSmsDeleted".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return result;

        }

        /// <summary>
        /// 查询所有草稿箱中的短信
        /// </summary>
        /// <returns></returns>
        public static List<CSmsDraft> GetAllSmsDraft()
        {
            CommonLogger.Logger.DEBUG("SmsManager", "GetAllSmsDraft".PadRight(30), "查询草稿箱", string.Empty);
            List<CSmsDraft> smsDraftList = new List<CSmsDraft>();
            CSmsOutbox smsOutbox = new CSmsOutbox();
            CSmsDraft smsDraft = new CSmsDraft(smsOutbox);

            my_odbc odbc = null;

            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                int priority = 0;

                //查询出所有草稿箱中的短信
                int smsCount = odbc.my_odbc_find("select * from T_SmsOutbox left join T_Linkman on T_SmsOutbox.LinkmanID = T_Linkman.ID where T_SmsOutbox.IsDeleted <> '" + (int)SmsDeleted.Deleted + "' and T_SmsOutbox.Deleted <> '" + (int)SmsDeleted.Deleted + "' AND Status = '" + (int)SmsStatus.Draft + "'");

                // Drafts are rows with Status equal to Draft and neither delete flag set. The
                // query has no ORDER BY.
                while (smsCount > 0)
                {
                    smsOutbox = new CSmsOutbox();
                    odbc.my_odbc_result("ID", out smsOutbox.Id);
                    odbc.my_odbc_result("Content", out smsOutbox.content);
                    // For drafts, boundTime is filled from CreatedTime rather than BoundTime.
                    odbc.my_odbc_result("CreatedTime", out smsOutbox.boundTime);
                    odbc.my_odbc_result("LinkmanID", out smsOutbox.linkmanId);
                    odbc.my_odbc_result("lastName", out smsOutbox.linkmanName);
                    odbc.my_odbc_result("PhoneNumber", out smsOutbox.receiver);
                    odbc.my_odbc_result("Priority", out priority);

                    smsOutbox.smsClass = (SmsClass)priority;
                    odbc.my_odbc_result("OwnerID", out smsOutbox.ownerID);
                    smsDraft = new CSmsDraft(smsOutbox);
                    smsDraftList.Add(smsDraft);
                    smsCount = odbc.my_odbc_nextrows(1);
                }
            }
            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "GetAllSmsDraft".PadRight(30), ex.Message, ex.StackTrace);
            }




            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return smsDraftList;
        }

        #endregion

        /// <summary>
        /// 设置收件箱的短信为已读
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool SetIsRead(string id)
        {
            CommonLogger.Logger.DEBUG("SmsManager", "SetIsRead".PadRight(30), "标记为已读", id);
            bool result = false;
            my_odbc odbc = null;
            try
            {
                // Writes the integer value of SmsIsRead.Read into Status. Returns true whenever
                // the statement does not throw, including when no row has that ID.
                string sql = "update T_SmsInbox set Status='" + (int)SmsIsRead.Read + "',SyncStat='0' where ID='" + EscapeSql(id) + "'";
                odbc = new my_odbc(pmSys.Connectstring);
                odbc.my_odbc_do(sql);
                result = true;
            }
            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "SetIsRead".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return result;
        }
        /// <summary>
        /// 设置收件箱的短信未读
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool SetIsUnRead(string id)
        {
            CommonLogger.Logger.DEBUG("SmsManager", "GetSmsDeleted".PadRight(30), "标记为未读", id);
            bool result = false;
            my_odbc odbc = null;
            try
            {
                odbc = new my_odbc(pmSys.Connectstring);
                // Mirror of SetIsRead with SmsIsRead.UnRead. It likewise resets SyncStat to '0'
                // and returns true unless the statement throws.
                string sql = "update T_SmsInbox set Status='" + (int)SmsIsRead.UnRead + "',SyncStat='0' where ID='" + EscapeSql(id) + "'";
                odbc.my_odbc_do(sql);
                result = true;
            }
            catch (Exception ex)
            {
                Logger.ERROR("SmsManager", "SetIsUnRead".PadRight(30), ex.Message, ex.StackTrace);
            }
            finally
            {
                if (odbc != null)
                    odbc.my_odbc_disconnect();
            }

            return result;
        }
    }
}
