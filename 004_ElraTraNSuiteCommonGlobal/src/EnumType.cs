/*
 * Defines gender, call-direction and report-query enums in which many alias names share a few
 * integer codes, so callers using different names still agree on stored values.
 */
namespace ElraTra.NSuite.Common.Global
{
	/// <summary>
	/// EnumType 的摘要说明。
	/// </summary>
	public enum EnumGender
	{
		Unspecified=0,
		/// <summary>
		/// Unspecified and Unstated are both 0, which is also the default of an unset EnumGender.
		/// </summary>
		Unstated=0,
		Female=1,
		Male=2
	}

	public enum EnumBoundType
	{
		InBoundAnswer = 0, // 接进电话已接
		InBoundNoAnswer = 1, // 接进电话未接
		OutBoundAnswer = 2, // 拨出电话已接
		OutBoundNoAnswer = 3, // 拨出电话未接
		AllBound = 4,  //全部

		// Other names that callers give the same stored BOUNDTYPE codes (0, 1 inbound; 2, 3 outbound)
		INCOMING = 0, NOANSWER = 1, OFFEING = 2, LOCAL = 3,
		/// <summary>
		/// Unlike the other alias rows, here 3 is BT_FORWARD and 4 is BT_OUT_NOANSWER, the same
		/// value as AllBound and None.
		/// </summary>
		BT_IN_BOUND = 0, BT_IN_NOANSWER = 1, BT_OUT_BOUND = 2, BT_FORWARD = 3, BT_OUT_NOANSWER = 4,
		CallIn = 0, MobileSmsIn = 1, CallOut = 2, MobileSmsOut = 3,
		InPhoneCall_Received = 0, InPhoneCall_Missed = 1, OutPhoneCall_Received = 2, OutPhoneCall_Unreached = 3, AllCall = 4,
		Received = 0, Missed = 1, Dialed = 2, Unanswered = 3,
		In = 0, InFailed = 1, Out = 2, OutFailed = 3,
		InBound = 0, OutBound = 2,
		INBOUND_TALKED = 0, INBOUND_NOTALKED = 1, OUTBOUND = 2,
		CALLIN = 0, MISSED = 1, CALLOUT = 2, OUTBOUND_FALIED = 3,
		Inbox = 0, MissInbox = 1, OutBox = 2, OutBoxFail = 3,
		Accept = 0, UnAccept = 1, OB = 2, All = 4,
		/// <summary>
		/// This row does not follow the 0/1 inbound, 2/3 outbound layout: InAnswered is 2 and
		/// OutCall is 3.
		/// </summary>
		InUnKonw = 0, InNoAnswer = 1, InAnswered = 2, OutCall = 3,
		HasBounded = 0, NewBounded = 1, HasCalloutBounded = 2, NewCalloutBounded = 3,
		T_INCOMING = 0, T_OUTGOING = 2, T_OTHERCOMMEN = 4,
		None = 4
	}

	public enum EnumReportQueryType
	{
		REPORTFORSALE = 0, //销售分析
		REPORTFORPRODUCT = 1, //产品分析
		REPORTFORCUSTOMER = 2, //效益分析
		REPORTFORBOUND = 3,  //通话记录统计
		Sale = 0, Product = 1, Customer = 2, Bound = 3,
		REPORT_FOR_SALE_STASTICS = 0, REPORT_FOR_PRODUCT_RANKING = 1, REPORT_FOR_CUSTOMER_RANKING = 2, REPORT_FOR_BOUND_STASTICS = 3
	}

	public enum EnumReportQueryTimeType
	{
		DAY = 0, //按日
		MONTH = 1, //按月
		BYDAY = 0, Detail = 0, REPORT_FOR_SHORTCUT_DAY = 0,
		REPORT_FOR_SHORTCUT_MONTH = 1
	}
}
