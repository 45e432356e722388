/*
 * A tree node with an extra description string; the shorter constructors chain to the
 * three-argument one, using an empty description and a null image.
 */
using Aga.Controls.Tree;

namespace NSuite
{
    /// <summary>
    /// 动态记事本树节点
    /// </summary>
    public class NotepadNode : Node
    {
        private string m_Describe;
        public NotepadNode(string text) : this(text, string.Empty)
        {
        }
        public NotepadNode(string text, string describe) : this(text, describe, null)
        {         	
        }
        public NotepadNode(string text, string describe, System.Drawing.Image image) 
		{
            Describe = describe;
            Image = image;
            Text = text;
		}        
        /// <summary>
        /// 描述
        /// </summary>
        public string Describe
        {
            get { return m_Describe; }
            set { m_Describe = value; }
        }
    }
}
