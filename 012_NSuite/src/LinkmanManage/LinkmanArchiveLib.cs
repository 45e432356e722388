/*
 * Holds one contact's data and derives a searchable, upper-cased text from it. Linkman keeps
 * names, company details, notes and four address slots itself. It hands phone numbers to a Phone
 * object, e-mail, website and IM to an InternetInfo object, and member data to a MemberInfo
 * object, and wraps their values in its own properties. Most text getters turn null into
 * string.Empty, and Equals depends on that. Phone, Address and InternetInfo each join their
 * non-empty slots with "; " in a fixed slot order. The remaining classes only carry values.
 */
using System;
using System.Collections.Generic;
using NSuite.MemberManage;

namespace NSuite.LinkmanManage
{
    /// <summary>
    /// 联系人
    /// </summary>
    public class Linkman
    {
        /// <summary>
        /// Read and written without change through ID, so it can stay null; that is why Equals
        /// compares it with string.Equals instead of an instance Equals call.
        /// </summary>
        private string linkmanID; //联系人ID

        private string lastName; //联系人姓名

        private string alias; //联系人别名

        /// <summary>
        /// Starts at DateTime.MinValue until a birthday is assigned; Clone copies it and Equals
        /// compares it like any other date.
        /// </summary>
        private DateTime birthday = DateTime.MinValue; //生日时间

        /// <summary>
        /// Backs IDNumber and starts as an empty string rather than null; Clone doesn't copy it and
        /// Equals doesn't compare it.
        /// </summary>
        private string m_Reserve = string.Empty; //身份证号
        //成员属性变量
        private Gender gender = Gender.Unknown;  //性别

        private string company; //公司名称

        private string department; //部门名称

        private string duty; //职务

        /// <summary>
        /// Created with every Linkman; MemberID, MemberLevel, MemberLevelID and IsMember all read
        /// through it, and their getters allow it to be null, but their setters dereference it
        /// without a check.
        /// </summary>
        public MemberInfo memberInfo = new MemberInfo();  //会员相关信息

        /// <summary>
        /// Read raw by GetSearchStr, where a null concatenates as nothing; GetPYM returns
        /// string.Empty in place of null.
        /// </summary>
        public string pym;  //简拼

        public string fullpym; //全拼

        public DateTime lastModifyTime;

        public DateTime createdTime;

        public DateTime lastContactTime;

        /// <summary>
        /// Every phone property of Linkman goes through this object; the getters return
        /// string.Empty if it is null, but the setters and GetSearchStr call into it directly, so
        /// setting it to null makes those throw NullReferenceException.
        /// </summary>
        public Phone phone = new Phone();//电话号码

        public string memberLevelID;  //联系人等级ID

        private string memberID;       //会员号

        public string memberLevelName;  //会员名称

        /// <summary>
        /// Only the read-only Points property exposes this, so the value is changed by writing the
        /// public field itself.
        /// </summary>
        public int points;     //会员点数

        private string note;  //备注

        /// <summary>
        /// address0 backs HomeAddress and address1 backs CompanyAddress; address2 and address3 have
        /// no property and appear only in getAddStr and so in the search text.
        /// </summary>
        public string address0;

        public string address1;

        public string address2;

        public string address3;

        /// <summary>
        /// Backs the e-mail, site and IM properties with the same null handling as phone: getters
        /// check for null, setters do not.
        /// </summary>
        public InternetInfo internet = new InternetInfo();//互联网信息

        //联系人标签
        public List<TagItem> labels = new List<TagItem>();

        //判断当前联系人是否有某个标签
        public bool HasLabel(string labelID)
        {
            // Keeps scanning after an item whose ID matches but is not Selected, so with duplicate
            // IDs a later selected entry still gives true; an empty list gives false.
            foreach (TagItem item in labels)
            {
                if (item.ID == labelID && item.Selected)
                    return true;
            }
            return false;
        }

        public string ID
        {
            get { return this.linkmanID; }
            set { this.linkmanID = value; }
        }

