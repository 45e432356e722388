using System.Windows.Forms;

namespace NSuite.Login
{
    /// <summary>
    /// 操作部门
    /// 部门Id为-1即root节点时禁用部门下的部分菜单项
    /// </summary>
    public enum EntType
    {
        /// <summary>
        /// 根目录
        /// </summary>
        Normal = 1,
        /// <summary>
        /// 虚线(我的话机组)
        /// </summary>
        SwitchBoard = 2

    }

    /// <summary>
    /// 操作员类型
    /// </summary>
    public enum UserRole
    {
        /// <summary>
        /// 管理员
        /// </summary>
        Admin,
        /// <summary>
        /// 监视员
        /// </summary>
        Monitor,
        /// <summary>
        /// 系统操作员
        /// </summary>
        Normal
    }
}
