/*
 * Holds the Excel import settings in one process-wide instance and runs the row-by-row import. The
 * conflict policy, the columns joined into the name and the chosen group IDs are mutable fields
 * reached through Instance. Import reads none of these fields itself. It hands each DataRow to
 * HelperForImport.ImportContact and collects the outcome into a success count and a list of
 * per-row failure messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.ImportAndExport.RelationMap;

namespace ElraTra.NSuite.ImportAndExport
{
    /// <summary>
    /// 从Excel导入联系人的设置(冲突处理策略, 姓名由多列组成时的列, 加入的分组)与逐行导入.
    /// 列的映射关系在<see cref="MapManager"/>中.
    /// </summary>
    public sealed class ControllerForImportExcel
    {
        #region 自身域
        /// <summary>
        /// Created once when the class is first used. The constructor is private, so Instance is
        /// the only way to reach these settings, and they persist between imports until changed.
        /// </summary>
        private static readonly ControllerForImportExcel m_Instance = new ControllerForImportExcel();

        /// <summary>
        /// Stays PrimaryTarget until a caller sets ConflictProcessPolicy.
        /// </summary>
        private EnumConflictProcessPolicy m_ConflictProcessPolicy = EnumConflictProcessPolicy.PrimaryTarget;
        /// <summary>
        /// Both lists are exposed by a getter only, so callers change them in place (Clear, Add)
        /// rather than replacing them. Nothing in this class empties them between imports.
        /// </summary>
        private List<ItemSource> m_MutileSelectSourceList = new List<ItemSource>();
        private List<string> m_LabelListForChecked = new List<string>();
        #endregion

        #region 构造函数
        private ControllerForImportExcel()
        {
        }
        #endregion

        #region 属性
        public static ControllerForImportExcel Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// 与已有联系人冲突时: Override 以导入的数据覆盖, 否则保留已有的联系人并略过该行.
        /// </summary>
        public EnumConflictProcessPolicy ConflictProcessPolicy
        {
            get { return m_ConflictProcessPolicy; }
            set { m_ConflictProcessPolicy = value; }
        }

        /// <summary>
        /// 组成姓名的多个数据源列, 按连接顺序(如 姓, 名).
        /// </summary>
        public List<ItemSource> MutileSelectSourceList
        {
            get { return m_MutileSelectSourceList; }
        }

        /// <summary>
        /// 姓名是否由多个数据源列连接而成.
        /// </summary>
        public bool IsMutileTargetRelationForLastName
        {
            // A single selected column counts as a plain mapping. This is true only from two
            // entries up, e.g. surname plus given name.
            get { return m_MutileSelectSourceList.Count > 1; }
        }

        /// <summary>
        /// 导入的联系人要加入的分组(T_Label 的 ID).
        /// </summary>
        public List<string> LabelListForChecked
        {
            get { return m_LabelListForChecked; }
        }
        #endregion

        #region 自身操作方法集
        /// <summary>
        /// 按当前映射关系逐行导入.
        /// </summary>
        /// <param name="dataSource">Excel数据</param>
        /// <param name="failures">出参, 未导入的行: "第N行: 原因"(N从1起, 不计标题行)</param>
        /// <returns>导入成功的行数</returns>
        public int Import(DataTable dataSource, out List<string> failures)
        {
            // Assigned first so the out parameter is a fresh list even when dataSource has no
            // rows; in that case the method returns 0. A null dataSource throws at Rows.
            failures = new List<string>();
            int count = 0;
            for (int i = 0; i < dataSource.Rows.Count; i++)
            {
                // Reset for every row so that a message from an earlier row cannot leak into this
                // row's failure text.
                string exceptionInfo = string.Empty;
                EnumResultImport result = HelperForImport.ImportContact(dataSource.Rows[i], ref exceptionInfo);
                if (result == EnumResultImport.Sucess)
                    count++;
                else
                {
                    // Failed without a message is an empty batch: an existing contact that is kept.
                    if (result == EnumResultImport.Failed && string.IsNullOrEmpty(exceptionInfo))
                        exceptionInfo = "已有相同姓名和手机号码的联系人, 保留已有联系人.";
                    // i + 1 turns the zero-based index into a 1-based row number, so the third
                    // DataTable row is reported as 第3行. When no message is available, the enum
                    // name of the result is used instead.
                    failures.Add("第" + (i + 1) + "行: " + (string.IsNullOrEmpty(exceptionInfo) ? result.ToString() : exceptionInfo));
                }
            }
            return count;
        }
        #endregion
    }
}
