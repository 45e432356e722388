namespace NSuite.ConsumeManage
{
    public enum ConsumeType
    {
        Pay,            // 消费
        Recharge,       // 充值
        CancelPay,      // 退单
    }

    public enum PayType
    {
        Cash = 0,               //现金
        MemberCashBalance = 1,  //余额
        MemberCountBalance = 2, //计次
        Mixed=3,                //混合消费
    }

    /// <summary>
    /// Each member is one above the same-named ConsumeType value. For example, Recharge is 2 here
    /// and 1 there.
    /// </summary>
    public enum ConsumeListSearchType
    {
        All=0,          // 全部
        Pay = 1,        // 消费
        Recharge = 2,   // 充值
        CancelPay = 3,  // 退单
    }
}
