/*
 * Tree node for the Aga.Controls tree that adds a string ID and a free-text description to the
 * base Node's text and image. Each constructor calls the base Node constructor and then fills
 * whichever of description, image, text and ID it receives.
 */
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;

namespace NSuite.ContactManage
{
    /// <summary>
    /// TreeNode格式进行了扩展.
    /// </summary>
    public class ContactNode : Node
    {
        private string Id;
        /// <summary>
        /// 备注信息
        /// </summary>
        private string m_Describe;  
        
        /// <summary>
        /// 使用建议
        /// 普通节点应用Name属性，叶结点应用ID属性.
        /// </summary>
        public ContactNode(string text,string describe, Image image)
            : base()
        {
            this.Describe = describe;
            this.Image = image;
            this.Text = text;
        }

        /// <summary>
        /// Takes no image, so the node keeps whatever image the base Node starts with; the ID is
        /// stored through the ID property into the private Id field.
        /// </summary>
        public ContactNode(string text, string describe, string Id)
            : base()
		{
            this.Describe = describe;
			this.Text = text;
			this.ID = Id;
        }

        public ContactNode(string text, string describe, string Id, Image image)
            : base()
		{
            this.Describe = describe;
            this.Image = image;
			this.Text = text;
			this.ID = Id;
        }

		public string ID
		{
			get {
				return Id;
			}
			set {
				Id = value;
			}
		}


        public string Describe
        {
            get
            {
                return m_Describe;
            }
            set
            {
                m_Describe = value;
            }
        }
    }
}
