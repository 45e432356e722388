/*
 * Keeps the current column-to-field mappings for an import in one process-wide instance. The
 * mappings are split into five dictionaries by target table and keyed by target column name. The
 * constructor fixes the list of mappable targets. AddRelation routes each new ItemRelation to the
 * dictionary of its target's table, replacing any earlier entry for the same column. Clear empties
 * the five dictionaries but keeps the target list, and HadID and HadNameAndPhone read the
 * dictionaries to report whether key columns were mapped.
 */
using System;
using System.Collections.Generic;
using ElraTra.NSuite.Common.Global;

namespace ElraTra.NSuite.ImportAndExport.RelationMap
{
    /// <summary>
    /// 导入时目标模型的字段与数据源(Excel列)的映射关系, 按目标表分组, 以目标列名为键.
    /// 同一目标映射多次时以最后一次为准.
    /// </summary>
    public sealed class MapManager
    {
        #region 自身域
        /// <summary>
        /// Built when the class is first used. All callers share these mappings until Clear is
        /// called.
        /// </summary>
        private static readonly MapManager m_Instance = new MapManager();

        /// <summary>
        /// Each dictionary maps a target column name such as 'LastName' to the relation that feeds
        /// it, so a column name appears at most once per table.
        /// </summary>
        private Dictionary<string, ItemRelation> m_DicItemContactConfirm = new Dictionary<string, ItemRelation>();
        private Dictionary<string, ItemRelation> m_DicItemAddressConfirm = new Dictionary<string, ItemRelation>();
        private Dictionary<string, ItemRelation> m_DicItemPhoneConfirm = new Dictionary<string, ItemRelation>();
        private Dictionary<string, ItemRelation> m_DicItemInternetConfirm = new Dictionary<string, ItemRelation>();
        private Dictionary<string, ItemRelation> m_DicItemNotesConfirm = new Dictionary<string, ItemRelation>();
        /// <summary>
        /// Filled only in the constructor. TargetList hands out this same list, so a change made by
        /// one caller is seen by every user of the instance.
        /// </summary>
        private List<ItemTarget> m_TargetList;
        #endregion

