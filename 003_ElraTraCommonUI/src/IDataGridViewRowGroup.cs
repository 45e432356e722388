using System;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// DataGridViewExtend 的大纲组：一行组标题加其后 ItemCount 行成员，可折叠。
    /// 控制器以分组模板 Clone 出每个组。
    /// </summary>
    public interface IDataGridViewRowGroup : ICloneable
    {
        /// <summary>
        /// 组的值（同组成员共有的分组键）
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// 组标题行显示的文字
        /// </summary>
        string Text { get; }

        /// <summary>
        /// 是否折叠（折叠时成员行隐藏）
        /// </summary>
        bool Collapsed { get; set; }

        /// <summary>
        /// 组内成员行数
        /// </summary>
        int ItemCount { get; set; }

        /// <summary>
        /// 由排序列上的值得出分组键
        /// </summary>
        /// <param name="value">排序列上的值</param>
        /// <returns>分组键</returns>
        object GetGroupValue(object value);
    }
}
