/*
 * A node without text whose only data is the separator position.
 */
namespace AdvTree.Controls.Tree
{
    /// <summary>
    /// 导航树中的分隔节点: 没有文字, 按 SplitType 在分组之间画分隔线
    /// </summary>
    public class NodeSplit : Node
    {
        private SplitNodeType m_SplitType;

        public NodeSplit(SplitNodeType splitType)
            : base(string.Empty)
        {
            m_SplitType = splitType;
            // Top and Bottom set IsSplit; None leaves it false.
            IsSplit = splitType != SplitNodeType.None;
        }

        public SplitNodeType SplitType
        {
            get { return m_SplitType; }
        }
    }
}
