namespace NSuite.SmsManage
{
    /// <summary>
    /// 电话号码运营商类型
    /// </summary>
    public enum MobileType
    {
        /// <summary>
        /// Values are fixed explicitly, so reordering members keeps the stored numbers unchanged.
        /// </summary>
        ChinaTelecom=0, //电信
        ChinaUnicom=1,  //联通
        ChinaMobile=2,  //移动
        Other=3,        //其他
    }

}
