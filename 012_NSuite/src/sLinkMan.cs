using NSuite.ContactEdit;
using ElraTra.NSuite.ImportAndExport.Excel;

namespace NSuite
{
    /// <summary>
    /// 联系人信息结构
    /// </summary>
    public struct sLinkMan
    {
        public string Id;   // ID
        public T_Phone phone;   // 电话结构
        public T_Address address;  // 地址结构
        public T_Email email;   // email结构
        public string surName;  // 姓
        public string name; // 名
        public string gender; // 性别
        public string company;  // 公司
        public string department;   // 部门
        public string duty; // 职务
        public string description;
        public string creatTime; // 创建时间
        public string modifyTime;    // 修改时间
        public string birthday; // 生日时间
        public string PYM;
        public string Full_PYM;

        /// <summary>
        /// 判断联系人是否有效
        ///     ID为空的联系人视为无效联系人
        /// </summary>
        public bool IsValidLinkMan()
        {
            // Only null and empty count as invalid. A default struct has a null Id and is invalid,
            // while an Id of spaces still counts as valid.
            return !string.IsNullOrEmpty(Id);
        }
    }
}
