/*
 * Holds one call record as public fields and exposes read-only properties for display. IsInBound
 * decides the call direction from CallType. Phone and MyNumber use it to swap Caller and Called,
 * so Phone is the other party and MyNumber is this side. BoundType turns CallType into a display
 * label.
 */
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// 一条通话记录 (T_BoundLog 与 T_BoundInfo 的一行). 字段为公有字段, 因为 my_odbc_result 以 out 参数填写它们
    /// </summary>
    public class ContactHistory
    {
        #region 字段

        public string id;
        public string LinkManId;
        public string LinkManName;
        /// <summary>主叫号码 (ANI)</summary>
        public string Caller;
        /// <summary>被叫号码 (DNIS)</summary>
        public string Called;
        /// <summary>开始、结束、接通时间, 以文本存取</summary>
        public string sTime;
        public string eTime;
        public string aTime;
        /// <summary>通话时长(秒), 以文本存取</summary>
        public string duration;
        public string callingID;
        /// <summary>便笺内容</summary>
        public string Description;
        public EnumBoundType CallType;
        /// <summary>
        /// A new record starts as Unknow until a status is assigned.
        /// </summary>
        public BoundHistoryStatus status = BoundHistoryStatus.Unknow;
        public bool isRead;

        #endregion

        #region 显示用属性

        public string ID
        {
            get { return id; }
        }

        /// <summary>
        /// 来电(BoundType 0, 1)还是去电
        /// </summary>
        private bool IsInBound
        {
            // Relies on enum order: any CallType numerically at or below InBoundNoAnswer counts as
            // inbound, so the inbound members must precede the outbound ones.
            get { return (int)CallType <= (int)EnumBoundType.InBoundNoAnswer; }
        }

        public string BoundType
        {
            get
            {
                switch (CallType)
                {
                    case EnumBoundType.InBoundAnswer: return "已接来电";
                    case EnumBoundType.InBoundNoAnswer: return "未接来电";
                    case EnumBoundType.OutBoundAnswer: return "已拨电话";
                    case EnumBoundType.OutBoundNoAnswer: return "未接通电话";
                    // Values outside the four known kinds show as an empty label.
                    default: return string.Empty;
                }
            }
        }

        /// <summary>对方号码</summary>
        public string Phone
        {
            // For an incoming call from 555 to 100 this gives 555. For an outgoing call from 100
            // to 555 it also gives 555.
            get { return IsInBound ? Caller : Called; }
        }

        /// <summary>本方号码</summary>
        public string MyNumber
        {
            // The mirror of Phone: in both examples above it gives 100.
            get { return IsInBound ? Called : Caller; }
        }

        public string BoundTime
        {
            get { return sTime; }
        }

        public string Desc
        {
            get { return Description; }
        }

        #endregion
    }
}
