namespace ElraTra.NSuite.Common.Global
{
	/// <summary>
	/// EnumType 的摘要说明。
	/// </summary>
	public enum EnumGender
	{
		/// <summary>
		/// Explicit values keep stored numbers stable if members are reordered.
		/// </summary>
		Unspecified=0,
		Female=1,
		Male=2
	}

	public enum EnumBoundType
	{
		/// <summary>
		/// Values 0 to 3 cover each direction and answer state; AllBound selects every call.
		/// </summary>
		InBoundAnswer = 0, // 接进电话已接
		InBoundNoAnswer = 1, // 接进电话未接
		OutBoundAnswer = 2, // 拨出电话已接
		OutBoundNoAnswer = 3, // 拨出电话未接
		AllBound = 4  //全部
	}

	public enum EnumReportQueryType
	{
		REPORTFORSALE = 0, //销售分析
		REPORTFORPRODUCT = 1, //产品分析
		REPORTFORCUSTOMER = 2, //效益分析
		REPORTFORBOUND = 3  //通话记录统计
	}

	public enum EnumReportQueryTimeType
	{
		DAY = 0, //按日
		MONTH = 1 //按月
	}
}