        public string Name
        {
            // Returning string.Empty for a null name lets Equals call tmp.Name.Equals without a
            // null check; the same pattern repeats in the other text getters.
            get { if (string.IsNullOrEmpty(this.lastName)) return string.Empty; else return lastName; }
            set { this.lastName = value; }
        }

        public string Alias
        {
            get { if (string.IsNullOrEmpty(this.alias)) return string.Empty; else return this.alias; }
            set { this.alias = value; }
        }

        public string MobilePhone
        {
            // Empty when either the Phone object or its mobile slot is missing; the setter needs
            // phone to be non-null.
            get { if (phone == null || string.IsNullOrEmpty(phone.MobilePhone)) return string.Empty; else return phone.MobilePhone; }
            set { phone.MobilePhone = value; }
        }

        public string TelePhone
        {
            get { if (phone == null || string.IsNullOrEmpty(phone.TelePhone)) return string.Empty; else return phone.TelePhone; }
            set { phone.TelePhone = value; }
        }

        public string OtherPhone
        {
            get { if (phone == null || string.IsNullOrEmpty(phone.OtherPhone)) return string.Empty; else return phone.OtherPhone; }
            set { phone.OtherPhone = value; }
        }

        public string BusinessFax
        {
            get { if (phone == null || string.IsNullOrEmpty(phone.BusinessFax)) return string.Empty; else return phone.BusinessFax; }
            set { phone.BusinessFax = value; }
        }

        public string OtherFax
        {
            get { if (phone == null || string.IsNullOrEmpty(phone.OtherFax)) return string.Empty; else return phone.OtherFax; }
            set { phone.OtherFax = value; }
        }

        public Gender Gender
        {
            get { return this.gender; }
            set { this.gender = value; }
        }

        public DateTime Birthday
        {
            get { return birthday; }
            set { birthday = value; }
        }

        public string IDNumber
        {
            // Unlike its neighbours this getter returns the field as stored, so it yields null if
            // null was assigned.
            get { return this.m_Reserve; }
            set { this.m_Reserve = value; }
        }

        public string Company
        {
            get { if (string.IsNullOrEmpty(this.company)) return string.Empty; else return this.company; }
            set { this.company = value; }
        }

        public string Department
        {
            get { if (string.IsNullOrEmpty(this.department)) return string.Empty; else return this.department; }
            set { this.department = value; }
        }

        public string Duty
        {
            get { if (string.IsNullOrEmpty(this.duty)) return string.Empty; else return this.duty; }
            set { this.duty = value; }
        }

        public string MemberID
        {
            // Reads the member number from memberInfo, not from the private memberID field; an
            // empty result is what IsMember treats as not a member.
            get { if (this.memberInfo != null && !string.IsNullOrEmpty(this.memberInfo.memberID)) { return this.memberInfo.memberID; } else return string.Empty; }
            set { this.memberInfo.memberID = value; }
        }
        
        public int Points
        {
            // Read-only; it returns the points field directly.
            get { return points; }
        }

        public MemberInfo GetMemberInfo()
        {
            return this.memberInfo;
        }

        public string MemberLevel
        {
            // Checks memberInfo for null but not memberInfo.memberLevel, so the level object must
            // exist before this getter is read.
            get { if (this.memberInfo != null && !string.IsNullOrEmpty(memberInfo.memberLevel.LevelName)) { return memberInfo.memberLevel.LevelName; } else return string.Empty; }
        }

        public string MemberLevelID
        {
            get { if (this.memberInfo != null && !string.IsNullOrEmpty(memberInfo.memberLevel.ID)) { return memberInfo.memberLevel.ID; } else return string.Empty; }
            // Writes into memberInfo.memberLevel, which must already exist; Clone calls this
            // setter on a freshly created Linkman.
            set { memberInfo.memberLevel.ID = value; }
        }

        public string Note
        {
            get { if (string.IsNullOrEmpty(this.note)) return string.Empty; else return this.note; }
            set { this.note = value; }
        }

        public string HomeAddress
        {
            // Returns address0 without turning null into empty, which is why Equals and
            // GetSearchStr treat the address fields separately from the other text properties.
            get { return address0; }
            set { address0 = value; }
        }

        public string CompanyAddress
        {
            get { return address1; }
            set { address1 = value; }
        }