        #region 构造函数
        private MapManager()
        {
            // 可导入的联系人字段, 显示名称与导出时的列名相同.
            m_TargetList = new List<ItemTarget>();
            // TargetList enumerates the targets in the order they are added here. None of these
            // targets is named 'ID', so HadID becomes true only if AddRelation receives a Contact
            // target with that name created elsewhere.
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Contact, "LastName", DEFAULTFORIMPORTANDEXPORT.FIELD_CONTACTNAME));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Contact, "Gender", DEFAULTFORIMPORTANDEXPORT.FIELD_GENDER));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Contact, "Birthday", DEFAULTFORIMPORTANDEXPORT.FIELD_BIRTHDAY));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Contact, "Reserve", DEFAULTFORIMPORTANDEXPORT.FIELD_RESERVE));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Contact, "MemberID", DEFAULTFORIMPORTANDEXPORT.FIELD_MEMBERID));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Contact, "Unit", DEFAULTFORIMPORTANDEXPORT.FIELD_COMPANYNAME));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Contact, "Department", DEFAULTFORIMPORTANDEXPORT.FIELD_DEPARTMENT));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Contact, "Principalship", DEFAULTFORIMPORTANDEXPORT.FIELD_PRINCIPALSHIP));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Phone, "Phone0", DEFAULTFORIMPORTANDEXPORT.FIELD_PHONE0));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Phone, "Phone1", DEFAULTFORIMPORTANDEXPORT.FIELD_PHONE1));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Phone, "Phone2", DEFAULTFORIMPORTANDEXPORT.FIELD_PHONE2));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Phone, "Phone3", DEFAULTFORIMPORTANDEXPORT.FIELD_PHONE3));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Phone, "Phone4", DEFAULTFORIMPORTANDEXPORT.FIELD_PHONE4));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Address, "Address0", DEFAULTFORIMPORTANDEXPORT.FIELD_ADDRESS0));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Address, "Address1", DEFAULTFORIMPORTANDEXPORT.FIELD_ADDRESS1));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Internet, "EMail1", DEFAULTFORIMPORTANDEXPORT.FIELD_EMAIL0));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Internet, "EMail2", DEFAULTFORIMPORTANDEXPORT.FIELD_EMAIL1));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Internet, "IM", DEFAULTFORIMPORTANDEXPORT.FIELD_IM));
            m_TargetList.Add(new ItemTarget(EnumTargetTable.Notes, "Content", DEFAULTFORIMPORTANDEXPORT.FIELD_DESCRIPTION));
        }
        #endregion

        #region 属性
        public static MapManager Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// 所有可映射的目标字段.
        /// </summary>
        public List<ItemTarget> TargetList
        {
            get { return m_TargetList; }
        }

        public Dictionary<string, ItemRelation> DicItemContactConfirm
        {
            get { return m_DicItemContactConfirm; }
        }

        public Dictionary<string, ItemRelation> DicItemAddressConfirm
        {
            get { return m_DicItemAddressConfirm; }
        }

        public Dictionary<string, ItemRelation> DicItemPhoneConfirm
        {
            get { return m_DicItemPhoneConfirm; }
        }

        public Dictionary<string, ItemRelation> DicItemInternetConfirm
        {
            get { return m_DicItemInternetConfirm; }
        }

        public Dictionary<string, ItemRelation> DicItemNotesConfirm
        {
            get { return m_DicItemNotesConfirm; }
        }

        /// <summary>
        /// 是否映射了联系人标识(ID)列.
        /// </summary>
        public bool HadID
        {
            // The dictionary uses the default case-sensitive string comparer, so only an exact
            // 'ID' key counts.
            get { return m_DicItemContactConfirm.ContainsKey("ID"); }
        }

        /// <summary>
        /// 是否同时映射了姓名和手机号码(Phone0)列.
        /// </summary>
        public bool HadNameAndPhone
        {
            // Both keys must be present: LastName alone, or Phone0 alone, gives false.
            get { return m_DicItemContactConfirm.ContainsKey("LastName") && m_DicItemPhoneConfirm.ContainsKey("Phone0"); }
        }
        #endregion

        #region 自身操作方法集
        /// <summary>
        /// 清除所有映射关系.
        /// </summary>
        public void Clear()
        {
            // Only the relations are removed; TargetList stays as the constructor built it.
            m_DicItemContactConfirm.Clear();
            m_DicItemAddressConfirm.Clear();
            m_DicItemPhoneConfirm.Clear();
            m_DicItemInternetConfirm.Clear();
            m_DicItemNotesConfirm.Clear();
        }

        /// <summary>
        /// 建立映射: 数据源列写入目标字段; 该目标已有的映射被替换.
        /// </summary>
        public void AddRelation(ItemSource itemSource, ItemTarget itemTarget)
        {
            Dictionary<string, ItemRelation> dic;
            // The target's table, not the source column, picks the dictionary, e.g. the Phone0
            // target goes to the phone dictionary. A null itemTarget throws here.
            switch (itemTarget.TargetTable)
            {
                case EnumTargetTable.Contact:
                    dic = m_DicItemContactConfirm;
                    break;
                case EnumTargetTable.Address:
                    dic = m_DicItemAddressConfirm;
                    break;
                case EnumTargetTable.Phone:
                    dic = m_DicItemPhoneConfirm;
                    break;
                case EnumTargetTable.Internet:
                    dic = m_DicItemInternetConfirm;
                    break;
                case EnumTargetTable.Notes:
                    dic = m_DicItemNotesConfirm;
                    break;
                default:
                    // An EnumTargetTable value without a case here throws instead of being
                    // dropped, so a table added to the enum needs its own case and dictionary.
                    throw new ArgumentException("No mapping for table " + itemTarget.TargetTable);
            }
            // The indexer adds or overwrites: mapping column A and then column B to LastName
            // leaves only B's relation. One source may feed several targets, since nothing is
            // keyed by source.
            dic[itemTarget.TargetFieldName] = new ItemRelation(itemSource, itemTarget);
        }
        #endregion
    }
}
