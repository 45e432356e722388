namespace NSuite.ContactEdit
{
	/// <summary>
	/// 委托LinkmanEventHandler定义之前MulContactEdit类下的两个方法中使用的委托
	/// </summary>
	public delegate void LinkmanEventHandler(LinkmanManage.Linkman linkmanInfo);

	/// <summary>
	/// Implicit values run from Home=0 to Member=5. Inserting a member renumbers those after it,
	/// which matters for any stored or cast value.
	/// </summary>
	public enum EditSelectType
	{
        /// <summary>
        /// 地址
        /// </summary>
        Home,
        /// <summary>
        /// 公司信息
        /// </summary>
        Company,
        /// <summary>
        /// 电话信息
        /// </summary>
        Phone,
        /// <summary>
        /// 备注
        /// </summary>
        Memo,
        /// <summary>
        /// 标签
        /// </summary>
        Tags,
        /// <summary>
        /// 会员
        /// </summary>
        Member
	}//end enum
}//end namespace
