/*
 * None leaves a NodeSplit without the split flag.
 */
namespace AdvTree.Controls.Tree
{
    /// <summary>
    /// 节点上方或下方画分隔线
    /// </summary>
    public enum SplitNodeType
    {
        None,
        Top,
        Bottom,
    }
}