        public string PersionalEmail
        {
            // Empty when internet or its personal e-mail slot is missing; the setter dereferences
            // internet without a check.
            get { if (this.internet == null || string.IsNullOrEmpty(this.internet.PersonalEmail)) return string.Empty; else return this.internet.PersonalEmail; }
            set { this.internet.PersonalEmail = value; }
        }

        public string CompanyEmail
        {
            get { if (this.internet == null || string.IsNullOrEmpty(this.internet.CompanyEmail)) return string.Empty; else return this.internet.CompanyEmail; }
            set { this.internet.CompanyEmail = value; }
        }

        public string IM
        {
            get { if (this.internet == null || string.IsNullOrEmpty(this.internet.IM)) return string.Empty; else return this.internet.IM; }
            set { this.internet.IM = value; }
        }

        public string PersonalSite
        {
            get { if (this.internet == null || string.IsNullOrEmpty(this.internet.PersonalSite)) return string.Empty; else return this.internet.PersonalSite; }
            set { this.internet.PersonalSite = value; }
        }

        /// <summary>
        /// 获取联系人的全拼缩写
        /// </summary>
        /// <returns>联系人的全拼缩写</returns>
        public string GetFullPYM()
        {
            // Turns a null full pinyin into string.Empty so callers can use the result directly.
            if (string.IsNullOrEmpty(this.fullpym)) return string.Empty; else return this.fullpym;
        }

        /// <summary>
        /// 获取联系人的简拼缩写
        /// </summary>
        /// <returns></returns>
        public string GetPYM()
        {
            if (string.IsNullOrEmpty(this.pym))
            {
                return string.Empty;
            }
            else return this.pym;
        }

        /// <summary>
        /// 判断当前联系人是否为会员
        /// </summary>
        /// <returns>返回真表明为会员联系人，返回假表明不是会员联系人</returns>
        public bool IsMember()
        {
            // A contact counts as a member only when memberInfo exists and its memberID is
            // non-empty; this is the same test MemberID uses to decide between the stored value
            // and string.Empty.
            if (this.memberInfo != null && !string.IsNullOrEmpty(memberInfo.memberID))
            {
                return true;
            }
            else return false;
        }

        public override bool Equals(object obj)
        {
            //判断已知类型
            if (!(obj is Linkman))
            {
                return false;
            }
            else
            {
                Linkman tmp = (Linkman)obj;
                // Every compared property except ID, Birthday and Gender maps null to
                // string.Empty, so a null and an empty field count as equal; ID is returned raw
                // and compared with string.Equals, so a null ID compares without throwing.
                if (string.Equals(tmp.ID, this.ID) && tmp.Name.Equals(this.Name) && tmp.Alias.Equals(this.Alias) &&
                    tmp.Birthday.Equals(this.Birthday) && tmp.Gender.Equals(this.Gender) && tmp.Company.Equals(this.Company) &&
                    tmp.Department.Equals(this.Department) && tmp.Duty.Equals(this.Duty) && tmp.MemberID.Equals(this.MemberID) &&
                    tmp.MemberLevelID.Equals(this.MemberLevelID) && tmp.MobilePhone.Equals(this.MobilePhone) && tmp.TelePhone.Equals(this.TelePhone) &&
                    tmp.OtherPhone.Equals(this.OtherPhone) && tmp.BusinessFax.Equals(this.BusinessFax) && tmp.OtherFax.Equals(this.OtherFax) &&
                    string.Equals(tmp.CompanyAddress, this.CompanyAddress) && string.Equals(tmp.HomeAddress, this.HomeAddress) &&
                    tmp.CompanyEmail.Equals(this.CompanyEmail) && tmp.PersionalEmail.Equals(this.PersionalEmail) &&
                    tmp.PersonalSite.Equals(this.PersonalSite) && tmp.IM.Equals(this.IM) && tmp.Note.Equals(this.Note))
                    return true;
                else return false;

            }
        }

