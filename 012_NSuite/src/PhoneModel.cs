/*
 * Three value types for contact details (phones and faxes, addresses, e-mail and web entries),
 * each with a ToString that joins its non-empty fields. Each method adds every field that is
 * neither null nor empty, followed by a comma, in a fixed order, and then trims the last comma.
 * Because these are structs, an assignment copies every field.
 */
namespace NSuite
{
    /// <summary>
    /// 电话号码结构
    /// </summary>
    public struct T_Phone
    {
        /// <summary>
        /// 公司电话
        /// </summary> 
        public string p_CompanyPhone;
        /// <summary>
        /// 住宅电话
        /// </summary> 
        public string p_Residential;
        /// <summary>
        /// 商务电话
        /// </summary>
        public string p_Business;
        /// <summary>
        /// 其他电话
        /// </summary>
        public string p_OtherPhone;

        #region 新增电话类型

        /// <summary>
        /// 商务电话(二等)
        /// </summary>
        public string p_Business_Secd;
        /// <summary>
        /// 车载电话
        /// </summary>
        public string p_CarPhone;
        /// <summary>
        /// 住宅电话(二等)
        /// </summary>
        public string p_Residential_Secd;
        /// <summary>
        /// 助理电话
        /// </summary>
        public string p_Assistant;
        /// <summary>
        /// 住宅传真
        /// </summary>
        public string f_Residential_Fax;
        /// <summary>
        /// 商务传真
        /// </summary>
        public string f_Business_Fax;       
        /// <summary>
        /// 其他传真
        /// </summary>
        public string f_OtherFax;

        #endregion

        /// <summary>
        /// The order is fixed and differs from the declaration order: assistant, business, business
        /// 2, business fax, car, company, home, home 2, home fax, other, other fax. Example:
        /// business "123" and other "456" give "123,456"; if every field is null or empty, the
        /// result is "".
        /// </summary>
        public override string ToString()
        {
            string str = "";

            if (!string.IsNullOrEmpty(p_Assistant))
            {
                str += p_Assistant + ",";
            }
            if (!string.IsNullOrEmpty(p_Business))
            {
                str += p_Business + ",";
            }
            if (!string.IsNullOrEmpty(p_Business_Secd))
            {
                str += p_Business_Secd + ",";
            }
            if (!string.IsNullOrEmpty(f_Business_Fax))
            {
                str += f_Business_Fax + ",";
            }
            if (!string.IsNullOrEmpty(p_CarPhone))
            {
                str += p_CarPhone + ",";
            }
            if (!string.IsNullOrEmpty(p_CompanyPhone))
            {
                str += p_CompanyPhone + ",";
            }
            if (!string.IsNullOrEmpty(p_Residential))
            {
                str += p_Residential + ",";
            }
            if (!string.IsNullOrEmpty(p_Residential_Secd))
            {
                str += p_Residential_Secd + ",";
            }
            if (!string.IsNullOrEmpty(f_Residential_Fax))
            {
                str += f_Residential_Fax + ",";
            }
            if (!string.IsNullOrEmpty(p_OtherPhone))
            {
                str += p_OtherPhone + ",";
            }
            if (!string.IsNullOrEmpty(f_OtherFax))
            {
                str += f_OtherFax + ",";
            }
            // The check is needed because Substring(0, -1) on an empty string would throw; a
            // non-empty str always ends with the comma added above.
            if (!string.IsNullOrEmpty(str))
            {
                str = str.Substring(0, str.Length - 1);
            }
            return str;
        }

    }

    /// <summary>
    /// 地址
    /// </summary>
    public struct T_Address
    {
        /// <summary>
        /// Four free-text address lines; none of them is required.
        /// </summary>
        public string HomeAddress;
        public string CompanyAddress;
        public string OtherAddress;
        public string OtherAddress2;

        /// <summary>
        /// Joins home, company, other and other 2 in that order. Home "A" and other 2 "B" give
        /// "A,B"; when all are empty, the result is "".
        /// </summary>
        public override string ToString()
        {
            string str = "";

            if (!string.IsNullOrEmpty(HomeAddress))
            {
                str += HomeAddress + ",";
            }
            if (!string.IsNullOrEmpty(CompanyAddress))
            {
                str += CompanyAddress + ",";
            }
            if (!string.IsNullOrEmpty(OtherAddress))
            {
                str += OtherAddress + ",";
            }
            if (!string.IsNullOrEmpty(OtherAddress2))
            {
                str += OtherAddress2 + ",";
            }
            if (!string.IsNullOrEmpty(str))
                str = str.Substring(0, str.Length - 1);
            return str;
        }

    }

    /// <summary>
    /// 电子邮件
    /// </summary>
    public struct T_Email
    {
        /// <summary>
        /// 电子邮件（主要）
        /// </summary>
        public string Email_First;
        /// <summary>
        /// 显示为（主要）
        /// </summary>
        public string EmailAppear_First;
        /// <summary>
        /// 电子邮件（次要）
        /// </summary>
        public string Email_Second;
        /// <summary>
        /// 显示为（次要）
        /// </summary>
        public string EmailAppear_Second;
        /// <summary>
        /// 电子邮件（其它）
        /// </summary>
        public string Email_Third;
        /// <summary>
        /// 显示为（其它）
        /// </summary>
        public string EmailAppear_Third;
        /// <summary>
        /// 网页地址
        /// </summary>
        public string NetworkAddress;
        /// <summary>
        /// IM地址
        /// </summary>
        public string IMAddress;

        /// <summary>
        /// Output order: first e-mail, first display name, second e-mail, second display name,
        /// third e-mail, web address, IM address. Empty or null fields are skipped, and the last
        /// comma is trimmed.
        /// </summary>
        public override string ToString()
        {
            string str = "";

            if (!string.IsNullOrEmpty(Email_First))
            {
                str += Email_First + ",";
            }
            if (!string.IsNullOrEmpty(EmailAppear_First))
            {
                str += EmailAppear_First + ",";
            }
            if (!string.IsNullOrEmpty(Email_Second))
            {
                str += Email_Second + ",";
            }
            if (!string.IsNullOrEmpty(EmailAppear_Second))
            {
                str += EmailAppear_Second + ",";
            }
            if (!string.IsNullOrEmpty(Email_Third))
            {
                str += Email_Third + ",";
            }
            if (!string.IsNullOrEmpty(NetworkAddress))
            {
                str += NetworkAddress + ",";
            }
            if (!string.IsNullOrEmpty(IMAddress))
            {
                str += IMAddress + ",";
            }
            if (!string.IsNullOrEmpty(str))
            {
                str = str.Substring(0, str.Length - 1);
            }
            return str;
        }

    }
}
