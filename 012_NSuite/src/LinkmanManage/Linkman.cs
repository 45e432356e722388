/*
 * Gender and LabelStatus enums for linkman records, both with implicit values starting at zero,
 * Unknown and Visible first.
 */
using ElraTra.NSuite.Common.Global;
using NSuite.ContactEdit;

namespace NSuite.LinkmanManage
{
    /// <summary>
    /// 定义联系人性别的类
    /// </summary>
    public enum Gender 
    { 
        Unknown,
        Female,
        Male
    }

    /// <summary>
    /// 定义标签的隐藏或显示
    /// </summary>
    public enum LabelStatus
    {
        Visible,
        UnVisible
    }
}
