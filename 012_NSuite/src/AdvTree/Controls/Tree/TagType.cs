namespace AdvTree.Controls.Tree
{
    /// <summary>
    /// 导航树节点的种类
    /// </summary>
    public enum TagType
    {
        FixNode,
        CommonRoot,
    }
}
