/*
 * Holds Chinese captions for the fields of the contact, phone, address, e-mail, IM and note
 * tables, and the result codes that import steps and the import row check report.
 */
namespace ElraTra.NSuite.Common.Global
{
	/// <summary>
	/// DefaultForImportAndExport 的摘要说明。
	/// </summary>
	public struct DEFAULTFORIMPORTANDEXPORT
	{
		//资料表Contact字段中文常量
		public static string FIELD_CONTACTNAME = "姓名";
		/// <summary>
		/// Each caption is a static field, not a constant, so any code may reassign it at run time
		/// and later readers see the new text.
		/// </summary>
		public static string FIELD_GENDER = "性别";
		public static string FIELD_BIRTHDAY = "生日";
		public static string FIELD_RESERVE = "身份证号码";
		public static string FIELD_MEMBERID = "会员编号";
		public static string FIELD_COMPANYNAME = "单位名称";
		public static string FIELD_DEPARTMENT = "部门";
		public static string FIELD_PRINCIPALSHIP = "职位";
		
		//电话表PHONE字段中文常量
		public static string FIELD_PHONE0 = "手机号码";
		public static string FIELD_PHONE1 = "固定电话";
		public static string FIELD_PHONE2 = "公司电话";
		public static string FIELD_PHONE3 = "商务电话";
		public static string FIELD_PHONE4 = "商务电话2";

		//地址表ADDRESS字段中文常量
		public static string FIELD_ADDRESS0 = "地址";
		public static string FIELD_ADDRESS1 = "公司地址";

		//邮件表INTERNET字段中文常量
		public static string FIELD_EMAIL0 = "电子邮件";
		public static string FIELD_EMAIL1 = "工作邮件地址";

		//IM表INTERNET字段中文常量
		public static string FIELD_IM = "QQ号码";

		//便签表NOTES字段中文常量
		public static string FIELD_DESCRIPTION = "便笺";
	}

	public enum EnumResultImport
	{
		/// <summary>
		/// NULL is 0, so it is the value of an unset EnumResultImport.
		/// </summary>
		NULL,
		SUCCESS,
		FAIL,
		IDISNULLOREMPTY,
		GETIDFAIL,
		GETLASTNAMEFAIL,
		GETPHONEFAIL,
		GETRESERVEFAIL,
		GETNAMEANDPHONEFAIL,
		MAKEUPDICSUCCESS,
		MAKEUPCONTACTFAIL,
		MAKEUPADDRESSFAIL,
		MAKEUPPHONEFAIL,
		MAKEUPINTERNETFAIL,
		MAKEUPNOTESFAIL,
		OPCONTACTFAIL,//CONTACT
		OPCONTACTSUCCESS,
		OPADDRESSFAIL,//ADDRESS
		OPADDRESSSUCCESS,
		OPPHONEFAIL,//PHONE
		OPPHONESUCCESS,
		OPINTERNETFAIL,//INTERNET
		OPINTERNETSUCCESS,
		OPNOTESFAIL,//NOTES
		OPNOTESSUCCESS,
		OPRELATIONFAIL,//RELATION
		OPRELATIONSUCCESS,
		// Codes of the import's row check (HelperForImport)
		Invalid,
		/// <summary>
		/// Numbering continues from OPRELATIONSUCCESS (26), so Invalid is 27 and NullKey is 28.
		/// </summary>
		NullKey,
		InvalidUniqKey,
		InvalidLastName,
		InvalidPhone,
		InvalidDataForNameAndPhoneAreBothNull,
		ContactInfoInvalid,
		AddressInfoInvalid,
		PhoneInfoInvalid,
		EmailInfoInvalid,
		NoteInfoInvalid,
		/// <summary>
		/// Sucess and Failed reuse the values of SUCCESS and FAIL, so comparisons treat each pair
		/// as one code.
		/// </summary>
		Sucess = SUCCESS,
		Failed = FAIL
	}

}
