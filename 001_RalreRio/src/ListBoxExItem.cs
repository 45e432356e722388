using System;
using System.Drawing;

namespace RalreRio
{
    /// <summary>
    /// ListBoxEx 的列表项：显示文本、可选图标，并通过 Tag 携带调用方的数据。
    /// 可序列化，窗体设计器把列表项存放在 .resx 中。
    /// </summary>
    [Serializable]
    public class ListBoxExItem
    {
        #region 成员变量

        /// <summary>
        /// 显示文本
        /// </summary>
        private string m_Text = string.Empty;

        /// <summary>
        /// 图标
        /// </summary>
        private Image m_Image = null;

        /// <summary>
        /// 附加数据
        /// </summary>
        private object m_Tag = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 RalreRio.ListBoxExItem 类的实例。
        /// </summary>
        public ListBoxExItem()
        {
        }

        /// <summary>
        /// 以显示文本初始化一个新的 RalreRio.ListBoxExItem 类的实例。
        /// </summary>
        /// <param name="text">显示文本</param>
        public ListBoxExItem(string text)
        {
            Text = text;
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 获取或设置显示文本
        /// </summary>
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value ?? string.Empty; }
        }

        /// <summary>
        /// 获取或设置显示在文本左侧的图标
        /// </summary>
        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }

        /// <summary>
        /// 获取或设置附加数据
        /// </summary>
        public object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }

        #endregion

        /// <summary>
        /// 返回显示文本，ListBox 用它做默认显示和查找。
        /// </summary>
        /// <returns>显示文本</returns>
        public override string ToString()
        {
            return m_Text;
        }
    }
}