        /// <summary>
        /// 克隆出新的联系人
        /// </summary>
        public Linkman Clone()
        {

            // Copies only the listed properties through their getters, so null text fields arrive
            // in the copy as string.Empty. The copy gets a fresh MemberInfo, Phone and
            // InternetInfo from the field initialisers. pym, fullpym, labels, points, address2,
            // address3, IDNumber, the timestamps and OtherEmail are left at the new object's
            // defaults.
            return new Linkman()
            {
                ID = this.ID,
                Name = this.Name,
                Alias = this.Alias,
                Birthday = this.Birthday,
                Gender = this.Gender,
                Company = this.Company,
                Department = this.Department,
                Duty = this.Duty,
                MemberID = this.MemberID,
                MemberLevelID = this.MemberLevelID,
                MobilePhone = this.MobilePhone,
                TelePhone = this.TelePhone,
                OtherPhone = this.OtherPhone,
                BusinessFax = this.BusinessFax,
                OtherFax = this.OtherFax,
                CompanyAddress = this.CompanyAddress,
                HomeAddress = this.HomeAddress,
                CompanyEmail = this.CompanyEmail,
                PersionalEmail = this.PersionalEmail,
                PersonalSite = this.PersonalSite,
                IM = this.IM,
                Note = this.Note
            };

        }

        /// <summary>
        /// 获取联系人搜索字符串
        /// </summary>
        /// <returns></returns>
        public string GetSearchStr()
        {
            string searchStr = string.Empty;
            // The ten fields each end in ";", and after them come the address, phone and internet
            // texts, each already ending in "; ". Example: Name "Li", address0 "Road 1", mobile
            // "139" and everything else empty gives "Li;;;;;;;;;;Road 1; 139; " before it is
            // upper-cased.
            searchStr = Name + ";" + Alias + ";" + Company + ";" + Department + ";" + Duty + ";"
                      + MemberID + ";" + MemberLevel + ";" + Note + ";" + pym + ";" + fullpym + ";" + getAddStr() + phone.ToString() + internet.ToString();
            // ToUpper follows the current culture, so search input has to be upper-cased the same
            // way for the comparison to match.
            return searchStr.ToUpper();
        }

        /// <summary>
        /// 获取多个地址的字符串
        /// </summary>
        /// <returns></returns>
        public string getAddStr()
        {
            string addStr=string.Empty;

            // Slots are taken in order 0 to 3 and empty ones are skipped. Example: address0 "A",
            // address1 null, address2 "C" gives "A; C; ", and all empty gives string.Empty.
            if (!string.IsNullOrEmpty(this.address0))
            {
                addStr =addStr + this.address0 + "; ";
            }

            if (!string.IsNullOrEmpty(this.address1))
            {
                addStr = addStr + this.address1 + "; ";
            }

            if (!string.IsNullOrEmpty(this.address2))
            {
                addStr = addStr + this.address2 + "; ";
            }

            if (!string.IsNullOrEmpty(this.address3))
            {
                addStr = addStr + this.address3 + "; ";
            }
            return addStr;
        }
    }
    /// <summary>
    /// 联系人标签
    /// </summary>
    public class LinkmanLabel
    {
        /// <summary>
        /// 标签ID
        /// </summary>
        public string labelID;

        /// <summary>
        /// 标签名称
        /// </summary>
        public string labelName;

        /// <summary>
        /// 标签状态
        /// </summary>
        public LabelStatus status;

    }
    /// <summary>
    /// 电话号码
    /// </summary>
    public class Phone
    {
        private string linkmanID;
        private string phone0;
        private string phone1;
        private string phone2;
        private string phone3;
        private string phone4;

        /// <summary>
        /// phone0 to phone4 hold mobile, landline, other phone, business fax and other fax in that
        /// order, and every method of this class uses that same slot order.
        /// </summary>
        public string MobilePhone
        {
            get { if (string.IsNullOrEmpty(this.phone0)) return string.Empty; else return this.phone0; }
            set { phone0 = value; }
        }

        public string TelePhone
        {
            get { if (string.IsNullOrEmpty(this.phone1)) return string.Empty; else return this.phone1; }
            set { phone1 = value; }
        }

        public string OtherPhone
        {
            get { if (string.IsNullOrEmpty(this.phone2)) return string.Empty; else return this.phone2; }
            set { phone2 = value; }
        }

