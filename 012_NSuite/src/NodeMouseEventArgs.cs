using System;

namespace NSuite
{
    /// <summary>
    /// IAdvTree节点鼠标事件参数
    /// </summary>
    public sealed class NodeMouseEventArgs : System.Windows.Forms.MouseEventArgs
    {
        private INode m_Node;

        /// <summary>
        /// IAdvTree节点鼠标事件参数[构造函数]
        /// </summary>
        /// <param name="node">鼠标事件被作用的IAdvTree节点</param>
        /// <param name="button">一值之一，它指示按下了哪个鼠标按钮</param>
        /// <param name="clicks">按下和释放鼠标按钮的次数</param>
        /// <param name="x">单击所在的横坐标</param>
        /// <param name="y">单击所在的纵坐标</param>
        /// <param name="delta">带符号的可以鼠标滚轮已转动指定槽的值</param>
        public NodeMouseEventArgs(INode node, System.Windows.Forms.MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
            // A null node is rejected at construction, so Node is never null.
            if (node == null) throw new System.NullReferenceException("Cannot null node");
            m_Node = node;

        }
        /// <summary>
        /// 鼠标事件被作用的IAdvTree节点
        /// </summary>
        public INode Node
        {
            get { return m_Node; }
        }
    }
}
