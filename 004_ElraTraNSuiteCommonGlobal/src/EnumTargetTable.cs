namespace ElraTra.NSuite.Common.Global
{
	/// <summary>
	/// EnumTargetTable 的摘要说明。
	/// </summary>
	public enum EnumTargetTable
	{
		/// <summary>
		/// One member per table that contact data is split across, matching the import field
		/// groups.
		/// </summary>
		Contact,
		Address,
		Phone,
		Internet,
		Relation,
		Notes
	}
}
