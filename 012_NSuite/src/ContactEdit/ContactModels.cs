using System;
using System.Collections.Generic;
using ElraTra.NSuite.Common.Global;
using System.Drawing;

namespace NSuite.ContactEdit
{
    /// <summary>
    /// Contact edit performance used in popup window、LinkmanManage and so on.
    /// </summary>
    public struct ContactPerson
    {
        #region public params

        /// <summary>
        /// This is a mutable struct. Changing a copy, such as an element read from a List, leaves
        /// the stored value unchanged.
        /// </summary>
        public string Id;
        /// <summary>
        /// Phone, Address and Email are nested structs and copy with the contact. image and Tags
        /// are references shared by every copy.
        /// </summary>
        public S_Phone Phone;
        public S_Address Address;
        public S_Email Email;
        // 联系人资料
        public string name;
        public EnumGender sex;
        public string alias;
        public string IDNumber;
        public string MemberID;
        /// <summary>
        /// When never set, this holds DateTime.MinValue, not null.
        /// </summary>
        public DateTime birthday;
        public string Company;            //  公司单位
        public string Department;         //  部门
        public string Duty;               //  职位
        public string Memo;
        /// <summary>
        /// Creation and modification times are kept as strings, so nothing here checks their
        /// format.
        /// </summary>
        public string CreatTime;          //记录的创建时间 
        public string ModifyTime;         //记录的修改时间
        public string PYM;                //原名首字缩写
        public string Full_PYM;           //原名全拼
        /// <summary>
        /// Image is disposable and shared across copies, so disposing it through one copy affects
        /// all of them.
        /// </summary>
        public Image image;               //头像  
        public List<TagItem> Tags;        //标签列表
        #endregion
    }

    /// <summary>
    /// 表示电话的结构体
    /// </summary>
    public struct S_Phone
    {
        /// <summary>
        /// 手机
        /// </summary>
        public string MobilePhone;
        /// <summary>
        /// 私宅电话
        /// </summary>
        public string homePhone;
        /// <summary>
        /// 助理电话
        /// </summary>
        public string AssistPhone;
        /// <summary>
        /// 公司
        /// </summary>
        public string BussinsPhone;
        /// <summary>
        /// 公司2
        /// </summary>
        public string Bussinis2;
        /// <summary>
        /// 公司传真
        /// </summary>
        public string Bussinis_fax;
        /// <summary>
        /// 车机
        /// </summary>
        public string CarPhone;
        /// <summary>
        /// 私宅电话2
        /// </summary>
        public string HomePhone2;
        /// <summary>
        /// 私宅传真
        /// </summary>
        public string HomePhone_fax;
        /// <summary>
        /// 其他电话
        /// </summary>
        public string OtherPhone;
        /// <summary>
        /// 其他传真
        /// </summary>
        public string OtherFax;
    }

    /// <summary>
    /// 定义Eamil的结构体
    /// </summary>
    public struct S_Email
    {
        /// <summary>
        /// 个人Email
        /// </summary>
        public string personEmail;
        /// <summary>
        /// 公司Email
        /// </summary>
        public string companyEmail;
        /// <summary>
        /// 其他Email
        /// </summary>
        public string otherEmail;
        /// <summary>
        /// 个人首页
        /// </summary>
        public string personWWW;
        /// <summary>
        /// 个人即时联系
        /// </summary>
        public string personIm;
    }

    /// <summary>
    /// 存储地址的结构体
    /// </summary>
    public struct S_Address
    {
        /// <summary>
        /// 家庭地址
        /// </summary>
        public string homeAddress;
        /// <summary>
        /// 公司地址
        /// </summary>
        public string companyAddresss;
        /// <summary>
        /// 地址1
        /// </summary>
        public string otherAddress1;
        /// <summary>
        /// 地址2
        /// </summary>
        public string otherAddress2;
    }
}