        public string BusinessFax
        {
            get { if (string.IsNullOrEmpty(this.phone3)) return string.Empty; else return this.phone3; }
            set { phone3 = value; }
        }

        public string OtherFax
        {
            get { if (string.IsNullOrEmpty(this.phone4)) return string.Empty; else return this.phone4; }
            set { phone4 = value; }
        }

        /// <summary>
        /// 获取可用的电话号码
        /// </summary>
        /// <returns></returns>
        public List<string> GetEnablePhone()
        {
            // Returns only the non-empty numbers, in slot order, without labels. Example: mobile
            // "1" and business fax "4" give ["1", "4"], and no numbers give an empty list.
            List<string> list = new List<string>();

            if (!string.IsNullOrEmpty(this.phone0))
            {
                list.Add(phone0);
            }

            if (!string.IsNullOrEmpty(this.phone1))
            {
                list.Add(phone1);
            }

            if (!string.IsNullOrEmpty(this.phone2))
            {
                list.Add(phone2);
            }

            if (!string.IsNullOrEmpty(this.phone3))
            {
                list.Add(phone3);
            }

            if (!string.IsNullOrEmpty(this.phone4))
            {
                list.Add(phone4);
            }

            return list;
        }

        public override string ToString()
        {
            string phoneStr = string.Empty;

            // Builds the same "; "-terminated text as Address.ToString; GetSearchStr appends it
            // right after the address text with no separator of its own.
            if (!string.IsNullOrEmpty(this.phone0))
            {
                phoneStr = phoneStr + this.phone0 + "; ";
            }

            if (!string.IsNullOrEmpty(this.phone1))
            {
                phoneStr = phoneStr + this.phone1 + "; ";
            }

            if (!string.IsNullOrEmpty(this.phone2))
            {
                phoneStr = phoneStr + this.phone2 + "; ";
            }

            if (!string.IsNullOrEmpty(this.phone3))
            {
                phoneStr = phoneStr + this.phone3 + "; ";
            }

            if (!string.IsNullOrEmpty(this.phone4))
            {
                phoneStr = phoneStr + this.phone4 + "; ";
            }

            return phoneStr;

        }

        /// <summary>
        /// 获取可用的电话号码
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetEnablePhoneDic()
        {
            // Each fixed label key is added at most once, so Dictionary.Add cannot meet a
            // duplicate key; only non-empty slots get an entry, and no numbers give an empty
            // dictionary.
            Dictionary<string, string> dic = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(this.phone0))
            {
                dic.Add("手机", this.phone0);
            }

            if (!string.IsNullOrEmpty(this.phone1))
            {
                dic.Add("固定电话", this.phone1);
            }

            if (!string.IsNullOrEmpty(this.phone2))
            {
                dic.Add("其他电话", this.phone2);
            }

            if (!string.IsNullOrEmpty(this.phone3))
            {
                dic.Add("公司传真", this.phone3);
            }

            if (!string.IsNullOrEmpty(this.phone4))
            {
                dic.Add("其他", this.phone4);
            }


