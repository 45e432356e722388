/*
 * Tracks phone calls on one channel by turning PushClient ringing, answer, release and setup
 * events into CallInfo entries, writes each call into contact history through BoundManager, and
 * re-raises them as its own Alerting, AnswerCall, FinishCall and OutBoundCall events. Every push
 * event is mapped to channel 1, whose OneChanelCallList holds the call list and the current call.
 * A new ring for a different call first ends the current one, and the end of a call updates its
 * history entry through LogCallEnd. StartDail runs user-facing checks and chooses the display and
 * callback numbers. DoStartDail then leaves a contact ID in lastOutBoundManID for the following
 * setup event to take, and asks PushClient to dial.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ElraTra.NSuite.Common.Global;
using AreaCode;

using ElraTra.PushClient;
using CommonLogger;
using NSuite.User;
using NSuite.SmsManage;
using com.ElraTra.pushserver.protocol;

namespace NSuite.Service
{
    public class CallManagerForMultipleChannel
    {
        /// <summary>
        /// Public count of channels; the handlers below never use any channel other than
        /// outBoundDefaultChannel.
        /// </summary>
        public const int TotalChannelCount = 1;
        private const int outBoundDefaultChannel = 1;

        private static CallManagerForMultipleChannel instance = null;
        private enum CallDireciton
        {
            In = 0, Out = 1
        }
        /// <summary>
        /// CallID is the key used for history updates and for the events this class raises;
        /// OriginCallID keeps the push server's call id. When BoundManager already holds a log for
        /// OriginCallID, CallID is replaced by that log's id.
        /// </summary>
        private class CallInfo
        {
           private string callID;
           private string originID;
           private int channel;
           private string callerNumber;
           private string calledNumber;
           private CallDireciton callDirection;
           private MultipleCallStatus callStatus;
           private DateTime alertingTime;
           private DateTime callStartTime;
           private DateTime callEndTime;

           public string CallID
           {
               get { return callID; }
               set { callID = value; }
           }
   
           public int Channel
           {
               get { return channel; }
               set { channel = value; }
           }

           public CallDireciton CallDirection
           {
               get { return callDirection; }
               set { callDirection = value; }
           }

           public MultipleCallStatus CallStatus
           {
               get { return callStatus; }
               set { callStatus = value; }
           }

           public DateTime AlertingTime
           {
               get { return alertingTime; }
               set { alertingTime = value; }
           }

           public DateTime CallStartTime
           {
               get { return callStartTime; }
               set { callStartTime = value; }
           }

           public DateTime CallEndTime
           {
               get { return callEndTime; }
               set { callEndTime = value; }
           }

           public string OriginCallID
           {
               get { return originID; }
               set { originID = value; }
           }

           public string CallerNumber
           {
               get { return callerNumber; }
               set { callerNumber = value; }
           }

           public string CalledNumber
           {
               get { return calledNumber; }
               set { calledNumber = value; }
           }
        }

        /// <summary>
        /// Holds every call on one channel plus the current one. Add, remove and find take
        /// syncLock, but IsIdle, the currCallingInfo field and the direct list access in Reset do
        /// not.
        /// </summary>
        private class OneChanelCallList
        {
            public IList<CallInfo> callInfos;
            public CallInfo currCallingInfo;
            private object syncLock;
            public OneChanelCallList()
            {
                callInfos = new List<CallInfo>();
                syncLock = new object();
            }

            /// <summary>
            /// Idle means the list is empty; currCallingInfo is not consulted.
            /// </summary>
            public bool IsIdle()
            {
                return callInfos.Count == 0;
            }

            public void AddCallInfo(CallInfo call)
            {
                lock (syncLock)
                {
                    callInfos.Add(call);
                }
            }

            /// <summary>
            /// Removes only the first entry with a matching CallID; a missing id does nothing.
            /// </summary>
            public void RemoveCallInfo(string callID)
            {
                lock (syncLock)
                {
                    for (int i = 0; i < callInfos.Count; ++i)
                    {
                        if (callInfos[i].CallID == callID)
                        {
                            callInfos.RemoveAt(i);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns the first call in insertion order whose status matches, or null when none
            /// matches.
            /// </summary>
            public CallInfo FindByStatus(MultipleCallStatus status)
            {
                CallInfo call = null;
                lock (syncLock)
                {
                    for (int i = 0; i < callInfos.Count; ++i)
                    {
                        if (callInfos[i].CallStatus == status)
                        {
                            call = callInfos[i];
                            break;
                        }
                    }
                }
                return call;
            }

            public CallInfo CurrCallingInfo
            {
                get { return currCallingInfo; }
                set { currCallingInfo = value; }
            }
        }


        /// <summary>
        /// Maps channel number to its call list; FindCallByChannel and Reset lock on this
        /// dictionary object itself.
        /// </summary>
        private Dictionary<int, OneChanelCallList> callMap;

        public event CallAppEventHandler3 Alerting;
        public event CallAppEventHandler2 AnswerCall;
        public event CallAppEventHandler2 FinishCall;
        public event CallAppEventHandler4 OutBoundCall;

        /// <summary>
        /// Contact ID set by DoStartDail and taken and cleared by the next outbound setup event, so
        /// it is attached to one call at most.
        /// </summary>
        private string lastOutBoundManID;
        /// <summary>
        /// Reused across dials and recreated only when it is null or has been disposed.
        /// </summary>
        private FormStartDial dialForm;

        private string[] areaCodeHunan = new string[] { "0731", "0735", "0743", "0736", "0737", "0745", "074A", "0738", "0739", "0732", "0733", "0746", "0734", "0744", "0730" };

        /// <summary>
        /// Channel 1 is created up front, and the push subscriptions are made here, so no push
        /// event is handled until Instance has been read at least once.
        /// </summary>
        private CallManagerForMultipleChannel()
        {
            callMap = new Dictionary<int, OneChanelCallList>();
            {
                OneChanelCallList list = new OneChanelCallList();
                callMap[outBoundDefaultChannel] = list;
            }

            PushClient.Instance.RingingEvent += Instance_RingingEvent;
            PushClient.Instance.AnswerCallEvent += Instance_AnswerCallEvent;
            PushClient.Instance.FinishCallEvent += Instance_FinishCallEvent;
            PushClient.Instance.SetupReqEvent += Instance_OutBoundCallEvent;
        }

        /// <summary>
        /// Handles an outbound setup: it ignores messages without a callId, records a new
        /// outbound-alerting call as the current call, resolves the contact, writes or reuses a
        /// history entry, and raises OutBoundCall.
        /// </summary>
        private void Instance_OutBoundCallEvent(SetupRequestMessage msg)
        {
            if (string.IsNullOrEmpty(msg.callId)) return;
            //由于响应发起号码时一般会早一点点时间，所以，如果有，就固定了
            //否则将会找出存在lastOutBoundManID的联系人
            string linkmanID = lastOutBoundManID;
            // Cleared before use so a pending contact ID from DoStartDail applies to this call
            // only and never to a later one.
            lastOutBoundManID = null;
            OneChanelCallList call = FindCallByChannel(outBoundDefaultChannel);
            CallInfo info = new CallInfo();
            // Both times start at now; LogCallEnd uses CallStartTime only if an answer event later
            // sets the status to Calling.
            info.AlertingTime = info.CallStartTime = DateTime.Now;
            info.CallStatus = MultipleCallStatus.OutBoundAlerting;
            info.CallDirection = CallDireciton.Out;
            info.CalledNumber = msg.calledNumber;
            info.CallerNumber = msg.callingNumber;
            info.Channel = outBoundDefaultChannel;
            info.OriginCallID = msg.callId;
            // A fresh key is used at first because OriginCallID belongs to the push server; the
            // key is replaced just below if a log entry already exists.
            info.CallID = Functions.GetUniqueKey();
            call.AddCallInfo(info);
            call.currCallingInfo = info;

            // With no ID left by DoStartDail, the contact is looked up by the called number
            // instead.
            if (string.IsNullOrEmpty(linkmanID))
            {
                string outInfo1, outInfo2, outInfo3;
                ContactManager.QuerySimpleInfoByPhone(msg.calledNumber, out linkmanID, out outInfo1, out outInfo2, out outInfo3);
            }

            string logInfoID = null;
            // When history already has an entry for this push call, CallID is switched to that
            // entry's id so LogCallEnd updates it rather than an entry that does not exist.
            if (BoundManager.FindLogInfoByMsgID(info.OriginCallID, out logInfoID))
                info.CallID = logInfoID;
            else
            {
                ContactHistory boundInfo = new ContactHistory
                {
                    id = info.CallID,
                    Called = info.CalledNumber,
                    Caller = info.CallerNumber,
                    callingID = info.OriginCallID,
                    CallType = EnumBoundType.OutBound,
                    status = BoundHistoryStatus.Answered,
                    LinkManId = linkmanID,
                    isRead = true
                };
                // Start, end and answer times all begin as the alerting time; LogCallEnd
                // overwrites answer and end times when the call finishes.
                boundInfo.sTime = boundInfo.eTime = boundInfo.aTime = info.AlertingTime.ToString();
                BoundManager.AddBoundLogInfo(boundInfo);
            }

            if (OutBoundCall != null)
                OutBoundCall(info.CallID, msg.calledNumber, linkmanID, info.Channel);

        }

        /// <summary>
        /// Internal rings are dropped. A ring whose callId matches the current call's OriginCallID
        /// is treated as part of that call and ignored. Any other current call is finished first,
        /// which logs its end and raises FinishCall, before the new call becomes current.
        /// </summary>
        private void Instance_RingingEvent(RingRequestMessage msg)
        {
            int channel = outBoundDefaultChannel;
            if (msg.callType == RingRequestMessage.CallType_OldInternal)
                return; //内部来电此处不予显示

            OneChanelCallList call = FindCallByChannel(channel);
            if (null != call.currCallingInfo && !string.IsNullOrEmpty(msg.callId) && call.currCallingInfo.OriginCallID == msg.callId)
                return; //已建立的外呼的振铃，通话照旧
            if(null!=call.currCallingInfo)
                //当前通道正在通话中
                FinishCallEvent(channel, null);

            CallInfo info = new CallInfo();
            info.AlertingTime = DateTime.Now;
            info.CallerNumber = msg.callingNumber;
            info.CalledNumber = msg.calledNumber;

            string phonenumber = null;
            // In and External rings count as inbound and report the calling number. Every other
            // ring type counts as outbound and reports the called number.
            if (msg.callType == RingRequestMessage.CallType_In
                ||msg.callType == RingRequestMessage.CallType_External)
            {
                info.CallStatus = MultipleCallStatus.InAlerting;
                info.CallDirection = CallDireciton.In;
                phonenumber = msg.callingNumber;
            }
            else
            {
                info.CallStatus = MultipleCallStatus.OutBoundAlerting;
                info.CallDirection = CallDireciton.Out;
                phonenumber = msg.calledNumber;
            }
            info.Channel = channel;
            // Unlike the setup handler, the push call id is used directly as CallID unless a
            // history entry for it already exists.
            info.CallID = msg.callId;
            info.OriginCallID = msg.callId;

            call.AddCallInfo(info);
            call.currCallingInfo = info;

            string logInfoID = null;
            if (BoundManager.FindLogInfoByMsgID(info.OriginCallID, out logInfoID))
                info.CallID = logInfoID;
            else
            {
                ContactHistory boundInfo = new ContactHistory
                {
                    id = info.CallID,
                    callingID = info.OriginCallID,
                    Caller = info.CallerNumber,
                    Called = info.CalledNumber,
                    status = BoundHistoryStatus.Answered
                };

                if (info.CallDirection == CallDireciton.In)
                    boundInfo.CallType = EnumBoundType.InBound;
                else
                    boundInfo.CallType = EnumBoundType.OutBound;

                boundInfo.sTime = boundInfo.eTime = boundInfo.aTime = info.AlertingTime.ToString();
                // Entries created from a ring start unread, while those created by the setup
                // handler start read.
                boundInfo.isRead = false;

                BoundManager.AddBoundLogInfo(boundInfo);
            }

            if (Alerting != null)
                Alerting(phonenumber, info.CallID, channel);
        }

        /// <summary>
        /// The release message content is not used: whatever call is current on channel 1 is ended.
        /// </summary>
        private void Instance_FinishCallEvent(ReleaseRequestMessage msg)
        {
            int channel = outBoundDefaultChannel;
            FinishCallEvent(channel, null);
        }

        /// <summary>
        /// Picks the first inbound-alerting call, falling back to the first outbound-alerting one,
        /// and marks it Calling with a fresh start time. With neither present, it logs and returns
        /// without raising AnswerCall.
        /// </summary>
        private void Instance_AnswerCallEvent(AnswerRequestMessage msg)
        {
            int channel = outBoundDefaultChannel;
            OneChanelCallList call = FindCallByChannel(channel);
            CallInfo info = call.FindByStatus(MultipleCallStatus.InAlerting);
            if (null == info)
            {
                info = call.FindByStatus(MultipleCallStatus.OutBoundAlerting);
                if (null == info)
                {
                    Logger.INFO(GetType().ToString(), "Instance_AnswerCallEvent", "无效的接听事件".PadRight(30), "");
                    return;
                }
            }

            info.CallStartTime = DateTime.Now;
            info.CallStatus = MultipleCallStatus.Calling;

            // Makes the answered call current even if another entry was current, so a later
            // release ends this one.
            call.CurrCallingInfo = info;

            if (AnswerCall != null)
                AnswerCall(info.CallID, channel);
        }

        /// <summary>
        /// Iterates over a copy because FinishCallEvent removes entries from call.callInfos.
        /// FinishCallEvent ends only the channel's current call, so the calls after the first
        /// return early, and the Clear calls then drop whatever remains.
        /// </summary>
        private void Reset()
        {
            lock (callMap)
            {
                foreach (var keyValuePair in callMap)
                {
                    OneChanelCallList call = keyValuePair.Value;
                    IList<CallInfo> callInfos = new List<CallInfo>(call.callInfos);

                    foreach (CallInfo info in callInfos)
                    {
                        FinishCallEvent(info.Channel, null);
                    }

                    call.callInfos.Clear();
                    call.currCallingInfo = null;

                    callInfos.Clear();
                }
            }
        }
        /// <summary>
        /// Both arguments are ignored and channel 1 is always used. The current call is logged,
        /// removed from the list and cleared, and only then is FinishCall raised with its CallID.
        /// </summary>
        private void FinishCallEvent(object arg0, object arg1)
        {
            int channel = outBoundDefaultChannel;
            OneChanelCallList call = FindCallByChannel(channel);
            if (call.CurrCallingInfo == null) return; // If release indication comes after silent alerting

            CallInfo info = call.CurrCallingInfo;
            info.CallEndTime = DateTime.Now;
            // Logged before removal, while info still holds its final status and times.
            LogCallEnd(info);

            call.RemoveCallInfo(info.CallID);
            call.currCallingInfo = null;
            if (FinishCall != null)
                FinishCall(info.CallID, channel);
        }

        /// <summary>
        /// 通话结束时写入通话记录：接通的记下接听时间与时长，未接通的来电记为未接、外呼记为未接通
        /// </summary>
        private void LogCallEnd(CallInfo info)
        {
            // Answered means an answer event reached the call. For example, a call answered at T
            // and ended 90.7 seconds later logs T as the answer time and "90", because the cast
            // truncates. An unanswered call logs its alerting time and "0". The last argument is
            // true only for outbound calls.
            bool answered = info.CallStatus == MultipleCallStatus.Calling;
            EnumBoundType boundType;
            if (info.CallDirection == CallDireciton.In)
                boundType = answered ? EnumBoundType.InBoundAnswer : EnumBoundType.InBoundNoAnswer;
            else
                boundType = answered ? EnumBoundType.OutBoundAnswer : EnumBoundType.OutBoundNoAnswer;
            DateTime answerTime = answered ? info.CallStartTime : info.AlertingTime;
            string timeSpan = answered ? ((int)(info.CallEndTime - info.CallStartTime).TotalSeconds).ToString() : "0";
            BoundManager.UpdateBoundLog(info.CallID, answerTime.ToString(), info.CallEndTime.ToString(), timeSpan, boundType,
                BoundHistoryStatus.Answered, info.CallDirection == CallDireciton.Out);
        }

        /// <summary>
        /// lastOutBoundManID is set only when nothing is pending, so an earlier ID that no setup
        /// event has consumed wins over this one. The dial request is sent with null as its last
        /// argument.
        /// </summary>
        public void DoStartDail(string phoneNumber, string myNumber,string displayNumber, string linkManID)
        {
            if (null == lastOutBoundManID)
                lastOutBoundManID = linkManID;

            Logger.DEBUG("CallManagerForMultipleChannel", "StartDial".PadRight(30), "发起外呼" + phoneNumber, linkManID);
            PushClient.Instance.StartDial(phoneNumber, myNumber, displayNumber, null);
        }

        /// <summary>
        /// Runs the checks in order, and any of them can return before dialing: outbound disabled,
        /// empty number, the reminder dialog cancelled, no callback number chosen, or a mobile
        /// callback number when filtering is on. It then dials and shows a summary message.
        /// </summary>
        public void StartDail(string linkmanName,string phoneNumber,string linkManID)
        {
            #region 是否外呼控制
            string info = string.Empty;
            if (UserData.Instance.IsOutboundShowRemind)
            {
                if (string.IsNullOrEmpty(UserData.Instance.OutboundRemindMsg))
                   info = "外呼功能暂未开放，敬请谅解，感谢您的使用。";
                else
                   info = UserData.Instance.OutboundRemindMsg;
                MessageBox.Show(info, "外呼",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #endregion

            #region 号码是否为空判断
            if (string.IsNullOrEmpty(phoneNumber))
            {
                MessageBox.Show("无法外呼，号码为空", "无法外呼",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            #endregion

            #region 外呼提醒
            // The reminder is shown only when IsShanghai is set and the user has not hidden it;
            // Cancel aborts the dial.
            if (UserData.Instance.IsShanghai && !UserConfig.Instance.IsHideCallRemind)
            {
                FormCallRemind callReminder = new FormCallRemind();
                if (callReminder.ShowDialog() == DialogResult.Cancel)
                    return;
            }
            #endregion

            string displayNumber = string.Empty; //显示号码
            string callbackNumber = string.Empty; //回拨号码

            #region Display number & callback number
            // Config value 0 shows the enterprise ID as the display number; any other value shows
            // the user's specified phone.
            if (UserData.Instance.OutboundDisplayNumbeCronfig == 0)
            {
                displayNumber = UserData.Instance.EntID;
            }
            else
            {
                displayNumber = UserData.Instance.SpecifyPhoneWapper.PhoneNumber;
            }

            // Config value 0 takes the specified phone directly and skips the empty and
            // mobile-number checks below; other values choose from OutboundCallerList.
            if (UserData.Instance.OutboundCallbackNumberConfig == 0)
            {
                callbackNumber = UserData.Instance.SpecifyPhoneWapper.PhoneNumber;
            }
            else
            {
                // With several caller numbers the user picks in a dialog. On Yes the number is
                // read from OutboundDefaultCallbackNumber rather than from the form, and any other
                // result aborts the dial.
                if (UserData.Instance.OutboundCallerList.Count > 1)
                {
                    if (null == dialForm || dialForm.IsDisposed)
                    {
                        dialForm = new FormStartDial();
                    }
                    dialForm.Init();
                    dialForm.SetPhoneList(UserData.Instance.OutboundCallerList.ToArray(), phoneNumber,
                                          UserData.Instance.SpecifyPhoneWapper.PhoneNumber);
                    dialForm.ShowDialog();
                    if (dialForm.DialogResult == DialogResult.Yes)
                    {
                        callbackNumber = UserData.Instance.OutboundDefaultCallbackNumber;
                    }
                    else
                    {
                        return;
                    }
                }
                else if (UserData.Instance.OutboundCallerList.Count == 1)
                {
                    callbackNumber = UserData.Instance.OutboundCallerList[0];
                }
                else
                {
                    callbackNumber = UserData.Instance.SpecifyPhoneWapper.PhoneNumber;
                }

                if (string.IsNullOrEmpty(callbackNumber))
                {
                    MessageBox.Show("外呼失败，主叫号码不能为空", "外呼", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (UserData.Instance.OutboundCallbackNumberFilterCells)
                {
                    // When filtering is on, any callback number whose type is not Other is
                    // rejected.
                    if (!(MobileNumberHelper.GetMobileTypeByNumber(callbackNumber) == MobileType.Other))
                    {
                        MessageBox.Show("外呼失败，主叫号码不能是手机号", "外呼", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }
            #endregion

            // content keeps the number as entered, since GetAreaString takes phoneNumber by ref;
            // the dial and the message both use content.
            string content = phoneNumber;
            string area = AreaCodeUtil.GetAreaString(ref phoneNumber);
            info = "呼叫";
            if (!string.IsNullOrEmpty(linkmanName))
            {
                info += " " + linkmanName;
            }
            info += "(" + content + ")";
            if (!string.IsNullOrEmpty(area))
            {
                info += " [" + area + "]";
            }
            if (!string.IsNullOrEmpty(callbackNumber))
            {
                info += "\r\n 主叫号码：" + callbackNumber;
            }

            info += "\r\n \r\n正在帮您连接线路，稍后将拨通您的电话，响铃后请摘机。\r\n系统将为您接通对方";
            // The dial request is sent before the message box is shown, so the box is
            // informational only and cannot cancel the call.
            DoStartDail(content, callbackNumber,displayNumber, linkManID);
            MessageBox.Show(info, "外呼", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }

        /// <summary>
        /// 查找指定通道的通道状态信息
        /// </summary>
        /// <param name="channel">通道号</param>
        /// <returns>指定通道的通道状态信息列表，找不到时新建</returns>
        private OneChanelCallList FindCallByChannel(int channel)
        {
            // Every caller in this class passes channel 1, which the constructor creates, so the
            // create branch only matters for other channel numbers.
            OneChanelCallList call = null;
            lock (callMap)
            {
                if (!callMap.TryGetValue(channel, out call))
                {
                    call = new OneChanelCallList();
                    callMap[channel] = call;
                }
            }
            return call;
        }


        /// <summary>
        /// Lazy double-checked creation locked on the type object; the first read also subscribes
        /// the instance to the PushClient events.
        /// </summary>
        public static CallManagerForMultipleChannel Instance
        {
            get
            {
                if (null == instance)
                {
                    lock (typeof(CallManagerForMultipleChannel))
                    {
                        if (null == instance)
                            instance = new CallManagerForMultipleChannel();
                    }

                }
                return instance;
            }
        }
    }
}