            return dic;
        }
    }
    /// <summary>
    /// 地址
    /// </summary>
    public class Address
    {
        private string address0;
        private string address1;
        private string address2;
        private string address3;

        /// <summary>
        /// 家庭地址
        /// </summary>
        public string HomeAddress
        {
            // In this class HomeAddress is stored in address1, while Linkman stores its
            // HomeAddress in address0.
            get { if (!string.IsNullOrEmpty(this.address1)) { return this.address1; } else return string.Empty; }
            set { this.address1 = value; }
        }

        /// <summary>
        /// 公司地址
        /// </summary>
        public string CompanyAddress
        {
            // CompanyAddress is stored in address0 here, so ToString lists the company address
            // before the home address.
            get { if (!string.IsNullOrEmpty(this.address0)) { return this.address0; } else return string.Empty; }
            set { this.address0 = value; }
        }

        /// <summary>
        /// 其他地址
        /// </summary>
        public string OtherAddress
        {
            get { if (string.IsNullOrEmpty(this.address2)) return string.Empty; else return this.address2; }
            set { this.address2 = value; }
        }

        /// <summary>
        /// 其他地址2
        /// </summary>
        public string OtherAddress2
        {
            get { if (string.IsNullOrEmpty(this.address3)) return string.Empty; else return this.address3; }
            set { this.address3 = value; }
        }

        public override string ToString()
        {
            string addStr = string.Empty;

            // Joins the slots in field order 0 to 3, not in property order, skipping the empty
            // ones; with nothing set it returns string.Empty.
            if (!string.IsNullOrEmpty(this.address0))
            {
                addStr = addStr + this.address0 + "; ";
            }

            if (!string.IsNullOrEmpty(this.address1))
            {
                addStr = addStr + this.address1 + "; ";
            }

            if (!string.IsNullOrEmpty(this.address2))
            {
                addStr = addStr + this.address2 + "; ";
            }

            if (!string.IsNullOrEmpty(this.address3))
            {
                addStr = addStr + this.address3 + "; ";
            }
            return addStr;
        }
    }
    /// <summary>
    /// 联系人网络信息
    /// </summary>
    public class InternetInfo
    {
        private string email1;
        private string email1alias;
        private string email2;
        private string email2alias;
        private string email3;
        private string email3alias;
        private string im;
        private string www;

        /// <summary>
        /// 个人邮箱
        /// </summary>
        public string PersonalEmail
        {
            // email1 to email3 back the personal, company and other e-mail properties; the getters
            // return string.Empty for null.
            get { if (string.IsNullOrEmpty(this.email1)) return string.Empty; else return this.email1; }
            set { this.email1 = value; }
        }

        /// <summary>
        /// 公司邮箱
        /// </summary>
        public string CompanyEmail
        {
            get { if (string.IsNullOrEmpty(this.email2)) return string.Empty; else return this.email2; }
            set { this.email2 = value; }
        }

        /// <summary>
        /// 其他邮箱
        /// </summary>
        public string OtherEmail
        {
            get { if (string.IsNullOrEmpty(this.email3)) return string.Empty; else return this.email3; }
            set { this.email3 = value; }
        }

        /// <summary>
        /// 个人网站
        /// </summary>
        public string PersonalSite
        {
            get { if (string.IsNullOrEmpty(this.www)) return string.Empty; else return this.www; }
            set { this.www = value; }
        }

        /// <summary>
        /// 即时通讯账号
        /// </summary>
        public string IM
        {
            get { if (string.IsNullOrEmpty(this.im)) return string.Empty; else return this.im; }
            set { this.im = value; }
        }

        public override string ToString()
        {
            // Goes through the properties, which already turn null into empty, in the order
            // personal, company and other e-mail, then site, then IM. Example: only IM "x" set
            // gives "x; ".
            string addStr = string.Empty;

            if (!string.IsNullOrEmpty(PersonalEmail))
            {
                addStr = addStr + PersonalEmail + "; ";
            }

            if (!string.IsNullOrEmpty(CompanyEmail))
            {
                addStr = addStr + CompanyEmail + "; ";
            }

            if (!string.IsNullOrEmpty(OtherEmail))
            {
                addStr = addStr + OtherEmail + "; ";
            }

            if (!string.IsNullOrEmpty(PersonalSite))
            {
                addStr = addStr + PersonalSite + "; ";
            }

            if (!string.IsNullOrEmpty(IM))
            {
                addStr = addStr + IM + "; ";
            }
            return addStr;
        }
    }

    /// <summary>
    /// 联系人分组信息
    /// </summary>
    public class LinkGroupNode
    {
        /// <summary>
        /// 分组ID
        /// </summary>
        public string groupID;

        /// <summary>
        /// 分组名称
        /// </summary>
        public string groupName;

        /// <summary>
        /// 分组包含的联系人List数组
        /// </summary>
        public List<LinkmanNode> linkmans;
    }

    /// <summary>
    /// 联系人
    /// </summary>
    public class LinkmanNode
    {
        /// <summary>
        /// 联系人ID
        /// </summary>
        public string linkmanID;

        /// <summary>
        /// 联系人姓名
        /// </summary>
        public string name;
    }
}
